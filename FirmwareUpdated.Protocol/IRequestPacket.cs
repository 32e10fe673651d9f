/*
 * Contract for packets that expose their outgoing request as text.
 */
namespace FirmwareUpdated.Protocol
{
    internal interface IRequestPacket : IPacket
    {
        string Request { get; }
    }
}
