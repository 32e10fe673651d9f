namespace FM42XXConfigurator.Common.YModem
{
    /// <summary>
    /// The CRC-16 of YModem: polynomial 0x1021, initial value 0, fed one byte at a time with no
    /// augmentation bytes.
    /// </summary>
    internal static class CRC16
    {
        public static ushort UpdateCRC(ushort crc, byte value)
        {
            crc ^= (ushort)(value << 8);
            for (int i = 0; i < 8; i++)
            {
                crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ 0x1021) : (ushort)(crc << 1);
            }

            return crc;
        }
    }
}
