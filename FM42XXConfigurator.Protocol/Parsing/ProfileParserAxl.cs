/*
 * Parses the accelerometer profile packet, ID 12, into one Accelerometer row for the current
 * profile. Fill tries the device text first and, if it does not match, parses DefaultValue
 * instead, so a row is still added. suppliedInputParsed tells the caller which of the two was
 * used.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using FM42XXConfigurator.Common;
using FM42XXConfigurator.Protocol.Parsing;

namespace FM42XXConfigurator.Protocol.Parsing
{
    internal class ProfileParserAxl: IProfileParser
    {
        /// <summary>
        /// The level and parameter fields may be empty, enable must be a single digit, and any
        /// whitespace before the end token is captured into par2.
        /// </summary>
        private static readonly Regex axlRegex = new Regex(@"P:SAxl:(?<enable>\d),(?<levelX>\d*),(?<levelY>\d*),(?<levelZ>\d*),(?<par1>\d*),(?<par2>\d*\s*)" 
            + Constants.ResponsePacketEndToken,
            RegexOptions.Compiled | RegexOptions.CultureInvariant);

        #region IProfileParser Members

        /// <summary>
        /// Fills data from the specified input string.
        /// </summary>
        /// <param name="input">Input string contatining profile data.</param>
        /// <param name="profile">The profile.</param>
        /// <param name="suppliedInputParsed">True if packet data was parsed. False if default value was used.</param>
        /// <returns>
        /// True if parse succeeded.
        /// </returns>
        public bool Fill(string input, Common.Profile profile, out bool suppliedInputParsed)
        {
            Match match = axlRegex.Match(input);

            suppliedInputParsed = match.Success;
            if (!suppliedInputParsed)
            {
                // With the fallback, the row gets Enable false, LevelX, LevelY and LevelZ of 100,
                // Par1 of 1 and Par2 of 2. False is returned only if the default fails to match as
                // well.
                input = this.DefaultValue;
                match = axlRegex.Match(input);
            }

            if (match.Success)
            {
                Profile.AccelerometerRow row = profile.Accelerometer.NewAccelerometerRow();
                row.ProfileId = profile.CurrentProfileId;
                // Only "1" enables; any other digit gives false.
                row.Enable = string.Equals(match.Groups["enable"].Value, "1", StringComparison.InvariantCultureIgnoreCase);
                
                int value;
                // An empty or overflowing field fails TryParse and leaves that column at its
                // default.
                if (int.TryParse(match.Groups["levelX"].Value, System.Globalization.NumberStyles.Integer, Globalization.FormatProvider, out value))
                {
                    row.LevelX = value;
                }

                if (int.TryParse(match.Groups["levelY"].Value, System.Globalization.NumberStyles.Integer, Globalization.FormatProvider, out value))
                {
                    row.LevelY = value;
                }

                if (int.TryParse(match.Groups["levelZ"].Value, System.Globalization.NumberStyles.Integer, Globalization.FormatProvider, out value))
                {
                    row.LevelZ = value;
                }

                if (int.TryParse(match.Groups["par1"].Value, System.Globalization.NumberStyles.Integer, Globalization.FormatProvider, out value))
                {
                    row.Par1 = value;
                }

                // NumberStyles.Integer permits trailing whitespace, so a capture such as "2 "
                // still parses to 2.
                if (int.TryParse(match.Groups["par2"].Value, System.Globalization.NumberStyles.Integer, Globalization.FormatProvider, out value))
                {
                    row.Par2 = value;
                }

                profile.Accelerometer.AddAccelerometerRow(row);

                return true;
            }

            return false;
        }

        public string DefaultValue
        {
            get { return "P:SAxl:0,100,100,100,1,2" + Constants.ResponsePacketEndToken; }
        }

        /// <summary>
        /// Gets the ID parsable by this parser.
        /// </summary>
        /// <value>The ID.</value>
        public short ID
        {
            // The key under which ProfileParseInvoker registers this parser and looks up its
            // responses.
            get { return 12; }
        } 

        #endregion
    }
}
