namespace FM42XXConfigurator.Protocol.Parsing
{
    /// <summary>
    /// One profile packet, "P:name:values" through the response end token, as
    /// ProfileResponseBuilder cut it from the received text.
    /// </summary>
    internal class ProfileResponse : IResponsePacket
    {
        private string _response;

        public ProfileResponse(string input)
        {
            _response = input;
        }

        #region IResponsePacket Members

        public bool IsValid
        {
            get { return !string.IsNullOrEmpty(_response); }
        }

        public string Response
        {
            get { return _response; }
        }

        #endregion
    }
}
