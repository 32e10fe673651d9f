/*
 * Collects Polygon objects in a list and exposes them as the four-level coordinate array a
 * multipolygon needs. Add, remove and contains each throw ArgumentNullException on a null polygon,
 * so the list holds no nulls added through them. The coordinates getter asks each polygon for its
 * own coordinates in list order.
 */
using System;
using System.Collections.Generic;

namespace Jalterex.GeoJSON
{
    public class MultiPolygon : GeoJsonObj, IGeometryObj
    {
        private List<Polygon> _polygonList;

        public MultiPolygon()
        {
            _polygonList = new List<Polygon>();
        }

        public MultiPolygon(ICollection<Polygon> polygons)
        {
            if (polygons == null)
            {
                throw new ArgumentNullException("polygons");
            }

            // The collection is copied into a new list, so later changes to the passed collection
            // do not reach this object.
            _polygonList = new List<Polygon>(polygons);
        }

        #region IGeometryObj Members

        public override string type
        {
            get
            {
                return "MultiPolygon";
            }
        }

        public void AddPolygon(Polygon p)
        {
            if (p == null)
            {
                throw new ArgumentNullException("p");
            }

            _polygonList.Add(p);
        }

        /// <summary>
        /// Returns false when the polygon is absent; when it appears more than once, only the first
        /// equal entry is removed.
        /// </summary>
        public bool RemovePolygon(Polygon p)
        {
            if (p == null)
            {
                throw new ArgumentNullException("p");
            }

            return _polygonList.Remove(p);
        }

        public bool ContainsPolygon(Polygon p)
        {
            if (p == null)
            {
                throw new ArgumentNullException("p");
            }

            return _polygonList.Contains(p);
        }


        public double[][][][] coordinates
        {
            get
            {
                // Rebuilt on every read: slot i takes polygon i's coordinates array itself, not a
                // copy, and an empty list gives a zero-length outer array.
                double[][][][] polygonCoords = new double[_polygonList.Count][][][];

                for (int i = 0; i < _polygonList.Count; i++)
                {
                    polygonCoords[i] = _polygonList[i].coordinates;
                }

                return polygonCoords;
            }
        }

        #endregion
    }
}
