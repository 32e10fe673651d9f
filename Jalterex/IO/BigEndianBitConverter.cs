/*
 * Writes and reads integers most significant byte first: writing fills the target range from its
 * last byte backward, reading shifts each byte in from the right.
 */
namespace Jalterex.IO
{
    /// <summary>
    /// Converts to and from byte arrays using big-endian architecture.
    /// </summary>
    public sealed class BigEndianBitConverter : EndianBitConverter
    {
        protected override void CopyBytesImpl(long value, int bytes, byte[] buffer, int index)
        {
            // Example: value 0x0102 with bytes 2 and index 0 puts 0x01 at buffer[0] and 0x02 at
            // buffer[1].
            int endOffset = index + bytes - 1;
            for (int i = 0; i < bytes; i++)
            {
                buffer[endOffset - i] = unchecked((byte)(value & 0xff));
                value = value >> 8;
            }
        }

        protected override long FromBytes(byte[] buffer, int startIndex, int bytesToConvert)
        {
            long ret = 0;
            for (int i = 0; i < bytesToConvert; i++)
            {
                ret = unchecked((ret << 8) | buffer[startIndex + i]);
            }
            return ret;
        }
    }
}
