using System;

namespace FM42XXConfigurator.Protocol
{
    /// <summary>
    /// Contains event data associated with event <see cref="GpsSerialPort.ProfileSent"/>.
    /// </summary>
    public class ProfileSentEventArgs : EventArgs
    {
        private int _profileNum;
        private bool _sent;

        /// <summary>
        /// Initializes a new instance of the <see cref="ProfileSentEventArgs"/> class.
        /// </summary>
        /// <param name="profileNum">Number of the profile slot the profile was sent to.</param>
        /// <param name="sent">True if the profile and the save request were written.</param>
        public ProfileSentEventArgs(int profileNum, bool sent)
        {
            _profileNum = profileNum;
            _sent = sent;
        }

        public int ProfileNum
        {
            get { return _profileNum; }
        }

        public bool Sent
        {
            get { return _sent; }
        }
    }
}
