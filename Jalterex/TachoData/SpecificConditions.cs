/*
 * Holds a block of SpecificConditionsRecord entries under a fixed title string; the record list
 * starts empty in the constructor and can be swapped whole through the property setter.
 */
using System.Collections.Generic;

namespace Jalterex.TachoData
{
    class SpecificConditions : IBlock
    {
        #region Private Fields
        private IList<SpecificConditionsRecord> specificConditionsRecords;
        private string titleName = "5.xx.0-SpecificConditions";
        #endregion

        #region Constructor
        public SpecificConditions()
        {
            specificConditionsRecords = new List<SpecificConditionsRecord>();
        }
        #endregion

        #region Public Properties
        public string TitleName
        {
            get { return titleName; }
        }

        public IList<SpecificConditionsRecord> SpecificConditionsRecords
        {
            get { return specificConditionsRecords; }
            // There is no null check here, so a caller can replace the list with null.
            set { specificConditionsRecords = value; }
        }
        #endregion

      
    }
}
