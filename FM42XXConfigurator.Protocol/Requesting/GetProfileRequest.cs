namespace FM42XXConfigurator.Protocol.Requesting
{
    /// <summary>
    /// Asks the device for the profile stored in a slot (0 to 4). The device answers with the
    /// packets from "P:Start_Profile:n" to "P:Version:".
    /// </summary>
    internal class GetProfileRequest : IRequestPacket
    {
        private int _profileNum;

        public GetProfileRequest(int profileNum)
        {
            _profileNum = profileNum;
        }

        #region IRequestPacket Members

        public string Request
        {
            get { return string.Format(Globalization.FormatProvider, "P:Get_Profile:{0}{1}", _profileNum, Constants.RequestPacketEndToken); }
        }

        #endregion
    }
}
