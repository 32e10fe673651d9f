/*
 * Named stages of a file transfer, from boot-mode entry to the file being transmitted.
 */
namespace FirmwareUpdated.Protocol
{
    public enum TransmissionState
    {
        UARTBootModeEntered,
        TransmissionStarted,
        TransmissionProgressChanged,
        TransmissionEnded,
        FileTransmitted,
    }
}
