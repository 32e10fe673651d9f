/*
 * Parses a periodic online info message: the constructor runs both regexes once over the input,
 * and the properties read their groups. IsValid reflects only the main match, so read
 * ActualProfileNr and CodeVersion only when it is true, because a failed match leaves empty group
 * values that make the conversions throw. The modem version is optional and falls back to 0.0.
 */
using System;
using System.Text.RegularExpressions;

namespace FM42XXConfigurator.Protocol.Parsing
{
    internal class PeriodicInfoResponse : IResponsePacket
    {

        public PeriodicInfoResponse(string input)
        {
            _match = ActualProfileRegex.Match(input);
            _modemMatch = ModemFirmwareVersionRegex.Match(input);
        }

        public bool IsValid
        {
            get { return _match.Success; }
        }

        public string Response
        {
            get { return String.Empty; }
        }

        public int ActualProfileNr
        {
            get { return Convert.ToInt32(_match.Groups["actualProfile"].Value); }
        }

        public Version CodeVersion
        {
            get
            {
                // The prefix turns three parts into four, so "1.2.3" becomes version 0.1.2.3.
                var version = _match.Groups["codeVersion"].Value.Insert(0, "0.");
                return new Version(version);
            }
        }

        public Version ModemCodeVersion
        {
            get
            {
                if(_modemMatch.Success)
                {
                    string version = _modemMatch.Groups["version"].Value;
                    return new Version(version);
                }
                return new Version(0,0);
            }
        }

        /// <summary>
        /// Must stay declared before ActualProfileRegex, because static initializers run in textual
        /// order and the regex would otherwise be built from a null string.
        /// </summary>
        private static readonly string regexString =
            @".*-\[PERIODIC\.ONLINE\.INFO\]:\x0D\x0A" +
            @"\x0D\x0A" +
            @"\x0D\x0A" +
            @" Code Version:\x09\x09(?<codeVersion>\d+\.\d+\.\d+).*" +
            @" Actual Profile:\x09(?<actualProfile>\d{1})" + Constants.ResponsePacketEndToken;

        private readonly Match _match;
        private readonly Match _modemMatch;

        /// <summary>
        /// Singleline lets the .* gaps cross the line breaks between the header, the code version
        /// and the actual profile lines.
        /// </summary>
        private static readonly Regex ActualProfileRegex = new Regex(regexString,
                                                        RegexOptions.Singleline |
                                                        RegexOptions.CultureInvariant |
                                                        RegexOptions.Compiled);

        private static readonly Regex ModemFirmwareVersionRegex = new Regex(@"Modem Rev. Ver:.*?(?<version>\d+\.\d+\.\d+)" + Constants.ResponsePacketEndToken,
                                                                RegexOptions.CultureInvariant | RegexOptions.Compiled);

    }
}
