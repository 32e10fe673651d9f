namespace FM42XXConfigurator.Protocol.Requesting
{
    /// <summary>
    /// Asks the device for its global parameters, answered in the form ParametersResponse reads.
    /// </summary>
    internal class ParametersRequest : IRequestPacket
    {
        #region IRequestPacket Members

        public string Request
        {
            get { return string.Format(Globalization.FormatProvider, "S:get_Params{0}", Constants.RequestPacketEndToken); }
        }

        #endregion
    }
}
