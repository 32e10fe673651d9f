/*
 * Progress event data whose UserState is typed as TransmissionState; stage changes carry -1 as the
 * percentage, data packets their share sent.
 */
using System.ComponentModel;

namespace FirmwareUpdated.Protocol
{
    public class FileTransmissionEventArgs : ProgressChangedEventArgs
    {
        public FileTransmissionEventArgs(int progressPercentage, TransmissionState state) : base(progressPercentage, state)
        {
        }

        public new TransmissionState UserState
        {
            get { return (TransmissionState)base.UserState; }
        }
    }
}
