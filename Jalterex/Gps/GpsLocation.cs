/*
 * A mutable value type holding latitude, longitude, altitude in whole meters and an arbitrary tag
 * object. Equals(GpsLocation) compares the three numbers first and then the tags: two null tags
 * count as equal, exactly one null tag makes the locations unequal, and otherwise the tag's own
 * Equals decides.
 */
using System;

namespace Jalterex.Gps
{
    public struct GpsLocation : IGpsLocation, IEquatable<GpsLocation>
    {
        private double _lat;
        private double _long;
        private int _alt;
        private object _tag;

        /// <summary>
        /// Altitude starts at 0 and the tag at null. The longer constructors chain here and then
        /// overwrite those fields.
        /// </summary>
        public GpsLocation(double lat, double lon)
        {
            this._lat = lat;
            this._long = lon;
            this._alt = 0;
            this._tag = null;
        }

        public GpsLocation(double lat, double lon, int alt)
            : this(lat, lon)
        {
            this._alt = alt;
        }

        public GpsLocation(double lat, double lon, int alt, object tag)
            : this(lat, lon, alt)
        {
            this._tag = tag;
        }

        #region IGpsLocation Members

        ///<summary>Latitude</summary>
        public double Lat
        {
            get { return _lat; }
            set { _lat = value; }
        }

        ///<summary>Longitude</summary>
        public double Long
        {
            get { return _long; }
            set { _long = value; }
        }

        ///<summary>Altitude (in meters)</summary>
        public int Alt
        {
            get { return _alt; }
            set { _alt = value; }
        }

        ///<summary>User data</summary>
        public object Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }
        #endregion


        /// <summary>
        /// The tag is left out of the text.
        /// </summary>
        public override string ToString()
        {
            return String.Format("lat: {0}, long: {1}, alt: {2}", Lat, Long, Alt);
        }

        public bool Equals(GpsLocation other)
        { 
            // double.Equals treats NaN as equal to NaN, unlike ==, so two locations with NaN
            // latitude can still compare equal.
            bool retVal = Lat.Equals(other.Lat) && Long.Equals(other.Long) && Alt.Equals(other.Alt);
            if (retVal == false)
                return retVal;

            else if (Tag == null && other.Tag == null)
                return retVal;
 
            return (Tag != null && other.Tag != null && Tag.Equals(other.Tag));
        }
    }
}
