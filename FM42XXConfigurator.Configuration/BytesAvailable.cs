/*
 * Checks whether a profile's IO settings fit a fixed budget of 128 bytes and resets a ComboBox
 * when they do not. All the work runs from the constructor: it stores the profile, fills the
 * byte-size table per IO item, and walks the static ioTypes list against the profile's IO table.
 * It then adds an allowance for geofence events and subtracts everything, plus a fixed reserve,
 * from the maximum. A negative result shows the NotEnoughSpace resource message and sets the
 * ComboBox to index 0.
 */
using System.Windows.Forms;
using FM42XXConfigurator.Configuration.Properties;
using FM42XXConfigurator.Common;
using System.Collections.Generic;
using System;
namespace FM42XXConfigurator.Configuration
{
    /// <summary>
    /// The constructor is the only non-private member, so creating an instance is what runs the
    /// check; the object keeps no result for later use.
    /// </summary>
    class BytesAvailable
    {
        #region local field

        /// <summary>
        /// Keyed by ConfigurationItem values cast to int, the same ints ioTypes carries, so every
        /// id in ioTypes needs an entry here or the indexer in CalcBytesAvailable throws
        /// KeyNotFoundException.
        /// </summary>
        Dictionary<int, int> ioSize = new Dictionary<int, int>();
        private Profile _profile;
        private int _curProfileNumber;
        #endregion

        #region public const variable
        #endregion

        #region private const variable
        #endregion

        #region base function
        /// <summary>
        /// Constructor of the class.
        /// </summary>
        public BytesAvailable(Profile profile, int curProfileNum, ComboBox cb)
        {
            // Both fields must be set before CalcBytesAvailable runs, because it reads _profile
            // for the IO, CANConfig and geofence tables.
            _profile = profile;
            _curProfileNumber = curProfileNum;
            CalcBytesAvailable(cb);
        }

        #endregion

        #region protected function
        #endregion

        #region private function

        /// <summary>
        /// Uses Add, so a second call on one instance would throw ArgumentException on the repeated
        /// keys; it runs once per instance. The None entries weigh 0 bytes, so their rows add
        /// nothing even when enabled.
        /// </summary>
        private void InitializeIOSize()
        {
            ioSize.Add((int)ConfigurationItem.AnalogInput1, 3);
            ioSize.Add((int)ConfigurationItem.AnalogInput2, 3);
            ioSize.Add((int)ConfigurationItem.AnalogInput3, 3);
            ioSize.Add((int)ConfigurationItem.AnalogInput4, 3);
            ioSize.Add((int)ConfigurationItem.DigitalInput1, 2);
            ioSize.Add((int)ConfigurationItem.DigitalInput2, 2);
            ioSize.Add((int)ConfigurationItem.DigitalInput3, 2);
            ioSize.Add((int)ConfigurationItem.DigitalInput4, 2);
            ioSize.Add((int)ConfigurationItem.AccelerationEvent, 5);
            ioSize.Add((int)ConfigurationItem.DallasTemp0, 5);
            ioSize.Add((int)ConfigurationItem.DallasIButton, 9);
            ioSize.Add((int)ConfigurationItem.BatVoltage, 3);
            ioSize.Add((int)ConfigurationItem.BatLevel, 3); 
            ioSize.Add((int)ConfigurationItem.PowVoltage, 3);
            ioSize.Add((int)ConfigurationItem.PCBTemp, 5);
            ioSize.Add((int)ConfigurationItem.GPSPower, 3);
            ioSize.Add((int)ConfigurationItem.FuelCount, 5);
            ioSize.Add((int)ConfigurationItem.GSMSignalStrength, 2);
            ioSize.Add((int)ConfigurationItem.CurrentProfile, 2);
            ioSize.Add((int)ConfigurationItem.Speed, 3);
            ioSize.Add((int)ConfigurationItem.Odometer, 5);
            ioSize.Add((int)ConfigurationItem.Movement, 2);
            ioSize.Add((int)ConfigurationItem.DallasTemp1, 5);
            ioSize.Add((int)ConfigurationItem.DallasTemp2, 5);
            ioSize.Add((int)ConfigurationItem.OperatorCode, 5);
            ioSize.Add((int)ConfigurationItem.None, 0);
            ioSize.Add((int)ConfigurationItem.None_26, 0);
            ioSize.Add((int)ConfigurationItem.None_27, 0);
            ioSize.Add((int)ConfigurationItem.None_28, 0);
            ioSize.Add((int)ConfigurationItem.None_29, 0);
        }

        /// <summary>
        /// Sums the bytes of every IO row that is enabled or bound to a CAN profile, adds the
        /// geofence event count, and subtracts both and the reserve from max. The ComboBox is
        /// changed only when that difference is negative.
        /// </summary>
        private void CalcBytesAvailable(ComboBox cb)
        {
            const int max = 128;
            // Bytes held back whatever the configuration, leaving at most 128 - 33 = 95 bytes for
            // IO elements and geofence events.
            const int minRezerv = 33;

            InitializeIOSize ();

            var ioBindingList = new BindingSource(_profile.IO, string.Empty);
            int bytesUsed = 0;
            if ( ioBindingList != null )
            {
                // Visits the rows in ioTypes order; the total does not depend on that order, only
                // on which ids are listed.
                for (int i = 0; i < ioTypes.Length; i++)
                {
                    // Takes the first row whose IOId matches; if the IO table has no such row,
                    // indexing [0] throws IndexOutOfRangeException out of the constructor.
                    var dataRow = _profile.IO.Select("IOId=" + ioTypes[i].Value)[0];
                    // The Enable column holds an integer that maps to IOEnableValue; states other
                    // than Enabled and Disabled are handled in the else branch below.
                    var enabledValue = (IOEnableValue)Enum.ToObject(typeof(IOEnableValue), dataRow["Enable"]);
                    if (enabledValue == IOEnableValue.Enabled)
                        bytesUsed += ioSize[ioTypes[i].Value];
                    else if (enabledValue != IOEnableValue.Disabled)
                    {
                        // Only states whose enum name starts with "CAN" add bytes here; any other
                        // state leaves canSize at 0.
                        var enabled = enabledValue.ToString();
                        int canProfile = -1, canSize = 0;
                        if ( enabled.StartsWith("CAN") )
                        {
                            // Strips the three-letter prefix, e.g. "CAN2" becomes "2", which is
                            // then parsed as an index into the CANConfig table.
                            enabled = enabled.Substring(3, enabled.Length - 3);
                            try
                            {
                                // A non-numeric suffix raises FormatException, which is swallowed
                                // so canProfile stays -1 and the row counts 0 bytes.
                                canProfile = Convert.ToInt32 ( enabled );
                            }
                            catch
                            {}
                            if ( canProfile > -1 )
                            {
                                // Rows[canProfile] indexes by row position in CANConfig, not by
                                // any id column.
                                var outputMask = _profile.Tables["CANConfig"].Rows[canProfile]["Output_Data_Mask"].ToString();
                                var outputMaskInt = Convert.ToInt32 (outputMask);
                                // The mask is stored as a decimal string; rewriting it in base 2
                                // lets the loop below count the set bits, e.g. 13 becomes "1101",
                                // giving 3.
                                outputMask = Convert.ToString (outputMaskInt, 2);
                                foreach ( var ch in outputMask )
                                {
                                    if ( ch == '1' )
                                        canSize++;
                                }
                                // Maps the number of set mask bits to a byte size: 0 gives 0, 1
                                // gives 2, 2 gives 3, 3 or 4 give 5, and 5 or more give 9. With 3
                                // bits from mask 13 the row adds 5 bytes.
                                if ( canSize > 4 )
                                    canSize = 9;
                                else if ( canSize > 2 )
                                    canSize = 5;
                                else if ( canSize > 1 )
                                    canSize = 3;
                                else if ( canSize > 0 )
                                    canSize = 2;
                                else
                                    canSize = 0;
                            }
                        }
                        // Runs for every CAN or other non-Disabled state, adding 0 when no CAN
                        // profile was resolved.
                        bytesUsed += canSize;
                    }
                }
            }
            int eventGeoZone = CountEventualRecords();
            // Example: four analog inputs enabled (4 × 3 = 12) plus the odometer (5) use 17 bytes;
            // with events on 3 geofence frames (6) the result is 128 - 17 - 33 - 6 = 72, which
            // passes.
            int outpBytes = max - bytesUsed - minRezerv - eventGeoZone;
            if (outpBytes < 0)
            {
                System.Windows.Forms.MessageBox.Show(Configuration.Properties.Resources.NotEnoughSpace);
                // Setting SelectedIndex to 0 also raises the ComboBox's SelectedIndexChanged event
                // if the index actually changes.
                cb.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Counts 2 for each of frames 1 to 20 that has an enter or exit event set, so the result
        /// ranges from 0 to 40 when both flags are 0 or positive.
        /// </summary>
        private int CountEventualRecords()
        {
            int eventRecords = 0;
            for (int frameIndex = 1; frameIndex <=20; frameIndex++)
            {
                // Each FrameId from 1 to 20 must have a row in GeofenceFrame_Hlp, or [0] throws.
                var row = _profile.GeofenceFrame_Hlp.Select ("FrameId=" + frameIndex)[0];
                // Both flags are parsed from their string form; an empty or non-numeric value
                // throws FormatException, which is not caught here.
                var x = Convert.ToInt16 ( row["EnterEvent"].ToString () ) + Convert.ToInt16 ( row["ExitEvent"].ToString () );
                // One or both events on a frame cost the same 2, e.g. enter 1 and exit 1 sum to 2,
                // and enter 1 alone is also raised to 2.
                if ( x > 0 )
                    x = 2;
                eventRecords += x;
            }
            return eventRecords;
        }

        #endregion

        #region public function
        #endregion

        /// <summary>
        /// Pairs a localized display label with each ConfigurationItem id; this class reads only
        /// the ids. The labels are resolved from resources once, when the type is first used.
        /// </summary>
        private static KeyValuePair<string, int>[] ioTypes = new KeyValuePair<string, int>[]
		{
		new KeyValuePair<string, int>(Configuration.Properties.Resources.IOType_AnalogInput1, (int)Common.ConfigurationItem.AnalogInput1),
		new KeyValuePair<string, int>(Configuration.Properties.Resources.IOType_AnalogInput2, (int)Common.ConfigurationItem.AnalogInput2),
		new KeyValuePair<string, int>(Configuration.Properties.Resources.IOType_AnalogInput3, (int)Common.ConfigurationItem.AnalogInput3),
		new KeyValuePair<string, int>(Configuration.Properties.Resources.IOType_AnalogInput4, (int)Common.ConfigurationItem.AnalogInput4),
        new KeyValuePair<string, int>(Configuration.Properties.Resources.IOType_DigitalInput1, (int)Common.ConfigurationItem.DigitalInput1),
		new KeyValuePair<string, int>(Configuration.Properties.Resources.IOType_DigitalInput2, (int)Common.ConfigurationItem.DigitalInput2),
		new KeyValuePair<string, int>(Configuration.Properties.Resources.IOType_DigitalInput3, (int)Common.ConfigurationItem.DigitalInput3),
		new KeyValuePair<string, int>(Configuration.Properties.Resources.IOType_DigitalInput4, (int)Common.ConfigurationItem.DigitalInput4),
        new KeyValuePair<string, int>(Configuration.Properties.Resources.IOType_AccelerationEvent, (int)Common.ConfigurationItem.AccelerationEvent),
        new KeyValuePair<string, int>(string.Format(Configuration.Properties.Resources.IOType_Dallas_X, 0), (int)Common.ConfigurationItem.DallasTemp0),
        new KeyValuePair<string, int>(Configuration.Properties.Resources.IOType_DallasIButton, (int)Common.ConfigurationItem.DallasIButton),
		new KeyValuePair<string, int>(Configuration.Properties.Resources.IOType_BatVoltage, (int)Common.ConfigurationItem.BatVoltage),
		new KeyValuePair<string, int>(Configuration.Properties.Resources.IOType_BatLevel, (int)Common.ConfigurationItem.BatLevel),
		new KeyValuePair<string, int>(Configuration.Properties.Resources.IOType_PowVoltage, (int)Common.ConfigurationItem.PowVoltage),
		new KeyValuePair<string, int>(Configuration.Properties.Resources.IOType_PCBTemp, (int)Common.ConfigurationItem.PCBTemp),
        new KeyValuePair<string, int>(Configuration.Properties.Resources.IOType_GPSPower, (int)Common.ConfigurationItem.GPSPower),
		new KeyValuePair<string, int>(Configuration.Properties.Resources.IOType_FuelCount, (int)Common.ConfigurationItem.FuelCount),
		new KeyValuePair<string, int>(Configuration.Properties.Resources.IOType_GSMSignalStrength, (int)Common.ConfigurationItem.GSMSignalStrength),
		new KeyValuePair<string, int>(Configuration.Properties.Resources.IOType_CurrentProfile, (int)Common.ConfigurationItem.CurrentProfile),
        new KeyValuePair<string, int>(Configuration.Properties.Resources.IOType_Speed, (int)Common.ConfigurationItem.Speed),
        new KeyValuePair<string, int>(Configuration.Properties.Resources.IOType_Odometer, (int)Common.ConfigurationItem.Odometer),
        new KeyValuePair<string, int>(Configuration.Properties.Resources.IOType_Movement, (int)Common.ConfigurationItem.Movement),
		new KeyValuePair<string, int>(string.Format(Configuration.Properties.Resources.IOType_Dallas_X, 1), (int)Common.ConfigurationItem.DallasTemp1),
		new KeyValuePair<string, int>(string.Format(Configuration.Properties.Resources.IOType_Dallas_X, 2), (int)Common.ConfigurationItem.DallasTemp2),
        new KeyValuePair<string, int>(Configuration.Properties.Resources.IOType_OperatorCode, (int)Common.ConfigurationItem.OperatorCode),
        new KeyValuePair<string, int>(Configuration.Properties.Resources.None, (int)Common.ConfigurationItem.None),
		new KeyValuePair<string, int>(Configuration.Properties.Resources.None, (int)Common.ConfigurationItem.None_26),
        new KeyValuePair<string, int>(Configuration.Properties.Resources.None, (int)Common.ConfigurationItem.None_27),
        new KeyValuePair<string, int>(Configuration.Properties.Resources.None, (int)Common.ConfigurationItem.None_28),
        new KeyValuePair<string, int>(Configuration.Properties.Resources.None, (int)Common.ConfigurationItem.None_29),
        };
    }
}
