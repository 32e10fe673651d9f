using System.Text.RegularExpressions;
using FM42XXConfigurator.Common;

namespace FM42XXConfigurator.Protocol.Parsing
{
    /// <summary>
    /// The device answers a sensors request by repeating its command with the ROM codes of the
    /// sensors: "S:read_TSensor:id0,id1,id2" (flash) or "S:get_TSensorRam:id0,id1,id2" (RAM).
    /// </summary>
    internal class SensorsResponse : IResponsePacket
    {
        private static readonly Regex SensorsRegex = new Regex(@"S:(?<source>read_TSensor|get_TSensorRam):(?<ids>[0-9A-Fa-f]{0,16}(,[0-9A-Fa-f]{0,16}){" + (Sensors.Count - 1) + @"})\s*" + Constants.ResponsePacketEndToken,
            RegexOptions.Compiled | RegexOptions.CultureInvariant);
        private Match _match;

        public SensorsResponse(string input)
        {
            _match = SensorsRegex.Match(input);
        }

        #region IResponsePacket Members

        public bool IsValid
        {
            get { return _match.Success; }
        }

        public string Response
        {
            get { return _match.Groups["ids"].Value; }
        }

        #endregion

        public Sensors Sensors
        {
            get { return new Sensors(_match.Groups["ids"].Value.Split(',')); }
        }

        public SensorsSource Source
        {
            get { return _match.Groups["source"].Value == "read_TSensor" ? SensorsSource.Flash : SensorsSource.Ram; }
        }
    }
}
