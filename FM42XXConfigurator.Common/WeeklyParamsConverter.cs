/*
 * Converts between a WeekTime and its 19-byte form, which is one week-days byte followed by 18
 * time bytes. The private constructor leaves only the two static methods.
 */
namespace FM42XXConfigurator.Common
{
    public sealed class WeeklyParamsConverter
    {
        private WeeklyParamsConverter()
        {
        }

        public static WeekTime Bytes2WeekTime(byte weekDaysByte, byte[] timeBytes)
        {
            if (timeBytes.Length != 18)
            {
                return null;
            }

            return new WeekTime(weekDaysByte, timeBytes);
        }

        public static byte[] WeekTime2Bytes(WeekTime weekTime)
        {
            // A null WeekTime still yields a full 19-byte array of zeros.
            if (weekTime == null)
            {
                return new byte[19];
            }

            var bytes = new byte[19];
            bytes[0] = weekTime.WeekDaysByte;
            // TimeBytes[0] lands at bytes[1] and TimeBytes[17] at bytes[18].
            for (int i = 1; i <= 18; i++)
            {
                bytes[i] = weekTime.TimeBytes[i - 1];
            }

            return bytes;
        }
    }
}
