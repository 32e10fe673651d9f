namespace FM42XXConfigurator.Common.YModem
{
    /// <summary>
    /// Control bytes of the file-transfer protocol; each value is the byte sent on the serial line.
    /// </summary>
    public enum SpecialSymbols : byte
    {
        /// <summary>
        ///     Empty. <b><c>\0</c> (NULL),</b>
        /// </summary>
        NULL = 0x00,

        /// <summary>
        ///     Start of Header. <b><c>\1</c> (CTRL-A)</b>
        /// </summary>
        SOH = 0x01,

        /// <summary>
        ///     Start of Text. <b><c>\2</c> (CTRL-B)</b>
        /// </summary>
        STX = 0x02,

        /// <summary>
        ///     End of Text. <b><c>\3</c> (CTRL-C)</b>
        /// </summary>
        ETX = 0x03,

        /// <summary>
        ///     End of Transmitting. <b><c>\4</c> (CTRL-D)</b>
        /// </summary>
        EOT = 0x04,

        /// <summary>
        ///     Acknowledge. <b><c>\6</c> (CTRL-F)</b>
        /// </summary>
        ACK = 0x06,

        /// <summary>
        ///     Non-Acknowledge. <b><c>\21</c> (CTRL-U)</b>
        /// </summary>
        NACK = 0x15,

        /// <summary>
        ///     Cancel, unrecoverable error, abort. <b><c>\24</c> (CTRL-X)</b>
        /// </summary>
        CAN = 0x18,

        /// <summary>
        ///     End of File. <b><c>\26</c> (CTRL-Z)</b>
        /// </summary>
        SUB = 0x1A,

        /// <summary>
        ///     Send CRC. <b><c>\C</c> (0x43)</b>
        /// </summary>
        C = 0x43,
    }
}
