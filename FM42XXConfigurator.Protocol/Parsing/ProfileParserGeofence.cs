using System.Globalization;
using System.Text.RegularExpressions;
using FM42XXConfigurator.Common;

namespace FM42XXConfigurator.Protocol.Parsing {
    /// <summary>
    /// Reads the geofence: its enable flag, then 20 frames of shape type and corners X1, Y1, X2,
    /// Y2, then the enter and exit events of the 20 frames (the tables Geofence, Frame and
    /// GeofenceFrame_Hlp in table order).
    /// </summary>
    class ProfileParserGeofence:IProfileParser {
        #region IProfileParser Members
        private const int Frames = 20;

        private static readonly Regex geofenceRegex = new Regex(
                                                               @"P:SGeofence:(?<enable>\d),(?<frames>(\d*,[-\d.]*,[-\d.]*,[-\d.]*,[-\d.]*,){20})(?<events>(\d*,\d*[,]?){20})\s*" + Constants.ResponsePacketEndToken
                                                                  , RegexOptions.Compiled | RegexOptions.CultureInvariant);

        public bool Fill(string input,FM42XXConfigurator.Common.Profile profile,out bool suppliedInputParsed) {
            Match m = geofenceRegex.Match(input);
            suppliedInputParsed = m.Success;

            if (!suppliedInputParsed) {
                input = this.DefaultValue;
                m = geofenceRegex.Match(input);
            }

            if (m.Success) {
                Profile.GeofenceRow g = profile.Geofence.NewGeofenceRow();
                // One geofence per profile; its id follows the rows already held.
                g.GeofenceId = profile.Geofence.Count + 1;
                g.ProfileId = profile.CurrentProfileId;
                g.Enable = m.Groups["enable"].Value == "1";
                profile.Geofence.AddGeofenceRow(g);

                string[] f = m.Groups["frames"].Value.Split(',');
                string[] e = m.Groups["events"].Value.Split(',');
                for (int i = 0; i < Frames; i++) {
                    Profile.FrameRow r = profile.Frame.NewFrameRow();
                    // Frames are numbered 1 to 20, as the geofence page and BytesAvailable expect.
                    r.FrameId = i + 1;
                    r.GeofenceId = g.GeofenceId;
                    byte b;
                    double d;
                    if (byte.TryParse(f[i * 5], NumberStyles.Integer, Globalization.FormatProvider, out b)) {
                        r.ShapeType = b;
                    }
                    if (double.TryParse(f[i * 5 + 1], NumberStyles.Float, Globalization.FormatProvider, out d)) {
                        r.X1 = d;
                    }
                    if (double.TryParse(f[i * 5 + 2], NumberStyles.Float, Globalization.FormatProvider, out d)) {
                        r.Y1 = d;
                    }
                    if (double.TryParse(f[i * 5 + 3], NumberStyles.Float, Globalization.FormatProvider, out d)) {
                        r.X2 = d;
                    }
                    if (double.TryParse(f[i * 5 + 4], NumberStyles.Float, Globalization.FormatProvider, out d)) {
                        r.Y2 = d;
                    }
                    profile.Frame.AddFrameRow(r);

                    Profile.GeofenceFrame_HlpRow h = profile.GeofenceFrame_Hlp.NewGeofenceFrame_HlpRow();
                    h.FrameId = r.FrameId;
                    if (byte.TryParse(e[i * 2], NumberStyles.Integer, Globalization.FormatProvider, out b)) {
                        h.EnterEvent = b;
                    }
                    if (byte.TryParse(e[i * 2 + 1], NumberStyles.Integer, Globalization.FormatProvider, out b)) {
                        h.ExitEvent = b;
                    }
                    profile.GeofenceFrame_Hlp.AddGeofenceFrame_HlpRow(h);
                }
                return true;
            } else {
                return false;
            }
        }

        public string DefaultValue {
            get {
                // A disabled geofence with 20 empty rectangles and no events.
                string frames = string.Empty;
                string events = string.Empty;
                for (int i = 0; i < Frames; i++) {
                    frames += ",0,0,0,0,0";
                    events += ",0,0";
                }
                return string.Format("P:SGeofence:0{0}{1}{2}", frames, events, Constants.ResponsePacketEndToken);
            }
        }

        public short ID {
            get { return 6; }
        }
        #endregion
    }
}
