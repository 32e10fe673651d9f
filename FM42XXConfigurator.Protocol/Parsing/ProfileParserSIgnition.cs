using System.Text.RegularExpressions;
using FM42XXConfigurator.Common;

namespace FM42XXConfigurator.Protocol.Parsing {
    /// <summary>
    /// Reads the single digit ignition setting of the profile.
    /// </summary>
    class ProfileParserSIgnition:IProfileParser {
        #region IProfileParser Members
        private static readonly Regex ignitionRegex = new Regex(
                                                               @"P:SIgnition:(?<ignition>\d)\s*" + Constants.ResponsePacketEndToken
                                                                  , RegexOptions.Compiled | RegexOptions.CultureInvariant);
        public bool Fill(string input,FM42XXConfigurator.Common.Profile profile, out bool suppliedInputParsed) {

            Match m = ignitionRegex.Match(input);
            suppliedInputParsed = m.Success;

            if (!suppliedInputParsed) {
                input = this.DefaultValue;
                m = ignitionRegex.Match(input);
            }

            if (m.Success) {
                Profile.SIgnitionRow r = profile.SIgnition.NewSIgnitionRow();
                r.ProfileId = profile.CurrentProfileId;
                r.Ignition = byte.Parse(m.Groups["ignition"].Value);
                profile.SIgnition.AddSIgnitionRow(r);

                return true;
            } else {
                return false;
            }
        }

        public string DefaultValue {
            get { return "P:SIgnition:0" + Constants.ResponsePacketEndToken; }
        }

        public short ID {
            get { return 4; }
        }
        #endregion
    }
}
