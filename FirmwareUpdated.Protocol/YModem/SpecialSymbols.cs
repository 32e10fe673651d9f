namespace FirmwareUpdated.Protocol.YModem
{
    public enum SpecialSymbols : byte
    {
        NULL = 0,   // Null
        /// <summary>
        /// Marks a 128-byte block.
        /// </summary>
        SOH = 0x01, // Start Of Header
        /// <summary>
        /// Marks a 1024-byte block.
        /// </summary>
        STX = 0x02, // Start Of Text
        ETX = 0x03, // End Of Text
        EOT = 0x04, // End Of Transmission
        ACK = 0x06, // Acknowledge 
        NACK = 0x15, // Negative Acknowledge
        CAN = 0x18, // Cancel
        /// <summary>
        /// Fills the unused tail of the last data block.
        /// </summary>
        SUB = 0x1A, // Substitute
        C = 0x43 // as char - 'C'
    }
}
