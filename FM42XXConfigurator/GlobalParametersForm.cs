/*
 * Edits a GlobalParameters object through WinForms data binding, reads and writes it as XML files
 * through a shared manipulator, and sends it to the device through the GpsSerialPort singleton.
 * The constructor fills each drop-down from a static key/text table, then binds every editor to
 * paramsBindingSrc, so replacing that source's DataSource retargets all controls at once. Device
 * operations call EndEdit, disable the buttons, and start the port call. Each port event handler
 * then marshals back to the UI thread to show a status and re-enable the buttons. The close button
 * detaches those handlers before closing, and Alt+F4 is swallowed in OnKeyDown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FM42XXConfigurator.Properties;
using FM42XXConfigurator.Common;
using FM42XXConfigurator.Protocol;

namespace FM42XXConfigurator
{
    public class GlobalParametersForm : Form
    {
        /// <summary>
        /// In each table, Key is the value that SelectedValue passes to the bound GlobalParameters
        /// property and Value is the text shown. Changing a Key's type or number changes what gets
        /// stored.
        /// </summary>
        private static readonly KeyValuePair<bool, string>[] booleanValues =
            new[]
                {
                    new KeyValuePair<bool, string>(false, Resources.Disable),
                    new KeyValuePair<bool, string>(true, Resources.Enable)
                };
        private static readonly KeyValuePair<byte, string>[] searches =
            new[]
                {
                    new KeyValuePair<byte, string>(0, Resources.RS_StartFromNewest), 
                    new KeyValuePair<byte, string>(1, Resources.RS_StartFromOldest)
                };
        /// <summary>
        /// Key 0 means "Off" and keys 1–4 name digital inputs. This visible combo covers the same
        /// 0–4 range as the hidden callTriggerNumericUpDown.
        /// </summary>
        private static readonly KeyValuePair<uint, string>[] callTriggers =
            new[]
                {
                    new KeyValuePair<uint, string>(0, "Off"),
                    new KeyValuePair<uint, string>(1, "DI1"),
                    new KeyValuePair<uint, string>(2, "DI2"),
                    new KeyValuePair<uint, string>(3, "DI3"),
                    new KeyValuePair<uint, string>(4, "DI4")
                };
        private static readonly KeyValuePair<byte, string>[] axls = new[]
                {
                    new KeyValuePair<byte, string>(0, "4 G"),
                    new KeyValuePair<byte, string>(1, "12 G")
                };
        /// <summary>
        /// Going by the labels, bit n set in a Key puts input AN(n+1) on the 0–10V range and bit n
        /// clear puts it on 0–30V. For example, 0x03 sets bits 0 and 1, so AN1 and AN2 are 0–10V
        /// while AN3 and AN4 are 0–30V. Only four of the sixteen combinations are offered.
        /// </summary>
        private static readonly KeyValuePair<uint, string>[] ains = new[]
                {
                    new KeyValuePair<uint, string>(0x0F, "AN1,AN2,AN3,AN4 (0...10V)"),
                    new KeyValuePair<uint, string>(0x00, "AN1,AN2,AN3,AN4 (0...30V)"),
                    new KeyValuePair<uint, string>(0x03, "AN1,AN2 (0...10V).  AN3,AN4 (0...30V)"),
                    new KeyValuePair<uint, string>(0x0C, "AN1,AN2 (0...30V).  AN3,AN4 (0...10V)"),
                    
                };
        private static readonly KeyValuePair<byte, string>[] gnss = new[]
                {
                    new KeyValuePair<byte, string>(0, "GNSS (all available)"),
                    new KeyValuePair<byte, string>(1, "GPS"),
                    new KeyValuePair<byte, string>(2, "GLONASS"),
                };
        /// <summary>
        /// Static, so one instance serves every form; it handles the file reads and writes in
        /// LoadParametersFromFile and SaveParametersToFile.
        /// </summary>
        private static GlobalParametersManipulator manipulator = new GlobalParametersManipulator();

        

        internal enum ButtonAction
        {
            CloseFormOnPress = 1,
            CancelOperationOnPress = 2,
        }

        // we dont want this to show up as an app
        private const int WS_EX_APPWINDOW = 0x00040000;
        /// <summary>
        /// Both flags are applied in the CreateParams override.
        /// </summary>
        private const int WS_EX_TOOLWINDOW = 0x00000080;

        /// <summary>
        /// Characters kept by CleanupContent. A '+' is not in this list; it survives only as the
        /// first character, through a separate check.
        /// </summary>
        private char[] PHONE_NUMBER_SYMBOLS = new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };
        /// <summary>
        /// Shared singleton assigned in the constructor. Its events hold references to this form
        /// until closeButton_Click removes them.
        /// </summary>
        GpsSerialPort port;

        #region Windows Form Designer generated code

        private IContainer components;
        private Button closeButton;
        private Button writetoFlashButton;
        private GroupBox profileSettingsGroupBox;
        private ComboBox changeOnEventComboBox;
        private Label label1;
        private GroupBox voiceSettingsGroupBox;
        private Label speakerLabel;
        private TrackBar speakerTrackBar;
        private Label microphoneLabel;
        private TrackBar microphoneTrackBar;
        private GroupBox callSettingsGroupBox;
        private Label label2;
        private TextBox callNumberTextBox;
        private Label label3;
        private NumericUpDown callTriggerNumericUpDown;
        private GroupBox recordSettingsGroupBox;
        private ComboBox recordSearchComboBox;
        private Label label4;
        private Button loadFromFileButton;
        private Button saveToFileButton;
        private Button loadDefaultsButton;
        private StatusStrip mainStatusStrip;
        private ToolStripStatusLabel infoToolStripStatusLabel;
        private GroupBox simSettingsGroupBox;
        private Label label5;
        private TextBox pinTextBox;
        private ComboBox callTriggerComboBox;
        private ToolStripProgressBar toolStripProgressBar;
        private Button setupModemButton;
        private GroupBox AccelerometerSettingsGroupBox;
        private Label label6;
        private GroupBox AnalogInputSettingsGroupBox;
        private Label label7;
        private ComboBox axlComboBox;
        private ComboBox ainComboBox;
        private GroupBox recordRefreshSettingsGroupBox;
        private NumericUpDown RecRefreshTmoNumericUpDown;
        private Label label8;
        private GroupBox groupBox1;
        private CheckBox pingFilterCheckBox;
        private GroupBox groupBox2;
        private CheckBox garminUnicodeFilterCheckBox;
        private GroupBox groupBox3;
        private CheckBox dummyByteCheckBox;
        private GroupBox groupBox4;
        private CheckBox multipleDriversCheckBox;
        private CheckBox driverPasswordsCheckBox;
        private GroupBox groupBox5;
        private ComboBox gnssComboBox;
        private Label label11;
        private BindingSource paramsBindingSrc;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the editor ranges the bindings must fit: microphone 0–14, speaker 0–100, call
        /// number up to 17 typed characters, PIN up to 8, and record refresh timeout 5–259200.
        /// KeyPreview is turned on so OnKeyDown sees keys before the focused control does.
        /// </summary>
        private void InitializeComponent()
        {
            this.closeButton = new Button();
            this.writetoFlashButton = new Button();
            this.profileSettingsGroupBox = new GroupBox();
            this.label1 = new Label();
            this.changeOnEventComboBox = new ComboBox();
            this.voiceSettingsGroupBox = new GroupBox();
            this.setupModemButton = new Button();
            this.speakerLabel = new Label();
            this.speakerTrackBar = new TrackBar();
            this.microphoneLabel = new Label();
            this.microphoneTrackBar = new TrackBar();
            this.callSettingsGroupBox = new GroupBox();
            this.callTriggerComboBox = new ComboBox();
            this.label3 = new Label();
            this.callTriggerNumericUpDown = new NumericUpDown();
            this.label2 = new Label();
            this.callNumberTextBox = new TextBox();
            this.recordSettingsGroupBox = new GroupBox();
            this.label4 = new Label();
            this.recordSearchComboBox = new ComboBox();
            this.loadFromFileButton = new Button();
            this.saveToFileButton = new Button();
            this.loadDefaultsButton = new Button();
            this.mainStatusStrip = new StatusStrip();
            this.toolStripProgressBar = new ToolStripProgressBar();
            this.infoToolStripStatusLabel = new ToolStripStatusLabel();
            this.simSettingsGroupBox = new GroupBox();
            this.label5 = new Label();
            this.pinTextBox = new TextBox();
            this.AccelerometerSettingsGroupBox = new GroupBox();
            this.axlComboBox = new ComboBox();
            this.label6 = new Label();
            this.AnalogInputSettingsGroupBox = new GroupBox();
            this.ainComboBox = new ComboBox();
            this.label7 = new Label();
            this.recordRefreshSettingsGroupBox = new GroupBox();
            this.RecRefreshTmoNumericUpDown = new NumericUpDown();
            this.label8 = new Label();
            this.groupBox1 = new GroupBox();
            this.pingFilterCheckBox = new CheckBox();
            this.groupBox2 = new GroupBox();
            this.garminUnicodeFilterCheckBox = new CheckBox();
            this.groupBox3 = new GroupBox();
            this.dummyByteCheckBox = new CheckBox();
            this.groupBox4 = new GroupBox();
            this.multipleDriversCheckBox = new CheckBox();
            this.driverPasswordsCheckBox = new CheckBox();
            this.groupBox5 = new GroupBox();
            this.gnssComboBox = new ComboBox();
            this.label11 = new Label();
            this.profileSettingsGroupBox.SuspendLayout();
            this.voiceSettingsGroupBox.SuspendLayout();
            ((ISupportInitialize)(this.speakerTrackBar)).BeginInit();
            ((ISupportInitialize)(this.microphoneTrackBar)).BeginInit();
            this.callSettingsGroupBox.SuspendLayout();
            ((ISupportInitialize)(this.callTriggerNumericUpDown)).BeginInit();
            this.recordSettingsGroupBox.SuspendLayout();
            this.mainStatusStrip.SuspendLayout();
            this.simSettingsGroupBox.SuspendLayout();
            this.AccelerometerSettingsGroupBox.SuspendLayout();
            this.AnalogInputSettingsGroupBox.SuspendLayout();
            this.recordRefreshSettingsGroupBox.SuspendLayout();
            ((ISupportInitialize)(this.RecRefreshTmoNumericUpDown)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // closeButton
            // 
            this.closeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.closeButton.FlatStyle = FlatStyle.Flat;
            this.closeButton.Location = new Point(759, 627);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new Size(75, 23);
            this.closeButton.TabIndex = 2;
            this.closeButton.Text = "&Close";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new EventHandler(this.closeButton_Click);
            // 
            // writetoFlashButton
            // 
            this.writetoFlashButton.FlatStyle = FlatStyle.Flat;
            this.writetoFlashButton.Location = new Point(12, 627);
            this.writetoFlashButton.Name = "writetoFlashButton";
            this.writetoFlashButton.Size = new Size(103, 23);
            this.writetoFlashButton.TabIndex = 3;
            this.writetoFlashButton.Text = "&Write to FLASH";
            this.writetoFlashButton.UseVisualStyleBackColor = true;
            this.writetoFlashButton.Click += new EventHandler(this.writetoFlashButton_Click);
            // 
            // profileSettingsGroupBox
            // 
            this.profileSettingsGroupBox.Controls.Add(this.label1);
            this.profileSettingsGroupBox.Controls.Add(this.changeOnEventComboBox);
            this.profileSettingsGroupBox.Location = new Point(12, 13);
            this.profileSettingsGroupBox.Name = "profileSettingsGroupBox";
            this.profileSettingsGroupBox.Size = new Size(396, 56);
            this.profileSettingsGroupBox.TabIndex = 4;
            this.profileSettingsGroupBox.TabStop = false;
            this.profileSettingsGroupBox.Text = "Profile Settings";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(135, 20);
            this.label1.Name = "label1";
            this.label1.Size = new Size(120, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Profile change on event";
            // 
            // changeOnEventComboBox
            // 
            this.changeOnEventComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.changeOnEventComboBox.FormattingEnabled = true;
            this.changeOnEventComboBox.Location = new Point(7, 20);
            this.changeOnEventComboBox.Name = "changeOnEventComboBox";
            this.changeOnEventComboBox.Size = new Size(121, 21);
            this.changeOnEventComboBox.TabIndex = 0;
            // 
            // voiceSettingsGroupBox
            // 
            this.voiceSettingsGroupBox.Controls.Add(this.setupModemButton);
            this.voiceSettingsGroupBox.Controls.Add(this.speakerLabel);
            this.voiceSettingsGroupBox.Controls.Add(this.speakerTrackBar);
            this.voiceSettingsGroupBox.Controls.Add(this.microphoneLabel);
            this.voiceSettingsGroupBox.Controls.Add(this.microphoneTrackBar);
            this.voiceSettingsGroupBox.Location = new Point(12, 75);
            this.voiceSettingsGroupBox.Name = "voiceSettingsGroupBox";
            this.voiceSettingsGroupBox.Size = new Size(397, 100);
            this.voiceSettingsGroupBox.TabIndex = 5;
            this.voiceSettingsGroupBox.TabStop = false;
            this.voiceSettingsGroupBox.Text = "Voice Settings";
            // 
            // setupModemButton
            // 
            this.setupModemButton.FlatStyle = FlatStyle.Flat;
            this.setupModemButton.Location = new Point(141, 70);
            this.setupModemButton.Name = "setupModemButton";
            this.setupModemButton.Size = new Size(100, 23);
            this.setupModemButton.TabIndex = 4;
            this.setupModemButton.Text = "Setup &modem";
            this.setupModemButton.UseVisualStyleBackColor = true;
            this.setupModemButton.Click += new EventHandler(this.setupModemButton_Click);
            // 
            // speakerLabel
            // 
            this.speakerLabel.AutoSize = true;
            this.speakerLabel.Location = new Point(138, 52);
            this.speakerLabel.Name = "speakerLabel";
            this.speakerLabel.Size = new Size(72, 13);
            this.speakerLabel.TabIndex = 3;
            this.speakerLabel.Text = "Speaker level";
            // 
            // speakerTrackBar
            // 
            this.speakerTrackBar.LargeChange = 10;
            this.speakerTrackBar.Location = new Point(7, 52);
            this.speakerTrackBar.Maximum = 100;
            this.speakerTrackBar.Name = "speakerTrackBar";
            this.speakerTrackBar.Size = new Size(121, 42);
            this.speakerTrackBar.TabIndex = 2;
            this.speakerTrackBar.TickStyle = TickStyle.None;
            this.speakerTrackBar.ValueChanged += new EventHandler(this.speakerTrackBar_ValueChanged);
            // 
            // microphoneLabel
            // 
            this.microphoneLabel.AutoSize = true;
            this.microphoneLabel.Location = new Point(138, 20);
            this.microphoneLabel.Name = "microphoneLabel";
            this.microphoneLabel.Size = new Size(88, 13);
            this.microphoneLabel.TabIndex = 1;
            this.microphoneLabel.Text = "Microphone level";
            // 
            // microphoneTrackBar
            // 
            this.microphoneTrackBar.LargeChange = 2;
            this.microphoneTrackBar.Location = new Point(7, 20);
            this.microphoneTrackBar.Maximum = 14;
            this.microphoneTrackBar.Name = "microphoneTrackBar";
            this.microphoneTrackBar.Size = new Size(121, 42);
            this.microphoneTrackBar.TabIndex = 0;
            this.microphoneTrackBar.TickStyle = TickStyle.None;
            this.microphoneTrackBar.ValueChanged += new EventHandler(this.microphoneTrackBar_ValueChanged);
            // 
            // callSettingsGroupBox
            // 
            this.callSettingsGroupBox.Controls.Add(this.callTriggerComboBox);
            this.callSettingsGroupBox.Controls.Add(this.label3);
            this.callSettingsGroupBox.Controls.Add(this.callTriggerNumericUpDown);
            this.callSettingsGroupBox.Controls.Add(this.label2);
            this.callSettingsGroupBox.Controls.Add(this.callNumberTextBox);
            this.callSettingsGroupBox.Location = new Point(13, 182);
            this.callSettingsGroupBox.Name = "callSettingsGroupBox";
            this.callSettingsGroupBox.Size = new Size(397, 96);
            this.callSettingsGroupBox.TabIndex = 6;
            this.callSettingsGroupBox.TabStop = false;
            this.callSettingsGroupBox.Text = "Call Settings";
            // 
            // callTriggerComboBox
            // 
            this.callTriggerComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.callTriggerComboBox.FormattingEnabled = true;
            this.callTriggerComboBox.Location = new Point(57, 47);
            this.callTriggerComboBox.Name = "callTriggerComboBox";
            this.callTriggerComboBox.Size = new Size(71, 21);
            this.callTriggerComboBox.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(138, 47);
            this.label3.Name = "label3";
            this.label3.Size = new Size(56, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Call trigger";
            // 
            // callTriggerNumericUpDown
            // 
            this.callTriggerNumericUpDown.Location = new Point(200, 47);
            this.callTriggerNumericUpDown.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.callTriggerNumericUpDown.Name = "callTriggerNumericUpDown";
            this.callTriggerNumericUpDown.Size = new Size(56, 20);
            this.callTriggerNumericUpDown.TabIndex = 2;
            this.callTriggerNumericUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.callTriggerNumericUpDown.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(138, 20);
            this.label2.Name = "label2";
            this.label2.Size = new Size(62, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Call number";
            // 
            // callNumberTextBox
            // 
            this.callNumberTextBox.Location = new Point(7, 20);
            this.callNumberTextBox.MaxLength = 17;
            this.callNumberTextBox.Name = "callNumberTextBox";
            this.callNumberTextBox.Size = new Size(121, 20);
            this.callNumberTextBox.TabIndex = 0;
            this.callNumberTextBox.TextChanged += new EventHandler(this.callNumberTextBox_TextChanged);
            // 
            // recordSettingsGroupBox
            // 
            this.recordSettingsGroupBox.Controls.Add(this.label4);
            this.recordSettingsGroupBox.Controls.Add(this.recordSearchComboBox);
            this.recordSettingsGroupBox.Location = new Point(12, 284);
            this.recordSettingsGroupBox.Name = "recordSettingsGroupBox";
            this.recordSettingsGroupBox.Size = new Size(397, 56);
            this.recordSettingsGroupBox.TabIndex = 7;
            this.recordSettingsGroupBox.TabStop = false;
            this.recordSettingsGroupBox.Text = "Record Settings";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(138, 24);
            this.label4.Name = "label4";
            this.label4.Size = new Size(77, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "Record search";
            // 
            // recordSearchComboBox
            // 
            this.recordSearchComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.recordSearchComboBox.FormattingEnabled = true;
            this.recordSearchComboBox.Location = new Point(7, 20);
            this.recordSearchComboBox.Name = "recordSearchComboBox";
            this.recordSearchComboBox.Size = new Size(121, 21);
            this.recordSearchComboBox.TabIndex = 0;
            // 
            // loadFromFileButton
            // 
            this.loadFromFileButton.FlatStyle = FlatStyle.Flat;
            this.loadFromFileButton.Location = new Point(12, 598);
            this.loadFromFileButton.Name = "loadFromFileButton";
            this.loadFromFileButton.Size = new Size(102, 23);
            this.loadFromFileButton.TabIndex = 8;
            this.loadFromFileButton.Text = "&Load from file";
            this.loadFromFileButton.UseVisualStyleBackColor = true;
            this.loadFromFileButton.Click += new EventHandler(this.loadFromFileButton_Click);
            // 
            // saveToFileButton
            // 
            this.saveToFileButton.FlatStyle = FlatStyle.Flat;
            this.saveToFileButton.Location = new Point(121, 627);
            this.saveToFileButton.Name = "saveToFileButton";
            this.saveToFileButton.Size = new Size(102, 23);
            this.saveToFileButton.TabIndex = 9;
            this.saveToFileButton.Text = "&Save to file";
            this.saveToFileButton.UseVisualStyleBackColor = true;
            this.saveToFileButton.Click += new EventHandler(this.saveToFileButton_Click);
            // 
            // loadDefaultsButton
            // 
            this.loadDefaultsButton.FlatStyle = FlatStyle.Flat;
            this.loadDefaultsButton.Location = new Point(121, 598);
            this.loadDefaultsButton.Name = "loadDefaultsButton";
            this.loadDefaultsButton.Size = new Size(102, 23);
            this.loadDefaultsButton.TabIndex = 10;
            this.loadDefaultsButton.Text = "Load &defaults";
            this.loadDefaultsButton.UseVisualStyleBackColor = true;
            this.loadDefaultsButton.Click += new EventHandler(this.loadDefaultsButton_Click);
            // 
            // mainStatusStrip
            // 
            this.mainStatusStrip.Items.AddRange(new ToolStripItem[] {
                this.toolStripProgressBar,
                this.infoToolStripStatusLabel});
            this.mainStatusStrip.Location = new Point(0, 656);
            this.mainStatusStrip.Name = "mainStatusStrip";
            this.mainStatusStrip.RenderMode = ToolStripRenderMode.Professional;
            this.mainStatusStrip.Size = new Size(847, 22);
            this.mainStatusStrip.TabIndex = 11;
            this.mainStatusStrip.Text = "statusStrip1";
            // 
            // toolStripProgressBar
            // 
            this.toolStripProgressBar.Name = "toolStripProgressBar";
            this.toolStripProgressBar.Size = new Size(100, 16);
            // 
            // infoToolStripStatusLabel
            // 
            this.infoToolStripStatusLabel.Name = "infoToolStripStatusLabel";
            this.infoToolStripStatusLabel.Size = new Size(0, 17);
            // 
            // simSettingsGroupBox
            // 
            this.simSettingsGroupBox.Controls.Add(this.label5);
            this.simSettingsGroupBox.Controls.Add(this.pinTextBox);
            this.simSettingsGroupBox.Location = new Point(414, 13);
            this.simSettingsGroupBox.Name = "simSettingsGroupBox";
            this.simSettingsGroupBox.Size = new Size(397, 45);
            this.simSettingsGroupBox.TabIndex = 12;
            this.simSettingsGroupBox.TabStop = false;
            this.simSettingsGroupBox.Text = "SIM Settings";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(141, 20);
            this.label5.Name = "label5";
            this.label5.Size = new Size(47, 13);
            this.label5.TabIndex = 1;
            this.label5.Text = "SIM PIN";
            // 
            // pinTextBox
            // 
            this.pinTextBox.Location = new Point(57, 19);
            this.pinTextBox.MaxLength = 8;
            this.pinTextBox.Name = "pinTextBox";
            this.pinTextBox.Size = new Size(70, 20);
            this.pinTextBox.TabIndex = 0;
            // 
            // AccelerometerSettingsGroupBox
            // 
            this.AccelerometerSettingsGroupBox.Controls.Add(this.axlComboBox);
            this.AccelerometerSettingsGroupBox.Controls.Add(this.label6);
            this.AccelerometerSettingsGroupBox.Location = new Point(414, 64);
            this.AccelerometerSettingsGroupBox.Name = "AccelerometerSettingsGroupBox";
            this.AccelerometerSettingsGroupBox.Size = new Size(397, 49);
            this.AccelerometerSettingsGroupBox.TabIndex = 13;
            this.AccelerometerSettingsGroupBox.TabStop = false;
            this.AccelerometerSettingsGroupBox.Text = "Accelerometer Settings";
            // 
            // axlComboBox
            // 
            this.axlComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.axlComboBox.FormattingEnabled = true;
            this.axlComboBox.Location = new Point(58, 19);
            this.axlComboBox.Name = "axlComboBox";
            this.axlComboBox.Size = new Size(71, 21);
            this.axlComboBox.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(142, 22);
            this.label6.Name = "label6";
            this.label6.Size = new Size(118, 13);
            this.label6.TabIndex = 1;
            this.label6.Text = "Accelerometer sensivity";
            // 
            // AnalogInputSettingsGroupBox
            // 
            this.AnalogInputSettingsGroupBox.Controls.Add(this.ainComboBox);
            this.AnalogInputSettingsGroupBox.Controls.Add(this.label7);
            this.AnalogInputSettingsGroupBox.Location = new Point(415, 120);
            this.AnalogInputSettingsGroupBox.Name = "AnalogInputSettingsGroupBox";
            this.AnalogInputSettingsGroupBox.Size = new Size(397, 55);
            this.AnalogInputSettingsGroupBox.TabIndex = 14;
            this.AnalogInputSettingsGroupBox.TabStop = false;
            this.AnalogInputSettingsGroupBox.Text = "Analog Input Settings";
            // 
            // ainComboBox
            // 
            this.ainComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ainComboBox.FormattingEnabled = true;
            this.ainComboBox.Location = new Point(8, 19);
            this.ainComboBox.Name = "ainComboBox";
            this.ainComboBox.Size = new Size(208, 21);
            this.ainComboBox.TabIndex = 5;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(231, 22);
            this.label7.Name = "label7";
            this.label7.Size = new Size(134, 13);
            this.label7.TabIndex = 1;
            this.label7.Text = "Analog input voltage range";
            // 
            // recordRefreshSettingsGroupBox
            // 
            this.recordRefreshSettingsGroupBox.Controls.Add(this.RecRefreshTmoNumericUpDown);
            this.recordRefreshSettingsGroupBox.Controls.Add(this.label8);
            this.recordRefreshSettingsGroupBox.Location = new Point(11, 346);
            this.recordRefreshSettingsGroupBox.Name = "recordRefreshSettingsGroupBox";
            this.recordRefreshSettingsGroupBox.Size = new Size(397, 56);
            this.recordRefreshSettingsGroupBox.TabIndex = 15;
            this.recordRefreshSettingsGroupBox.TabStop = false;
            this.recordRefreshSettingsGroupBox.Text = "Record Refresh Settings";
            // 
            // RecRefreshTmoNumericUpDown
            // 
            this.RecRefreshTmoNumericUpDown.Location = new Point(59, 22);
            this.RecRefreshTmoNumericUpDown.Maximum = new decimal(new int[] { 259200, 0, 0, 0 });
            this.RecRefreshTmoNumericUpDown.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            this.RecRefreshTmoNumericUpDown.Name = "RecRefreshTmoNumericUpDown";
            this.RecRefreshTmoNumericUpDown.Size = new Size(70, 20);
            this.RecRefreshTmoNumericUpDown.TabIndex = 3;
            this.RecRefreshTmoNumericUpDown.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(140, 24);
            this.label8.Name = "label8";
            this.label8.Size = new Size(119, 13);
            this.label8.TabIndex = 1;
            this.label8.Text = "Record Refresh timeout";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pingFilterCheckBox);
            this.groupBox1.Location = new Point(415, 182);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(397, 45);
            this.groupBox1.TabIndex = 17;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Garmin FMI Ping Packet Filter";
            // 
            // pingFilterCheckBox
            // 
            this.pingFilterCheckBox.AutoSize = true;
            this.pingFilterCheckBox.Location = new Point(11, 20);
            this.pingFilterCheckBox.Name = "pingFilterCheckBox";
            this.pingFilterCheckBox.Size = new Size(59, 17);
            this.pingFilterCheckBox.TabIndex = 0;
            this.pingFilterCheckBox.Text = "Enable";
            this.pingFilterCheckBox.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.garminUnicodeFilterCheckBox);
            this.groupBox2.Location = new Point(416, 233);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(397, 45);
            this.groupBox2.TabIndex = 18;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Garmin FMI Unicode Support Request Packet Filter";
            // 
            // garminUnicodeFilterCheckBox
            // 
            this.garminUnicodeFilterCheckBox.AutoSize = true;
            this.garminUnicodeFilterCheckBox.Location = new Point(11, 20);
            this.garminUnicodeFilterCheckBox.Name = "garminUnicodeFilterCheckBox";
            this.garminUnicodeFilterCheckBox.Size = new Size(59, 17);
            this.garminUnicodeFilterCheckBox.TabIndex = 0;
            this.garminUnicodeFilterCheckBox.Text = "Enable";
            this.garminUnicodeFilterCheckBox.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.dummyByteCheckBox);
            this.groupBox3.Location = new Point(416, 284);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(397, 45);
            this.groupBox3.TabIndex = 19;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Dummy Byte";
            // 
            // dummyByteCheckBox
            // 
            this.dummyByteCheckBox.AutoSize = true;
            this.dummyByteCheckBox.Location = new Point(11, 20);
            this.dummyByteCheckBox.Name = "dummyByteCheckBox";
            this.dummyByteCheckBox.Size = new Size(59, 17);
            this.dummyByteCheckBox.TabIndex = 0;
            this.dummyByteCheckBox.Text = "Enable";
            this.dummyByteCheckBox.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.multipleDriversCheckBox);
            this.groupBox4.Controls.Add(this.driverPasswordsCheckBox);
            this.groupBox4.Location = new Point(416, 335);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(397, 67);
            this.groupBox4.TabIndex = 20;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "FMI Enable Features";
            // 
            // multipleDriversCheckBox
            // 
            this.multipleDriversCheckBox.AutoSize = true;
            this.multipleDriversCheckBox.Location = new Point(11, 43);
            this.multipleDriversCheckBox.Name = "multipleDriversCheckBox";
            this.multipleDriversCheckBox.Size = new Size(98, 17);
            this.multipleDriversCheckBox.TabIndex = 1;
            this.multipleDriversCheckBox.Text = "Multiple Drivers";
            this.multipleDriversCheckBox.UseVisualStyleBackColor = true;
            // 
            // driverPasswordsCheckBox
            // 
            this.driverPasswordsCheckBox.AutoSize = true;
            this.driverPasswordsCheckBox.Location = new Point(11, 20);
            this.driverPasswordsCheckBox.Name = "driverPasswordsCheckBox";
            this.driverPasswordsCheckBox.Size = new Size(108, 17);
            this.driverPasswordsCheckBox.TabIndex = 0;
            this.driverPasswordsCheckBox.Text = "Driver Passwords";
            this.driverPasswordsCheckBox.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox5.Controls.Add(this.gnssComboBox);
            this.groupBox5.Controls.Add(this.label11);
            this.groupBox5.Location = new Point(12, 408);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new Size(396, 45);
            this.groupBox5.TabIndex = 21;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "GNSS Settings";
            // 
            // gnssComboBox
            // 
            this.gnssComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.gnssComboBox.FormattingEnabled = true;
            this.gnssComboBox.Location = new Point(7, 17);
            this.gnssComboBox.Name = "gnssComboBox";
            this.gnssComboBox.Size = new Size(121, 21);
            this.gnssComboBox.TabIndex = 2;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(141, 20);
            this.label11.Name = "label11";
            this.label11.Size = new Size(82, 13);
            this.label11.TabIndex = 1;
            this.label11.Text = "Sattelite System";
            // 
            // GlobalParametersForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(847, 678);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.recordRefreshSettingsGroupBox);
            this.Controls.Add(this.AnalogInputSettingsGroupBox);
            this.Controls.Add(this.AccelerometerSettingsGroupBox);
            this.Controls.Add(this.simSettingsGroupBox);
            this.Controls.Add(this.mainStatusStrip);
            this.Controls.Add(this.loadDefaultsButton);
            this.Controls.Add(this.saveToFileButton);
            this.Controls.Add(this.loadFromFileButton);
            this.Controls.Add(this.recordSettingsGroupBox);
            this.Controls.Add(this.callSettingsGroupBox);
            this.Controls.Add(this.voiceSettingsGroupBox);
            this.Controls.Add(this.profileSettingsGroupBox);
            this.Controls.Add(this.writetoFlashButton);
            this.Controls.Add(this.closeButton);
            this.KeyPreview = true;
            this.Name = "GlobalParametersForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Global parameters";
            this.profileSettingsGroupBox.ResumeLayout(false);
            this.profileSettingsGroupBox.PerformLayout();
            this.voiceSettingsGroupBox.ResumeLayout(false);
            this.voiceSettingsGroupBox.PerformLayout();
            ((ISupportInitialize)(this.speakerTrackBar)).EndInit();
            ((ISupportInitialize)(this.microphoneTrackBar)).EndInit();
            this.callSettingsGroupBox.ResumeLayout(false);
            this.callSettingsGroupBox.PerformLayout();
            ((ISupportInitialize)(this.callTriggerNumericUpDown)).EndInit();
            this.recordSettingsGroupBox.ResumeLayout(false);
            this.recordSettingsGroupBox.PerformLayout();
            this.mainStatusStrip.ResumeLayout(false);
            this.mainStatusStrip.PerformLayout();
            this.simSettingsGroupBox.ResumeLayout(false);
            this.simSettingsGroupBox.PerformLayout();
            this.AccelerometerSettingsGroupBox.ResumeLayout(false);
            this.AccelerometerSettingsGroupBox.PerformLayout();
            this.AnalogInputSettingsGroupBox.ResumeLayout(false);
            this.AnalogInputSettingsGroupBox.PerformLayout();
            this.recordRefreshSettingsGroupBox.ResumeLayout(false);
            this.recordRefreshSettingsGroupBox.PerformLayout();
            ((ISupportInitialize)(this.RecRefreshTmoNumericUpDown)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// The BindingSource uses DataMember "Parameters", so the controls bind to the Parameters
        /// member of whichever GlobalParameters object is the current DataSource.
        /// </summary>
        public GlobalParametersForm(GlobalParameters parameters)
        {

            InitializeComponent();

            // SIM controls are hidden and replaced by a "not available" label, but pinTextBox is
            // still bound below, so SIM_PIN keeps flowing through files and writes.
            foreach (Control c in simSettingsGroupBox.Controls)
                c.Visible = false;

            Label naLabel = new Label();
            naLabel.Text = Resources.NotAvailable;
            naLabel.Dock = DockStyle.Fill;
            naLabel.TextAlign = ContentAlignment.MiddleCenter;
            naLabel.ForeColor = SystemColors.GrayText;
            simSettingsGroupBox.Controls.Add(naLabel);

            // The handlers added here are removed only in closeButton_Click; closing by any other
            // path leaves them attached to the singleton.
            port = GpsSerialPort.Instance;
            port.ParametersWritten += new EventHandler(port_ParametersWritten);
            port.ModemSetup += new EventHandler(port_ModemSetup);
            port.Timeout += new EventHandler(port_Timeout);
            port.DeviceFound += new EventHandler<DeviceFoundEventArgs>(port_DeviceFound);
            port.Error += new EventHandler<GpsSerialPortErrorEventArgs>(port_Error);
    
            // filling combobox data
            changeOnEventComboBox.DisplayMember = "Value";
            // DisplayMember and ValueMember are set before DataSource so the list binds once with
            // the right members already in place.
            changeOnEventComboBox.ValueMember = "Key";
            changeOnEventComboBox.DataSource = booleanValues;
            
            recordSearchComboBox.DisplayMember = "Value";
            recordSearchComboBox.ValueMember = "Key";
            recordSearchComboBox.DataSource = searches;
            
            callTriggerComboBox.DisplayMember = "Value";
            callTriggerComboBox.ValueMember = "Key";
            callTriggerComboBox.DataSource = callTriggers;

            axlComboBox.DisplayMember = "Value";
            axlComboBox.ValueMember = "Key";
            axlComboBox.DataSource = axls;
            
            ainComboBox.DisplayMember = "Value";
            ainComboBox.ValueMember = "Key";
            ainComboBox.DataSource = ains;

            gnssComboBox.DisplayMember = "Value";
            gnssComboBox.ValueMember = "Key";
            gnssComboBox.DataSource = gnss;
            
            // creating bindings for controls
            paramsBindingSrc = new BindingSource(parameters, "Parameters");
            // These bindings are added after the DataSources, so SelectedValue already resolves to
            // the table Keys when values are first pushed into the controls.
            changeOnEventComboBox. DataBindings.Add("SelectedValue", paramsBindingSrc, "ProfileChangeOnEvent");
            microphoneTrackBar.   DataBindings.Add("Value", paramsBindingSrc, "MicrophoneLevel");
            speakerTrackBar.      DataBindings.Add("Value", paramsBindingSrc, "SpeakerLevel");
            callNumberTextBox.    DataBindings.Add("Text", paramsBindingSrc, "CallNumber");
            callTriggerComboBox.  DataBindings.Add("SelectedValue", paramsBindingSrc, "CallTrigger");
            recordSearchComboBox. DataBindings.Add("SelectedValue", paramsBindingSrc, "RecordSearch");
            pinTextBox.           DataBindings.Add("Text", paramsBindingSrc, "SIM_PIN");
            axlComboBox.          DataBindings.Add("SelectedValue", paramsBindingSrc, "AxlRange");
            ainComboBox.          DataBindings.Add("SelectedValue", paramsBindingSrc, "AinRange");
            // Bound through Text rather than Value, so the property value travels as a string and
            // is parsed by the control. The 5–259200 limits apply when that text is validated.
            RecRefreshTmoNumericUpDown. DataBindings.Add("Text", paramsBindingSrc, "REC_REFR_TMO");
            pingFilterCheckBox.           DataBindings.Add("Checked", paramsBindingSrc, "PingFilterEnable");
            garminUnicodeFilterCheckBox.  DataBindings.Add("Checked", paramsBindingSrc, "UnicodeFilterEnable");
            dummyByteCheckBox.            DataBindings.Add("Checked", paramsBindingSrc, "DummyByte");
            driverPasswordsCheckBox.      DataBindings.Add("Checked", paramsBindingSrc, "DriverPasswords");
            multipleDriversCheckBox.      DataBindings.Add("Checked", paramsBindingSrc, "MultipleDrivers");
            gnssComboBox.      DataBindings.Add("SelectedValue", paramsBindingSrc, "GNSS");
        }

        /// <summary>
        /// Port events may arrive on a non-UI thread, so every handler goes through the Invoke
        /// helpers. Each handler ends with InvokeAfterSerialPortAction, so the buttons come back on
        /// error, timeout, not-found or success alike.
        /// </summary>
        private void port_Error(object sender, GpsSerialPortErrorEventArgs e)
        {
            if (e.Error != null)
                InvokeToolStripTextSet(e.Error.Message);
            InvokeAfterSerialPortAction();
        }

        private void port_DeviceFound(object sender, DeviceFoundEventArgs e)
        {
            // A found device raises no message here; the buttons are simply restored.
            if (!e.Found)
                InvokeToolStripTextSet(String.Format(Resources.DeviceNotFoundMsg, port.PortName));
            InvokeAfterSerialPortAction();
        }

        private void port_Timeout(object sender, EventArgs e)
        {
            InvokeToolStripTextSet(Resources.Timeout);
            InvokeAfterSerialPortAction();
        }

        private void port_ModemSetup(object sender, EventArgs e)
        {
            InvokeToolStripTextSet(Resources.ModemSetUp);
            InvokeAfterSerialPortAction();
        }

        private void port_ParametersWritten(object sender, EventArgs e)
        {
            InvokeToolStripTextSet(Resources.ParametersWritten);
            InvokeAfterSerialPortAction();
        }

        /// <summary>
        /// Invoke is synchronous, so the raising thread waits until the UI thread has re-enabled
        /// the controls.
        /// </summary>
        private void InvokeAfterSerialPortAction()
        {
            MethodInvoker action = delegate { AfterSerialPortAction(); };
            if (this.InvokeRequired)
                this.Invoke(action);
            else
                AfterSerialPortAction();
        }

        /// <summary>
        /// The text is captured by the delegate and applied on the UI thread. When already on that
        /// thread, it is applied directly.
        /// </summary>
        private void InvokeToolStripTextSet(string text)
        {
            MethodInvoker action = delegate { infoToolStripStatusLabel.Text = text; };
            if (this.InvokeRequired)
                this.Invoke(action);
            else
                action();
        }

        /// <summary>
        /// Blocks file, default, device and close actions while a port operation runs, and starts
        /// the marquee. AfterSerialPortAction undoes exactly this set.
        /// </summary>
        private void BeforeSerialPortAction()
        {
            writetoFlashButton.Enabled = false;
            loadFromFileButton.Enabled = false;
            saveToFileButton.Enabled = false;
            loadDefaultsButton.Enabled = false;
            setupModemButton.Enabled = false;
            toolStripProgressBar.Style = ProgressBarStyle.Marquee;
            closeButton.Enabled = false;
        }

        private void AfterSerialPortAction()
        {
            writetoFlashButton.Enabled = true;
            loadFromFileButton.Enabled = true;
            saveToFileButton.Enabled = true;
            loadDefaultsButton.Enabled = true;
            setupModemButton.Enabled = true;
            toolStripProgressBar.Style = ProgressBarStyle.Continuous;
            closeButton.Enabled = true;
        }

        /// <summary>
        /// XOR flips the WS_EX_APPWINDOW bit relative to whatever the base set, and the OR adds
        /// WS_EX_TOOLWINDOW, a Win32 style that keeps the window off the taskbar.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // turns on WS_EX_TOOLWINDOW style bit
                createParams.ExStyle ^= WS_EX_APPWINDOW;
                createParams.ExStyle |= WS_EX_TOOLWINDOW;
                return createParams;
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Together with ControlBox = false, this stops the keyboard shortcut from closing the
            // form without going through closeButton_Click.
            if (e.Alt && e.KeyCode == Keys.F4)
            {
                e.Handled = true; // ignore the alt+f4
                return;
            }
            base.OnKeyDown(e);
        }

        private void LoadParametersFromFile()
        {
            using (FileDialog fileDialog = new OpenFileDialog())
            {
                fileDialog.CheckFileExists = true;
                fileDialog.Title = "Load parameters from file ...";
                fileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                fileDialog.Filter = "Parameters file (*.xml)|*.xml";
                if (fileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    // A null result is treated as a failed read and leaves the current data
                    // untouched.
                    GlobalParameters p = manipulator.ReadFile(fileDialog.FileName);
                    if (p != null)
                    {
                        // Swapping the DataSource keeps the "Parameters" member.
                        // ResetBindings(false) rereads the values into every control; false means
                        // the property schema is unchanged.
                        paramsBindingSrc.DataSource = p;
                        paramsBindingSrc.ResetBindings(false);
                        infoToolStripStatusLabel.Text = Resources.ParametersLoaded;
                    }
                    else
                        infoToolStripStatusLabel.Text = Resources.ParametersNotLoaded;
                }
            }
        }

        private void SaveParametersToFile()
        {
            using (FileDialog fileDialog = new SaveFileDialog())
            {
                fileDialog.Title = "Save configuration to file ...";
                fileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                fileDialog.Filter = "Configuration file (*.xml)|*.xml";
                if (fileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    // EndEdit commits any pending control edit into the object before it is
                    // written, so the file matches what is on screen.
                    paramsBindingSrc.EndEdit();
                    manipulator.WriteFile(paramsBindingSrc.DataSource as GlobalParameters, fileDialog.FileName);
                    infoToolStripStatusLabel.Text = Resources.ParametersSaved;
                }
            }
        }

        private void LoadDefaults()
        {
            // Same swap-and-refresh as a file load, using GlobalParameters.Default as the source.
            paramsBindingSrc.DataSource = GlobalParameters.Default;
            paramsBindingSrc.ResetBindings(false);
            infoToolStripStatusLabel.Text = Resources.ParametersLoadedDefault;
        }

        

        #region event handlers

        

        private void closeButton_Click(object sender, EventArgs e)
        {
            // Removing a freshly created delegate works because delegate equality compares target
            // and method. That equality is what detaches the instances added in the constructor.
            port.ParametersWritten -= new EventHandler(port_ParametersWritten);
            port.ModemSetup -= new EventHandler(port_ModemSetup);
            port.Timeout -= new EventHandler(port_Timeout);
            port.DeviceFound -= new EventHandler<DeviceFoundEventArgs>(port_DeviceFound);
            port.Error -= new EventHandler<GpsSerialPortErrorEventArgs>(port_Error);
           
            this.Close();
        }

        private void microphoneTrackBar_ValueChanged(object sender, EventArgs e)
        {
            // The resource format receives the value, minimum and maximum, in that order, e.g. 7,
            // 0, 14 for the microphone.
            microphoneLabel.Text = String.Format(Resources.MicrophoneLvlStatus, microphoneTrackBar.Value, microphoneTrackBar.Minimum, microphoneTrackBar.Maximum);
        }

        private void speakerTrackBar_ValueChanged(object sender, EventArgs e)
        {
            speakerLabel.Text = String.Format(Resources.SpeakerLvlStatus, speakerTrackBar.Value, speakerTrackBar.Minimum, speakerTrackBar.Maximum);
        }

        private void writetoFlashButton_Click(object sender, EventArgs e)
        {
            // EndEdit must come first, or a value still being typed would not be in the object
            // sent. The outcome arrives later through the port events, which restore the buttons.
            paramsBindingSrc.EndEdit();
            BeforeSerialPortAction();
            infoToolStripStatusLabel.Text = Resources.ParametersWriting;
            port.WriteParameters(paramsBindingSrc.DataSource as GlobalParameters);
        }

        private void setupModemButton_Click(object sender, EventArgs e)
        {
            // Same sequence as writing to flash; completion is reported through the ModemSetup,
            // Timeout, DeviceFound or Error handlers.
            paramsBindingSrc.EndEdit();
            BeforeSerialPortAction();
            infoToolStripStatusLabel.Text = Resources.ModemSettingUp;
            port.SetupModem(paramsBindingSrc.DataSource as GlobalParameters);       
        }

        private void loadFromFileButton_Click(object sender, EventArgs e)
        {
            LoadParametersFromFile();
        }

        private void saveToFileButton_Click(object sender, EventArgs e)
        {
            SaveParametersToFile();
        }

        private void loadDefaultsButton_Click(object sender, EventArgs e)
        {
            LoadDefaults();
        }

        private void callNumberTextBox_TextChanged(object sender, EventArgs e)
        {
            // When CleanupContent assigns Text, this handler fires again. The second pass finds
            // nothing to remove and assigns nothing, so the recursion stops after one extra call.
            CleanupContent(sender as TextBox);
        }
        /// <summary>
        /// Turns "+370 (6) 12-34" into "+37061234", and "1+2" into "12". Text is assigned only when
        /// cleaning changed it, and the caret stays where the user was typing. MaxLength
        /// limits only typing, not this assignment.
        /// </summary>
        private void CleanupContent(TextBox tbox)
        {
            string s = tbox.Text;
            System.Text.StringBuilder cleaned = new System.Text.StringBuilder();
            // The leading '+' is added before the loop; the loop then skips it because '+' is not
            // a digit, so it is never duplicated. A '+' anywhere else is dropped.
            if (s.Length > 0 && s[0] == '+')
                cleaned.Append('+');
            for (int i = 0; i < s.Length; i++)
            {
                if (Array.IndexOf<char>(PHONE_NUMBER_SYMBOLS, s[i]) != -1)
                    cleaned.Append(s[i]);
            }
            if (cleaned.ToString() != s)
            {
                // Moves the caret back by the number of characters removed, treating them as if
                // they sat before the caret. Typing "12a" leaves the caret at 3; one character is
                // removed, so it lands at 2, after "12". Math.Max keeps the result from going
                // negative.
                int caret = tbox.SelectionStart - (s.Length - cleaned.Length);
                tbox.Text = cleaned.ToString();
                tbox.SelectionStart = Math.Max(caret, 0);
            }
        }

        #endregion
    }
}
