/*
 * Creates one request packet for each type in this assembly whose full name starts with the
 * ProfileSet prefix, passing the same profile to every constructor. Packets exposes them in the
 * order reflection lists the types.
 */
using System;
using System.Reflection;
using Jalterex.Logging;

namespace FM42XXConfigurator.Protocol.Requesting
{
    internal class SetProfileDataInvoker
    {
        private IRequestPacket[] _packets;
        ILog _log = LogManager.GetLogger("GpsSerialPort");

        public SetProfileDataInvoker(Common.Profile profile)
        {
            _packets = new IRequestPacket[0];

            try
            {
                Assembly currentAssembly = Assembly.GetExecutingAssembly();
                foreach (Type currentType in currentAssembly.GetTypes())
                {
                    if (currentType.FullName.StartsWith("FM42XXConfigurator.Protocol.Requesting.ProfileSet"))
                    {
                        // Every matching type needs a public constructor taking a Profile; without
                        // one, ci is null, the call throws and construction fails.
                        ConstructorInfo ci = currentType.GetConstructor(new Type[] { typeof(Common.Profile) });
                        IRequestPacket packet = (IRequestPacket)ci.Invoke(new object[] { profile });
                        // The array grows by one slot per match, so Packets never holds empty
                        // entries.
                        Array.Resize(ref _packets, _packets.Length + 1);
                        _packets[_packets.Length - 1] = packet;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and passed on, so no part of the profile is sent.
                if (_log.IsErrorEnabled)
                {
                    _log.Error("SetProfileDataInvoker().", ex);
                }
                throw;
            }
        }

        public IRequestPacket[] Packets
        {
            get { return _packets; }
        }
    }
}
