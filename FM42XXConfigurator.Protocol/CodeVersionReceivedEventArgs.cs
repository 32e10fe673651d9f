/*
 * Event data that carries a received code version as a System.Version, set in the constructor and
 * exposed read-only.
 */
using System;

namespace FM42XXConfigurator.Protocol
{
    public class CodeVersionReceivedEventArgs : EventArgs
    {
        private Version codeVersion;

        public CodeVersionReceivedEventArgs(Version codeVersion)
        {
            this.codeVersion = codeVersion;
        }

        public Version CodeVersion
        {
            get { return codeVersion; }
        }
    }
}
