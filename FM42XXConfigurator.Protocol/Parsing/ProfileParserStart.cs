using System.Text.RegularExpressions;
using FM42XXConfigurator.Common;
using System.Linq;

namespace FM42XXConfigurator.Protocol.Parsing
{
	internal class ProfileParserStart: IProfileParser
	{
		/// <summary>
		/// The profile id is a single digit, so only ids 0 to 9 match.
		/// </summary>
		private static readonly Regex startRegex = new Regex(@"P:Start_Profile:(?<id>\d)\s*" + Constants.ResponsePacketEndToken,
			RegexOptions.Compiled | RegexOptions.CultureInvariant);
		private string input;

		#region IProfileParser Members

		/// <summary>
		/// Fills data from the specified input string.
		/// </summary>
		/// <param name="input">Input string contatining profile data.</param>
		/// <param name="profile">The profile.</param>
		/// <returns>True if parse succeded.</returns>
		public bool Fill(string input, Common.Profile profile, out bool suppliedInputParsed)
		{
			Match match = startRegex.Match(input);

            suppliedInputParsed = match.Success;
			// The input is saved whether or not it matches, and DefaultValue returns it.
			// DefaultValue is null until Fill has been called.
			this.input = input;
			if (match.Success)
			{
				short id;
				// A single digit always parses as a short, so a row is added whenever the match
				// succeeds.
				if (short.TryParse(match.Groups["id"].Value, System.Globalization.NumberStyles.Integer, Globalization.FormatProvider, out id))
				{
					// This parser creates the _Profile row that the other sections refer to
					// through CurrentProfileId.
					Profile.ProfileRow row = profile._Profile.NewProfileRow();
					row.ProfileId = id;
					profile._Profile.AddProfileRow(row);
				}

				return true;
			}
			
			return false;
		}

		public string DefaultValue
		{
			get { return this.input; }
		}

		/// <summary>
		/// Gets the ID parsable by this parser.
		/// </summary>
		/// <value>The ID.</value>
		public short ID
		{
			get { return 1; }
		}

		#endregion
	}
}
