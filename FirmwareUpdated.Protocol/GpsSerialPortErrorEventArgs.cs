/*
 * Event data wrapping an exception from setting the port name, reading, sending or uploading, or
 * one raised when the port cannot open.
 */
using System;

namespace FirmwareUpdated.Protocol
{
    public class GpsSerialPortErrorEventArgs : EventArgs
    {
        private Exception _error;

        public GpsSerialPortErrorEventArgs(Exception error)
        {
            _error = error;
        }

        public Exception Error
        {
            get { return _error; }
        }
    }
}
