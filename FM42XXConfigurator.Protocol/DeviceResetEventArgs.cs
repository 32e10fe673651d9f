/*
 * Event data for a device reset, carrying the code version as a plain string set once in the
 * constructor.
 */
using System;

namespace FM42XXConfigurator.Protocol
{
    public class DeviceResetEventArgs : EventArgs
    {
        private readonly String _codeVersion;

        public DeviceResetEventArgs(string codeVersion)
        {
            _codeVersion = codeVersion;
        }

        public string CodeVersion
        {
            get { return _codeVersion; }
        }
    }
}
