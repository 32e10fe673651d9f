using FM42XXConfigurator.Common;

namespace FM42XXConfigurator.Protocol.Requesting {
    /// <summary>
    /// Renaming this class away from the ProfileSet prefix drops it from the profile sent.
    /// </summary>
    class ProfileSetSIgnition:SetProfileRequestBase,IRequestPacket {

        public ProfileSetSIgnition(Profile profile) : base(profile,"P:SIgnition:","SIgnition") { }
    }
}
