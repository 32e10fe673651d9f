using FM42XXConfigurator.Common;

namespace FM42XXConfigurator.Protocol.Requesting {
    /// <summary>
    /// SetProfileDataInvoker finds this class through its ProfileSet name prefix and its Profile
    /// constructor.
    /// </summary>
    class ProfileSetGsm:SetProfileRequestBase,IRequestPacket {

        public ProfileSetGsm(Profile profile) : base(profile,"P:SGsm:","Gsm") { }
    }
}
