/*
 * Runs MainForm, SensorsForm and GlobalParametersForm the way the program runs them. It checks
 * what their jobs leave in their fields, their status texts and the device. Private fields and
 * methods are reached through reflection. PumpUntil runs the message loop until a form reaches the
 * expected state and the shared GpsSerialPort is idle again. Start and Stop bracket each MainForm
 * so the shared port keeps no handler of a closed form. Some tests replace the form's port
 * handlers with their own to catch results the form would show in a dialog.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using FM42XXConfigurator.Common;
using FM42XXConfigurator.Configuration;
using FM42XXConfigurator.Configuration.ControlsEx;
using FM42XXConfigurator.Protocol;
using Xunit;

// Mono's Windows Forms and GpsSerialPort.Instance are shared by the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FM42XXConfigurator.Tests
{
    /// <summary>
    /// The program's own jobs, through its forms as a user starts them, against the device stand-in.
    /// Jobs that end in a modal dialog are driven up to it through the handlers that lead there.
    /// </summary>
    [Collection("GpsSerialPort")]
    public class ProgramTests
    {
        /// <summary>
        /// These are the resource texts of the MainForm assembly, used to compare status messages
        /// in the current UI culture.
        /// </summary>
        private static readonly ResourceManager Texts = new ResourceManager("FM42XXConfigurator.Properties.Resources", typeof(MainForm).Assembly);

        private static GpsSerialPort UseDevice()
        {
            return ProtocolTests.Use(ProtocolTests.DevicePort);
        }

        /// <summary>
        /// GetField on the runtime type finds private fields declared on that type but not those of
        /// its base classes. An unknown name gives null, which then fails with a
        /// NullReferenceException.
        /// </summary>
        private static T Field<T>(object owner, String name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static void Call(object owner, String name, params object[] args)
        {
            // Invoke wraps any exception thrown by the method in a TargetInvocationException, and
            // args must match the method's parameters.
            owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
        }

        /// <summary>
        /// Runs the message loop, as the program does, until the condition holds.
        /// </summary>
        private static void PumpUntil(Func<bool> condition)
        {
            // The deadline is 30 seconds, and the condition is checked after each pass of DoEvents
            // plus a 10 ms pause.
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // The condition is checked once more so that a timeout fails with this message instead
            // of letting the test go on.
            Assert.True(condition(), "The form did not get there");
            // This loop has no deadline: it lets the port finish its current job, so the next step
            // never starts while the port is busy.
            while (GpsSerialPort.Instance.IsBusy)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Takes the form's handlers off the shared port, as closing the program would.
        /// </summary>
        private static void Detach(object subscriber)
        {
            GpsSerialPort port = GpsSerialPort.Instance;
            // Events declared as fields keep their handlers in private delegate fields, and each
            // such field is searched for the subscriber's handlers.
            foreach (FieldInfo field in typeof(GpsSerialPort).GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
            {
                Delegate handlers = field.GetValue(port) as Delegate;
                if (handlers == null)
                {
                    continue;
                }
                foreach (Delegate handler in handlers.GetInvocationList())
                {
                    // Only handlers whose target is the subscriber itself match. A lambda that
                    // captures the subscriber has a closure object as its target, so it stays in
                    // place.
                    if (handler.Target == subscriber)
                    {
                        foreach (EventInfo e in typeof(GpsSerialPort).GetEvents())
                        {
                            if (e.EventHandlerType == handler.GetType())
                            {
                                e.RemoveEventHandler(port, handler);
                            }
                        }
                    }
                }
            }
        }

        private static MainForm Start()
        {
            MainForm form = new MainForm();
            form.Show();
            // Processes the messages queued while the form was being shown, before the test reads
            // its state.
            Application.DoEvents();
            return form;
        }

        private static void Stop(MainForm form)
        {
            // Detach runs first so the shared port no longer calls into the form once it is
            // disposed.
            Detach(form);
            // The pages belong to ConfigControlManager and outlive the form, as in the program.
            Field<Panel>(form, "mainPanel").Controls.Clear();
            form.Close();
            // Disposing a form disposes its child controls, which is why the panel is emptied
            // first.
            form.Dispose();
        }

        [Fact]
        public void StartWritesAndLoadsTheDefaultProfileAndShowsIt()
        {
            // With the file gone, start-up has to write the default profile before it can load it.
            File.Delete(Constants.DefaultProfilePath);

            MainForm form = Start();
            try
            {
                Profile profile = Field<Profile>(form, "_profile");
                Assert.True(profile.HasData);
                Assert.True(File.Exists(Constants.DefaultProfilePath));
                Assert.Equal(ProfileSourceType.File, Field<ProfileInfoPanelUserControl>(form, "profileInfoPanelUserControl").Source);
                // The page shown holds the same profile object the form keeps, not a copy.
                Assert.Same(profile, ((ConfigurationPanelUserControl)Field<Panel>(form, "mainPanel").Controls[0]).Profile);
            }
            finally
            {
                Stop(form);
            }
        }

        [Fact]
        public void ReadThatGetsNoReplyRestoresTheProfileThatWasShown()
        {
            MainForm form = Start();
            try
            {
                // 77 marks the profile on show, and BackUpProfile runs after it so the backup
                // holds that value.
                Field<Profile>(form, "_profile").Gps[0].MinPeriod = 77;
                Call(form, "BackUpProfile");
                // What the port leaves in the profile when the device does not send one.
                form.GetType().GetField("_profile", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, new Profile());

                // The handler is called directly on the test thread with no sender and a NoReply
                // result.
                Call(form, "_port_ProfileReceived", null, new ProfileReceivedEventArgs(ProfileReceivedResult.NoReply));

                Profile profile = Field<Profile>(form, "_profile");
                // The backed-up value is in place again, not the empty profile.
                Assert.Equal(77u, profile.Gps[0].MinPeriod);
                Assert.Equal(ProfileSourceType.File, Field<ProfileInfoPanelUserControl>(form, "profileInfoPanelUserControl").Source);
                Assert.Equal(Texts.GetString("ProfileNotReceived"), Field<ToolStripStatusLabel>(form, "mainToolStripStatusLabel").Text);
            }
            finally
            {
                Stop(form);
            }
        }

        [Fact]
        public void ReadFromFlashShowsTheDeviceProfileThroughTheGuiThread()
        {
            GpsSerialPort port = UseDevice();
            MainForm form = Start();
            // A fault reaches the test as a missing reply rather than as the program's modal error box.
            port.Error -= (EventHandler<GpsSerialPortErrorEventArgs>)Delegate.CreateDelegate(typeof(EventHandler<GpsSerialPortErrorEventArgs>), form, "_port_Error");
            // With the check on, touching a control from another thread throws, so the status and
            // label can only change through the GUI thread. The setting is static, hence the reset
            // in finally.
            Control.CheckForIllegalCrossThreadCalls = true;
            try
            {
                Call(form, "ReadProfileInternal", 2);

                // The status text is the test's only sign that the read finished.
                PumpUntil(() => Field<ToolStripStatusLabel>(form, "mainToolStripStatusLabel").Text == Texts.GetString("ProfileReceived"));
                Assert.Equal(ProfileSourceType.Device, Field<ProfileInfoPanelUserControl>(form, "profileInfoPanelUserControl").Source);
                Assert.Equal(new ResourceManager("FM42XXConfigurator.Configuration.Properties.Resources", typeof(ProfileInfoPanelUserControl).Assembly).GetString("Source_Device"),
                    Field<Label>(Field<ProfileInfoPanelUserControl>(form, "profileInfoPanelUserControl"), "sourceLabel").Text);
            }
            finally
            {
                Control.CheckForIllegalCrossThreadCalls = false;
                Stop(form);
            }
        }

        [Fact]
        public void GsmPageOpenedAfterLoadDefaultProfileShowsAndWritesTheLoadedProfile()
        {
            MainForm form = Start();
            try
            {
                Call(form, "LoadDefaultProfile");
                // Opened for the first time here: its controls are created now.
                Field<ListBox>(form, "navigationListBox").SelectedIndex = 3;
                Application.DoEvents();
                GsmUserControl page = (GsmUserControl)Field<Panel>(form, "mainPanel").Controls[0];
                // Column 2 of row 0 holds the Min value of Gsm[0].
                NumericUpDown min = (NumericUpDown)Field<SpecificNumbersUserControl>(page, "specificNumbersUserControl").GetControlFromPosition(2, 0);

                min.Value = 10;
                // CommitData on the manager writes the pages into the profile without an EndEdit
                // call on the page.
                ConfigControlManager.Instance.CommitData();

                // The value is read from the form's current profile, the one LoadDefaultProfile
                // put in place.
                Assert.Equal((ushort)10, Field<Profile>(form, "_profile").Gsm[0].Min);
            }
            finally
            {
                Stop(form);
            }
        }

        [Fact]
        public void GlobalParametersButtonReadsTheParametersWhenTheVersionsMatch()
        {
            GpsSerialPort port = UseDevice();
            MainForm form = Start();
            GlobalParameters received = null;
            EventHandler<ParametersReceivedEventArgs> handler = (sender, e) => received = e.Parameters;
            try
            {
                // The test takes the parameters in place of the form that MainForm would show.
                foreach (Delegate shown in Field<Delegate>(port, "parametersReceived").GetInvocationList())
                {
                    // The handlers come from the private backing field parametersReceived, and
                    // each one is removed from the event.
                    port.ParametersReceived -= (EventHandler<ParametersReceivedEventArgs>)shown;
                }
                port.ParametersReceived += handler;

                // PerformClick runs the button's click handler as a user's click would.
                Field<ToolStripButton>(form, "getGlobalParametersToolStripButton").PerformClick();

                PumpUntil(() => received != null);
                Assert.Equal(1, received.Parameters.Count);
            }
            finally
            {
                port.ParametersReceived -= handler;
                Stop(form);
            }
        }

        [Fact]
        public void ClosingKeepsTheWindowSizeAndPlace()
        {
            MainForm form = Start();
            // The window is set back to Normal so that Location and Size apply to the window as
            // shown.
            form.WindowState = FormWindowState.Normal;
            form.Location = new Point(31, 42);
            form.Size = new Size(900, 650);
            // Stop closes the form, and the form started next must show the same location and
            // size.
            Stop(form);

            form = Start();
            try
            {
                Assert.Equal(new Point(31, 42), form.Location);
                Assert.Equal(new Size(900, 650), form.Size);
            }
            finally
            {
                Stop(form);
            }
        }

        [Fact]
        public void SensorsFormReadsFromRamWritesAndReadsBackFromFlash()
        {
            UseDevice();
            using (SensorsForm form = new SensorsForm())
            {
                form.Show();
                ToolStripStatusLabel status = Field<ToolStripStatusLabel>(form, "toolStripStatusLabel");
                SensorsUserControl sensors = Field<SensorsUserControl>(form, "sensorsUserControl");

                Field<Button>(form, "readFromRAMButton").PerformClick();
                // The resource name ends in the numeric value of the source, so RAM and flash each
                // have a status text of their own.
                PumpUntil(() => status.Text == Texts.GetString("TemperatureSensorsReceived_" + (int)SensorsSource.Ram));
                // The text of the sensors read from RAM is the reference for the later read from
                // flash.
                String found = sensors.Sensors.ToString();

                Field<Button>(form, "writeToFlashButton").PerformClick();
                PumpUntil(() => status.Text == Texts.GetString("TemperatureSensorsWritten"));
                // The control is emptied so the final comparison can only pass if the flash read
                // fills it again.
                sensors.Sensors = null;

                Field<Button>(form, "readFromFlashButton").PerformClick();
                PumpUntil(() => status.Text == Texts.GetString("TemperatureSensorsReceived_" + (int)SensorsSource.Flash));
                Assert.Equal(found, sensors.Sensors.ToString());
                form.Close();
            }
        }

        [Fact]
        public void CallNumberTypedWithSpacesAndDashesKeepsItsDigitsInOrder()
        {
            using (GlobalParametersForm form = new GlobalParametersForm(GlobalParameters.Default))
            {
                form.Show();
                TextBox number = Field<TextBox>(form, "callNumberTextBox");
                // The box is emptied so the typed characters make up the whole number.
                number.Text = String.Empty;

                foreach (char typed in "+370 612-34567")
                {
                    number.SelectedText = typed.ToString();
                }
                // The spaces and the dash are dropped, while the plus and the digits stay in typed
                // order.
                Assert.Equal("+37061234567", number.Text);
                // Only the Close button takes the form's handlers off the port.
                Field<Button>(form, "closeButton").PerformClick();
            }
        }

        [Fact]
        public void GlobalParametersFormWritesTheDefaultsAndSetsUpTheModem()
        {
            GpsSerialPort port = UseDevice();
            GlobalParameters parameters = GlobalParameters.Default;
            // 33 is set on the parameters the form opens with, so the read-back shows whether the
            // defaults replaced it.
            parameters.Parameters[0].SpeakerLevel = 33;
            GlobalParameters written = null;
            EventHandler<ParametersReceivedEventArgs> handler = (sender, e) => written = e.Parameters;

            using (GlobalParametersForm form = new GlobalParametersForm(parameters))
            {
                form.Show();
                ToolStripStatusLabel status = Field<ToolStripStatusLabel>(form, "infoToolStripStatusLabel");

                // The defaults are loaded before the write, so the write to flash follows the
                // defaults rather than the 33.
                Field<Button>(form, "loadDefaultsButton").PerformClick();
                Field<Button>(form, "writetoFlashButton").PerformClick();
                PumpUntil(() => status.Text == Texts.GetString("ParametersWritten"));
                Field<Button>(form, "setupModemButton").PerformClick();
                PumpUntil(() => status.Text == Texts.GetString("ModemSetUp"));
                Field<Button>(form, "closeButton").PerformClick();
            }

            // The handler is subscribed only after the form is closed, so it catches just the
            // result of this read.
            port.ParametersReceived += handler;
            try
            {
                port.ReadParameters();
                PumpUntil(() => written != null);
            }
            finally
            {
                port.ParametersReceived -= handler;
            }
            // The read-back must carry the default speaker level, which shows the defaults were
            // written.
            Assert.Equal(GlobalParameters.Default.Parameters[0].SpeakerLevel, written.Parameters[0].SpeakerLevel);
        }
    }
}
