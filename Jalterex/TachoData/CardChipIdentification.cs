/*
 * Holds a card chip's serial number and manufacturing reference as two settable integers, plus a
 * fixed title string readable through TitleName.
 */
namespace Jalterex.TachoData
{
    class CardChipIdentification : IBlock
    {
        /// <summary>
        /// No setter or constructor touches this, so it never changes.
        /// </summary>
        private string titleName = "0.5.0-CardChipidentification";

        /// <summary>
        /// Both stay -1 when the parameterless constructor is used; neither the other constructor
        /// nor the setters check the values given.
        /// </summary>
        private int icSerialNumber = -1;
        private int icManufacturingReference = -1;

        
        //=========================
        //Class Constructors
        //=========================
        public CardChipIdentification()
        {
        }

        public CardChipIdentification(int icSerialNumber, int icManufacturingReference)
        {
            this.icSerialNumber = icSerialNumber;
            this.icManufacturingReference = icManufacturingReference;
        }

        public string TitleName
        {
            get { return this.titleName; }
        }

        public int IcSerialNumber
        {
          get { return this.icSerialNumber; }
          set { this.icSerialNumber = value; }
        }

        public int IcManufacturingReference
        {
          get { return this.icManufacturingReference; }
          set { this.icManufacturingReference = value; }
        }
    }
}
