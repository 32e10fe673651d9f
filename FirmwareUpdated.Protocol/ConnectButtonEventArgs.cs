/*
 * Empty event data for the connect request raised through GpsSerialPort.OnConnectPressed.
 */
using System;

namespace FirmwareUpdated.Protocol
{
    public class ConnectButtonEventArgs : EventArgs
    {
        #region Implementation of EventArgs

        public ConnectButtonEventArgs()
        {
        }

        #endregion
    }
}
