/*
 * Serializes the ServerNum rows first, then the Securenum rows, into a single "P:SSecurnum:" set
 * request.
 */
using FM42XXConfigurator.Common;

namespace FM42XXConfigurator.Protocol.Requesting {
    class ProfileSetSecurenum:SetProfileRequestBase,IRequestPacket {

        public ProfileSetSecurenum(Profile profile) : base(profile,"P:SSecurnum:","ServerNum","Securenum") { }
    }
}
