/*
 * Builds the ping request: ".id" followed by the request end token, formatted again each time
 * Request is read.
 */
namespace FM42XXConfigurator.Protocol.Requesting {
	/// <summary>
	/// Specifies a ping request.
	/// </summary>
	internal class PingRequest : IRequestPacket {

		#region IRequestPacket Members
		public string Request {
			get {
				return string.Format(Globalization.FormatProvider, ".id{0}", Constants.RequestPacketEndToken);
			}
		}
		#endregion

	}
}
