/*
 * Builds the request text .run_uart_boot_mode followed by the request end token, formatted with
 * the shared invariant format provider.
 */
namespace FM42XXConfigurator.Protocol.Requesting
{
    using Parsing;

    internal class UartBootModeSetRequest : IRequestPacket
    {
        public string Request => string.Format(Globalization.FormatProvider,
                                               ".run_uart_boot_mode{0}",
                                               Constants.RequestPacketEndToken);
    }
}
