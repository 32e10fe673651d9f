/*
 * Holds an ordered list of line strings, edited through add, remove and contains methods that
 * reject a null argument, and presents them as GeoJSON "MultiLineString" coordinates: one array of
 * positions per line string, in list order.
 */
using System;
using System.Collections.Generic;

namespace Jalterex.GeoJSON
{
    /// <summary>
    /// This class represents MultiLineString GeoJSON object
    /// </summary>
    public class MultiLineString : GeoJsonObj, IGeometryObj
    {
        #region Fields

        private List<ILineString> _lineStringList;

        #endregion

        #region Construction

        public MultiLineString() : base()
        {
            this._lineStringList = new List<ILineString>();
        }

        public MultiLineString(ICollection<ILineString> lineStrings)
        {
            if (lineStrings == null) throw new ArgumentNullException("lineStrings");
            // Copies the elements into a new list, so the caller's collection can change
            // afterwards without affecting this one; null elements inside it are not checked.
            this._lineStringList = new List<ILineString>(lineStrings);
        }

        #endregion

        #region Public

        public override string type { get { return "MultiLineString"; } }

        public void AddLineString(ILineString lineString)
        {
            if (lineString == null) throw new ArgumentNullException("lineString");
            this._lineStringList.Add(lineString);
        }

        public bool RemoveLineString(ILineString lineString)
        {
            if (lineString == null) throw new ArgumentNullException("lineString");
            return this._lineStringList.Remove(lineString);
        }

        public bool ContainsLineString(ILineString lineString)
        {
            if (lineString == null) throw new ArgumentNullException("lineString");
            return this._lineStringList.Contains(lineString);
        }

        public double[][][] coordinates
        {
            get
            {
                // Built fresh on each read: with two line strings of three and two positions,
                // coords has length 2, coords[0] holds three positions and coords[1] two; an empty
                // list gives a zero-length array.
                double[][][] coords = new double[this._lineStringList.Count][][];
                for (int i = 0; i < this._lineStringList.Count; i++)
                {
                    coords[i] = this._lineStringList[i].coordinates;
                }
                return coords;
            }
        }

        #endregion
    }
}
