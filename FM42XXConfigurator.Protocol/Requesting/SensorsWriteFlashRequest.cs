using FM42XXConfigurator.Common;

namespace FM42XXConfigurator.Protocol.Requesting
{
    /// <summary>
    /// Writes the sensor ROM codes to the device's flash; the device confirms with "TSensor
    /// Flashing OK".
    /// </summary>
    internal class SensorsWriteFlashRequest : IRequestPacket
    {
        private string _request;

        public SensorsWriteFlashRequest(Sensors sensors)
        {
            _request = string.Format(Globalization.FormatProvider, "S:TSensor:{0}{1}", sensors, Constants.RequestPacketEndToken);
        }

        #region IRequestPacket Members

        public string Request
        {
            get { return _request; }
        }

        #endregion
    }
}
