/*
 * Event data holding the device's info text, the first comma-separated field of a test reply,
 * which GpsSerialPort raises through BeginInvoke.
 */
using System;

namespace FirmwareUpdated.Protocol
{
    public class CodeVersionReceivedEventArgs : EventArgs
    {
        #region Implementation of EventArgs

        private string codeVersion;

        public CodeVersionReceivedEventArgs(string codeVersion)
        {
            this.codeVersion = codeVersion;
        }

        public string CodeVersion
        {
            get { return codeVersion; }
        }

        #endregion
    }
}
