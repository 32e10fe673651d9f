/*
 * Line terminators for the text protocol: requests end with newline and responses with carriage
 * return, while CRLF holds both.
 */
namespace FirmwareUpdated.Protocol.Parsing
{
    using System.Text;

    internal class Constants
    {
        public static readonly string RequestPacketEndToken = '\n'.ToString();
        public static readonly string ResponsePacketEndToken = '\r'.ToString();
        public static readonly string CRLF = Encoding.ASCII.GetString(new byte[] { 0x0D, 0x0A });
    }
}
