/*
 * Defines an event record made of a type code, a from/to time pair, a country code and a
 * registration string. It also defines a block that keeps a list of these records under a fixed
 * title. Neither type checks the values it stores.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Jalterex.TachoData
{
    class EventDataRecord
    {
        /// <summary>
        /// Both times stay at DateTime.MinValue when the parameterless constructor is used, while
        /// the integers start at -1 and the registration string starts empty.
        /// </summary>
        private DateTime eventTimeFrom;
        private DateTime eventTimeTo;

        private int eventType = -1;
        private int country = -1;
        
        private string vehicleRegistrationNumber = "";

        public EventDataRecord() { }

        /// <summary>
        /// Stores the values as given. Nothing requires eventTimeFrom to come before eventTimeTo,
        /// and a null registration string is kept as null.
        /// </summary>
        public EventDataRecord(int eventType, DateTime eventTimeFrom, DateTime eventTimeTo, int country, String vehicleRegistrationNumber)
        {
            this.eventType = eventType;
            this.eventTimeFrom = eventTimeFrom;
            this.eventTimeTo = eventTimeTo;
            this.country = country;
            this.vehicleRegistrationNumber = vehicleRegistrationNumber;
        }

        public int EventType
        {
            get
            {
                return eventType;
            }
            set
            {
                this.eventType = value;
            }
        }

        public DateTime EventTimeFrom
        {
            get
            {
                return eventTimeFrom;
            }
            set
            {
                this.eventTimeFrom = value;
            }
        }

        public DateTime EventTimeTo
        {
            get
            {
                return eventTimeTo;
            }
            set
            {
                this.eventTimeTo = value;
            }
        }

        public int Country
        {
            get
            {
                return country;
            }
            set
            {
                this.country = value;
            }
        }

        public String VehicleRegistrationNumber
        {
            get
            {
                return vehicleRegistrationNumber;
            }
            set
            {
                this.vehicleRegistrationNumber = value;
            }
        }
    }

    class CardEventData : IBlock
    {
        private string titleName = "5.2.0-CardEventData";
        private IList<EventDataRecord> eventDataRecords = null;

        public CardEventData(){ 
            // The field is null until this line, so each new block starts with an empty list ready
            // for Add.
            eventDataRecords = new List<EventDataRecord>();
        }
        #region IBlock Members

        public string TitleName
        {
            get { return titleName; }
        }

        public IList<EventDataRecord> EventDataRecords
        {
            get
            {
                return eventDataRecords;
            }
            // The setter replaces the whole list, so the block then shares the caller's list, and
            // assigning null makes the getter return null.
            set
            {
                eventDataRecords = value;
            }
        }

        #endregion

    }
}
