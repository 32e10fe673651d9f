/*
 * Parses the single-digit "P:SMovement:" reply into a new SMovement row for the current profile.
 * When the input does not match, Fill clears suppliedInputParsed and uses the "0" default instead.
 */
using System.Text.RegularExpressions;
using FM42XXConfigurator.Common;

namespace FM42XXConfigurator.Protocol.Parsing {
    class ProfileParserSMovement:IProfileParser {
        #region IProfileParser Members
        /// <summary>
        /// The movement group is exactly one digit, so values 10 and above make the match fail and
        /// the default is used.
        /// </summary>
        private static readonly Regex movementRegex = new Regex(
                                                               @"P:SMovement:(?<movement>\d)\s*" + Constants.ResponsePacketEndToken
                                                                  , RegexOptions.Compiled | RegexOptions.CultureInvariant);
        public bool Fill(string input,FM42XXConfigurator.Common.Profile profile, out bool suppliedInputParsed) {

            Match m = movementRegex.Match(input);
            suppliedInputParsed = m.Success;

            if (!suppliedInputParsed) {
                input = this.DefaultValue;
                m = movementRegex.Match(input);
            }

            if (m.Success) {
                Profile.SMovementRow r = profile.SMovement.NewSMovementRow();
                r.ProfileId = profile.CurrentProfileId;
                // byte.Parse cannot fail here because the group always holds one digit, 0–9.
                r.Movement = byte.Parse(m.Groups["movement"].Value);
                // Existing SMovement rows are not removed, so each call adds another row.
                profile.SMovement.AddSMovementRow(r);

                return true;
            } else {
                return false;
            }
        }

        public string DefaultValue {
            get { return "P:SMovement:0" + Constants.ResponsePacketEndToken; }
        }

        public short ID {
            get { return 3; }
        }
        #endregion
    }
}
