using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Jalterex.FilterChain;

namespace Jalterex.Gps
{
	/// <summary>
    /// Class which provides utility methods
	/// </summary>
	public static class GpsUtil
	{
		#region Constants
		/// <summary>
		/// Mean earth radius used by every kilometre result and by DestinationPoint; changing it
		/// scales all distances in proportion.
		/// </summary>
		public const double EARTH_RADIUS_KM = 6366.707; //earth radius in km
        #endregion Constants

        #region Public Methods

        /// <summary>
        /// Converts from degrees to radians
        /// </summary>
        /// <param name="d">degree</param>
        /// <returns>radian</returns>
		public static double Deg2Rad(double d)
		{
			// Dividing before multiplying by pi keeps the result exact for common angles, e.g. 180
			// gives exactly pi and 90 gives pi/2.
			return d / 180.0 * Math.PI;
		}

        /// <summary>
        /// Converts from radians to degrees
        /// </summary>
        /// <param name="d">radian</param>
        /// <returns>degree</returns>
		public static double Rad2Deg(double d)
		{
			return d * 180.0 / Math.PI;
		}

        /// <summary>
        /// Calculates distance from one location to another
        /// </summary>
        /// <param name="lon1">location1 longitude</param>
        /// <param name="lat1">location1 latitude</param>
        /// <param name="lon2">location2 longitude</param>
        /// <param name="lat2">location2 latitude</param>
        /// <returns>distance between points in km</returns>
		public static double Distance(double lon1, double lat1, double lon2, double lat2)
		{
			// All four inputs are turned into radians before any trigonometry, because Math.Sin
			// and Math.Cos expect radians.
			lon1 = Deg2Rad(lon1);
			lon2 = Deg2Rad(lon2);
			lat1 = Deg2Rad(lat1);
			lat2 = Deg2Rad(lat2);

			double delta = lon1 - lon2;
			double arg = lat1 - lat2;

			//Use Haversines formula;
			double sin1 = Math.Sin(delta / 2);

			// Haversine term for latitude: sin²(dLat/2). Together with the longitude term below it
			// stays in the range 0 to 1.
			double sin2 = Math.Sin((arg) / 2);
			sin2 = (sin2 * sin2);
			double sqrt = sin2 + (Math.Cos(lat1) * Math.Cos(lat2) * sin1 * sin1);
			// Atan2 of sqrt(a) and sqrt(1-a) gives the central angle and stays accurate for both
			// very short and nearly antipodal distances. Example: a=0.5 gives pi/2, which is a
			// quarter circumference of about 10001 km.
			double atan = 2 * Math.Atan2(Math.Sqrt(sqrt), Math.Sqrt(1 - sqrt));
			double fin = EARTH_RADIUS_KM * atan;

			// The haversine result is never negative, so Abs here has no effect on valid input.
			return Math.Abs(fin);
		}


        /// <summary>
        /// Calculates distance from one location to another
        /// </summary>
        /// <param name="loc1">location1</param>
        /// <param name="loc2">location2</param>
        /// <returns>distance between points in km</returns>
        public static double Distance(IGpsLocation loc1, IGpsLocation loc2)
        {
            return Distance(loc1.Long, loc1.Lat, loc2.Long, loc2.Lat);
        }

        /// <summary>
        /// Calculates distance from location to polygon
        /// </summary>
        /// <param name="location">the location to calculate the distance from</param>
        /// <param name="polygon">polygon to calculate the distance to</param>
        /// <returns>minimum distance between given location and polygon in km</returns>
        /// <exception cref="ArgumentException">if polygon contains less than three points</exception>
		public static double Distance(IGpsLocation location, ICollection<IGpsLocation> polygon)
		{
			// Two points cannot form an area, so collections of two points or fewer are refused
			// before any edge is built.
			if (polygon.Count <= 2)
				throw new ArgumentException("Polygon must containt at least three points");

			// The points are copied into an array so that the modulo index below can close the
			// ring from the last point back to the first.
			IGpsLocation[] points = new IGpsLocation[polygon.Count];
            polygon.CopyTo(points, 0);

            IGpsLocation p1, p2;
			int size = polygon.Count;
			double minimalDistance = Double.NaN;

			//Only performs line distance check
			for (int i = 0; i < size; i++)
			{
				p1 = points[i];
				// The index wraps back to 0 on the last iteration, so the closing edge is also
				// measured.
				p2 = points[(i + 1) % size];
				// LinePointDistance returns NaN when the perpendicular foot falls outside the
				// segment. That case becomes MaxValue so the vertex distance wins in Math.Min.
				double lineDistance = LinePointDistance(location, p1, p2);
				if (Double.IsNaN(lineDistance))
					lineDistance = Double.MaxValue;

				// Vertex distances cover the spots where the point lies beyond the ends of every
				// segment.
				double vertexDistance = Distance(location, p1);
				double minDist = Math.Min(lineDistance, vertexDistance);

				// NaN is used as the "not yet set" marker. With at least three points the loop
				// always replaces it, so NaN is never returned.
				if (Double.IsNaN(minimalDistance))
					minimalDistance = minDist;
				else
				{
					minimalDistance = Math.Min(minimalDistance, minDist);
				}
			}
			return minimalDistance;
		}


        /// <summary>
        /// Calculates distance from location to circle
        /// </summary>
        /// <param name="location">the location to calculate the distance from</param>
        /// <param name="circleCenter">circle center point location</param>
        /// <param name="circleRadius">circle radius in km </param>
        /// <returns>distance between location and circle boundary in km</returns>
        /// <exception cref="ArgumentException">if circle radius is equal or less then zero.</exception>
		public static double Distance(IGpsLocation location, IGpsLocation circleCenter, double circleRadius)
		{
			if (circleRadius <= 0.0)
				throw new ArgumentException("Circle radius cannot be equal or less then 0");

			double distance = Distance(location, circleCenter);
            // Gives distance to the circle edge whether the point is inside or outside. Example:
            // radius 5 and a centre distance of 3 gives 2, and a centre distance of 8 gives 3.
            double minDist = Math.Abs(distance - circleRadius);

            return minDist;
		}

        /// <summary>
        /// Calculates distance from location to rectangle
        /// </summary>
        /// <param name="location">the location to calculate the distance from</param>
        /// <param name="topLeft">top left point of rectangle</param>
        /// <param name="bottomRight">bottom right point of the rectangle</param>
        /// <returns>distance to the rectangle in km</returns>
        public static double Distance(IGpsLocation location, IGpsLocation topLeft, IGpsLocation bottomRight)
		{
            // The corners are built in ring order (top-left, top-right, bottom-right, bottom-left)
            // so that neighbouring entries form the rectangle edges and not its diagonals.
            List<IGpsLocation> polygon = new List<IGpsLocation>();
			polygon.Add(topLeft);
            polygon.Add(new GpsLocation(topLeft.Lat, bottomRight.Long));
			polygon.Add(bottomRight);
            polygon.Add(new GpsLocation(bottomRight.Lat, topLeft.Long));

			double val = Distance(location, polygon);

			return val;
		}

        /// <summary>
        /// Sums the great-circle legs between consecutive points in enumeration order. An empty
        /// track or a single point gives 0.
        /// </summary>
        public static double TrackLength(ICollection<IGpsLocation> track)
        {
            double length = 0;
            IGpsLocation prev = null;
            foreach (IGpsLocation loc in track)
            {
                if (prev != null)
                {
                    length += Distance(prev, loc);
                }

                prev = loc;
            }

            return length;
        }


        /// <summary>
        /// Calculates the destination point
        /// </summary>
        /// <param name="lon">source longitude</param>
        /// <param name="lat">source lattitude</param>
        /// <param name="deg">destination angle</param>
        /// <param name="dist">distance from source point</param>
        /// <param name="destLon">returns destination point longitude</param>
        /// <param name="destLat">returns destination point latitude</param>
        /// <returns>true if destination point calculated successfully, otherwise false</returns>
		public static bool DestinationPoint(double lon, double lat, double deg, double dist, out double destLon, out double destLat)
		{
			// The outputs are zeroed first so they are set even when the method returns false.
			destLat = 0.0;
			destLon = 0.0;

			//Calculate angular distance
			double d = dist / EARTH_RADIUS_KM;

			//Convert boudries to radians
			lon = Deg2Rad(lon);
			lat = Deg2Rad(lat);
			deg = Deg2Rad(deg);

            // Spherical destination formula using angular distance d = dist / radius. Example:
            // dist 100 km gives d of about 0.0157 rad.
            destLat = Math.Asin(Math.Sin(lat) * Math.Cos(d) + Math.Cos(lat) * Math.Sin(d) * Math.Cos(deg));
            destLon = lon + Math.Atan2(Math.Sin(deg) * Math.Sin(d) * Math.Cos(lat), Math.Cos(d) - Math.Sin(lat) * Math.Sin(destLat));

            // Asin yields NaN for out-of-range arguments caused by bad input, and that is reported
            // as failure rather than returned as a coordinate.
            if (Double.IsNaN(destLat) || Double.IsNaN(destLon))
            {
                return false;
            }

			//Convert back to degrees
			destLat = Rad2Deg(destLat);
			destLon = Rad2Deg(destLon);

			return true;
		}

        /// <summary>
        /// Linear search for the point nearest to src. An empty list returns null with distance
        /// left at double.MaxValue, so callers must check for null.
        /// </summary>
        public static IGpsLocation FindNextPlace(ICollection<IGpsLocation> list, IGpsLocation src, out double distance)
        {
            distance = double.MaxValue;
            double dist;
            IGpsLocation nextPlace = null;
            foreach (IGpsLocation gpsPoint in list)
            {
                dist = GpsUtil.Distance(gpsPoint, src);
                if (dist < distance)
                {
                    distance = dist;
                    nextPlace = gpsPoint;
                }
            }
            return nextPlace;
        }

        public static IGpsLocation FindNextPlace(ICollection<IGpsLocation> list, IGpsLocation src)
        {
            double distance;
            return FindNextPlace(list, src, out distance);
        }

        public static double DistanceKm2Wgs84(double distanceKM)
        {
            // 12733.414 is twice EARTH_RADIUS_KM, so this takes the chord-length inverse: the km
            // distance becomes a central angle and then degrees. Inputs above 12733.414 make Asin
            // return NaN.
            double degreeDistance = 2 * Math.Asin((distanceKM / 12733.414));
            degreeDistance = Rad2Deg(degreeDistance);
            return degreeDistance;
        }

        /// <summary>
        /// Check if the specified point contained in the polygon.
        /// </summary>
        /// <param name="polygon">Polygon.</param>
        /// <param name="point">Point.</param>
        /// <param name="margin">Margin.</param>
        /// <returns>if point is inside polygon</returns>
        public static PointFenceRelation InsidePolygon(ICollection<IGpsLocation> polygon, IGpsLocation point, double margin)
        {
            if (margin < 0.0)
                throw new ArgumentException("Margin cannot be less than 0");

            // An empty polygon is treated as Outside rather than throwing; points[0] below would
            // otherwise fail.
            if (polygon.Count == 0)
            {
                return PointFenceRelation.Outside;
            }

            IGpsLocation p1 = null;
            IGpsLocation p2 = null;
            
            IGpsLocation[] points = new IGpsLocation[polygon.Count];
            polygon.CopyTo(points, 0);
            
            int size = points.Length;

            int crossings = 0;
            double xCross = 0;

            //Calculate number of crossings
            p1 = points[0];
            // Ray-casting count: the loop runs to size inclusive so the last edge back to
            // points[0] is tested.
            for (int i = 1; i <= size; i++)
            {

                p2 = points[i % size];

                // The half-open latitude test (strictly greater than the minimum, at most the
                // maximum) counts a ray passing through a shared vertex once, not twice.
                // Horizontal edges are skipped so the division below cannot be by zero.
                if (point.Lat > Math.Min(p1.Lat, p2.Lat)
                    && point.Lat <= Math.Max(p1.Lat, p2.Lat)
                    && point.Long <= Math.Max(p1.Long, p2.Long)
                    && p1.Lat != p2.Lat)
                {

                    // Longitude where the edge crosses the point's latitude. The point is counted
                    // as left of the edge when its longitude is at or below that value.
                    xCross = (point.Lat - p1.Lat) * (p2.Long - p1.Long) / (p2.Lat - p1.Lat) + p1.Long;

                    if (p1.Long == p2.Long || point.Long <= xCross)
                    {
                        crossings++;
                    }
                }
                p1 = p2;
            }

            // An odd number of crossings means inside.
            bool isInside = ((crossings % 2 == 0) ? false : true);
			bool isOnBoundry = false;


            //Handle Margin too small cases
            if (margin != 0.0)
            {
                // The loop stops at the first edge within margin. NaN results, where the foot lies
                // off the segment, are skipped and fall back to the vertex check below.
                for (int i = 0; !isOnBoundry && i < size; i++)
                {
                    p1 = points[i];
                    p2 = points[(i + 1) % size];

					double lineDistance = LinePointDistance(point, p1, p2);
                    if (!Double.IsNaN(lineDistance))
                    {
                        isOnBoundry = lineDistance <= margin ? true : false;
                    }
                }

                if (!isOnBoundry)
                {
                    for (int i = 0; !isOnBoundry && i < size; i++)
                    {
                        p1 = points[i];

                        //Calculate vertex distance
                        double vertexDist = GpsUtil.Distance(point, p1);

                        isOnBoundry = vertexDist <= margin ? true : false;
                    }
                }
            }

            // The result combines the Inside/Outside value with the IntersectsBoundary flag, so
            // callers must test flags rather than compare for equality.
            PointFenceRelation retVal = PointFenceRelation.Unknown;

            
            if (isInside)
                retVal = PointFenceRelation.Inside;
            else
                retVal = PointFenceRelation.Outside;

            if (isOnBoundry)
                retVal |= PointFenceRelation.IntersectsBoundary;

            return retVal;
        }

        /// <summary>
        /// Check if specified location contained inside this rectangle boundries
        /// </summary>
        /// <param name="bounds">bounds to perform check on</param>
        /// <param name="point">the location to check if it is inside boundries</param>
        /// <param name="margin">that defines thresholds for checking if location is on the boundry line. For example if margin is 0 then the location is considered to be inside the bounds only if it is actually inside the bounds. If margin is larger then 0 then if the point is further then magin then the point is not considered to be inside the bounds. Otherwise point is considered to be on the boundry line.</param>
        /// <returns>true if given location is inside rectangle bounds, otherwise false</returns>
		public static PointFenceRelation InsideRectangle(IGpsBounds bounds, IGpsLocation point, double margin)
		{
            return InsideRectangle(bounds.NorthWest, bounds.SouthEast, point, margin);
		}

        /// <summary>
        /// Check if specified location contained inside this rectangle boundries
        /// </summary>
        /// <param name="topLeft">rectangle top left point</param>
        /// <param name="bottomRight">rectangle bottom right point</param>
        /// <param name="point">location</param>
        /// <param name="margin">that defines thresholds for checking if location is on the boundry line. For example if margin is 0 then the location is considered to be inside the bounds only if it is actually inside the bounds. If margin is larger then 0 then if the point is further then magin then the point is not considered to be inside the bounds. Otherwise point is considered to be on the boundry line.</param>
        /// <returns>true if location in specified area, otherwise false</returns>
        public static PointFenceRelation InsideRectangle(IGpsLocation topLeft, IGpsLocation bottomRight, IGpsLocation point, double margin)
		{
            if (margin < 0.0)
                throw new ArgumentException("Margin cannot be less than 0");

            PointFenceRelation retVal = PointFenceRelation.Unknown;

            // Min/Max make the test work whichever corner holds the larger value, and points on
            // the edge count as inside.
            if (Math.Min(topLeft.Lat, bottomRight.Lat) <= point.Lat
                && Math.Max(topLeft.Long, bottomRight.Long) >= point.Long
                && Math.Max(bottomRight.Lat, topLeft.Lat) >= point.Lat
                && Math.Min(bottomRight.Long, topLeft.Long) <= point.Long)
                retVal |= PointFenceRelation.Inside;
            else
                retVal |= PointFenceRelation.Outside;


			bool isOnBoundry = false;

			// When margin is zero the boundary check is skipped entirely, so IntersectsBoundary is
			// never set in that case.
			if (margin != 0.0)
			{
				double lineDistance = LinePointDistance(point, topLeft, new GpsLocation(topLeft.Lat, bottomRight.Long));
				if (!Double.IsNaN(lineDistance))
					isOnBoundry |= (lineDistance <= margin) ? true : false;

				lineDistance = LinePointDistance(point, new GpsLocation(topLeft.Lat, bottomRight.Long), bottomRight);
				if (!Double.IsNaN(lineDistance))
					isOnBoundry |= (lineDistance <= margin) ? true : false;

				lineDistance = LinePointDistance(point, bottomRight, new GpsLocation(bottomRight.Lat, topLeft.Long));
				if (!Double.IsNaN(lineDistance))
					isOnBoundry |= (lineDistance <= margin) ? true : false;

                lineDistance = LinePointDistance(point, new GpsLocation(bottomRight.Lat, topLeft.Long), topLeft);
				if (!Double.IsNaN(lineDistance))
					isOnBoundry |= (lineDistance <= margin) ? true : false;


				// Corners are only tested when no edge matched, because the perpendicular test
				// leaves NaN gaps at the ends of segments.
				if (!isOnBoundry)
				{
					double pointDistance = GpsUtil.Distance(point, topLeft);
					isOnBoundry |= (pointDistance <= margin) ? true : false;

					pointDistance = GpsUtil.Distance(point, new GpsLocation(topLeft.Lat, bottomRight.Long));
					isOnBoundry |= (pointDistance <= margin) ? true : false;

                    pointDistance = GpsUtil.Distance(point, bottomRight);
					isOnBoundry |= (pointDistance <= margin) ? true : false;

					pointDistance = GpsUtil.Distance(point, new GpsLocation(bottomRight.Lat, topLeft.Long));
					isOnBoundry |= (pointDistance <= margin) ? true : false;
				}
			}

            if (isOnBoundry)
                retVal |=  PointFenceRelation.IntersectsBoundary;

            return retVal;
		}

        public static PointFenceRelation InsideCircle(IGpsLocation center, double radius, IGpsLocation point, double margin)
        {
            if (margin < 0.0)
                throw new ArgumentException("Margin cannot be less than 0");

            PointFenceRelation retVal = PointFenceRelation.Unknown;

            double distance = Distance(center, point);
            // A point exactly on the radius counts as Inside.
            if (distance <= radius)
                retVal |= PointFenceRelation.Inside;
            else
                retVal |= PointFenceRelation.Outside;

            if (margin != 0.0)
            {
                // The margin band applies on both sides of the edge. Example: radius 10 and margin
                // 1 flag centre distances from 9 to 11.
                if ((retVal & PointFenceRelation.Inside) == PointFenceRelation.Inside)
                {
                    if (radius - distance <= margin)
                        retVal |= PointFenceRelation.IntersectsBoundary;
                }
                else
                {
                    if (distance - radius <= margin)
                        retVal |= PointFenceRelation.IntersectsBoundary;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Approximates circle with polygon.
        /// </summary>
        /// <param name="circleCenter">circle center point location</param>
        /// <param name="circleRadius">circle radius in km </param>
        /// <param name="approximationAngle">approximaion angle in degrees</param>
        /// <returns>polygon points that approximate circle</returns>
        public static Collection<IGpsLocation> CircleToPolygon(IGpsLocation circleCenter, double circleRadius, double approximationAngle)
        {
            Collection<IGpsLocation> polygon = new Collection<IGpsLocation>();
            double lat = 0;
            double lon = 0;

            double prevLat = 0;
            double prevLon = 0;

            // Steps through bearings from 0 to 360 inclusive, so the ring may close with a copy of
            // the first point. An approximation angle of zero never advances, so the loop never
            // ends.
            for (double i = 0; i <= 360; i += Math.Abs(approximationAngle))
            {
                GpsUtil.DestinationPoint(circleCenter.Long, circleCenter.Lat, i, circleRadius, out lon, out lat);
                // Consecutive identical points are dropped, for example when the radius is zero.
                // The DestinationPoint failure result is ignored here.
                if ((lon != prevLon) || (lat != prevLat))
                {
                    polygon.Add(new GpsLocation(lat, lon));

                }
                prevLon = lon;
                prevLat = lat;
            }

            return polygon;
        }

        public static double Angle(IGpsLocation point1, IGpsLocation point2, IGpsLocation center)
        {
            double angle1 = (point1.Lat - center.Lat) / (point1.Long - center.Long);
            double angle2 = (center.Lat - point2.Lat) / (center.Long - point2.Long);

            double angle = Rad2Deg(Math.Atan((angle2 - angle1) / (1 + angle1 * angle2)));
            return angle;
        }

        public enum PointDirection
        {
            Consides = 0,
            Left = 1,
            Right = 2
        }

        public static PointDirection Direction(IGpsLocation lineStartPoint, IGpsLocation lineEndPoint, IGpsLocation point)
        {
            // Planar side test on raw degrees. A vertical line (equal longitudes) divides by zero.
            double direction = ((lineEndPoint.Lat - lineStartPoint.Lat) / (lineEndPoint.Long - lineStartPoint.Long)
                * (point.Long - lineStartPoint.Long) - point.Lat + lineStartPoint.Lat);

            if (direction > 0)
                return PointDirection.Right;
            else if (direction < 0)
                return PointDirection.Left;
            else
                return PointDirection.Consides;
        }

        /// <summary>
        /// Calculates the intersection point of two vectors.
        /// </summary>
        /// <param name="point1">The point1.</param>
        /// <param name="point2">The point2.</param>
        /// <param name="point3">The point3.</param>
        /// <param name="point4">The point4.</param>
        /// <returns>IGpsLocation if intersection exists. Empty location if not.</returns>
        public static GpsLocation IntersectionPoint(IGpsLocation point1, IGpsLocation point2, IGpsLocation point3, IGpsLocation point4)
        {
            GpsLocation retVal = new GpsLocation(0, 0);

            // Planar slope-intercept intersection in degree space. Vertical segments divide by
            // zero and yield infinity or NaN.
            double xIntersect = ((point1.Long * (point2.Lat - point1.Lat) / (point2.Long - point1.Long))
               - (point3.Long * (point4.Lat - point3.Lat) / (point4.Long - point3.Long))
               + point3.Lat - point1.Lat);

            double divider = (((point2.Lat - point1.Lat) / (point2.Long - point1.Long))
                            - ((point4.Lat - point3.Lat) / (point4.Long - point3.Long)));

            // Lines does not intersect :(
            if (xIntersect == 0 || divider == 0)
            {
                return retVal;
            }

            retVal.Long = (xIntersect / divider);
            retVal.Lat = (point1.Lat + ((point2.Lat - point1.Lat) / (point2.Long - point1.Long))
                            * (retVal.Long - point1.Long));

            return retVal;
        }

        /// <summary>
        /// Converts DMS(Degrees Minutes Seconds) to decimal units(one dimension number)
        /// </summary>
        /// <param name="deg">degrees value</param>
        /// <param name="min">minutes value</param>
        /// <param name="sec">seconds value</param>
        /// <returns>decimal units value</returns>
        public static double DMS2DecimalUnits(double deg, double min, double sec)
		{
			// Example: 10°30'36" gives 10 + 0.5 + 0.01 = 10.51. Negative degrees with positive
			// minutes move toward zero, not away from it.
			return deg + ((min / 60.0) + (sec / 3600.0));
		}

        /// <summary>
        /// Converts decimal units (one dimension number) to DMS(Degrees Minutes Seconds)
        /// </summary>
        /// <param name="value">decimal units value</param>
        /// <param name="deg">degrees value</param>
        /// <param name="min">minutes value</param>
        /// <param name="sec">seconds value</param>
        public static void DecimalUnits2DMS(double value, out int deg, out int min, out int sec)
		{
			// Truncation toward zero keeps the sign only on deg for negative values. Minutes and
			// seconds come out negative as well, e.g. -10.51 gives -10, -30, -36.
			deg = (int)Math.Truncate(value);
			double val = ((value - deg) * 60);
			min = (int)val;
			sec = (int)((val - min) * 60);
		}

        /// <summary>
        /// Calculate the distance between a line and a point.
        /// </summary>
        private static double LinePointDistance(IGpsLocation point, IGpsLocation linePoint1, IGpsLocation linePoint2)
        {
            // This initial value is always overwritten below.
            double retVal = -1;
            double lineLength = linePoint2.Long - linePoint1.Long;
            double lateralLength = linePoint2.Lat - linePoint1.Lat;

            double length = Math.Sqrt(lineLength * lineLength + lateralLength * lateralLength);

            // u is the projection parameter of the point on the segment, computed in flat degree
            // space. A segment of zero length divides by zero and gives NaN.
            double u = (
                (point.Long - linePoint1.Long) *
                (linePoint2.Long - linePoint1.Long) +
                (point.Lat - linePoint1.Lat) *
                (linePoint2.Lat - linePoint1.Lat)
            ) / (length * length);

            // A foot outside the segment returns NaN. Callers treat NaN as "use the vertex
            // distance instead".
            if (u < 0 || u > 1)
            {
                retVal = Double.NaN;
            }
            else
            {
                double pLong = linePoint1.Long + u * (linePoint2.Long - linePoint1.Long);
                double pLat = linePoint1.Lat + u * (linePoint2.Lat - linePoint1.Lat);

                // Only the projection is planar. The final distance is the great-circle km from
                // the point to the foot.
                retVal = Distance(point.Long, point.Lat, pLong, pLat);
            }

            return retVal;
        }

        public static void CalculateCircleBounds(double longitude, double latitude, double radius, out double x1Boundries, out double x2Boundries, out double y1Boundries, out double y2Boundries)
        {
            //We do not care about fake lat and lon
            double dummy1 = 0;
            double dummy2 = 0;


            // Due north (0°) and south (180°) give the latitude limits, and east (90°) and west
            // (270°) give the longitude limits. Failures from DestinationPoint are ignored.
            GpsUtil.DestinationPoint(longitude, latitude, 0, radius, out dummy1, out y2Boundries);
            GpsUtil.DestinationPoint(longitude, latitude, 180, radius, out dummy1, out y1Boundries);

            GpsUtil.DestinationPoint(longitude, latitude, 90, radius, out x2Boundries, out dummy2);
            GpsUtil.DestinationPoint(longitude, latitude, 270, radius, out x1Boundries, out dummy2);
        }

        public static IGpsBounds CalculateCircleBounds(double longitude, double latitude, double radius)
        {
            double x1Boundries;
            double x2Boundries;
            double y1Boundries;
            double y2Boundries;

            CalculateCircleBounds(longitude, latitude, radius, out x1Boundries, out x2Boundries, out y1Boundries, out y2Boundries);
            // Argument order is north, west, south, east, matching the y2, x1, y1, x2 outputs.
            return (new GpsBounds(y2Boundries, x1Boundries, y1Boundries, x2Boundries));
        }

		public static IGpsBounds ExtendBounds(IGpsBounds boundsToExtend, IGpsLocation gpsPoint, bool keepCentered)
        {
            // Strict equality with Inside means a point already inside but tagged
            // IntersectsBoundary is never returned early. With margin 0 that flag is never set,
            // though.
            if (GpsUtil.InsideRectangle(boundsToExtend, gpsPoint, 0) == PointFenceRelation.Inside)
                return boundsToExtend;

            double xBoundDiffMax = 0;
            double xBoundDiffMin = 0;
            double yBoundDiffMax = 0;
            double yBoundDiffMin = 0;
            if (gpsPoint.Long < boundsToExtend.NorthWest.Long)
            {
                xBoundDiffMax = gpsPoint.Long - boundsToExtend.NorthWest.Long;
            }
            else if (gpsPoint.Long > boundsToExtend.SouthEast.Long)
            {
                xBoundDiffMin = gpsPoint.Long - boundsToExtend.SouthEast.Long;
            }

            if (gpsPoint.Lat> boundsToExtend.NorthWest.Lat)
            {
                yBoundDiffMax = gpsPoint.Lat - boundsToExtend.NorthWest.Lat;
            }
            else if (gpsPoint.Lat < boundsToExtend.SouthEast.Lat)
            {
                yBoundDiffMin = gpsPoint.Lat - boundsToExtend.SouthEast.Lat;
            }

			// if the bounds are centered extend them from both sides with the same diff
			if (keepCentered)
			{				
                // When keepCentered is set, the side that did not move is shifted by the same
                // amount in the opposite direction, so the centre is kept.
                if (xBoundDiffMax == 0)
                {
                    xBoundDiffMax = -xBoundDiffMin;
                }
                else
                {
                    xBoundDiffMin = -xBoundDiffMax;
                }

                if (yBoundDiffMax == 0)
                {
                    yBoundDiffMax = -yBoundDiffMin;
                }
                else
                {
                    yBoundDiffMin = -yBoundDiffMax;
                }
			}

            // The passed bounds object is changed in place and then returned, so every holder of
            // that instance sees the new corners.
            boundsToExtend.NorthWest.Long += xBoundDiffMax;
            boundsToExtend.NorthWest.Lat += yBoundDiffMax;

            boundsToExtend.SouthEast.Long += xBoundDiffMin;
            boundsToExtend.SouthEast.Lat += yBoundDiffMin;

			return boundsToExtend;
		}
		#endregion Public Methods
	}
}
