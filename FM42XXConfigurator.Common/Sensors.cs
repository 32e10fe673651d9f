namespace FM42XXConfigurator.Common
{
    using System;

    /// <summary>
    /// The temperature sensors: the ROM code of each of the three Dallas sensors (16 hex digits, empty
    /// where no sensor is set), as the device reports and stores them.
    /// </summary>
    public class Sensors
    {
        public const int Count = 3;

        private readonly string[] ids = new string[Count];

        private readonly bool hasData;

        /// <summary>
        /// Initializes an empty instance, which holds no data until sensors are read.
        /// </summary>
        public Sensors()
        {
            for (int i = 0; i < Count; i++)
            {
                this.ids[i] = String.Empty;
            }
        }

        /// <summary>
        /// Initializes an instance with the ROM codes read from the device.
        /// </summary>
        public Sensors(string[] ids)
            : this()
        {
            Array.Copy(ids, this.ids, Math.Min(ids.Length, Count));
            this.hasData = true;
        }

        public string this[int index]
        {
            get { return this.ids[index]; }
            set { this.ids[index] = value; }
        }

        public bool HasData
        {
            get { return this.hasData; }
        }

        /// <summary>
        /// Returns the ROM codes separated by commas, the form the device reads and writes.
        /// </summary>
        public override string ToString()
        {
            return String.Join(",", this.ids);
        }
    }
}
