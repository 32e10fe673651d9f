/*
 * Holds a block of VehicleRecord entries with a fixed title and a pointer to the newest record;
 * the list starts empty and, like the pointer, is read and written only through plain properties.
 */
using System.Collections.Generic;

namespace Jalterex.TachoData
{
    public class VehiclesUsed : IBlock
    {
        #region Private Fields
        private IList<VehicleRecord> vehicleRecords;
        private string titleName = "5.5.0-Vehicles Used";
        /// <summary>
        /// Starts at -1, and this class never updates it from VehicleRecords, so callers must set
        /// it themselves.
        /// </summary>
        private  int vehiclePointerNewestRecord = -1;
        #endregion

        #region Constructor
        public VehiclesUsed()
        {
            vehicleRecords = new List<VehicleRecord>();
        }

        /// <summary>
        /// Vehicle Records.
        /// </summary>
        public IList<VehicleRecord> VehicleRecords
        {
            get { return vehicleRecords; }
            set { vehicleRecords = value; }
        }
        #endregion


        #region Public Properties
        public string TitleName
        {
            get { return titleName; }
        }

        public int VehiclePointerNewestRecord
        {
            get { return vehiclePointerNewestRecord; }
            set { vehiclePointerNewestRecord = value; }
        }
        #endregion

      
    }
}
