using FM42XXConfigurator.Common;

namespace FM42XXConfigurator.Protocol.Requesting
{
    /// <summary>
    /// Implements a protocol <b>ParametersSetRequest</b> structure.
    /// </summary>
    public class ParametersSetRequest : IRequestPacket
    {
        private string _request;

        /// <summary>
        /// Initializes a new instance of the <see cref="ParametersSetRequest"/> class.
        /// </summary>
        /// <param name="parameters">Global parameters data.</param>
        public ParametersSetRequest(GlobalParameters parameters)
        {
            // Only the first row is sent. If the Parameters table is empty, this throws.
            GlobalParameters.ParametersRow row = parameters.Parameters[0];
            // Index {0} is the request end token, so every line ends with it. The keys are the
            // ones ParametersResponse reads back.
            _request = string.Format(
                "S:PrChOnEvent:{1}{0}" +
                "S:Voice:{2},{3}{0}" +
                "S:Call:{4},{5}{0}" +
                "S:Record:{6}{0}" +
                "S:SimPin:{7}{0}" +
                "S:AxlRange:{8}{0}" +
                "S:AinRange:{9}{0}" +
                "S:RecRefreshTmo:{10}{0}" +
                "S:PingFilter:{11}{0}" +
                "S:UnicodeFilter:{12}{0}" +
                "S:DummyByte:{13}{0}" +
                "S:FMIEnableDrvPass:{14}{0}" +
                "S:FMIEnableMultDrivers:{15}{0}" +
                "S:GNSS:{16}{0}",
                Constants.RequestPacketEndToken,
                row.ProfileChangeOnEvent ? 1 : 0,
                row.MicrophoneLevel,
                row.SpeakerLevel,
                row.CallNumber,
                row.CallTrigger,
                row.RecordSearch,
                row.SIM_PIN,
                row.AxlRange,
                row.AinRange,
                row.REC_REFR_TMO,
                row.PingFilterEnable,
                row.UnicodeFilterEnable,
                row.DummyByte,
                row.DriverPasswords,
                row.MultipleDrivers,
                row.GNSS);
        }

        #region IRequestPacket Members

        public string Request
        {
            get { return _request; }
        }

        #endregion
    }
}
