/*
 * Reads a whole file and splits it into the packets a YModem transfer sends. First comes a
 * 128-byte header block numbered 0 carrying the file name and length. Then come the contents in
 * 1024-byte blocks numbered from 1, and last an all-zero 128-byte block numbered 0.
 */
namespace FM42XXConfigurator.Common.YModem
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;

    public static class PacketBuilder
    {
        public static IList<Packet> BuildFromFile(string path)
        {
            IList<Packet> packets = new List<Packet>();

            var fs = File.Open(path, FileMode.Open, FileAccess.Read);

            int fileLength = (int)fs.Length;

            byte[] bytes = new byte[fileLength];

            fs.Read(bytes, 0, fileLength);

            fs.Close();

            if (fileLength > 261120)
            {
                throw new Exception("File can not be bigger than 261120 bytes(255 KB).");
            }

            if ((fileLength % Constants.DATA_BLOCK_LENGTH_1024) != 0)
            {
                // Pads up to the next multiple of 1024 with SUB bytes, so 1500 bytes grows to 2048
                // with 548 SUB bytes.
                Array.Resize(ref bytes, fileLength + (Constants.DATA_BLOCK_LENGTH_1024 - (fileLength % Constants.DATA_BLOCK_LENGTH_1024)));

                for (int i = fileLength; i < bytes.Length; i++)
                {
                    bytes[i] = (byte)SpecialSymbols.SUB;
                }
            }

            // The name and decimal length are split by a NUL, and the rest of the 128-byte header
            // stays zero.
            string header = String.Format("{0}\0{1}", Path.GetFileName(path), fileLength);

            byte[] headerBytes = Encoding.ASCII.GetBytes(header);
            byte[] headerPacketData = new byte[Constants.DATA_BLOCK_LENGTH_128];

            Array.Copy(headerBytes, headerPacketData, headerBytes.Length);

            packets.Add(new Packet(0, Constants.DATA_BLOCK_LENGTH_128, headerPacketData));

            // Rounds the unpadded length up, so 1500 gives 1 + 1 = 2 blocks, matching the padded
            // buffer.
            int packetsCount = (fileLength / Constants.DATA_BLOCK_LENGTH_1024) + ((fileLength % Constants.DATA_BLOCK_LENGTH_1024) == 0 ? 0 : 1);

            for (int i = 0; i < packetsCount; i++)
            {
                byte[] packetData = new byte[Constants.DATA_BLOCK_LENGTH_1024];
                Buffer.BlockCopy(bytes, i * Constants.DATA_BLOCK_LENGTH_1024, packetData, 0, Constants.DATA_BLOCK_LENGTH_1024);

                // The size limit is 255 × 1024, so block numbers reach at most 255 and fit the
                // byte cast.
                packets.Add(new Packet((byte)(i + 1), Constants.DATA_BLOCK_LENGTH_1024, packetData));
            }

            byte[] endPacketData = new byte[Constants.DATA_BLOCK_LENGTH_128];

            packets.Add(new Packet(0, Constants.DATA_BLOCK_LENGTH_128, endPacketData));

            return packets;
        }
    }
}
