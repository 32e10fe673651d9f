/*
 * Builds the CAN config request. The prefix carries the Baudrate from the current profile's row in
 * _Profile, which must exist, and the base class receives "CANConfig".
 */
using System.Linq;

namespace FM42XXConfigurator.Protocol.Requesting
{
    internal class ProfileSetCANConfig: SetProfileRequestBase, IRequestPacket
    {
        #region Constructors

        public ProfileSetCANConfig(Common.Profile profile)
            : base(profile, string.Format("P:CAN_config:{0},", profile._Profile.Select("ProfileId=" + profile.CurrentProfileId)[0]["Baudrate"]), new string[] { "CANConfig" })
        {
        }

        #endregion
    }
}
