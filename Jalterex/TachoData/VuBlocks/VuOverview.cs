/*
 * Holds one overview block as a plain data object: vehicle identity and registration, download
 * times, card slot status, and lists of company lock and control activity records. Every field
 * except the title has a public getter and setter, so either the second constructor or later
 * assignments fill it. Two read-only flags are derived from the card slot status.
 */
using System;
using System.Collections.Generic;


namespace Jalterex.TachoData.VuBlocks
{
    public class VuOverview : IBlock
    {
        /// <summary>
        /// Returned by TitleName with no setter, so every instance reports the same title.
        /// </summary>
        private string titleName = "0x1-Overview";

        /// <summary>
        /// Both constructors start these lists empty, so readers can iterate them without a null
        /// check until a setter assigns null.
        /// </summary>
        private IList<CompanyLockRecord> companyLockRecords;
        private IList<ControlActivityRecord> controlActivityRecords;
        private string vehicleIdentificationNumber = "";
        /// <summary>
        /// The value -1 is the default until set, like cardSlotStatus; the string fields start
        /// empty and the DateTime fields at default(DateTime).
        /// </summary>
        private int vehicleRegistrationNation = -1;
        private string vehiclRegistrationNumber = "";
        private DateTime currentDateTime;
        private DateTime minDownloadTime;
        private DateTime maxDownloadTime;
        /// <summary>
        /// With the default -1, neither DriverCardInserted nor CoDriverCardInserted is true.
        /// </summary>
        private int cardSlotStatus = -1;
        private DateTime downloadingTime;
        private string fullCardNumber = "";
        private string companyworkshopName = "";
   

        public VuOverview()
        {
            companyLockRecords = new List<CompanyLockRecord>();
            controlActivityRecords = new List<ControlActivityRecord>();
        }

        /// <summary>
        /// Sets every scalar field from its argument but still creates new empty record lists;
        /// records are added afterwards or replaced through the list setters.
        /// </summary>
        public VuOverview(string vehicleIdentificationNumber, int vehicleRegistrationNation, string vehiclRegistrationNumber, DateTime currentDateTime, DateTime minDownloadTime, DateTime maxDownloadTime, int cardSlotStatus, DateTime downloadingTime, string fullCardNumber, string companyworkshopName)
        {
            companyLockRecords = new List<CompanyLockRecord>();
            controlActivityRecords = new List<ControlActivityRecord>();
            this.vehicleIdentificationNumber = vehicleIdentificationNumber;
            this.vehicleRegistrationNation = vehicleRegistrationNation;
            this.vehiclRegistrationNumber = vehiclRegistrationNumber;
            this.currentDateTime = currentDateTime;
            this.minDownloadTime = minDownloadTime;
            this.maxDownloadTime = maxDownloadTime;
            this.cardSlotStatus = cardSlotStatus;
            this.downloadingTime = downloadingTime;
            this.fullCardNumber = fullCardNumber;
            this.companyworkshopName = companyworkshopName;
        }

        public string TitleName
        {
            get { return titleName; }
        }

        public IList<CompanyLockRecord> CompanyLockRecords {
            get { return companyLockRecords; }
            // Replaces the list outright; null is accepted and then returned by the getter.
            set { companyLockRecords=value; }
        }

        public IList<ControlActivityRecord> ControlActivityRecords {
            get { return controlActivityRecords; }
            set { controlActivityRecords=value; }
        }

        public string VehicleIdentificationNumber {
            get { return vehicleIdentificationNumber; }
            set { vehicleIdentificationNumber = value; }
        }

        public int VehicleRegistrationNation {
            get { return vehicleRegistrationNation; }
            set { vehicleRegistrationNation = value ; }
        }


        public string VehiclRegistrationNumber {
            get { return vehiclRegistrationNumber; }
            set { vehiclRegistrationNumber = value; }
        }

        public DateTime CurrentDateTime {
            get { return currentDateTime; }
            set { currentDateTime = value ; }
        }


        public DateTime MinDownloadTime {
            get { return minDownloadTime; }
            set { minDownloadTime = value; }
        }

        public DateTime MaxDownloadTime {
            get { return maxDownloadTime; }
            set { maxDownloadTime = value; }
        }

        public int CardSlotStatus {
            get { return cardSlotStatus; }
            set { cardSlotStatus = value ; }
        }

        public DateTime DownloadingTime {
            get { return downloadingTime; }
            set { downloadingTime = value; }
        }

        public string FullCardNumber {
            get { return fullCardNumber; }
            set { fullCardNumber = value ; }
        }

        public string CompanyworkshopName {
            get { return companyworkshopName; }
            set { companyworkshopName = value; }
        }

        public bool DriverCardInserted
        {
            // True for status 1 or 17. Because 17 also satisfies CoDriverCardInserted, that value
            // makes both flags true at once, while 16 makes only the co-driver flag true.
            get { return cardSlotStatus == 1 || cardSlotStatus == 17; }
        }

        public bool CoDriverCardInserted
        {
            get { return cardSlotStatus == 16 || cardSlotStatus == 17; }
        }
    }
}
