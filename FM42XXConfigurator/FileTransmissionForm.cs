/*
 * Runs one file upload to the device from a dialog. The constructor subscribes to the shared
 * port's timeout, device-found, error and progress events, and OnShown starts the transfer. Each
 * handler turns its event into status text on the form's thread. A timeout, an error, a failed
 * device search or the FileTransmitted state re-enables Close, and OnClosing detaches the handlers
 * again.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

using FM42XXConfigurator.Properties;
using FM42XXConfigurator.Protocol;

namespace FM42XXConfigurator
{
    /// <summary>
    /// Sends a file to the device with YModem (GpsSerialPort.SendFile) as soon as it is shown, and
    /// shows the progress and the end of the transfer.
    /// </summary>
    public partial class FileTransmissionForm : Form
    {
        /// <summary>
        /// This is a shared port instance, not owned by the form. Handlers added in the constructor
        /// are removed in OnClosing.
        /// </summary>
        GpsSerialPort port;
        /// <summary>
        /// Full path handed unchanged to SendFile; the label shows only its name part.
        /// </summary>
        string fileName;

        public FileTransmissionForm(string fileName)
        {
            InitializeComponent();

            this.fileName = fileName;
            fileLabel.Text = Path.GetFileName(fileName);

            // Handlers are attached here, before OnShown calls SendFile, so events from the start
            // of the transfer reach the form.
            port = GpsSerialPort.Instance;
            port.Timeout += port_Timeout;
            port.DeviceFound += port_DeviceFound;
            port.Error += port_Error;
            port.FileTransmissionProgressChanged += port_FileTransmissionProgressChanged;
        }

        void port_FileTransmissionProgressChanged(object sender, FileTransmissionEventArgs e)
        {
            // Only the progress state moves the bar, and only FileTransmitted re-enables Close
            // among these states. The bar keeps its default 0–100 range, so a percentage of 42
            // sets the bar to 42 and the text to "Sending... 42%".
            MethodInvoker mi = delegate
            {
                switch (e.UserState)
                {
                    case TransmissionState.UARTBootModeEntered:
                        statusLabel.Text = "Boot mode entered.";
                        break;
                    case TransmissionState.TransmissionStarted:
                        statusLabel.Text = "Transmission started.";
                        break;
                    case TransmissionState.TransmissionProgressChanged:
                        progressBar.Value = e.ProgressPercentage;
                        statusLabel.Text = string.Format("Sending... {0}%", e.ProgressPercentage);
                        break;
                    case TransmissionState.TransmissionEnded:
                        statusLabel.Text = "Transmission ended.";
                        break;
                    case TransmissionState.FileTransmitted:
                        statusLabel.Text = "File transmitted.";
                        closeButton.Enabled = true;
                        break;
                }
            };
            InvokeOnForm(mi);
        }

        void port_Error(object sender, GpsSerialPortErrorEventArgs e)
        {
            // Falls back to the generic error text when the event carries no exception.
            EndWithStatus(e.Error != null ? e.Error.Message : Resources.Error);
        }

        void port_DeviceFound(object sender, DeviceFoundEventArgs e)
        {
            // A found device leaves the transfer running; only a failed search ends it here.
            if (e.Found == false)
            {
                EndWithStatus(string.Format(Resources.PortNotOpened, port.PortName));
            }
        }

        void port_Timeout(object sender, EventArgs e)
        {
            EndWithStatus(Resources.Timeout);
        }

        private void EndWithStatus(string text)
        {
            InvokeOnForm(delegate
            {
                statusLabel.Text = text;
                closeButton.Enabled = true;
            });
        }

        /// <summary>
        /// Invoke is synchronous, so the calling thread waits until the form has been updated.
        /// </summary>
        private void InvokeOnForm(MethodInvoker mi)
        {
            if (InvokeRequired)
            {
                this.Invoke(mi);
            }
            else
            {
                mi();
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // The Close button stays disabled until the transfer ends one way or another.
            closeButton.Enabled = false;
            statusLabel.Text = "Entering boot mode...";
            port.SendFile(fileName);
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // The port outlives the form, so without these removals it would keep calling into a
            // closed form.
            port.Timeout -= port_Timeout;
            port.DeviceFound -= port_DeviceFound;
            port.Error -= port_Error;
            port.FileTransmissionProgressChanged -= port_FileTransmissionProgressChanged;
            base.OnClosing(e);
        }
    }
}
