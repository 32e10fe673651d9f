using System;
using System.Linq;
using FM42XXConfigurator.Common;

namespace FM42XXConfigurator.Protocol
{
    /// <summary>
    /// Contains event data associated with event <see cref="FM42XXConfigurator.Protocol.GpsSerialPort.ParametersReceived"/>.
    /// </summary>
    public class ParametersReceivedEventArgs: EventArgs
    {
        /// <summary>
        /// The reference is stored as given, so handlers see the same GlobalParameters instance the
        /// sender holds.
        /// </summary>
        private GlobalParameters parameters;

        /// <summary>
        /// Initializes a new instance of the <see cref="ParametersReceivedEventArgs"/> class.
        /// </summary>
        /// <param name="parameters">Profile data received from the device.</param>
        public ParametersReceivedEventArgs(GlobalParameters parameters)
        {
            this.parameters = parameters;
        }

        /// <summary>
        /// Gets the received profile.
        /// </summary>
        /// <value>The received profile.</value>
        public GlobalParameters Parameters
        {
            get { return parameters; }
        }
    }
}
