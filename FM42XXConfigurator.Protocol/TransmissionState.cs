namespace FM42XXConfigurator.Protocol
{
    /// <summary>
    /// Indicates the current state of the communication between host and FM42XX
    /// </summary>
    public enum TransmissionState
    {
        /// <summary>
        /// Member order sets the implicit numeric values, so inserting members renumbers the later
        /// ones.
        /// </summary>
        UARTBootModeEntered,
        TransmissionStarted,
        TransmissionProgressChanged,
        TransmissionEnded,
        FileTransmitted        
    }
}
