namespace FM42XXConfigurator.Protocol.Requesting
{
    internal class ImeiRequest : IRequestPacket
    {
        #region IRequestPacket Members

        public string Request
        {
            get
            {
                // A fixed ".imei" command followed by the request end token.
                return string.Format(Globalization.FormatProvider, ".imei{0}", Constants.RequestPacketEndToken);
            }
        }

        #endregion
    }
}
