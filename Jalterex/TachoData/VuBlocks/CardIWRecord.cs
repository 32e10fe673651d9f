using System;

namespace Jalterex.TachoData.VuBlocks
{
    /// <summary>
    /// The CardIWRecord data type as per RI appendix.
    /// </summary>
    public class CardIWRecord
    {
        /// <summary>
        /// Holder names and card number are stored as given; nothing here checks length or content.
        /// </summary>
        private string holderSurname;
        private string holderFirstNames;
        private string fullCardNum;
        private DateTime expiryDate;
        /// <summary>
        /// Insertion, withdrawal and previous withdrawal times are kept independently; nothing
        /// enforces that withdrawal follows insertion.
        /// </summary>
        private DateTime cardInsertionTime;
        /// <summary>
        /// Odometer readings are plain ints, with no check that the withdrawal value is at least
        /// the insertion value, so the distance driven, e.g. 120500 minus 120000 equals 500, can
        /// come out negative on bad input.
        /// </summary>
        private int odometerValueAtInsertion;
        /// <summary>
        /// Byte slot number; any value from 0 to 255 is accepted without validation.
        /// </summary>
        private byte cardSlotNum;
        private DateTime cardWithdrawalTime;
        private int odometerValueAtWithdrawal;
        /// <summary>
        /// Nation is a byte here, whereas CardDrivingLicenseInfo holds its issuing nation as an int
        /// with a minus-one marker.
        /// </summary>
        private byte prevVehicleRegistrationNation;
        private string prevVehicleRegistrationNumber;
        private DateTime prevCardWithdrawalTime;
        /// <summary>
        /// Stored as a raw byte, so any value from 0 to 255 is kept, not just true or false.
        /// </summary>
        private byte manualInputFlag;

        /// <summary>
        /// Initializes a new instance of the <see cref="CardIWRecord"/> class.
        /// </summary>
        public CardIWRecord()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CardIWRecord"/> class.
        /// </summary>
        /// <param name="holderSurname">The holderSurname<see cref="string"/>.</param>
        /// <param name="holderFirstNames">The holderFirstNames<see cref="string"/>.</param>
        /// <param name="fullCardNum">The fullCardNum<see cref="string"/>.</param>
        /// <param name="expiryDate">The expiryDate<see cref="DateTime"/>.</param>
        /// <param name="cardInsertionTime">The cardInsertionTime<see cref="DateTime"/>.</param>
        /// <param name="odometerValueAtInsertion">The odometerValueAtInsertion<see cref="int"/>.</param>
        /// <param name="cardSlotNum">The cardSlotNum<see cref="byte"/>.</param>
        /// <param name="cardWithdrawalTime">The cardWithdrawalTime<see cref="DateTime"/>.</param>
        /// <param name="odometerValueAtWithdrawal">The odometerValueAtWithdrawal<see cref="int"/>.</param>
        /// <param name="prevVehicleRegistrationNation">The prevVehicleRegistrationNation<see cref="byte"/>.</param>
        /// <param name="prevVehicleRegistrationNumber">The prevVehicleRegistrationNumber<see cref="string"/>.</param>
        /// <param name="prevCardWithdrawalTime">The prevCardWithdrawalTime<see cref="DateTime"/>.</param>
        /// <param name="manualInputFlag">The manualInputFlag<see cref="byte"/>.</param>
        public CardIWRecord(string holderSurname,
                            string holderFirstNames,
                            string fullCardNum,
                            DateTime expiryDate,
                            DateTime cardInsertionTime,
                            int odometerValueAtInsertion,
                            byte cardSlotNum,
                            DateTime cardWithdrawalTime,
                            int odometerValueAtWithdrawal,
                            byte prevVehicleRegistrationNation,
                            string prevVehicleRegistrationNumber,
                            DateTime prevCardWithdrawalTime,
                            byte manualInputFlag)
        {
            // Every field is copied as passed; strings are shared references and DateTime values
            // are copied as value types.
            this.holderSurname = holderSurname;
            this.holderFirstNames = holderFirstNames;
            this.fullCardNum = fullCardNum;
            this.expiryDate = expiryDate;
            this.cardInsertionTime = cardInsertionTime;
            this.odometerValueAtInsertion = odometerValueAtInsertion;
            this.cardSlotNum = cardSlotNum;
            this.cardWithdrawalTime = cardWithdrawalTime;
            this.odometerValueAtWithdrawal = odometerValueAtWithdrawal;
            this.prevVehicleRegistrationNation = prevVehicleRegistrationNation;
            this.prevVehicleRegistrationNumber = prevVehicleRegistrationNumber;
            this.prevCardWithdrawalTime = prevCardWithdrawalTime;
            this.manualInputFlag = manualInputFlag;
        }

        /// <summary>
        /// Gets or sets the HolderSurname.
        /// </summary>
        public string HolderSurname
        {
            get { return this.holderSurname; }
            set { this.holderSurname = value; }
        }

        /// <summary>
        /// Gets or sets the HolderFirstNames.
        /// </summary>
        public string HolderFirstNames
        {
            get { return this.holderFirstNames; }
            set { this.holderFirstNames = value; }
        }

        /// <summary>
        /// Gets or sets the FullCardNum.
        /// </summary>
        public string FullCardNum
        {
            get { return this.fullCardNum; }
            set { this.fullCardNum = value; }
        }

        /// <summary>
        /// Gets or sets the ExpiryDate.
        /// </summary>
        public DateTime ExpiryDate
        {
            get { return this.expiryDate; }
            set { this.expiryDate = value; }
        }

        /// <summary>
        /// Gets or sets the CardInsertionTime.
        /// </summary>
        public DateTime CardInsertionTime
        {
            get { return this.cardInsertionTime; }
            set { this.cardInsertionTime = value; }
        }

        /// <summary>
        /// Gets or sets the OdometerValueAtInsertion.
        /// </summary>
        public int OdometerValueAtInsertion
        {
            get { return this.odometerValueAtInsertion; }
            set { this.odometerValueAtInsertion = value; }
        }

        /// <summary>
        /// Gets or sets the CardSlotNum.
        /// </summary>
        public byte CardSlotNum
        {
            get { return this.cardSlotNum; }
            set { this.cardSlotNum = value; }
        }

        /// <summary>
        /// Gets or sets the CardWithdrawalTime.
        /// </summary>
        public DateTime CardWithdrawalTime
        {
            get { return this.cardWithdrawalTime; }
            // Setters overwrite freely, so a record can be filled field by field after the
            // parameterless constructor.
            set { this.cardWithdrawalTime = value; }
        }

        /// <summary>
        /// Gets or sets the OdometerValueAtWithdrawal.
        /// </summary>
        public int OdometerValueAtWithdrawal
        {
            get { return this.odometerValueAtWithdrawal; }
            set { this.odometerValueAtWithdrawal = value; }
        }

        /// <summary>
        /// Gets or sets the PrevVehicleRegistrationNation.
        /// </summary>
        public byte PrevVehicleRegistrationNation
        {
            get { return this.prevVehicleRegistrationNation; }
            set { this.prevVehicleRegistrationNation = value; }
        }

        /// <summary>
        /// Gets or sets the PrevVehicleRegistrationNumber.
        /// </summary>
        public string PrevVehicleRegistrationNumber
        {
            get { return this.prevVehicleRegistrationNumber; }
            set { this.prevVehicleRegistrationNumber = value; }
        }

        /// <summary>
        /// Gets or sets the PrevCardWithdrawalTime.
        /// </summary>
        public DateTime PrevCardWithdrawalTime
        {
            get { return this.prevCardWithdrawalTime; }
            set { this.prevCardWithdrawalTime = value; }
        }

        /// <summary>
        /// Gets or sets the ManualInputFlag.
        /// </summary>
        public byte ManualInputFlag
        {
            get { return this.manualInputFlag; }
            set { this.manualInputFlag = value; }
        }
    }
}
