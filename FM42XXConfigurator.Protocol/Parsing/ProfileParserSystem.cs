/*
 * Parses the single-digit "P:SSystem:" reply into a new Sys row holding PowerMode for the current
 * profile. If the input does not match, Fill clears suppliedInputParsed and falls back to the "0"
 * default.
 */
using System.Text.RegularExpressions;
using FM42XXConfigurator.Common;

namespace FM42XXConfigurator.Protocol.Parsing {
    class ProfileParserSystem:IProfileParser {
        #region IProfileParser Members
        /// <summary>
        /// Only one digit is accepted, so a longer value fails the match and the default is used.
        /// </summary>
        private static readonly Regex sysRegex = new Regex(
                                                               @"P:SSystem:(?<powerMode>\d)\s*" + Constants.ResponsePacketEndToken
                                                                  ,RegexOptions.Compiled | RegexOptions.CultureInvariant);
        public bool Fill(string input,FM42XXConfigurator.Common.Profile profile,out bool suppliedInputParsed) {

            Match m = sysRegex.Match(input);

            suppliedInputParsed = m.Success;
            if (!suppliedInputParsed) {
                input = this.DefaultValue;
                m = sysRegex.Match(input);
            }
            if (m.Success) {
                Profile.SysRow r = profile.Sys.NewSysRow();
                r.ProfileId = profile.CurrentProfileId;
                // The group is always exactly one digit, so byte.Parse here cannot throw.
                r.PowerMode = byte.Parse(m.Groups["powerMode"].Value);
                // Rows already present are kept, so the new row is added alongside them.
                profile.Sys.AddSysRow(r);

                return true;
            } else {
                return false;
            }
        }

        public string DefaultValue {
            get { return "P:SSystem:0" + Constants.ResponsePacketEndToken; }
        }

        public short ID {
            get { return 2; }
        }
        #endregion
    }
}
