namespace FM42XXConfigurator.Protocol.Requesting
{
    /// <summary>
    /// Tells the device to store the profile sections sent before it into a slot (1 to 4).
    /// </summary>
    internal class SaveProfileRequest : IRequestPacket
    {
        private int _profileNum;

        public SaveProfileRequest(int profileNum)
        {
            _profileNum = profileNum;
        }

        #region IRequestPacket Members

        public string Request
        {
            get { return string.Format(Globalization.FormatProvider, "P:Save_Profile:{0}{1}", _profileNum, Constants.RequestPacketEndToken); }
        }

        #endregion
    }
}
