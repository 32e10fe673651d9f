using System;
using System.Text.RegularExpressions;
using FM42XXConfigurator.Protocol.Parsing;
using Jalterex.Logging;

namespace FM42XXConfigurator.Protocol.Parsing
{
    /// <summary>
    /// Implements a protocol <b>SensorsWriteFlashResponse</b> structure.
    /// </summary>
    internal class SensorsWriteFlashResponse : IResponsePacket
    {
        /// <summary>
        /// Singleline lets ".*" cross newlines, but each CRLF-separated line is tested on its own.
        /// </summary>
        private static readonly Regex SensorsSetRegex = new Regex(@".*-\[PARAM\.PARSER\]->TSensor Flashing OK",
            RegexOptions.Compiled | RegexOptions.Singleline | RegexOptions.CultureInvariant);

        private bool _isValid;

        /// <summary>
        /// Initializes a new instance of the <see cref="SensorsWriteFlashResponse"/> class.
        /// </summary>
        /// <param name="input">Protocol input string.</param>
        public SensorsWriteFlashResponse(string input)
        {
            // Any single line containing the TSensor confirmation is enough. The loop stops at the
            // first match.
            string[] matches = input.Split(new string[] { Constants.CRLF }, StringSplitOptions.RemoveEmptyEntries);

            foreach (string match in matches)
            {
                if (SensorsSetRegex.IsMatch(match))
                {
                    _isValid = true;
                    return;
                }
            }

            _isValid = false;
            return;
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
