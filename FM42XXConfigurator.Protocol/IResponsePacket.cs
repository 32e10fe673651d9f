/*
 * Packet contract for incoming data: its response text and whether it is valid.
 */
namespace FM42XXConfigurator.Protocol
{
    internal interface IResponsePacket : IPacket
    {
        bool IsValid { get; }
        string Response { get; }
    }
}
