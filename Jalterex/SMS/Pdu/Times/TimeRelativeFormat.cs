/*
 * Encodes an SMS relative time as one byte and decodes it back. The constructor maps a count and a
 * unit constant to the byte, getTimeForMinutes picks the smallest unit that fits and rounds up,
 * and getTotalMinutes decodes the byte, with the other getters built on it. Byte bands: below 144
 * are 5-minute steps, 144 to 167 are 30-minute steps past 12 hours, 168 to 196 are days, 197 and
 * up are weeks.
 */
using System;

namespace Jalterex.SMS.Pdu.Times
{
	public class TimeRelativeFormat : Time
	{
        public const byte REALATIVE_TYPE_MINUTES_5 = 1;
        public const byte REALATIVE_TYPE_MINUTES_30 = 2;
        public const byte REALATIVE_TYPE_DAY = 3;
        public const byte REALATIVE_TYPE_WEEK = 4;

		public TimeRelativeFormat( byte time, byte type ) : base(null, VP_field_present_relative_format) {
 
            byte[] data = null;

			if (type == REALATIVE_TYPE_MINUTES_5)
            {
				if ( ( time & Pdu.OCTET_MASK ) > 143) {
					throw (new ArgumentOutOfRangeException(" type == REALATIVE_TYPE_MINUTES_5 and time > 143 "));
				}
                data = new byte[] { time };
			} else if (type == REALATIVE_TYPE_MINUTES_30) {
				if ( ( time & Pdu.OCTET_MASK ) > 47  ) {
					throw ( new ArgumentOutOfRangeException(" type == REALATIVE_TYPE_MINUTES_30 and time > 23 "));
				}
				// Counts 1 to 23 become time*6-1 in the five-minute band (2 gives 11, read back as
				// 60 minutes); 24 to 47 become time+119 (24 gives 143, 720 minutes); 0 stays 0,
				// read back as 5 minutes.
				if( time > 23 )
				{
                    data = new byte[] { (byte)(time + 119) };

				}else if( time != 0 ) {

                    data = new byte[] { (byte)(time * 6 - 1) };

				}else {

                    data = new byte[] { time };
				}
			}else if( type == REALATIVE_TYPE_DAY ){

				if( ( time & Pdu.OCTET_MASK) > 28){

					throw(new ArgumentOutOfRangeException(" type == REALATIVE_TYPE_DAY and time > 28 "));
				}
                // Stored as time+166, so 3 gives 169, three days; counts 0 and 1 land in the
                // thirty-minute band (1 gives 167, 1440 minutes).
                data = new byte[]{(byte)( ( time & Pdu.OCTET_MASK) + 166)};

			}else if (type == REALATIVE_TYPE_WEEK){

				if( ( time & Pdu.OCTET_MASK ) > 58 ){

					throw ( new ArgumentOutOfRangeException(" type == REALATIVE_TYPE_WEEK and time > 58 "));
				}
                // Up to 4 weeks is written as days (4 gives 194, 28 days) because the week band
                // starts at 197; 5 and up are time+192.
                if( time > 4 ){

                    data = new byte[] { (byte)(time + 192) };

                }else{

                    data = new byte[] { (byte)((time & Pdu.OCTET_MASK) * 7 + 166) };
				}
			}
			this.setData(data);
		}

		public static TimeRelativeFormat getTimeForMinutes(int minutes){
			if( minutes < 1 ) minutes = 1;
			// Example: 7 minutes rounds up to 2 five-minute steps and is stored as 1, read back as
			// 10 minutes; 720 minutes fails this test and becomes 24 thirty-minute steps.
			if( minutes / 5 + (( minutes % 5) == 0 ? 0 : 1 ) < 144 )
				return new TimeRelativeFormat((byte)( minutes / 5 + ((minutes % 5) == 0 ? 0 : 1 ) - 1), REALATIVE_TYPE_MINUTES_5);
			else if( minutes / 30 + ( ( minutes % 30 ) == 0 ? 0 : 1 ) < 47 )
                return new TimeRelativeFormat((byte)(minutes / 30 + ((minutes % 30) == 0 ? 0 : 1)), REALATIVE_TYPE_MINUTES_30);
			else if( minutes / 1440 + ( ( minutes % 1440 ) == 0 ? 0 : 1 ) < 28 )
                return new TimeRelativeFormat((byte)(minutes / 1440 + ((minutes % 1440) == 0 ? 0 : 1)), REALATIVE_TYPE_DAY);
			else if( minutes / 10080 + ( ( minutes % 10080 ) == 0 ? 0 : 1 ) < 58 )
                return new TimeRelativeFormat((byte)(minutes / 10080 + ((minutes % 10080) == 0 ? 0 : 1)), REALATIVE_TYPE_WEEK);
			else
				return new TimeRelativeFormat(57, REALATIVE_TYPE_WEEK);
		}

		public TimeRelativeFormat(byte[] data) :	base(data, VP_field_present_relative_format) {}

		public TimeRelativeFormat(TimeRelativeFormat data) : base(data.getData(), VP_field_present_relative_format) {}

		public override string ToString() {
				return "Relative format : " + getTime();	
		}

		public int getTotalMinutes() {

			int type = data[0] & Pdu.OCTET_MASK;
			if (type < 144 ) return (type + 1) * 5;
			else if (type < 168) return 720 + (type - 143) * 30;
			else if (type < 197) return 1440 * (type - 166);
			else return 10080 * (type - 192);
		}

		/// <summary>
		/// The getters split the total with 365-day years and 30-day months, and months and days
		/// wrap, so 40 days gives 1 month and 10 days.
		/// </summary>
		public byte getYears() {
			
			return (byte)(getTotalMinutes() / 525600);
		}

		public byte getMonths() {

			return (byte)(getTotalMinutes() / 43200 % 12);
		}

		public byte getDays() {

			return (byte)(getTotalMinutes() / 1440 % 30);
		}

		public byte getHours() {

			return (byte)(getTotalMinutes() / 60 % 24);
		}

		public byte getMinutes() {

			return (byte)(getTotalMinutes() % 60);
		}

		public string getTime() {

			byte[] dat = getData();
			int type = dat[0] & Pdu.OCTET_MASK;
			// Example: byte 19 gives "hours : 1 minutes : 40", the same 100 minutes
			// getTotalMinutes returns.
			if( type < 144 ) return "hours : " + (type+1)/12 + " minutes : " + ((type+1)%12)*5;
			else if( type< 168 ) return "hours : " + (12+(type-143)/2) + " minutes : " + ((type-143)%2 *30);
			else if( type < 197 ) return "days : "+(type-166);
			else return "weeks : "+(type-192);
		}

        public override Time copy()
        {
            return new TimeRelativeFormat(this);
        }
    }
}
