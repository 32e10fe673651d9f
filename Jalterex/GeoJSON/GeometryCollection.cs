/*
 * Holds an ordered list of geometry objects that grows through AddGeometryObj and shrinks through
 * RemoveGeometryObj, and exposes it as a fresh array through members under the GeoJSON type name
 * "GeometryCollection".
 */
using System;
using System.Collections.Generic;

namespace Jalterex.GeoJSON
{
    /// <summary>
    /// This class represents GeometryCollection GeoJSON object
    /// </summary>
    public class GeometryCollection : GeoJsonObj
    {
        #region Fields

        private List<IGeometryObj> _geoList;

        #endregion

        #region Constructors

        public GeometryCollection() : base()
        {
            this._geoList = new List<IGeometryObj>();
        }

        public GeometryCollection(ICollection<IGeometryObj> geometryColl)
        {
            if (geometryColl == null) throw new ArgumentNullException("geometryColl");
            // Copies the elements, so later changes to the caller's collection do not reach this
            // list; null elements inside it are not checked.
            this._geoList = new List<IGeometryObj>(geometryColl);
        }

        #endregion

        #region Public

        public override string type { get { return "GeometryCollection"; } }

        public void AddGeometryObj(IGeometryObj geometryObj)
        {
            if (geometryObj == null) throw new ArgumentNullException("geometryObj");
            this._geoList.Add(geometryObj);
        }

        public bool RemoveGeometryObj(IGeometryObj geometryObj)
        {
            if (geometryObj == null) throw new ArgumentNullException("geometryObj");
            // Removes only the first entry equal to the argument and returns false if none
            // matches; a geometry added twice needs two calls.
            return this._geoList.Remove(geometryObj);
        }

        public bool ContainsGeometryObj(IGeometryObj geometryObj)
        {
            if (geometryObj == null) throw new ArgumentNullException("geometryObj");
            return this._geoList.Contains(geometryObj);
        }

        public IGeometryObj[] members
        {
            // ToArray copies the list, so writing into the returned array leaves the collection
            // unchanged, while the geometry objects themselves are shared.
            get { return this._geoList.ToArray(); }
        }

        #endregion
    }
}
