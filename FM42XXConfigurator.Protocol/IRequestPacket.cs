/*
 * Packet contract for outgoing data, exposing the request text to send.
 */
namespace FM42XXConfigurator.Protocol
{
    internal interface IRequestPacket : IPacket
    {
        string Request { get; }
    }
}
