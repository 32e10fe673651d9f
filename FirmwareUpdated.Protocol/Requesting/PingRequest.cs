/*
 * Builds the request text .id followed by the request end token, formatted with the invariant
 * format provider.
 */
namespace FirmwareUpdated.Protocol.Requesting
{
    using Parsing;

    internal class PingRequest : IRequestPacket
    {
        public string Request
        {
            get
            {
                return string.Format(Globalization.FormatProvider,
                                     ".id{0}",
                                     Constants.RequestPacketEndToken);
            }
        }
    }
}
