/*
 * Dialog that reads temperature sensors from the device's RAM or flash and writes them to flash
 * through the shared GpsSerialPort. A button click checks that the port is idle, sets a status
 * message, disables all buttons with a marquee progress bar and starts the port operation. The
 * outcome comes back through one of the port's events. Each handler updates the status label and
 * re-enables the buttons, marshalling onto the UI thread with Invoke when raised from another
 * thread. Handlers are attached in the constructor and detached on closing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using FM42XXConfigurator.Common;
using FM42XXConfigurator.Configuration.ControlsEx;
using FM42XXConfigurator.Properties;
using FM42XXConfigurator.Protocol;

using Jalterex.Windows.Forms;

namespace FM42XXConfigurator
{
    public partial class SensorsForm : Form
    {
        /// <summary>
        /// The singleton from GpsSerialPort.Instance, which exists independently of this form.
        /// </summary>
        GpsSerialPort port;

        public SensorsForm()
        {
            InitializeComponent();

            port = GpsSerialPort.Instance;
            port.Timeout += port_Timeout;
            port.DeviceFound += port_DeviceFound;
            port.Error += port_Error;
            port.SensorsReceived += port_SensorsReceived;
            port.SensorsWritten += port_SensorsWritten;
        }

        /// <summary>
        /// Port handlers may run off the UI thread, so every UI change goes through the Invoke
        /// helpers.
        /// </summary>
        void port_SensorsWritten(object sender, EventArgs e)
        {
            InvokeToolStripStatusSet(Resources.TemperatureSensorsWritten);
            InvokeAfterSerialPortAction();
        }

        void port_SensorsReceived(object sender, SensorsReceivedEventArgs e)
        {
            // The sensors are assigned on the UI thread before the status and buttons are updated.
            MethodInvoker mi = delegate
            {
                sensorsUserControl.Sensors = e.Sensors;
            };
            if (InvokeRequired)
            {
                this.Invoke(mi);
            }
            else
            {
                mi.Invoke();
            }
            // The resource key is built from the source's integer value, so each SensorsSource
            // member needs a matching TemperatureSensorsReceived_ entry in Resources.
            InvokeToolStripStatusSet(Resources.ResourceManager.GetString(string.Format("TemperatureSensorsReceived_{0}", (int)e.Source)));
            InvokeAfterSerialPortAction();
        }

        void port_Error(object sender, GpsSerialPortErrorEventArgs e)
        {
            // A null Error leaves the previous status text but still re-enables the buttons.
            if (e.Error != null)
            {
                InvokeToolStripStatusSet(e.Error.Message);
            }
            InvokeAfterSerialPortAction();
        }

        void port_DeviceFound(object sender, DeviceFoundEventArgs e)
        {
            // Only a failed search is reported; the buttons are re-enabled in both cases.
            if (e.Found == false)
            {
                InvokeToolStripStatusSet(string.Format(Resources.DeviceNotFoundMsg, port.PortName));
            }
            InvokeAfterSerialPortAction();
        }

        void port_Timeout(object sender, EventArgs e)
        {
            InvokeToolStripStatusSet(Resources.Timeout);
            InvokeAfterSerialPortAction();
        }

        #region InvokeRequired

        /// <summary>
        /// Close is disabled too, so the dialog cannot be dismissed, and its handlers detached,
        /// while an operation is pending. Must run on the UI thread.
        /// </summary>
        void BeforeSerialPortAction()
        {
            readFromRAMButton.Enabled = readFromFlashButton.Enabled = writeToFlashButton.Enabled = closeButton.Enabled = false;
            toolStripProgressBar.Style = ProgressBarStyle.Marquee;
        }

        void AfterSerialPortAction()
        {
            readFromRAMButton.Enabled = readFromFlashButton.Enabled = writeToFlashButton.Enabled = closeButton.Enabled = true;
            toolStripProgressBar.Style = ProgressBarStyle.Continuous;
        }

        /// <summary>
        /// Invoke blocks the raising thread until the UI thread has re-enabled the buttons.
        /// </summary>
        private void InvokeAfterSerialPortAction()
        {
            MethodInvoker mi = delegate
            {
                AfterSerialPortAction();
            };
            if (InvokeRequired)
            {
                this.Invoke(mi);
            }
            else
            {
                AfterSerialPortAction();
            }
        }


        private void InvokeToolStripStatusSet(string text)
        {
            MethodInvoker toolStripStatusLabelTextSet = delegate
            {
                toolStripStatusLabel.Text = text;
            };
            if (InvokeRequired)
            {
                this.Invoke(toolStripStatusLabelTextSet);
            }
            else
            {
                toolStripStatusLabelTextSet();
            }
        }

        #endregion

        /// <summary>
        /// A click while the port is busy is dropped silently and leaves the UI unchanged. The
        /// status key follows the same numeric pattern as the received message.
        /// </summary>
        private void ReadSensorsInternal(SensorsSource source)
        {
            if (!port.IsBusy)
            {
                InvokeToolStripStatusSet(Resources.ResourceManager.GetString(string.Format("TemperatureSensorsReading_{0}", (int)source)));
                BeforeSerialPortAction();
                port.ReadSensors(source);
            }
        }

        private void WriteSensorsInternal()
        {
            Sensors sensors = sensorsUserControl.Sensors;

            // Without sensor data in the control an error box is shown. With data, a busy port
            // again ignores the click.
            if (sensors.HasData)
            {
                if (!port.IsBusy)
                {
                    InvokeToolStripStatusSet(Resources.TemperatureSensorsWriting);
                    BeforeSerialPortAction();
                    port.WriteSensors(sensors);
                }
            }
            else
            {
                RtlAwareMessageBox.Show(this, Resources.SensorsNotLoaded, Resources.NoData, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region Event handlers
        /// <summary>
        /// Alt+F4 is marked handled and not passed to the base handler; other keys go through
        /// normally. KeyPreview, set in the designer, lets the form see keys before its controls
        /// do.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.Alt)
            {
                if (e.KeyCode == Keys.F4)
                {
                    e.Handled = true;
                    return;
                }
            }
            base.OnKeyDown(e);
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Detaching is needed because the port singleton outlives the form. Left attached, its
        /// events would keep the form reachable and keep running these handlers after it closes.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            port.Timeout -= port_Timeout;
            port.DeviceFound -= port_DeviceFound;
            port.Error -= port_Error;
            port.SensorsReceived -= port_SensorsReceived;
            port.SensorsWritten -= port_SensorsWritten;
            base.OnClosing(e);
        }

        private void readFromRAMButton_Click(object sender, EventArgs e)
        {
            ReadSensorsInternal(SensorsSource.Ram);
        }

        private void readFromFlashButton_Click(object sender, EventArgs e)
        {
            ReadSensorsInternal(SensorsSource.Flash);
        }

        private void writeToFlashButton_Click(object sender, EventArgs e)
        {
            WriteSensorsInternal();
        }
        #endregion event handlers
    }
}
