/*
 * Holds one fault entry: a type and purpose byte, begin and end times, and card numbers for the
 * driver and co-driver slots at the fault's begin and end. Each value sits in a private field
 * behind a get/set property with no checks, so the class is a plain container filled either
 * through the eight-argument constructor or property by property.
 */
using System;

namespace Jalterex.TachoData
{
    public class FaultRecord
    {
        private byte faultType; 
        private byte faultRecordPurpose;
        private DateTime faultBeginTime;
        private DateTime faultEndTime;
        private string cardNumberDriverSlotBegin;
        private string cardNumberCodriverSlotBegin;
        private string cardNumberDriverSlotEnd;
        private string cardNumberCodriverSlotEnd;

        /// <summary>
        /// Leaves every field at its default: bytes 0, times DateTime.MinValue, card numbers null.
        /// </summary>
        public FaultRecord()
        {

        }

        /// <summary>
        /// Arguments are stored in the order given; the four card number strings share one type, so
        /// swapping two of them at a call site is not caught by the compiler.
        /// </summary>
        public FaultRecord(byte faultType, byte faultRecordPurpose, DateTime faultBeginTime, DateTime faultEndTime, string cardNumberDriverSlotBegin, string cardNumberCodriverSlotBegin, string cardNumberDriverSlotEnd, string cardNumberCodriverSlotEnd)
        {
            this.faultType = faultType;
            this.faultRecordPurpose = faultRecordPurpose;
            this.faultBeginTime = faultBeginTime;
            this.faultEndTime = faultEndTime;
            this.cardNumberDriverSlotBegin = cardNumberDriverSlotBegin;
            this.cardNumberCodriverSlotBegin = cardNumberCodriverSlotBegin;
            this.cardNumberDriverSlotEnd = cardNumberDriverSlotEnd;
            this.cardNumberCodriverSlotEnd = cardNumberCodriverSlotEnd;
        }

        /// <summary>
        /// The byte is stored raw; no mapping to named values happens here.
        /// </summary>
        public byte FaultType 
        {
            get  
            { 
                return faultType; 
            }  

            set  
            {  
                faultType = value; 
            }  
        }

        public byte FaultRecordPurpose  
        {  
            get  
            {  
                return faultRecordPurpose; 
            }  

            set  
            {  
                faultRecordPurpose = value; 
            }  
        }

        public DateTime FaultBeginTime
        {
            get
            {
                return faultBeginTime;
            }

            set
            {
                faultBeginTime = value;
            }
        }

        /// <summary>
        /// Any value is stored; nothing relates it to FaultBeginTime.
        /// </summary>
        public DateTime FaultEndTime
        {
            get
            {
                return faultEndTime;
            }

            set
            {
                faultEndTime = value;
            }
        }

        /// <summary>
        /// Card numbers are kept as given, null or empty included, with no trimming or format
        /// check.
        /// </summary>
        public string CardNumberDriverSlotBegin
        {
            get
            {
                return cardNumberDriverSlotBegin;
            }

            set
            {
                cardNumberDriverSlotBegin = value;
            }
        }

        public string CardNumberCodriverSlotBegin
        {
            get
            {
                return cardNumberCodriverSlotBegin;
            }

            set
            {
                cardNumberCodriverSlotBegin = value;
            }
        }

        public string CardNumberDriverSlotEnd
        {
            get
            {
                return cardNumberDriverSlotEnd;
            }

            set
            {
                cardNumberDriverSlotEnd = value;
            }
        }

        public string CardNumberCodriverSlotEnd
        {
            get
            {
                return cardNumberCodriverSlotEnd;
            }

            set
            {
                cardNumberCodriverSlotEnd = value;
            }
        }

    }
}
