/*
 * Sizes for YModem packets: 128- and 1024-byte data blocks, plus five framing bytes per packet.
 */
namespace FM42XXConfigurator.Common.YModem
{
    public class Constants
    {
        public const int DATA_BLOCK_LENGTH_128 = 0x80;
        public const int DATA_BLOCK_LENGTH_1024 = 0x400;
        public const int EXTRA_BYTES = 5;
    }
}
