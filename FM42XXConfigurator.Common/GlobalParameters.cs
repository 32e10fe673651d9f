/*
 * Holds the device's global settings as a typed DataSet with a single Parameters table. Each
 * column takes its type from its default value, and each row exposes typed properties over those
 * columns. Default builds a set with one row of those defaults. ToModemSetupString reads the first
 * row to build the modem request, so the set needs at least one row before that call.
 */
namespace FM42XXConfigurator.Common
{
    using System;
    using System.Data;
    using System.Globalization;

    /// <summary>
    /// The device's global parameters: one row in the "Parameters" table. Files are written with
    /// WriteXml and checked against GlobalParameters.xsd (see <see cref="GlobalParametersManipulator"/>).
    /// </summary>
    public partial class GlobalParameters : DataSet
    {
        public GlobalParameters()
        {
            // BeginInit and EndInit bracket the setup, so the name, namespace, locale and table
            // are applied as one initialization.
            this.BeginInit();
            this.DataSetName = "GlobalParameters";
            this.Namespace = "http://gpsvendor.example/GpsConfigurator/GlobalParameters";
            // The invariant locale keeps sorting, filtering and string conversion in the set
            // independent of the user's culture.
            this.Locale = CultureInfo.InvariantCulture;
            base.Tables.Add(new ParametersDataTable());
            this.EndInit();
        }

        public ParametersDataTable Parameters
        {
            get { return (ParametersDataTable)this.Tables["Parameters"]; }
        }

        /// <summary>
        /// Gets the id for the next row of the Parameters table.
        /// </summary>
        public int ParamId
        {
            // Rows are numbered from 0, so the count is the next free id: an empty table gives 0,
            // and a table with one row gives 1. This holds only while the ids stay 0..Count-1 with
            // no gaps.
            get { return this.Parameters.Count; }
        }

        /// <summary>
        /// Gets a new set holding one row of default values.
        /// </summary>
        public static GlobalParameters Default
        {
            get
            {
                GlobalParameters parameters = new GlobalParameters();
                ParametersRow row = parameters.Parameters.NewParametersRow();
                // ParamId has no default and is the primary key, which forbids null, so the row
                // would be rejected without this id; every other column takes its DefaultValue.
                row.ParamId = parameters.ParamId;
                parameters.Parameters.AddParametersRow(row);
                return parameters;
            }
        }

        /// <summary>
        /// Returns the request that sets the modem's microphone and speaker levels.
        /// </summary>
        public string ToModemSetupString()
        {
            // Only the first row is read, and an empty table makes this index throw. With the
            // default values the result is "S:ModemSetup:7,50\n".
            ParametersRow row = this.Parameters[0];
            return String.Format(CultureInfo.InvariantCulture, "S:ModemSetup:{0},{1}\n", row.MicrophoneLevel, row.SpeakerLevel);
        }

        public partial class ParametersDataTable : DataTable
        {
            public ParametersDataTable()
            {
                this.TableName = "Parameters";
                DataColumn paramId = this.Columns.Add("ParamId", typeof(int));
                this.AddColumn("ProfileChangeOnEvent", false);
                // The trackbars take the microphone level in 0..14 and the speaker level in 0..100.
                this.AddColumn("MicrophoneLevel", 7u);
                this.AddColumn("SpeakerLevel", 50u);
                this.AddColumn("CallNumber", String.Empty);
                this.AddColumn("CallTrigger", 0u);
                this.AddColumn("RecordSearch", (byte)0);
                this.AddColumn("SIM_PIN", String.Empty);
                this.AddColumn("AxlRange", (byte)0);
                this.AddColumn("AinRange", 0u);
                // The form takes a record refresh timeout in 5..259200.
                this.AddColumn("REC_REFR_TMO", 60u);
                // PingFilterEnable, UnicodeFilterEnable and DummyByte get int columns from their
                // plain 0, so their properties are int.
                this.AddColumn("PingFilterEnable", 0);
                this.AddColumn("UnicodeFilterEnable", 0);
                this.AddColumn("DummyByte", 0);
                this.AddColumn("DriverPasswords", (byte)0);
                this.AddColumn("MultipleDrivers", (byte)0);
                this.AddColumn("GNSS", (byte)0);
                // Passing true makes ParamId the table's primary key, so ids must be unique and
                // non-null.
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { paramId }, true));
            }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public ParametersRow this[int index]
            {
                get { return (ParametersRow)this.Rows[index]; }
            }

            public ParametersRow NewParametersRow()
            {
                return (ParametersRow)this.NewRow();
            }

            public void AddParametersRow(ParametersRow row)
            {
                this.Rows.Add(row);
            }

            private void AddColumn(string name, object defaultValue)
            {
                // The column type is the runtime type of the default, so the suffix of each
                // literal above matters: 7u gives uint, (byte)0 gives byte, 0 gives int and false
                // gives bool. Each ParametersRow getter unboxes to exactly that type, so changing
                // a literal without changing its property makes the getter throw
                // InvalidCastException.
                this.Columns.Add(name, defaultValue.GetType()).DefaultValue = defaultValue;
            }

            /// <summary>
            /// Clone and Copy create the new table through this override, so copies stay
            /// ParametersDataTable.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new ParametersDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // NewRow goes through this override, so every row of the table is a ParametersRow
                // and the casts in the indexer and in NewParametersRow hold.
                return new ParametersRow(builder);
            }
        }

        public partial class ParametersRow : DataRow
        {
            /// <summary>
            /// Rows are made only by the table's NewRowFromBuilder, which supplies the builder.
            /// </summary>
            internal ParametersRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            public int ParamId
            {
                // Each getter unboxes the stored value, and a null cell (DBNull) makes the cast
                // throw.
                get { return (int)this["ParamId"]; }
                set { this["ParamId"] = value; }
            }

            public bool ProfileChangeOnEvent
            {
                get { return (bool)this["ProfileChangeOnEvent"]; }
                set { this["ProfileChangeOnEvent"] = value; }
            }

            /// <summary>
            /// Read together with SpeakerLevel by ToModemSetupString.
            /// </summary>
            public uint MicrophoneLevel
            {
                get { return (uint)this["MicrophoneLevel"]; }
                set { this["MicrophoneLevel"] = value; }
            }

            public uint SpeakerLevel
            {
                get { return (uint)this["SpeakerLevel"]; }
                set { this["SpeakerLevel"] = value; }
            }

            public string CallNumber
            {
                get { return (string)this["CallNumber"]; }
                set { this["CallNumber"] = value; }
            }

            public uint CallTrigger
            {
                get { return (uint)this["CallTrigger"]; }
                set { this["CallTrigger"] = value; }
            }

            public byte RecordSearch
            {
                get { return (byte)this["RecordSearch"]; }
                set { this["RecordSearch"] = value; }
            }

            public string SIM_PIN
            {
                get { return (string)this["SIM_PIN"]; }
                set { this["SIM_PIN"] = value; }
            }

            public byte AxlRange
            {
                get { return (byte)this["AxlRange"]; }
                set { this["AxlRange"] = value; }
            }

            public uint AinRange
            {
                get { return (uint)this["AinRange"]; }
                set { this["AinRange"] = value; }
            }

            public uint REC_REFR_TMO
            {
                get { return (uint)this["REC_REFR_TMO"]; }
                set { this["REC_REFR_TMO"] = value; }
            }

            public int PingFilterEnable
            {
                get { return (int)this["PingFilterEnable"]; }
                set { this["PingFilterEnable"] = value; }
            }

            public int UnicodeFilterEnable
            {
                get { return (int)this["UnicodeFilterEnable"]; }
                set { this["UnicodeFilterEnable"] = value; }
            }

            public int DummyByte
            {
                get { return (int)this["DummyByte"]; }
                set { this["DummyByte"] = value; }
            }

            public byte DriverPasswords
            {
                get { return (byte)this["DriverPasswords"]; }
                set { this["DriverPasswords"] = value; }
            }

            public byte MultipleDrivers
            {
                get { return (byte)this["MultipleDrivers"]; }
                set { this["MultipleDrivers"] = value; }
            }

            public byte GNSS
            {
                get { return (byte)this["GNSS"]; }
                set { this["GNSS"] = value; }
            }
        }
    }
}
