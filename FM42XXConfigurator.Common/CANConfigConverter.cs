/*
 * Unpacks each CAN configuration row into a flat table with one cell per mask bit and one per id
 * byte, then packs those cells back into the same rows after editing. CANConfig2ExtendedCANConfig
 * builds a new, detached table on every call. ExtendedCANConfig2CANConfig overwrites the source
 * rows by position, so it needs the column layout the first method creates and no more rows than
 * the source table.
 */
namespace FM42XXConfigurator.Common
{
    using System.Data;
    using System.Globalization;

    /// <summary>
    /// Converts the CANConfig table to the table that the CAN page binds, with the output data mask
    /// split into the bool columns Output_Data_Mask_Bit_0..7 and the ids into the byte columns
    /// CAN_ID_Byte_0..3 and Mask_ID_Byte_0..3 (bit and byte 0 are the least significant), and back.
    /// Rows stay in the same order.
    /// </summary>
    public static class CANConfigConverter
    {
        /// <summary>
        /// Output_Data_Mask is packed back into a byte, so eight columns cover all of its bits.
        /// </summary>
        private const int BitCount = 8;

        /// <summary>
        /// CAN_ID and Mask_ID are packed back into a uint, so four byte columns cover all 32 bits.
        /// </summary>
        private const int ByteCount = 4;

        public static DataTable CANConfig2ExtendedCANConfig(Profile.CANConfigDataTable canConfig)
        {
            DataTable extended = new DataTable("CANConfigExtended");
            extended.Locale = CultureInfo.InvariantCulture;
            extended.Columns.Add("ID_type", typeof(byte));
            for (int i = 0; i < BitCount; i++)
            {
                extended.Columns.Add("Output_Data_Mask_Bit_" + i, typeof(bool));
            }

            for (int i = 0; i < ByteCount; i++)
            {
                extended.Columns.Add("CAN_ID_Byte_" + i, typeof(byte));
                extended.Columns.Add("Mask_ID_Byte_" + i, typeof(byte));
            }

            foreach (Profile.CANConfigRow row in canConfig.Rows)
            {
                DataRow extendedRow = extended.NewRow();
                extendedRow["ID_type"] = row.ID_type;
                for (int i = 0; i < BitCount; i++)
                {
                    extendedRow["Output_Data_Mask_Bit_" + i] = (row.Output_Data_Mask & (1 << i)) != 0;
                }

                for (int i = 0; i < ByteCount; i++)
                {
                    // Shifting and then casting keeps only the low eight bits: CAN_ID 0x18FEF100
                    // gives Byte_0 0x00, Byte_1 0xF1, Byte_2 0xFE and Byte_3 0x18.
                    extendedRow["CAN_ID_Byte_" + i] = (byte)(row.CAN_ID >> (8 * i));
                    extendedRow["Mask_ID_Byte_" + i] = (byte)(row.Mask_ID >> (8 * i));
                }

                extended.Rows.Add(extendedRow);
            }

            return extended;
        }

        public static void ExtendedCANConfig2CANConfig(DataTable extended, Profile.CANConfigDataTable canConfig)
        {
            for (int r = 0; r < extended.Rows.Count; r++)
            {
                DataRow extendedRow = extended.Rows[r];
                byte mask = 0;
                for (int i = 0; i < BitCount; i++)
                {
                    if ((bool)extendedRow["Output_Data_Mask_Bit_" + i])
                    {
                        mask |= (byte)(1 << i);
                    }
                }

                uint canId = 0;
                uint maskId = 0;
                for (int i = 0; i < ByteCount; i++)
                {
                    // The cell holds a boxed byte, so it is unboxed as a byte before widening;
                    // unboxing it directly as uint would throw InvalidCastException.
                    canId |= (uint)(byte)extendedRow["CAN_ID_Byte_" + i] << (8 * i);
                    maskId |= (uint)(byte)extendedRow["Mask_ID_Byte_" + i] << (8 * i);
                }

                // Existing rows are updated in place, so the source table keeps its own rows; an
                // extended row past the source's row count has no row to write to.
                Profile.CANConfigRow row = canConfig[r];
                row.ID_type = (byte)extendedRow["ID_type"];
                row.Output_Data_Mask = mask;
                row.CAN_ID = canId;
                row.Mask_ID = maskId;
            }
        }
    }
}
