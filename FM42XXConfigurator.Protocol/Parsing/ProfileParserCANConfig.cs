/*
 * Reads the device's "P:CAN_config:" reply into the profile: the leading number becomes the
 * current profile's Baudrate, and the rest becomes CANConfig rows, four values per row. Fill first
 * clears every existing CANConfig row. If the input does not match, Fill reports that through
 * suppliedInputParsed and parses DefaultValue instead, so the profile still gets a full set of
 * zeroed rows.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using FM42XXConfigurator.Common;

namespace FM42XXConfigurator.Protocol.Parsing {
	class ProfileParserCANConfig : IProfileParser {
        #region IProfileParser Members

        /// <summary>
        /// Each field is \d*, so empty values match. The data group must hold exactly ten runs of
        /// four comma-separated values, and a comma after each run is optional.
        /// </summary>
        private static readonly Regex CANConfigRegex = new Regex(
                                                               @"P:CAN_config:(?<baudrate>\d*),(?<data>(\d*,\d*,\d*,\d*[,]?){10})\s*" + Constants.ResponsePacketEndToken
                                                                  ,RegexOptions.Compiled | RegexOptions.CultureInvariant);

        public bool Fill(string input,FM42XXConfigurator.Common.Profile profile,out bool suppliedInputParsed) {
            Match m = CANConfigRegex.Match(input);
            suppliedInputParsed = m.Success;

            if (!suppliedInputParsed) {
                input = this.DefaultValue;
                m = CANConfigRegex.Match(input);
            }


            if (m.Success) {
				// Clear the CANConfig rows in preparation for importing new ones
				profile.CANConfig.Clear();

                uint baudrate = 0;
                // The baudrate group can be empty. TryParse then fails and leaves 0.
                // Select(...)[0] needs a _Profile row for CurrentProfileId to exist already.
                uint.TryParse(m.Groups["baudrate"].Value, NumberStyles.Integer, Globalization.FormatProvider, out baudrate);
                profile._Profile.Select("ProfileId=" + profile.CurrentProfileId)[0]["Baudrate"] = baudrate;

				

                // A trailing comma after the last entry adds one empty item, so only whole groups
                // of four are read.
                string[] d = m.Groups["data"].Value.Split(',');
                // For DefaultValue, data is forty comma-separated zeros. Split gives 40 items, and
                // i runs 0, 4, …, 36, which makes 10 rows.
                for (int i = 0; i + 3 < d.Length; i += 4) {
                    Profile.CANConfigRow r = profile.CANConfig.NewCANConfigRow();
					r.CANConfigId = profile.NewCANConfigId;
					r.ProfileId = profile.CurrentProfileId;
                    byte b;
                    // A field that is empty or does not fit its type is skipped, so that column
                    // keeps the value NewCANConfigRow gave it.
                    if (byte.TryParse(d[i], NumberStyles.Integer, Globalization.FormatProvider, out b)) {
                        r.ID_type = b;
                    }
                    if (byte.TryParse(d[i + 1], NumberStyles.Integer, Globalization.FormatProvider, out b)) {
                        r.Output_Data_Mask = b;
                    }
                    uint ui;
                    if (uint.TryParse(d[i + 2], NumberStyles.Integer, Globalization.FormatProvider, out ui)) {
                        r.CAN_ID = ui;
                    }
                    if (uint.TryParse(d[i + 3], NumberStyles.Integer, Globalization.FormatProvider, out ui)) {
                        r.Mask_ID = ui;
                    }


                    profile.CANConfig.AddCANConfigRow(r);
                }
                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// Builds baudrate 0 followed by ten groups of four zeros. This is the shape CANConfigRegex
        /// needs.
        /// </summary>
        public string DefaultValue {
            get {
               string commas = string.Empty;
               for(int i = 0; i <10; i++)
               {
               commas += ",0,0,0,0";
               }
                return string.Format("P:CAN_config:0{0}{1}",
                    commas,
                     Constants.ResponsePacketEndToken);
            }
        }

        public short ID {
            get { return 14; }
        }
        #endregion
    }
}
