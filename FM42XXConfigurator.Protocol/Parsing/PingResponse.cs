/*
 * Reads the numeric ID from a ping reply made of "ID:", digits, optional whitespace, then the end
 * token. For "ID:42" followed by that token, IsValid is true and Response is "42"; with no match,
 * Response is empty.
 */
using System.Text.RegularExpressions;

namespace FM42XXConfigurator.Protocol.Parsing
{
    internal class PingResponse : IResponsePacket
    {
        private static readonly Regex PingResponseRegex = new Regex(@"ID:(?<id>\d+)\s*" + Constants.ResponsePacketEndToken, RegexOptions.Compiled | RegexOptions.CultureInvariant);
        private Match _match;

        public PingResponse(string input)
        {
            _match = PingResponseRegex.Match(input);
        }


        public bool IsValid
        {
            get
            {
                return _match.Success;
            }
        }

        public string Response
        {
            get
            {
                return _match.Groups["id"].Value;
            }
        }
    }
}
