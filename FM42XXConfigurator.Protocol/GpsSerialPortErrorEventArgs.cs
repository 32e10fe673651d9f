using System;

namespace FM42XXConfigurator.Protocol
{
    /// <summary>
    /// Contains event data associated with event <see cref="FM42XXConfigurator.Protocol.GpsSerialPort.OnError"/>.
    /// </summary>
    public class GpsSerialPortErrorEventArgs: EventArgs
    {
        /// <summary>
        /// The exception that the port reported. It is passed through unchanged.
        /// </summary>
        private Exception _error;

        /// <summary>
        /// Initializes a new instance of the <see cref="GpsSerialPortErrorEventArgs"/> class.
        /// </summary>
        /// <param name="error">Error description.</param>
        public GpsSerialPortErrorEventArgs(Exception error)
        {
            _error = error;
        }

        /// <summary>
        /// Gets error description.
        /// </summary>
        /// <value>The error.</value>
        public Exception Error
        {
            get { return _error; }
        }
    }
}
