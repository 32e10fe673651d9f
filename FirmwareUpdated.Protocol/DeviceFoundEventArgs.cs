/*
 * Event data pairing whether a device was reached with the port name checked; the upload task
 * raises it with false when the port failed to open.
 */
using System;

namespace FirmwareUpdated.Protocol
{
    public class DeviceFoundEventArgs : EventArgs
    {
        private bool _found;
        private string _portName;

        public DeviceFoundEventArgs(bool found, string portName)
        {
            _found = found;
            _portName = portName;
        }

        public bool Found
        {
            get { return _found; }
        }

        public string PortName
        {
            get { return _portName; }
        }
    }
}
