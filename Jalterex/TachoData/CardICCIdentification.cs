/*
 * Holds one identification block as a set of independent readable and writable fields, exposed
 * through the IBlock members. TitleName is the only read-only member and returns a fixed label.
 * Nothing checks or relates the values to each other; the constructor and setters store whatever
 * they are given.
 */
using System;

namespace Jalterex.TachoData
{
    class CardICCIdentification : IBlock
    {
        /// <summary>
        /// Date is a TimeSpan, not a DateTime. The parameterless constructor leaves it at zero
        /// length.
        /// </summary>
        private TimeSpan date = new TimeSpan();
        /// <summary>
        /// No setter or constructor changes this label, so every instance reports the same
        /// TitleName.
        /// </summary>
        private string titleName = "0.2.0-CardICCIdentification";
        /// <summary>
        /// Each integer field starts at -1 and each string field starts empty. The parameterless
        /// constructor keeps these values until setters replace them.
        /// </summary>
        private int clockStop = -1;
        private int serialNumber = -1;
        private int equipmentType = -1;
        private int manufacturerCode = -1;
        private string cardApprovalNumber = "";
        private int cardPersonaliserID = -1;
        private string embedderIcAssemblerId = "";
        private string icIdentifier = "";


        public CardICCIdentification() { }

        /// <summary>
        /// Copies all nine arguments as given, without checks. Passing null strings therefore
        /// replaces the empty-string defaults with null.
        /// </summary>
        public CardICCIdentification(int clockStop,
            int serialNumber,
            TimeSpan date,
            int equipmentType,
            int manufacturerCode,
            string cardApprovalNumber, 
            int cardPersonaliserID,
            string embedderIcAssemblerId,
            string icIdentifier)
        {
            this.clockStop = clockStop;
            this.serialNumber = serialNumber;
            this.date = date;
            this.equipmentType = equipmentType;
            this.manufacturerCode = manufacturerCode;
            this.cardApprovalNumber = cardApprovalNumber;
            this.cardPersonaliserID = cardPersonaliserID;
            this.embedderIcAssemblerId = embedderIcAssemblerId;
            this.icIdentifier = icIdentifier;
        }

        #region IBlock Members

        /// <summary>
        /// Read-only, unlike every other property here.
        /// </summary>
        public string TitleName
        {
            get { return titleName; }
        }

        public int ClockStop
        {
            get
            {
                return clockStop;
            }
            set
            {
                clockStop = value;
            }
        }

        public int SerialNumber
        {
            get
            {
                return serialNumber;
            }
            set
            {
                serialNumber = value;
            }
        }

        public TimeSpan Date
        {
            get
            {
                return date;
            }
            set
            {
                date = value;
            }
        }

        public int EquipmentType
        {
            get
            {
                return equipmentType;
            }
            set
            {
                equipmentType = value;
            }
        }

        public int ManufacturerCode
        {
            get
            {
                return manufacturerCode;
            }
            set
            {
                manufacturerCode = value;
            }
        }

        public string CardApprovalNumber
        {
            get
            {
                return cardApprovalNumber;
            }
            set
            {
                cardApprovalNumber = value;
            }
        }

        public int CardPersonaliserID
        {
            get
            {
                return cardPersonaliserID;
            }
            set
            {
                cardPersonaliserID = value;
            }
        }

        public string EmbedderIcAssemblerId
        {
            get
            {
                return embedderIcAssemblerId;
            }
            set
            {
                embedderIcAssemblerId = value;
            }
        }

        public string IcIdentifier
        {
            get
            {
                return icIdentifier;
            }
            set
            {
                icIdentifier = value;
            }
        }
        #endregion
    }
}
