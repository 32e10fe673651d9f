/*
 * Parses the device's parameter listing into a GlobalParameters set that holds a single row. The
 * constructor runs one regex over the whole input. On a match it builds a row, copies each named
 * capture into its column and adds the row; on a miss it leaves Parameters null. IsValid reports
 * whether the match succeeded, and Response is always empty, so callers read the values through
 * Parameters. The key names are the same ones ParametersSetRequest writes.
 */
using System;
using System.Text.RegularExpressions;
using FM42XXConfigurator.Protocol.Parsing;
using FM42XXConfigurator.Common;

namespace FM42XXConfigurator.Protocol.Parsing
{
    /// <summary>
    /// Implements a protocol <b>ParametersResponse</b> structure.
    /// </summary>
    public class ParametersResponse : IResponsePacket
    {
        
        /// <summary>
        /// Fourteen lines in a fixed order, each ended by \x0D, then Constants.CRLF after the last.
        /// A missing line, a reordered line or an extra line between them makes the whole match
        /// fail.
        /// </summary>
        private static readonly string parametersRegexString =
          @"S:PrChOnEvent:(?<profileChangeOnEvent>0|1)\x0D" +
          @"S:Voice:(?<microphoneLvl>\d+),(?<speakerLvl>\d+)\x0D" +
          @"S:Call:(?<callNumber>[+]?\d{0,17}),(?<callTrigger>\d)\x0D" +
          @"S:Record:(?<recordSearch>0|1)\x0D" +
          @"S:SimPin:(?<simPin>\d{0,8})\x0D" +
          @"S:AxlRange:(?<axlRange>0|1)\x0D" +
          @"S:AinRange:(?<ainRange>\d{0,3})\x0D" +
          @"S:RecRefreshTmo:(?<recRefrTmo>\d{0,8})\x0D" +
          @"S:PingFilter:(?<ping_filter>0|1)\x0D" +
          @"S:UnicodeFilter:(?<unicode_filter>0|1)\x0D" +
          @"S:DummyByte:(?<dummy_byte>0|1)\x0D" +
          @"S:FMIEnableDrvPass:(?<fmiDriverPasswords>0|1)\x0D" +
          @"S:FMIEnableMultDrivers:(?<fmiMultipleDrivers>0|1)\x0D" +
          @"S:GNSS:(?<gnss>\d)\x0D" + 
          Constants.CRLF;

        /// <summary>
        /// The pattern has no anchors, so text before the first line or after the final CRLF does
        /// not stop a match.
        /// </summary>
        private static readonly Regex ParametersRegex = new Regex(parametersRegexString,
            RegexOptions.Compiled | RegexOptions.CultureInvariant);

        private Match _match;
        private bool _isValid;

        private GlobalParameters parameters;

        /// <summary>
        /// Initializes a new instance of the <see cref="ParametersResponse"/> class.
        /// </summary>
        /// <param name="input">Protocol imput string.</param>
        public ParametersResponse(string input)
        {
            _match = ParametersRegex.Match(input);
            _isValid = _match.Success;

            if (_match.Success)
            {
                //Fill parameters

                parameters = new GlobalParameters();
                // The row is filled while it is detached and is added to the table only at the
                // end, after every column is set.
                GlobalParameters.ParametersRow row = parameters.Parameters.NewParametersRow();
                row.ParamId = parameters.ParamId;
                // Only the text "1" sets the flag; the pattern lets nothing but 0 or 1 through
                // here.
                row.ProfileChangeOnEvent = string.Equals(_match.Groups["profileChangeOnEvent"].Value, "1", StringComparison.InvariantCultureIgnoreCase);
                uint microphone;
                // The pattern allows any number of digits, so a level too large for a uint fails
                // TryParse and the column keeps its default. For example, "S:Voice:5,3" gives
                // levels 5 and 3.
                if (uint.TryParse(_match.Groups["microphoneLvl"].Value, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out microphone))
                {
                    row.MicrophoneLevel = microphone;
                }
                uint speaker;
                if (uint.TryParse(_match.Groups["speakerLvl"].Value, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out speaker))
                {
                    row.SpeakerLevel = speaker;
                }
                // Kept as text: an optional plus sign followed by up to seventeen digits, possibly
                // none.
                row.CallNumber = _match.Groups["callNumber"].Value;
                uint callTrigger;
                if (uint.TryParse(_match.Groups["callTrigger"].Value, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out callTrigger))
                {
                    row.CallTrigger = callTrigger;
                }
                
                // Plain Parse cannot fail here, because the pattern only lets single digits
                // through; the same holds for the other byte and int fields below.
                row.RecordSearch = byte.Parse(_match.Groups["recordSearch"].Value);
                row.SIM_PIN = _match.Groups["simPin"].Value;
                row.AxlRange = byte.Parse(_match.Groups["axlRange"].Value);
                uint ainRange;
                // At most three digits, so the value always fits; an empty capture fails TryParse
                // and keeps the default.
                if (uint.TryParse(_match.Groups["ainRange"].Value, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out ainRange))
                {
                    row.AinRange = ainRange;
                }
                // Up to eight digits always fit in a uint; an empty capture keeps the default.
                uint recRefrTmo;
                if (uint.TryParse(_match.Groups["recRefrTmo"].Value, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out recRefrTmo))
                {
                    row.REC_REFR_TMO = recRefrTmo;
                }
                row.PingFilterEnable = int.Parse(_match.Groups["ping_filter"].Value);
                row.UnicodeFilterEnable = int.Parse(_match.Groups["unicode_filter"].Value);
                row.DummyByte = int.Parse(_match.Groups["dummy_byte"].Value);
                row.DriverPasswords = byte.Parse(_match.Groups["fmiDriverPasswords"].Value);
                row.MultipleDrivers = byte.Parse(_match.Groups["fmiMultipleDrivers"].Value);
                row.GNSS = byte.Parse(_match.Groups["gnss"].Value);
                

                parameters.Parameters.AddParametersRow(row);
            }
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
        /// Gets the parsed parameters.
        /// </summary>
        /// <value>The parsed parameters.</value>
        public GlobalParameters Parameters
        {
            // Null when the input did not match.
            get { return parameters; }
        }
    }
}
