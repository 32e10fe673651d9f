/*
 * Carries one place entry: a card number, an entry time, three byte codes for the entry type,
 * country and region of a daily work period, and an odometer value at withdrawal. Every property
 * is a plain get/set over its field, so values are stored exactly as passed.
 */
using System;

namespace Jalterex.TachoData.VuBlocks
{
    /// <summary>
    /// Holds information about place record
    /// </summary>
    public class PlaceRecord
    {
        string placeFullCardNumber;   
        DateTime placeEntryTime;       
        /// <summary>
        /// The three byte fields hold raw codes; nothing here maps them to names or checks their
        /// range.
        /// </summary>
        byte  entryTypeDailyWorkPeriod;
        byte  dailyWorkPeriodCountry;
        byte  dailyWorkPeriodRegion;
        /// <summary>
        /// Stored as a signed int, so any value, a negative one included, is accepted.
        /// </summary>
        int placeOdometerValueAtWithdrawal; 

        /// <summary>
        /// Leaves the card number null, the time DateTime.MinValue and the numbers 0.
        /// </summary>
        public PlaceRecord()
        {

        }

        /// <summary>
        /// The three byte arguments sit next to each other with the same type, so the compiler
        /// cannot catch a swap of their order at a call site.
        /// </summary>
        public PlaceRecord(string placeFullCardNumber,  DateTime placeEntryTime,  byte entryTypeDailyWorkPeriod,  byte dailyWorkPeriodCountry,  byte dailyWorkPeriodRegion,  int placeOdometerValueAtWithdrawal ) {
            this.placeFullCardNumber = placeFullCardNumber;
            this.placeEntryTime = placeEntryTime;
            this.entryTypeDailyWorkPeriod = entryTypeDailyWorkPeriod;
            this.dailyWorkPeriodCountry = dailyWorkPeriodCountry;
            this.dailyWorkPeriodRegion = dailyWorkPeriodRegion;
            this.placeOdometerValueAtWithdrawal = placeOdometerValueAtWithdrawal;
        }

        public string PlaceFullCardNumber
        {
            get
            {
                return placeFullCardNumber;
            }
            set
            {
                placeFullCardNumber = value;
            }
        }

        public DateTime PlaceEntryTime
        {
            get
            {
                return placeEntryTime;
            }
            set
            {
                placeEntryTime = value;
            }
        }

        public byte EntryTypeDailyWorkPeriod
        {
            get
            {
                return entryTypeDailyWorkPeriod;
            }
            set
            {
                entryTypeDailyWorkPeriod = value;
            }
        }

        public byte DailyWorkPeriodCountry
        {
            get
            {
                return dailyWorkPeriodCountry;
            }
            set
            {
                dailyWorkPeriodCountry = value;
            }
        }

        public byte DailyWorkPeriodRegion
        {
            get
            {
                return dailyWorkPeriodRegion;
            }
            set
            {
                dailyWorkPeriodRegion = value;
            }
        }

        public int PlaceOdometerValueAtWithdrawal
        {
            get
            {
                return placeOdometerValueAtWithdrawal;
            }
            set
            {
                placeOdometerValueAtWithdrawal = value;
            }
        }

    }
}
