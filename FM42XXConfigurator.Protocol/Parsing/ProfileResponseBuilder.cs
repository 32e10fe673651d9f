using System.Collections.Generic;
using System.Text.RegularExpressions;
using System;

namespace FM42XXConfigurator.Protocol.Parsing {

	/// <summary>
	/// Builds up profile packet responses from input
	/// </summary>
	internal class ProfileResponseBuilder {
		/// <summary>
		/// Holds matched profile packets in arrival order until the caller dequeues them.
		/// </summary>
		Queue<ProfileResponse> _responses;

		/// <summary>
		/// Initializes a new instance of the <see cref="ProfileResponseBuilder"/> class.
		/// </summary>
		public ProfileResponseBuilder() {
			_responses = new Queue<ProfileResponse>();
		}

		/// <summary>
		/// A packet runs from "P:name:" through the first response end token; the body may not
		/// contain that token, so several packets in one input match separately.
		/// </summary>
		private static readonly string _ProfilePacketPattern = string.Format(Globalization.FormatProvider, "P:(\\w+|\\w+_\\w+|P:Version):([^{0}])+{0}",
			 Constants.ResponsePacketEndToken);
		private static readonly Regex _ProfilePacketRegex = new Regex(_ProfilePacketPattern,
			RegexOptions.CultureInvariant | RegexOptions.Compiled);

		/// <summary>
		/// Tries to match input against profile packet pattern.
		/// </summary>
		/// <param name="input">The text to match against.</param>
		/// <returns><c>true</c> if any profile response found; <c>false</c> otherwise.</returns>
		public bool TryBuild(string input) {

			MatchCollection matches = _ProfilePacketRegex.Matches(input);
			// Returns true once any packet matched; text outside the matches is not kept for a
			// later call.
			if (matches.Count > 0) {
				foreach (Match match in matches) {
					if (match.Success) {
						_responses.Enqueue(new ProfileResponse(match.Value));
					}
				}
				return true;
			} else {
				return false;
			}
		}

		/// <summary>
		/// Dequeues a profile packet from response buffer.
		/// </summary>
		/// <returns>A profile packet.</returns>
		public ProfileResponse GetProfileResponse() {
			// Throws InvalidOperationException when empty, so check HasProfileResponse first.
			return _responses.Dequeue();
		}

		/// <summary>
		/// Gets a value indicating whether response queue has data ready to be supplied.
		/// </summary>
		/// <value><c>true</c> if queue has some response ready; <c>false</c> otherwise.</value>
		public bool HasProfileResponse {
			get { return _responses.Count > 0; }
		}
	}
}
