/*
 * Event data holding one IMEI string, stored as given with no check and exposed read-only.
 */
using System;

namespace FM42XXConfigurator.Protocol
{
    public class ImeiReceivedEventArgs : EventArgs
    {
        private string _imei;

        public ImeiReceivedEventArgs(string imei)
        {
            _imei = imei;
        }

        public string Imei
        {
            get { return _imei; }
        }
    }
}
