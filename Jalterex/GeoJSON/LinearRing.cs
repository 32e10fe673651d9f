#region Using Directives

using System.Collections.Generic;
using Jalterex.Gps;

#endregion

namespace Jalterex.GeoJSON
{ 
    /// <summary>
    /// A LinearRing is a LineString which is both closed and simple (creates a non-zero area by enclosing points the minimum number of time).
    /// <para>This type has no text or binary representation: it only exists as part of a polygon or a multipolygon.</para>
    /// </summary>
    public class LinearRing : LineString, ILinearRing
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LinearRing"/> class.
        /// </summary>
        public LinearRing()
            : base(new List<IGpsLocation>())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LinearRing"/> class.
        /// </summary>
        /// <param name="locations">The locations.</param>
        public LinearRing(ICollection<IGpsLocation> locations)
            : base(locations)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LinearRing"/> class.
        /// </summary>
        /// <param name="points">The points.</param>
        public LinearRing(ICollection<IPoint> points)
            : base(points)
        {
        }

        /// <summary>
        /// Gets the type.
        /// </summary>
        /// <value>The type.</value>
        public override string type
        {
            // Overrides the LineString tag so a ring reports its own type, even though it is
            // stored the same way.
            get
            {
                // Nothing here checks that the first and last points match or that there are
                // enough points to close; callers must supply a closed ring.
                return "LinearRing";
            }
        }
    }
}
