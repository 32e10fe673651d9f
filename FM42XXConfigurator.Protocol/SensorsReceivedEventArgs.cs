using System;
using FM42XXConfigurator.Common;

namespace FM42XXConfigurator.Protocol
{
    /// <summary>
    /// Contains event data associated with event <see cref="GpsSerialPort.SensorsReceived"/>.
    /// </summary>
    public class SensorsReceivedEventArgs : EventArgs
    {
        private Sensors _sensors;
        private SensorsSource _source;

        public SensorsReceivedEventArgs(Sensors sensors, SensorsSource source)
        {
            _sensors = sensors;
            _source = source;
        }

        public Sensors Sensors
        {
            get { return _sensors; }
        }

        /// <summary>
        /// The source the device named in its reply.
        /// </summary>
        public SensorsSource Source
        {
            get { return _source; }
        }
    }
}
