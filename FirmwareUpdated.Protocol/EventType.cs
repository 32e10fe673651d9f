/*
 * Kinds of port change carried by PortsChangedArgs: insertion or removal.
 */
namespace FirmwareUpdated.Protocol
{
    public enum EventType
    {
        Insertion,
        Removal
    }
}
