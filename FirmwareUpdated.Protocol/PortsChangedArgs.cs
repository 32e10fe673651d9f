/*
 * Event arguments for a port change, holding whether a port was inserted or removed; the value is
 * fixed at construction.
 */
namespace FirmwareUpdated.Protocol
{
    using System;

    public class PortsChangedArgs : EventArgs
    {
        private readonly EventType _eventType;

        public PortsChangedArgs(EventType eventType)
        {
            _eventType = eventType;
        }

        public EventType EventType => _eventType;
    }
}
