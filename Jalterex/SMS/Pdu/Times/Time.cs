using System;

namespace Jalterex.SMS.Pdu.Times
{
    /// <summary> 
    /// This class implements vailidity period length field.
    /// Valid validity period length formats are explained in 3GPP 23.040 standart
    /// in ch. 9.2.3.12 VP (TP-Validity-Period). 
    /// This class can represent following formats: 
    /// no validity period , relative time format , enhanced time format and absolute tiem format.
    /// This class is immutable. 
    /// </summary>
    public abstract class Time
    {
        protected const byte VP_field_not_present = 0x00;                //  VP field is not present.
        protected const byte VP_field_present_relative_format = 0x10;     // In relative format, just 1 byte in VP field.
        protected const byte VP_field_present_enhanced_format = 0x08;     // Enhanced format. 7 bytes in VP field.
        protected const byte VP_field_present_absolute_format = 0x18;     // Absolute - 7 bytes in VP field.

        protected byte[] data;                                          // Data of the VP-field.
        /// <summary>
        /// One of the VP_field_* constants, fixed at construction.
        /// </summary>
        private byte type;
        
        /// <summary>
        /// Creates a copy of this VP-field.
        /// </summary>
        public abstract Time copy();

        /// <summary>
	    /// Format specified constructor. Creates new VPFiled with given format. 
	    /// </summary>
	    /// <param name="data">field data</param>
	    /// <param name="type">feild type (uses constants defined in this class). Determines VP-field's format. </param>
        protected Time(byte[] data, byte type)
        {
            // The data is copied so that later changes to the caller's array have no effect. Null
            // is allowed, and getData then returns null.
            this.type = type;
            this.data = null;
            if (data != null)
            {
                this.data = new byte[data.Length];
                Array.Copy(data, 0, this.data, 0, data.Length);
            }

        }

        /// <summary>
        /// Stores a copy; passing null throws.
        /// </summary>
        protected void setData(byte[] data)
        {
            this.data = new byte[data.Length];
            Array.Copy(data, 0, this.data, 0, data.Length);
        }

        /// <returns>VP field type</returns> 
        public byte getType()
        {
            return type;
        }

        /// <returns> 
        /// Returns byte array of the VP field data. 
        /// Array length varies depending on VP-field type.
        /// </returns> 
        public byte[] getData()
        {
            // Returns a new copy on every call, so callers cannot change the stored bytes.
            if (data != null)
            {
                byte[] retVal = new byte[data.Length];
                Array.Copy(data, 0, retVal, 0, data.Length);
                return retVal;
            }
            //if no data available return null 
            return null;
        }

    }

    /// <summary>
    /// Implements Absolute time format (See super class this class extends for more details) 
    /// </summary>
    public class TimeAbsoluteFormat : Time
    {

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="absoluteFormat">absolute format VP-filed</param>
        public TimeAbsoluteFormat(TimeAbsoluteFormat absoluteFormat)
            : base(absoluteFormat.getData(), VP_field_present_absolute_format)
        {
        }

        /// <summary>
        /// Year 2004 is stored as 4. An offset of +02:00 gives 8 quarters; -05:30 gives -22, passed
        /// on as byte 0xEA. Local and unspecified times take the local offset, UTC times take zero.
        /// </summary>
        public TimeAbsoluteFormat(DateTime date)
            : base(null, VP_field_present_absolute_format)
        {
            DateTimeOffset datetimeoffset = new DateTimeOffset(date);
            initialize((byte)(datetimeoffset.Year % 100), (byte)datetimeoffset.Month, (byte)datetimeoffset.Day, (byte)datetimeoffset.Hour, (byte)datetimeoffset.Minute, (byte)datetimeoffset.Second, (byte)(sbyte)(datetimeoffset.Offset.TotalMinutes / 15));
        }


        /// <summary>
        /// Constructor - regular
        /// </summary>
        public TimeAbsoluteFormat(byte year, byte month, byte day, byte hour, byte minute, byte second, byte timezone)
            : base(null, VP_field_present_absolute_format)
        {
            // timezone is the signed quarter-hour count in two's complement, so -8 is passed as
            // 0xF8.
            initialize(year, month, day, hour, minute, second, timezone);
        }

        /// <summary>
        /// Constructor - regular
        /// </summary>
        public TimeAbsoluteFormat(byte[] data) : base(data, VP_field_present_absolute_format)
        {
        }

        /// <summary>
        /// The initializing method for the class.
        /// Transforms each timeing input to semi-octets   
        /// (See 3GPP TS 23.040 V7.5.0 9.2.3.12 (TP-Validity-Period))
        /// </summary>
        protected void initialize(byte year, byte month, byte day, byte hour, byte minute, byte second, byte timezone)
        {
            // Only two year digits fit, so 104 becomes 4.
            year = (byte)((year & Pdu.OCTET_MASK) % 100);
            if (day > 31 || day < 1)
            {
                throw new ArgumentOutOfRangeException("illeagal day");
            }
            if (month > 12 || month < 1)
            {
                throw new ArgumentOutOfRangeException("illeagal month");
            }
            if (hour > 23 || hour < 0)
            {
                throw new ArgumentOutOfRangeException("illeagal hour");
            }
            if (minute > 59 || minute < 0)
            {
                throw new ArgumentOutOfRangeException("illeagal minute");
            }
            if (second > 59 || second < 0)
            {
                throw new ArgumentOutOfRangeException("illeagal second");
            }
            // Read as signed: ±48 quarters is ±12 hours.
            if ((sbyte)timezone > 48 || (sbyte)timezone < -48)
            {
                throw new ArgumentOutOfRangeException("illeagal time zone");
            }

            //If time zone positive sign bit will be set zero, else if negetive, sign bit will be one.
            sbyte sign = (sbyte)((timezone & 0x80) >> 4);
            //Take the absolute value of the time zone quarters
            timezone *= (byte)(sign == 0 ? 1 : -1);

            //BCD Reversed Octets   rotation     and '''' points sign bit
            byte[] reversed = new byte[7]
        { 
            year, month, day,  
            hour, minute, second, 
            timezone 
        };
            //       Rotate to reversed octet and set '' to 0   
            //       sign(msb) 
            for (int i = 0; i < reversed.Length; i++)
                reversed[i] = (byte)(((reversed[i] % 10) << 4) + reversed[i] / 10);
            //             from BCD to Semi-Octetsand add the sign 
            reversed[reversed.Length - 1] += (byte)sign;

            // Seven bytes, each with the units digit in the high nibble and the tens digit in the
            // low. 27 becomes 0x72, and -8 quarters becomes 0x80 plus sign bit 0x08, giving 0x88.
            setData(reversed);
        }

        /**
         * This method returns value of year as semi-octet.
         * @return Year as semi-octet.
         * 
         * For Example:
         * Date: 12.03.2004  
         * Semi-Octet present: 3042 (bytes in direct rotation) 
         */
        public byte getYear()
        {
            // Reverses the nibble swap: 0x40 gives 4 and 0x72 gives 27. The getters below decode
            // their bytes the same way.
            return (byte)(((data[0] & 0xF0) >> 4) + ((data[0] & 0x0F) * 10));
        }

        /**
         * This method returns value of month as semi-octet.
         * @return Month as semi-octet.
         * 
         * For Example:
         * Date: 12.03.2004  
         * Semi-Octet present: 3042 (bytes in direct rotation) 
         */
        public byte getMonth()
        {
            return (byte)(((data[1] & 0xF0) >> 4) + ((data[1] & 0x0F) * 10));

        }

        /**
         * This method returns value of day as semi-octet.
         * @return Day as semi-octet.
         * 
         * For Example:
         * Date: 12.03.2004  
         * Semi-Octet present: 3042 (bytes in direct rotation) 
         */
        public byte getDay()
        {
            return (byte)(((data[2] & 0xF0) >> 4) + ((data[2] & 0x0F) * 10));
        }

        /**
         * This method returns value of hour as semi-octet.
         * @return Hour as semi-octet.
         * 
         * For Example:
         * Time: 01:27:19  
         * Semi-octet: 1072 (bytes in direct rotation)  
         */
        public byte getHour()
        {
            return (byte)(((data[3] & 0xF0) >> 4) + ((data[3] & 0x0F) * 10));
        }

        /**
         * This method returns value of minute as semi-octet.
         * @return Minute as semi-octet.
         * 
         * For Example:
         * Time: 01:27:19  
         * Semi-octet: 1972 (bytes in direct rotation)     
         */
        public byte getMinute()
        {
            return (byte)(((data[4] & 0xF0) >> 4) + ((data[4] & 0x0F) * 10));
        }

        /**
         * This method returns value of second as semi-octet.
         * @return Second as semi-octet.
         * 
         * For Example:
         * Time: 01:27:19  
         * Semi-octet: 9172 (bytes in direct rotation)     
         */
        public byte getSecond()
        {
            return (byte)(((data[5] & 0xF0) >> 4) + ((data[5] & 0x0F) * 10));
        }

        /**
         * This method returns value of time zone as semi-octet.
         * @return Time zone as semi-octet.
         * 
         * For Example:
         * Time: 01:27:19  
         * Semi-octet: 0272 (bytes in direct rotation)     
         */
        public byte getZoneOffsetQuarters()
        {
            // The tens digit of at most 48 quarters is never above 4, so bit 0x08 of the low
            // nibble is free to carry the sign. A negative result comes back in two's complement.
            byte sub = data[6];
            byte sign = (byte)(sub & 0x08);
            sub -= sign;
            return (byte)((((sub & 0xF0) >> 4) + ((sub & 0x0F) * 10)) * (sign == 0 ? 1 : -1));
        }

        /**
         * toString to test purposes.
         */
        public override String ToString()
        {
            String retVal = "absolute format : ";
            retVal += "year : " + getYear();
            retVal += "; month : " + getMonth();
            retVal += "; day : " + getDay();
            retVal += "; hour : " + getHour();
            retVal += "; minute : " + getMinute();
            retVal += "; second : " + getSecond();
            retVal += "; time zone : 15 min * " + getZoneOffsetQuarters() + ".";
            return retVal;
        }

        /// <summary>
        /// Duplicates the bytes through the copy constructor.
        /// </summary>
        public override Time copy()
        {
            return new TimeAbsoluteFormat(this);
        }

        
    }
}
