using System;
using System.Text.RegularExpressions;
using FM42XXConfigurator.Common;

namespace FM42XXConfigurator.Protocol.Parsing
{
    internal class ProfileParserGprs: IProfileParser
    {
        /// <summary>
        /// The text fields (APN, user name, password, IP address) may be empty but may not hold
        /// a comma.
        /// </summary>
        private static readonly Regex gprsRegex = new Regex(@"P:SGprs:(?<enable>\d),(?<apn>[^,\r]*),(?<userName>[^,\r]*),(?<password>[^,\r]*),(?<ip>[^,\r]*),(?<port>\d*)\s*"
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
        /// True if parse succeded.
        /// </returns>
        public bool Fill(string input, Common.Profile profile, out bool suppliedInputParsed)
        {
            Match match = gprsRegex.Match(input);

            suppliedInputParsed = match.Success;
            if (!suppliedInputParsed)
            {
                input = this.DefaultValue;
                match = gprsRegex.Match(input);
            }

            if (match.Success)
            {
                Profile.GprsRow row = profile.Gprs.NewGprsRow();
                row.ProfileId = profile.CurrentProfileId;
                row.Enable = string.Equals(match.Groups["enable"].Value, "1", StringComparison.InvariantCultureIgnoreCase);
                row.Apn = match.Groups["apn"].Value;
                row.UserName = match.Groups["userName"].Value;
                row.Password = match.Groups["password"].Value;
                row.Ip = match.Groups["ip"].Value;

                ushort port;
                if (ushort.TryParse(match.Groups["port"].Value, System.Globalization.NumberStyles.Integer, Globalization.FormatProvider, out port))
                {
                    row.Port = port;
                }

                profile.Gprs.AddGprsRow(row);

                return true;
            }

            return false;
        }

        public string DefaultValue
        {
            // The default section is disabled, with no APN, login or server.
            get { return "P:SGprs:0,,,,0.0.0.0,0" + Constants.ResponsePacketEndToken; }
        }

        /// <summary>
        /// Gets the ID parsable by this parser.
        /// </summary>
        /// <value>The ID.</value>
        public short ID
        {
            get { return 8; }
        }

        #endregion
    }
}
