using FM42XXConfigurator.Common;

namespace FM42XXConfigurator.Protocol.Requesting {
    class ProfileSetSystem:SetProfileRequestBase,IRequestPacket {

        /// <summary>
        /// It needs exactly this one-Profile constructor, because the invoker looks it up by that
        /// signature.
        /// </summary>
        public ProfileSetSystem(Profile profile) : base(profile,"P:SSystem:","Sys") { }
    }
}
