/*
 * Parses the "P:SSecurnum:" reply into one ServerNum row and a set of Securenum rows. Both kinds
 * of row are tied together by profile.CurrentServerNumId. The server number comes first, followed
 * by up to nine numbers. If the input does not match, the all-empty DefaultValue is parsed
 * instead.
 */
using System.Text.RegularExpressions;
using FM42XXConfigurator.Common;

namespace FM42XXConfigurator.Protocol.Parsing {
    class ProfileParserSecNumbers:IProfileParser {
        #region IProfileParser Members
        private static readonly Regex secnumRegex = new Regex(
                                       "P:SSecurnum:(?<serverNumber>\\d{0,16}),(?<numbers>(\\d{0,16}[,]?){9})\\s*" + Constants.ResponsePacketEndToken
                                      ,RegexOptions.Compiled | RegexOptions.CultureInvariant);

        
        public bool Fill(string input,FM42XXConfigurator.Common.Profile profile,out bool suppliedInputParsed) {
            Match m = secnumRegex.Match(input);
            suppliedInputParsed = m.Success;
            if (!suppliedInputParsed)
            {
                input = this.DefaultValue;
                m = secnumRegex.Match(input);
            }

            if (m.Success) {
                string serverNumber = m.Groups["serverNumber"].Value;

                Profile.ServerNumRow sn = profile.ServerNum.NewServerNumRow();
                sn.ProfileId = profile.CurrentProfileId;
                sn.ServerNumId = profile.CurrentServerNumId;
                sn.ServerPhoneNum = serverNumber;

                profile.ServerNum.AddServerNumRow(sn);

                // For DefaultValue, the literal comma takes the first of the nine commas. That
                // leaves eight commas, which split into nine empty strings, so nine rows are made
                // with Num 0 to 8.
                var numbers = m.Groups["numbers"].Value.Split(',');

                for (var i = 0; i < numbers.Length; i++) {
                    Profile.SecurenumRow r = profile.Securenum.NewSecurenumRow();
                    r.ServerNumId = profile.CurrentServerNumId;
                    // Num is the entry's position in the reply list.
                    r.Num = (short)i;
                    r.SecureNum = numbers[i];
                    profile.Securenum.AddSecurenumRow(r);
                }

                return true;
            } else {
                return false;
            }
        }

        public string DefaultValue {
            get { return "P:SSecurnum:,,,,,,,,,"+Constants.ResponsePacketEndToken; }
        }

        public short ID {
            get { return 10; }
        }
        #endregion
    }
}
