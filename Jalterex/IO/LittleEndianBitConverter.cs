/*
 * Converts integers to and from little-endian bytes, with the least significant byte first.
 * Writing 0x0102 as two bytes gives {0x02, 0x01}. Reading runs from the last byte to the first,
 * shifting each byte in, which rebuilds 0x0102.
 */
namespace Jalterex.IO
{
	/// <summary>
	/// EndianBitConverter subclass which converts to/from little-endian
	/// byte arrays.
	/// </summary>
	public sealed class LittleEndianBitConverter : EndianBitConverter
	{
		protected override void CopyBytesImpl(long value, int bytes, byte[] buffer, int index)
		{
			for (int i = 0; i < bytes; i++)
			{
				buffer[i+index] = (byte)(value & 0xff);
				value = value >> 8;
			}
		}

		protected override long FromBytes(byte[] buffer, int startIndex, int bytesToConvert)
		{
			long ret = 0;
			for (int i = 0; i < bytesToConvert; i++)
			{
				ret = (ret << 8) | buffer[startIndex + bytesToConvert-1-i];
			}
			return ret;
		}
	}
}
