using System;
using System.Linq;
using System.Text.RegularExpressions;
using FM42XXConfigurator.Common;

namespace FM42XXConfigurator.Protocol.Parsing
{
	internal class ProfileParserGps: IProfileParser
	{
		/// <summary>
		/// The period, distance and angle fields may each be empty. Trailing whitespace is allowed
		/// before the end token.
		/// </summary>
		private static readonly Regex gpsRegex = new Regex(@"P:SGps:(?<enable>\d),(?<minPeriod>\d*),(?<minDistance>\d*),(?<minAngle>\d*)\s*"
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
			Match match = gpsRegex.Match(input);

			suppliedInputParsed = match.Success;
			if (!suppliedInputParsed)
			{
				input = this.DefaultValue;
				match = gpsRegex.Match(input);
			}

			if (match.Success)
			{
				Profile.GpsRow row = profile.Gps.NewGpsRow();
				row.ProfileId = profile.CurrentProfileId;
				row.Enable = string.Equals(match.Groups["enable"].Value, "1", StringComparison.InvariantCultureIgnoreCase);

				uint minPeriod;
				if (uint.TryParse(match.Groups["minPeriod"].Value, System.Globalization.NumberStyles.Integer, Globalization.FormatProvider, out minPeriod))
				{
					row.MinPeriod = minPeriod;
				}

				ushort minDistance;
				// The distance is a ushort, so a value above 65535 fails TryParse and leaves the
				// column at its default.
				if (ushort.TryParse(match.Groups["minDistance"].Value, System.Globalization.NumberStyles.Integer, Globalization.FormatProvider, out minDistance))
				{
					row.MinDist = minDistance;
				}

				int minAngle;
				if (int.TryParse(match.Groups["minAngle"].Value, System.Globalization.NumberStyles.Integer, Globalization.FormatProvider, out minAngle))
				{
					row.MinAngle = minAngle;
				}

				profile.Gps.AddGpsRow(row);

				return true;
			}

			return false;
		}

		public string DefaultValue
		{
			// The default section is disabled with all thresholds set to zero.
			get { return "P:SGps:0,0,0,0" + Constants.ResponsePacketEndToken; }
		}

		/// <summary>
		/// Gets the ID parsable by this parser.
		/// </summary>
		/// <value>The ID.</value>
		public short ID
		{
			get { return 5; }
		} 

		#endregion
	}
}
