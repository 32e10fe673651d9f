namespace Jalterex.SMS.Pdu
{
    public static class Pdu
    {
        /// <summary>
        /// Keeps the low eight bits of a value: 0x1A5 masked gives 0xA5.
        /// </summary>
        public const int OCTET_MASK = 0xFF;
    }
}
