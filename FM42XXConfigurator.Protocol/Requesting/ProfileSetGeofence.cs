using FM42XXConfigurator.Common;

namespace FM42XXConfigurator.Protocol.Requesting {
    /// <summary>
    /// The enable flag, the 20 frames (shape type, X1, Y1, X2, Y2), then the enter and exit events
    /// of the 20 frames; the ids are the tables' keys, so none of them is sent.
    /// </summary>
    class ProfileSetGeofence:SetProfileRequestBase,IRequestPacket {

        public ProfileSetGeofence(Profile profile) : base(profile,"P:SGeofence:","Geofence","Frame","GeofenceFrame_Hlp") { }
    }
}
