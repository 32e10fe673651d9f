using System;
using System.Text.RegularExpressions;
using FM42XXConfigurator.Protocol.Parsing;
using Jalterex.Logging;
using System.Diagnostics;

namespace FM42XXConfigurator.Protocol.Parsing
{
    /// <summary>
    /// Implements a protocol <b>ParamtersSetResponse</b> structure.
    /// </summary>
    public class ParametersSetResponse : IResponsePacket
    {
        /// <summary>
        /// Each alternative is one section name that the device confirms with "Flashing OK". Two of
        /// the names contain spaces, and they must match the device text exactly.
        /// </summary>
        private static readonly string parametersSetRegexString =
          @".*-\[PARAM\.PARSER\]->(PrChOnEvent|Voice|Call|Record|SimPin|AxlRange|AinRange|Ping Filter|Unicode Filter Parameter|FMI Enable Features Driver Passwords|FMI Enable Features Multiple Drivers) Flashing OK";

        private static readonly Regex ParametersSetRegex = new Regex(parametersSetRegexString,
            RegexOptions.Compiled | RegexOptions.Singleline | RegexOptions.CultureInvariant);

        private bool _isValid;

        private ILog log = LogManager.GetLogger("Protocol.SerialPort");

        /// <summary>
        /// Initializes a new instance of the <see cref="ParametersSetResponse"/> class.
        /// </summary>
        /// <param name="input">Protocol input string.</param>
        public ParametersSetResponse(string input)
        {
            // Each CRLF-separated line is tested on its own, so one confirmation counts once per
            // line.
            string[] matches = input.Split(new string[] { Constants.CRLF }, StringSplitOptions.RemoveEmptyEntries);
            int success = 0;

            

            foreach (string match in matches)
            {
                if (ParametersSetRegex.IsMatch(match))
                {
                    success++;
                }
            }

            // The response is valid only when exactly eleven lines matched, one for each name
            // above. Fewer lines, or a repeated confirmation, both make it invalid.
            _isValid = success == 11;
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

        /// <summary>
        /// The Conditional attribute removes calls to this method from non-DEBUG builds.
        /// </summary>
        [Conditional("DEBUG")]
        private static void Debug(string format, params object[] args)
        {
            ILog log = LogManager.GetLogger("Protocol.ParametersSetResponse");
            if (log.IsDebugEnabled)
            {
                log.DebugFormat(format, args);
            }
        }
    }
}
