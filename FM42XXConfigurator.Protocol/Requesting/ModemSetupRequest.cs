using FM42XXConfigurator.Common;

namespace FM42XXConfigurator.Protocol.Requesting
{
    /// <summary>
    /// Implements a protocol <b>ModemSetupRequest</b> structure.
    /// </summary>
    public class ModemSetupRequest : IRequestPacket
    {
        private string _request;

        /// <summary>
        /// Initializes a new instance of the <see cref="ModemSetupRequest"/> class.
        /// </summary>
        /// <param name="parameters">Global parameters data.</param>
        public ModemSetupRequest(GlobalParameters parameters)
        {
            // The packet is built once, when the object is constructed. Later changes to the
            // parameters do not change Request.
            _request = parameters.ToModemSetupString();
        }

        #region IRequestPacket Members

        public string Request
        {
            get { return _request; }
        }

        #endregion
    }
}
