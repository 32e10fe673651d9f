using System.Text.RegularExpressions;

namespace FM42XXConfigurator.Protocol.Parsing
{
    /// <summary>
    /// Implements a protocol <b>ModemSetupResponse</b> structure.
    /// </summary>
    public class ModemSetupResponse : IResponsePacket
    {
        /// <summary>
        /// The confirmation must be followed directly by CRLF. Without Singleline, the ".*" prefix
        /// cannot span earlier lines.
        /// </summary>
        private static readonly Regex ModemSetupRegex = new Regex(string.Format(@".*-\[VOICE\]->Modem Setup OK{0}", Constants.CRLF),
            RegexOptions.Compiled | RegexOptions.CultureInvariant);

        private bool _isValid;

        /// <summary>
        /// Initializes a new instance of the <see cref="ModemSetupResponse"/> class.
        /// </summary>
        /// <param name="input">Protocol input string.</param>
        public ModemSetupResponse(string input)
        {
            // Only success is recorded, and Response is always empty for this packet.
            _isValid = ModemSetupRegex.IsMatch(input);
        }

        /// <summary>
        /// Gets a value indicating whether [is valid].
        /// </summary>
        /// <value><c>true</c> if [is valid]; otherwise, <c>false</c>.</value>
        public bool IsValid
        {
            get { return _isValid; }
        }

        /// <summary>
        /// Gets a serial port response.
        /// </summary>
        /// <value>The serial port response.</value>
        public string Response
        {
            get { return string.Empty; }
        }
    }
}
