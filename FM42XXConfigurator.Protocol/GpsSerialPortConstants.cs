/*
 * Serial line settings and timeouts shared by the port code: ASCII text, 8 data bits, no parity,
 * one stop bit, no handshake, and 115200 baud unless the device type calls for the faster rate.
 */
using System.IO.Ports;
using System.Text;

namespace FM42XXConfigurator.Protocol
{
    internal class GpsSerialPortConstants
    {
        public static readonly Encoding Encoding = Encoding.ASCII;
        public static readonly int DataBits = 8;
        public static readonly int BaudRate = 115200;
        /// <summary>
        /// Used instead of BaudRate when the device type is 4; Open retries once at BaudRate if
        /// opening at this rate throws.
        /// </summary>
        public static readonly int FmbBaudrate = 921600;
        public static readonly Parity Parity = Parity.None;
        public static readonly StopBits StopBits = StopBits.One;
        public static readonly Handshake Handshake = Handshake.None;


        public static readonly int WaitPingTimeout = 5000;
        public static readonly int ReadProfileTimeout = 1000;
        public static readonly int AfterPacketSentTimeout = 100;
        public static readonly int AfterProfileSentTimeout = 500;
        public static readonly int WaitImeiTimeout = 4000;
        public static readonly int WaitDeviceResetTimeout = 10000;
        /// <summary>
        /// Elapsed milliseconds each of the four boot-mode attempts waits for the run of C
        /// characters.
        /// </summary>
        public static readonly int WaitUARTBootModeTimeout = 10000;
        /// <summary>
        /// Elapsed milliseconds allowed for every reply during the upload: header, each data
        /// packet, EOT and the last packet.
        /// </summary>
        public static readonly int WaitYModemPacketTimeout = 20000;

        public static readonly int ReadActualProfileTimeout = 2000;
        public static readonly int ReadParametersTimeout = 1000;
        public static readonly int WriteParametersTimeout = 5000;
        public static readonly int ModemSetupTimeout = 60000;
        public static readonly int ReadSensorsTimeout = 1000;
        public static readonly int WriteSensorsTimeout = 1000;
    }
}
