/*
 * Extracts a 15-digit IMEI from text that ends with the response end token. The digits are
 * optional, so "IMEI:" alone still makes IsValid true, with an empty Response.
 */
using System.Text.RegularExpressions;
using Jalterex.Logging;

namespace FM42XXConfigurator.Protocol.Parsing
{
	internal class ImeiResponse: IResponsePacket
	{
		private static readonly Regex ImeiRegex = new Regex(@"IMEI:(?<imei>\d{15})?" + Constants.ResponsePacketEndToken,
			RegexOptions.Compiled | RegexOptions.CultureInvariant);
		private Match _match;

		public ImeiResponse(string input)
		{
			_match = ImeiRegex.Match(input);
		}

		#region IResponsePacket Members

		public bool IsValid
		{
			get { return _match.Success; }
		}

		public string Response
		{
			get { return _match.Groups["imei"].Value; }
		}

		#endregion
	}
}
