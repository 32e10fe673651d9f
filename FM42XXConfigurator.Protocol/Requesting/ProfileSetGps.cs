/*
 * Sends the profile's Gps table as a "P:SGps:" set request, using SetProfileRequestBase to
 * serialize it.
 */
using FM42XXConfigurator.Common;

namespace FM42XXConfigurator.Protocol.Requesting {
    class ProfileSetGps:SetProfileRequestBase,IRequestPacket {

        public ProfileSetGps(Profile profile) : base(profile,"P:SGps:","Gps") { }
    }
}
