/*
 * Builds the ".reset" command followed by the request end token, using the shared format provider;
 * each read of Request formats it again.
 */
namespace FM42XXConfigurator.Protocol.Requesting
{
	internal class ResetDeviceRequest: IRequestPacket
	{
        #region IRequestPacket Members

        public string Request
        {
            get
            {
                return string.Format(Globalization.FormatProvider, ".reset{0}", Constants.RequestPacketEndToken);
            }
        }

        #endregion
    }
}
