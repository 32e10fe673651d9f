/*
 * Builds one framed YModem packet as a byte array. The packet is a three-byte header (start
 * symbol, packet number and its complement), then the data block, then a two-byte CRC of that
 * block, high byte first.
 */
namespace FM42XXConfigurator.Common.YModem
{
    using System;

    public class Packet
    {
        private byte[] buffer;

        internal Packet(byte packetNr, int dataBlockLength, byte[] data)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }
            // Only too-short data is rejected; bytes beyond dataBlockLength are ignored.
            if (data.Length < dataBlockLength)
            {
                throw new ArgumentException("dataBlockLength should not be less than data array length", "data");
            }

            buffer = new byte[dataBlockLength + Constants.EXTRA_BYTES];
            ushort tempCRC = 0;
            for (int i = 0; i < dataBlockLength; i++)
            {
                tempCRC = CRC16.UpdateCRC(tempCRC, data[i]);
                // Data starts at offset 3, right after the header.
                buffer[Constants.EXTRA_BYTES - 2 + i] = data[i];
            }
            buffer[(dataBlockLength + Constants.EXTRA_BYTES) - 2] = (byte)((tempCRC & 0xff00) >> 8);
            buffer[(dataBlockLength + Constants.EXTRA_BYTES) - 1] = (byte)(tempCRC & 0xff);
            // For any length other than 128 or 1024, the header bytes stay zero. Example: packetNr
            // 1 gives complement 0xFE.
            switch (dataBlockLength)
            {
                case Constants.DATA_BLOCK_LENGTH_1024:
                    buffer[0x00] = (byte)SpecialSymbols.STX;
                    buffer[0x01] = packetNr;
                    buffer[0x02] = (byte)(0xff - packetNr);
                    return;

                case Constants.DATA_BLOCK_LENGTH_128:
                    buffer[0x00] = (byte)SpecialSymbols.SOH;
                    buffer[0x01] = packetNr;
                    buffer[0x02] = (byte)(0xff - packetNr);
                    return;
            }
        }

        public byte[] Buffer
        {
            get { return buffer; }
        }
    }
}
