#region Using Directives

using System.Collections.Generic;

#endregion

namespace Jalterex.GeoJSON
{
    /// <summary>
    /// Every "LineString" is a simple polyline.  A polyline connects two or more (x, y) coordinate points.
    /// <para>Polylines are represented and stored in shapefiles as an "ordered list of vertices".</para>
    /// </summary>
    public class LineString : MultiPointObj, ILineString
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LineString"/> class.
        /// </summary>
        public LineString()
            : base(new List<Gps.IGpsLocation>())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LineString"/> class.
        /// </summary>
        /// <param name="locations">The locations.</param>
        public LineString(ICollection<Gps.IGpsLocation> locations)
            : base(locations)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LineString"/> class.
        /// </summary>
        /// <param name="points">The points.</param>
        public LineString(ICollection<IPoint> points)
            : base(points)
        {
        }

        /// <summary>
        /// Gets the type.
        /// </summary>
        /// <value>The type.</value>
        public override string type
        {
            // The returned name is the GeoJSON geometry type tag, so it must match the type member
            // exactly; derived classes override it.
            get
            {
                // A fixed literal rather than the class name, so renaming the class does not
                // change serialized output.
                return "LineString";
            }
        }
    }
}
