/*
 * Data holder for one event record. It stores an event type byte, a record purpose byte, begin and
 * end times, the card numbers in the driver and co-driver slots at the start and end of the event,
 * and a count of similar events. Every field has a matching read-write property. The full
 * constructor assigns all nine fields, while the parameterless one leaves the defaults: zero
 * bytes, DateTime.MinValue times and null card numbers. The times are held as DateTime rather than
 * the 32-bit values described in the field comments.
 */
using System;

namespace Jalterex.TachoData
{
    public class EventRecord
    {
        /// <summary>
        /// Both leading bytes are kept raw; nothing here interprets their meaning.
        /// </summary>
        private byte eventType;
        private byte eventRecordPurpose;
        /// <summary>
        /// 6 to 9 Start, beginning of event. 32 bit unsigned integer 
        /// </summary>
        private DateTime eventBeginTime;
        /// <summary>
        /// 10 to 13 End of event. 32 bit unsigned integer 
        /// </summary>
        private DateTime eventEndTime;

        /// <summary>
        /// 14 - 31 
        /// </summary>
        private String cardNumberDriverSlotBegin;
        /// <summary>
        /// 32 - 49 
        /// </summary>
        private String cardNumberCodriverSlotBegin;
        
        /// <summary>
        /// 50 - 67 
        /// </summary>
        private String cardNumberDriverSlotEnd;
        /// <summary>
        /// 68 - 85 
        /// </summary>
        private String cardNumberCodriverSlotEnd;

        /// <summary>
        /// Number of similar events triggered during same day 
        /// 86 
        /// </summary>
        private byte similarEventsNumber;

        public EventRecord()
        {

        }

        /// <summary>
        /// Arguments are stored as given, with no validation, so an end time earlier than the begin
        /// time or null card numbers are accepted. The four card numbers follow the order
        /// driver-begin, codriver-begin, driver-end, codriver-end.
        /// </summary>
        public EventRecord(byte eventType, byte eventRecordPurpose, DateTime eventBeginTime, DateTime eventEndTime,
            String cardNumberDriverSlotBegin, String cardNumberCodriverSlotBegin, String cardNumberDriverSlotEnd, 
            String cardNumberCodriverSlotEnd, byte similarEventsNumber)
        {
            this.eventType = eventType;
            this.eventRecordPurpose = eventRecordPurpose;
            this.eventBeginTime = eventBeginTime;
            this.eventEndTime = eventEndTime;
            this.cardNumberDriverSlotBegin = cardNumberDriverSlotBegin;
            this.cardNumberCodriverSlotBegin = cardNumberCodriverSlotBegin;
            this.cardNumberDriverSlotEnd = cardNumberDriverSlotEnd;
            this.cardNumberCodriverSlotEnd = cardNumberCodriverSlotEnd;
            this.similarEventsNumber = similarEventsNumber;
        }

        public byte EventType
        {
            get { return eventType; }
            set { eventType = value; }
        }

        public byte EventRecordPurpose
        {
            get { return eventRecordPurpose; }
            set { eventRecordPurpose = value; }
        }

        /// <summary>
        /// The setter and constructor do no range checks.
        /// </summary>
        public DateTime EventBeginTime
        {
            get { return eventBeginTime; }
            set { eventBeginTime = value; }
        }


        public DateTime EventEndTime
        {
            get { return eventEndTime; }
            set { eventEndTime = value; }
        }

        public String CardNumberDriverSlotBegin
        {
            get { return cardNumberDriverSlotBegin; }
            set { cardNumberDriverSlotBegin = value; }
        }

        public String CardNumberCodriverSlotBegin
        {
            get { return cardNumberCodriverSlotBegin; }
            set { cardNumberCodriverSlotBegin = value; }
        }

        public String CardNumberDriverSlotEnd
        {
            get { return cardNumberDriverSlotEnd; }
            set { cardNumberDriverSlotEnd = value; }
        }

        public String CardNumberCodriverSlotEnd
        {
            get { return cardNumberCodriverSlotEnd; }
            set { cardNumberCodriverSlotEnd = value; }
        }

        /// <summary>
        /// Held as a byte, so the count can range only from 0 to 255.
        /// </summary>
        public byte SimilarEventsNumber
        {
            get { return similarEventsNumber; }
            set { similarEventsNumber = value; }
        }

    }
}
