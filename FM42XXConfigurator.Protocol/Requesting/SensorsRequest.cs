using FM42XXConfigurator.Common;

namespace FM42XXConfigurator.Protocol.Requesting {
    /// <summary>
    /// Builds the request line that asks the device for sensor readings, either from its flash or
    /// from its RAM.
    /// </summary>
    internal class SensorsRequest : IRequestPacket {

        private SensorsSource source;

        public SensorsRequest(SensorsSource source) {
            this.source = source;
        }

        #region IRequestPacket Members

        public string Request {
            get {
                switch (source) {
                    case SensorsSource.Flash:
                        return string.Format(Globalization.FormatProvider,
                            "S:read_TSensor{0}", Constants.RequestPacketEndToken);
                    case SensorsSource.Ram:
                        return string.Format(Globalization.FormatProvider,
                            "S:get_TSensorRam{0}", Constants.RequestPacketEndToken);
                    // Any other source yields an empty request, so nothing is sent for it.
                    default:
                        return string.Empty;
                }
            }
        }
        #endregion
    }
}
