using System.Text.RegularExpressions;
using Jalterex.Logging;

namespace FM42XXConfigurator.Protocol.Parsing
{
	/// <summary>
	/// Implements protocol device response structure.
	/// </summary>
	internal class ResetDeviceResponse: IResponsePacket
	{
		/// <summary>
		/// The version is made of digit groups with optional dots, for example "1.2.3". It must be
		/// followed directly by the end token.
		/// </summary>
		private static readonly Regex ResetDeviceRegex = new Regex(@".*-\[INIT\.OS\]->OS Loaded! Code Ver\.(?<codeVersion>(\d+\.?)+)" + Constants.ResponsePacketEndToken,
			RegexOptions.Compiled | RegexOptions.CultureInvariant);
		private Match _match;

		/// <summary>
		/// Initializes a new instance of the <see cref="ResetDeviceResponse"/> class.
		/// </summary>
		/// <param name="input">Input data in protocol format.</param>
		public ResetDeviceResponse(string input)
		{
			_match = ResetDeviceRegex.Match(input);
		}
		
		/// <summary>
		/// Gets a value indicating whether [is valid].
		/// </summary>
		/// <value><c>true</c> if [is valid]; otherwise, <c>false</c>.</value>
		public bool IsValid
		{
			get { return _match.Success; }
		}


		/// <summary>
		/// Gets a serial port response.
		/// </summary>
		/// <value>The serial port response.</value>
		public string Response
		{
			// Holds the code version that the device reported after reset. It is empty when the
			// match failed.
			get { return _match.Groups["codeVersion"].Value; }
		}

	}
}
