/*
 * Holds one vehicle-use record: the odometer readings at the start and end, the start and end
 * times, a numeric nation code, a registration string and a counter. Each value is a plain
 * readable and writable property. Nothing links the properties, so the record accepts whatever
 * combination it is given.
 */
using System;

namespace Jalterex.TachoData
{
    public class VehicleRecord
    {
        /// <summary>
        /// Both times stay at DateTime.MinValue unless a constructor argument or setter supplies
        /// them.
        /// </summary>
        DateTime vehicleUse_Start;
        DateTime vehicleUse_End;

        /// <summary>
        /// Each integer field starts at -1, which the parameterless constructor keeps.
        /// </summary>
        int vehicleOdometerBegin = -1;
        int vehicleOdometerEnd = -1;
        int nationNumeric = -1;

        /// <summary>
        /// Starts as an empty string, but the constructor or the setter can store null here.
        /// </summary>
        string vehicleRegistrationNumber = "";

        int vuDataBlockCounter = -1;

        public VehicleRecord(){}

        /// <summary>
        /// The argument order differs from the field order: both odometer values come before the
        /// two times. Values are stored as given, so an end reading below the begin reading, or an
        /// end time before the start, is accepted.
        /// </summary>
        public VehicleRecord(int vehicleOdometerBegin,
            int vehicleOdometerEnd,
            DateTime vehicleUse_Start,
            DateTime vehicleUse_End,
            int nationNumeric,
            String vehicleRegistrationNumber,
            int vuDataBlockCounter)
        {
            this.vehicleOdometerBegin = vehicleOdometerBegin;
            this.vehicleOdometerEnd = vehicleOdometerEnd;
            this.vehicleUse_Start = vehicleUse_Start;
            this.vehicleUse_End = vehicleUse_End;
            this.nationNumeric = nationNumeric;
            this.vehicleRegistrationNumber = vehicleRegistrationNumber;
            this.vuDataBlockCounter = vuDataBlockCounter;
        }

        public int VehicleOdometerBegin
        {
            get
            {
                return vehicleOdometerBegin;
            }
            set
            {
                this.vehicleOdometerBegin = value;
            }
        }

        public int VehicleOdometerEnd
        {
            get
            {
                return vehicleOdometerEnd;
            }
            set
            {
                this.vehicleOdometerEnd = value;
            }
        }

        public DateTime VehicleUse_Start
        {
            get
            {
                return vehicleUse_Start;
            }
            set
            {
                this.vehicleUse_Start = value;
            }
        }

        public DateTime VehicleUse_End
        {
            get
            {
                return vehicleUse_End;
            }
            set
            {
                this.vehicleUse_End = value;
            }
        }

        public int NationNumeric
        {
            get
            {
                return nationNumeric;
            }
            set
            {
                this.nationNumeric = value;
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

        public int VuDataBlockCounter
        {
            get
            {
                return vuDataBlockCounter;
            }
            set
            {
                this.vuDataBlockCounter = value;
            }
        }
    }
}
