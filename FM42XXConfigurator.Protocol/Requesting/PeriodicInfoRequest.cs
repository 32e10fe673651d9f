/*
 * Builds the ".info" command followed by the request end token, formatted with the shared format
 * provider; the class holds no state.
 */
namespace FM42XXConfigurator.Protocol.Requesting
{
    internal class PeriodicInfoRequest : IRequestPacket
    {
        #region IRequestPacket Members

        public string Request
        {
            get
            {
                return string.Format(Globalization.FormatProvider, ".info{0}", Constants.RequestPacketEndToken);
            }
        }

        #endregion
    }
}
