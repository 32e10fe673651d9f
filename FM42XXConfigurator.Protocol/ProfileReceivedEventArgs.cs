using System;

namespace FM42XXConfigurator.Protocol
{
    /// <summary>
    /// Contains event data associated with event <see cref="GpsSerialPort.ProfileReceived"/>.
    /// </summary>
    public class ProfileReceivedEventArgs: EventArgs
    {
        /// <summary>
        /// The result is kept by reference, so handlers receive the same object the sender built.
        /// </summary>
        private ProfileReceivedResult _result;

        /// <summary>
        /// Initializes a new instance of the <see cref="ProfileReceivedEventArgs"/> class.
        /// </summary>
        /// <param name="result">Profile data received from the device.</param>
        public ProfileReceivedEventArgs(ProfileReceivedResult result)
        {
            _result = result;
        }

        /// <summary>
        /// Gets the received profile.
        /// </summary>
        /// <value>The received profile.</value>
        public ProfileReceivedResult Result
        {
            get { return _result; }
        }
    }
}
