/*
 * Turns a file's bytes into the ordered list of YModem packets for one transfer. It copies the
 * bytes, rejects files over a limit chosen by device type, and pads the content with SUB bytes to
 * whole 1024-byte blocks. The list starts with a 128-byte packet 0 holding the name and the
 * unpadded size. Numbered 1024-byte data packets follow, and the list ends with an all-zero
 * 128-byte packet 0.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
namespace FirmwareUpdated.Protocol.YModem
{
    public static class PacketBuilder
    {
        public static IList<Packet> BuildFromFile(byte[] fileD, string filename, int deviceType)
        {
            IList<Packet> packets = new List<Packet>();
            var ms = new MemoryStream(fileD);
            int fileSize = (int)ms.Length;
            byte[] content = new byte[fileSize];
            ms.Read(content, 0, fileSize);
            ms.Close();

            // Device types 1 and 3 allow 261120 bytes and type 2 allows 393216; any other type has
            // no limit.
            if ((deviceType == 1 && fileSize > 261120) || (deviceType == 2 && fileSize > 393216) || (deviceType == 3 && fileSize > 261120))
            {
                throw new System.Exception("File can not be bigger than 261120 bytes(255 KB).");
            }

            // Example: 2500 bytes leaves 452 over 1024, so 572 SUB bytes are added, giving 3072.
            if ((fileSize % Constants.DATA_BLOCK_LENGTH_1024) != 0)
            {
                System.Array.Resize(ref content, fileSize + (Constants.DATA_BLOCK_LENGTH_1024 - (fileSize % Constants.DATA_BLOCK_LENGTH_1024)));
                for (int i = fileSize; i < content.Length; i++)
                {
                    content[i] = (byte)SpecialSymbols.SUB;
                }
            }

            // info packet
            string info = string.Format("{0}\0{1}", filename, fileSize);
            byte[] infoBytes = Encoding.ASCII.GetBytes(info);
            byte[] block0 = new byte[Constants.DATA_BLOCK_LENGTH_128];
            // Name plus size must fit in 128 bytes, or Array.Copy throws.
            System.Array.Copy(infoBytes, block0, infoBytes.Length);
            packets.Add(new Packet(0, Constants.DATA_BLOCK_LENGTH_128, block0));

            // fileSize is still the unpadded length, so 2500 bytes gives 2 + 1 = 3 data packets.
            int noPackets = (fileSize / Constants.DATA_BLOCK_LENGTH_1024) + ((fileSize % Constants.DATA_BLOCK_LENGTH_1024) == 0 ? 0 : 1);
            for (int i = 0; i < noPackets; i++)
            {
                byte[] block = new byte[Constants.DATA_BLOCK_LENGTH_1024];
                System.Buffer.BlockCopy(content, i * Constants.DATA_BLOCK_LENGTH_1024, block, 0, Constants.DATA_BLOCK_LENGTH_1024);
                // The number is cast to byte, so packet 256 is numbered 0.
                packets.Add(new Packet((byte)(i + 1), Constants.DATA_BLOCK_LENGTH_1024, block));
            }

            // final packet
            packets.Add(new Packet(0, Constants.DATA_BLOCK_LENGTH_128, new byte[Constants.DATA_BLOCK_LENGTH_128]));
            return packets;
        }
    }
}
