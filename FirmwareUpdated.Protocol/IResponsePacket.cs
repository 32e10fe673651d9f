/*
 * Contract for parsed replies: whether the input matched, and the extracted value.
 */
namespace FirmwareUpdated.Protocol
{
    internal interface IResponsePacket : IPacket
    {
        bool IsValid { get; }

        string Response { get; }
    }
}
