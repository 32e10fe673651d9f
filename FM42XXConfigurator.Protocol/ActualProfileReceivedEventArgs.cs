using System;

namespace FM42XXConfigurator.Protocol {
	/// <summary>
	/// Event type reporting about a profile received from device.
	/// </summary>
	public class ActualProfileReceivedEventArgs : EventArgs {
		/// <summary>
		/// Number of the profile the device reported as active.
		/// </summary>
		int profileNr = 0;
		/// <summary>
		/// Initializes a new instance of the <see cref="ActualProfileReceivedEventArgs"/> class.
		/// </summary>
		/// <param name="profileNr">The profile nr.</param>
		public ActualProfileReceivedEventArgs(int profileNr) {
			this.profileNr = profileNr;
		}

		/// <summary>
		/// Gets the profile no.
		/// </summary>
		/// <value>The profile nr.</value>
		public int ProfileNr {
			get { return profileNr; }
		}


	}
}
