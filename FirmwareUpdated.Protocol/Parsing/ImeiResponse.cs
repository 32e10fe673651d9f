/*
 * Parses an IMEI reply: IMEI:, then an optional 15-digit group, then the response end token,
 * matched anywhere in the input.
 */
namespace FirmwareUpdated.Protocol.Parsing
{
    using System.Text.RegularExpressions;

    internal class ImeiResponse : IResponsePacket
    {
        private static readonly Regex ImeiRegex =
            new Regex(@"IMEI:(?<imei>\d{15})?" + Constants.ResponsePacketEndToken, RegexOptions.CultureInvariant | RegexOptions.Compiled);

        private Match _match;

        public ImeiResponse(string input)
        {
            _match = ImeiRegex.Match(input);
        }

        public bool IsValid => _match.Success;

        /// <summary>
        /// Empty when the match failed or the optional digits were absent, so IMEI: followed
        /// directly by CR is valid but empty.
        /// </summary>
        public string Response => _match.Groups["imei"].Value;
    }
}
