using System;
using System.Linq;
using System.Text.RegularExpressions;
using FM42XXConfigurator.Common;
using FM42XXConfigurator.Protocol.Parsing;

namespace FM42XXConfigurator.Protocol.Parsing
{
    internal class ProfileParserSms: IProfileParser
    {
        /// <summary>
        /// The login and password groups are greedy ".*" matches. A comma inside the login
        /// therefore moves the split point to the last comma on the line.
        /// </summary>
        private static readonly Regex smsRegex = new Regex(@"P:SSms:(?<enable>\d),(?<timeout>\d*),(?<login>.*),(?<password>.*)\s*"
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
            Match match = smsRegex.Match(input);

            // This records whether the device text itself parsed. A failed parse falls back to
            // DefaultValue, so a row is still added.
            suppliedInputParsed = match.Success;
            if (!suppliedInputParsed)
            {
                input = this.DefaultValue;
                match = smsRegex.Match(input);
            }

            if (match.Success)
            {
                Profile.SmsRow row = profile.Sms.NewSmsRow();
                row.ProfileId = profile.CurrentProfileId;
                row.Enable = string.Equals(match.Groups["enable"].Value, "1", StringComparison.InvariantCultureIgnoreCase);

                int timeout;
                // An empty timeout, as in the default value, fails TryParse and leaves the column
                // at its default.
                if (int.TryParse(match.Groups["timeout"].Value, System.Globalization.NumberStyles.Integer, Globalization.FormatProvider, out timeout))
                {
                    row.Timeout = timeout;
                }

                row.Login = match.Groups["login"].Value;
                row.Password = match.Groups["password"].Value;

                profile.Sms.AddSmsRow(row);

                return true;
            }

            return false;
        }


        public string DefaultValue
        {
            // The default is a disabled section with a zero timeout and an empty login and
            // password.
            get { return "P:SSms:0,0,," + Constants.ResponsePacketEndToken; }
        }

        /// <summary>
        /// Gets the ID parsable by this parser.
        /// </summary>
        /// <value>The ID.</value>
        public short ID
        {
            // This key has to be unique among the parsers, because ProfileParseInvoker uses it in
            // a dictionary and a duplicate makes Add throw.
            get { return 9; }
        } 

        #endregion
    }
}
