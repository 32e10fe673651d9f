using System;

namespace FirmwareUpdated.Protocol
{
    /// <summary>
    /// Empty event data for the disconnect request raised through
    /// GpsSerialPort.OnDisconnectPressed.
    /// </summary>
    public class DisconnectButtonEventArgs : EventArgs
    {
        #region Implementation of EventArgs

        public DisconnectButtonEventArgs()
        {
        }

        #endregion
    }
}
