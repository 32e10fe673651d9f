/*
 * Parses an ID reply: ID:, one or more digits, optional whitespace, then the response end token,
 * matched anywhere in the input.
 */
namespace FirmwareUpdated.Protocol.Parsing
{
    using System.Text.RegularExpressions;

    internal class PingResponse : IResponsePacket
    {
        private static readonly Regex PingResponseRegex =
            new Regex(@"ID:(?<id>\d+)\s*" + Constants.ResponsePacketEndToken, RegexOptions.CultureInvariant | RegexOptions.Compiled);

        private Match _match;

        public PingResponse(string input)
        {
            _match = PingResponseRegex.Match(input);
        }

        public bool IsValid => _match.Success;

        /// <summary>
        /// Empty when IsValid is false; input ID:42 followed by CR yields 42.
        /// </summary>
        public string Response => _match.Groups["id"].Value;
    }
}
