namespace FM42XXConfigurator.Common
{
    using System;
    using System.Data;
    using System.Globalization;

    /// <summary>
    /// A week schedule: the week-day byte (bit 0 Monday to bit 6 Sunday) and the time bytes, one
    /// bit for each ten minutes of the day (bit 0 of byte 0 is 00:00 - 00:10).
    /// </summary>
    public class WeekTime
    {
        private const int SlotMinutes = 10;

        private byte weekDaysByte;

        private readonly DataTable timeDataTable;

        public WeekTime(byte weekDays, byte[] times)
        {
            this.weekDaysByte = weekDays;

            // One row for each bit: "Bit" holds the bit and "Time" the slot it stands for.
            this.timeDataTable = new DataTable("Time");
            this.timeDataTable.Locale = CultureInfo.InvariantCulture;
            this.timeDataTable.Columns.Add("Bit", typeof(bool));
            this.timeDataTable.Columns.Add("Time", typeof(string));
            for (int i = 0; i < times.Length * 8; i++)
            {
                int start = i * SlotMinutes;
                int end = start + SlotMinutes;
                this.timeDataTable.Rows.Add((times[i / 8] & (1 << (i % 8))) != 0,
                    String.Format(CultureInfo.InvariantCulture, "{0:00}:{1:00} - {2:00}:{3:00}", start / 60, start % 60, end / 60, end % 60));
            }
        }

        public byte WeekDaysByte
        {
            get { return this.weekDaysByte; }
        }

        /// <summary>
        /// Gets the days Monday to Sunday, read from the week-day byte.
        /// </summary>
        public bool[] WeekDays
        {
            get
            {
                bool[] days = new bool[7];
                for (int i = 0; i < days.Length; i++)
                {
                    days[i] = (this.weekDaysByte & (1 << i)) != 0;
                }

                return days;
            }
        }

        public void SetWeekDay(int day, bool value)
        {
            if (value)
            {
                this.weekDaysByte |= (byte)(1 << day);
            }
            else
            {
                this.weekDaysByte &= (byte)~(1 << day);
            }
        }

        /// <summary>
        /// Gets the time bytes, built from the "Bit" column as it now stands.
        /// </summary>
        public byte[] TimeBytes
        {
            get
            {
                byte[] bytes = new byte[this.timeDataTable.Rows.Count / 8];
                for (int i = 0; i < this.timeDataTable.Rows.Count; i++)
                {
                    if ((bool)this.timeDataTable.Rows[i]["Bit"])
                    {
                        bytes[i / 8] |= (byte)(1 << (i % 8));
                    }
                }

                return bytes;
            }
        }

        public DataTable TimeDataTable
        {
            get { return this.timeDataTable; }
        }
    }
}
