using System.Text.RegularExpressions;
using FM42XXConfigurator.Common;

namespace FM42XXConfigurator.Protocol.Parsing {
    /// <summary>
    /// Reads the closing packet, which carries the device's code version. The profile has no
    /// place for it, so it is only checked.
    /// </summary>
    class ProfileParserVersion:IProfileParser {
        #region IProfileParser Members
        private static readonly Regex versionRegex = new Regex(
                                                               @"P:Version:(?<version>(\d+\.?)+)\s*" + Constants.ResponsePacketEndToken
                                                                  , RegexOptions.Compiled | RegexOptions.CultureInvariant);
        public bool Fill(string input,FM42XXConfigurator.Common.Profile profile,out bool suppliedInputParsed) {
            Match m = versionRegex.Match(input);
            suppliedInputParsed = m.Success;

            if (!suppliedInputParsed) {
                input = this.DefaultValue;
                m = versionRegex.Match(input);
            }

            return m.Success;
        }

        public string DefaultValue {
            get { return "P:Version:0" + Constants.ResponsePacketEndToken; }
        }

        public short ID {
            get { return 15; }
        }
        #endregion
    }
}
