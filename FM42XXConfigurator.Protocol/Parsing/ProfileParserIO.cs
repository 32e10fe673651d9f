using System.Globalization;
using System.Text.RegularExpressions;
using FM42XXConfigurator.Common;

namespace FM42XXConfigurator.Protocol.Parsing {
    /// <summary>
    /// Reads the 30 I/O elements, six values each: enable, priority, high level, low level,
    /// operand and average counter.
    /// </summary>
    class ProfileParserIO:IProfileParser {
        #region IProfileParser Members
        private const int Elements = 30;

        private static readonly Regex ioRegex = new Regex(
                                                               @"P:IO:(?<data>(-?\d*,){179}-?\d*)\s*" + Constants.ResponsePacketEndToken
                                                                  , RegexOptions.Compiled | RegexOptions.CultureInvariant);

        public bool Fill(string input,FM42XXConfigurator.Common.Profile profile,out bool suppliedInputParsed) {
            Match m = ioRegex.Match(input);
            suppliedInputParsed = m.Success;

            if (!suppliedInputParsed) {
                input = this.DefaultValue;
                m = ioRegex.Match(input);
            }

            if (m.Success) {
                string[] d = m.Groups["data"].Value.Split(',');
                for (int i = 0; i < Elements; i++) {
                    Profile.IORow r = profile.IO.NewIORow();
                    // The element's place is its IOId, 0 to 29.
                    r.IOId = i;
                    r.ProfileId = profile.CurrentProfileId;
                    byte b;
                    int n;
                    if (byte.TryParse(d[i * 6], NumberStyles.Integer, Globalization.FormatProvider, out b)) {
                        r.Enable = b;
                    }
                    if (byte.TryParse(d[i * 6 + 1], NumberStyles.Integer, Globalization.FormatProvider, out b)) {
                        r.Priority = b;
                    }
                    if (int.TryParse(d[i * 6 + 2], NumberStyles.Integer, Globalization.FormatProvider, out n)) {
                        r.HighLevel = n;
                    }
                    if (int.TryParse(d[i * 6 + 3], NumberStyles.Integer, Globalization.FormatProvider, out n)) {
                        r.LowLevel = n;
                    }
                    if (byte.TryParse(d[i * 6 + 4], NumberStyles.Integer, Globalization.FormatProvider, out b)) {
                        r.Operand = b;
                    }
                    if (int.TryParse(d[i * 6 + 5], NumberStyles.Integer, Globalization.FormatProvider, out n)) {
                        r.AvgCounter = n;
                    }
                    profile.IO.AddIORow(r);
                }
                return true;
            } else {
                return false;
            }
        }

        public string DefaultValue {
            get {
                // Every element disabled, with an average counter of 1.
                string elements = string.Empty;
                for (int i = 0; i < Elements; i++) {
                    elements += ",0,0,0,0,0,1";
                }
                return string.Format("P:IO:{0}{1}", elements.Substring(1), Constants.ResponsePacketEndToken);
            }
        }

        public short ID {
            get { return 13; }
        }
        #endregion
    }
}
