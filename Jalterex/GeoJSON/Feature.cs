/*
 * Models a GeoJSON Feature: a geometry plus a string-to-string property map, with its type
 * reported as "Feature". The parameterless constructor starts with an empty map and a null
 * geometry until SetGeometry is called. The two-argument constructor requires both values and
 * copies the given properties into a new dictionary, so later changes to the caller's map do not
 * reach the feature.
 */
using System;
using System.Collections.Generic;

namespace Jalterex.GeoJSON
{  
    public class Feature : GeoJsonObj, IFeature
    {
        private IGeometryObj _geometry;
        private Dictionary<String, String> _properties;

        public Feature()
        {
            _properties = new Dictionary<String, String>();
        }

        public Feature(IGeometryObj geometry, IDictionary<String, String> properties)
        {
            if (geometry == null)
            {
                throw new ArgumentNullException("geometry");
            }

            if (properties == null)
            {
                throw new ArgumentNullException("properties");
            }

            _geometry = geometry;
            _properties = new Dictionary<String, String>(properties);
        }

        public override String type
        {
            get { return "Feature"; }
        }

        public virtual IGeometryObj geometry
        {
            get { return _geometry; }
        }

        /// <summary>
        /// Returns the feature's own dictionary, not a copy, so callers can add or change
        /// properties through it.
        /// </summary>
        public virtual IDictionary<String, String> properties
        {
            get { return _properties; }
        }

        /// <summary>
        /// Null is rejected, so once a geometry is set it cannot be cleared again.
        /// </summary>
        public void SetGeometry(IGeometryObj geometry)
        {
            if (geometry == null)
            {
                throw new ArgumentNullException("geometry");
            }

            _geometry = geometry;
        }
    }
}
