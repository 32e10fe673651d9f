/*
 * Drives each configuration page against its own copy of the default profile, which is read from
 * disk. Every test places a page through Show and then does one of two things. It checks what a
 * control displays, or it sets control values and calls EndEdit so the page writes them back into
 * the profile tables. Controls are found by Name anywhere in the page's control tree. Leave raises
 * Validating directly, so the refusal rules can be checked without moving focus.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using FM42XXConfigurator.Common;
using FM42XXConfigurator.Configuration;
using FM42XXConfigurator.Configuration.ControlsEx;
using Xunit;

namespace FM42XXConfigurator.Tests
{
    /// <summary>
    /// The configuration pages on the default profile, each shown on a form as MainForm shows it.
    /// </summary>
    public class ConfigurationTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so every test gets its own host form,
        /// and Dispose releases it together with the pages added to it.
        /// </summary>
        private readonly Form form = new Form();
        /// <summary>
        /// Show passes this same object to the page, so whatever the page writes can be read
        /// straight from these tables in the assertions.
        /// </summary>
        private readonly Profile profile;

        public ConfigurationTests()
        {
            using (ProfileReader reader = new ProfileReader())
            {
                reader.ReadFile(Constants.DefaultProfilePath);
                // The copy is taken before the using block disposes the reader, so the profile the
                // tests edit does not rely on the reader staying alive.
                profile = (Profile)reader.Profile.Copy();
            }
        }

        public void Dispose()
        {
            form.Dispose();
        }

        /// <summary>
        /// The page is added and the form shown before Profile is set, so the page receives its
        /// profile while it already sits on a visible form.
        /// </summary>
        private T Show<T>() where T : ConfigurationPanelUserControl, new()
        {
            T page = new T();
            form.Controls.Add(page);
            form.Show();
            page.Profile = profile;
            return page;
        }

        /// <summary>
        /// The search covers all descendants, so a control nested in panels or user controls is
        /// still found. If no control has the name, the [0] index throws, and a control of another
        /// type fails the cast.
        /// </summary>
        private static T Find<T>(Control page, string name) where T : Control
        {
            return (T)page.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Raises the control's Validating, as leaving it does; true when the page keeps the focus.
        /// </summary>
        private static bool Leave(Control control)
        {
            // Cancel starts as false, so a true result can only come from a handler that refused
            // the value.
            CancelEventArgs e = new CancelEventArgs();
            // OnValidating is protected on Control, hence the reflection. It raises Validating
            // with e, but it does not raise Validated and it moves no focus.
            typeof(Control).GetMethod("OnValidating", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
            return e.Cancel;
        }

        private static string Number(object value)
        {
            // The pages show numbers in the current culture, so the expected text follows it: 12.5
            // becomes "12,5" under a culture with a decimal comma.
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        [Fact]
        public void ConfigControlManagerCreatesEveryPage()
        {
            foreach (ConfigControlDescription description in ConfigControlManager.SupportedControls)
            {
                // The QualifiedTypeName of each description must yield a control that implements
                // IConfigurationControl; an entry whose type cannot be created fails the test.
                Assert.IsAssignableFrom<IConfigurationControl>(ConfigControlManager.Instance.GetControl(description.QualifiedTypeName));
            }
        }

        [Fact]
        public void SystemPageShowsAndWritesItsTables()
        {
            // The value is set before Show, so it reaches the control through the profile
            // assignment and not through the control itself.
            profile.SIgnition[0].Ignition = 3;
            SystemUserControl page = Show<SystemUserControl>();
            Assert.Equal("3", Find<NumericUpDown>(page, "ignitionNumericUpDown").Text);

            // Setting Text only changes the edit text; the value reaches the profile through the
            // EndEdit call that follows.
            Find<NumericUpDown>(page, "powerModeNumericUpDown").Text = "2";
            page.EndEdit();
            Assert.Equal(2, profile.Sys[0].PowerMode);
        }

        [Fact]
        public void TypedNumberIsKeptInTheControlRangeAndTextThatIsNoNumberLeavesTheColumnAsItWas()
        {
            profile.SMovement[0].Movement = 4;
            SystemUserControl page = Show<SystemUserControl>();

            // "x" cannot be parsed, so the NumericUpDown keeps its earlier value, the 4 taken from
            // Movement.
            Find<NumericUpDown>(page, "movementNumericUpDown").Text = "x";
            // NumericUpDown clamps a parsed value to its Minimum and Maximum, and the test expects
            // 300 to end up as 9 in PowerMode.
            Find<NumericUpDown>(page, "powerModeNumericUpDown").Text = "300";
            page.EndEdit();
            Assert.Equal(4, profile.SMovement[0].Movement);
            Assert.Equal(9, profile.Sys[0].PowerMode);
        }

        [Fact]
        public void GpsPageShowsAndWritesItsTable()
        {
            profile.Gps[0].Enable = true;
            GpsUserControl page = Show<GpsUserControl>();
            EnableUserControl enable = Find<EnableUserControl>(page, "enableUserControl");
            // Enable set to true is expected to show as index 0, so the index 1 set below means
            // false.
            Assert.Equal(0, enable.SelectedIndex);

            enable.SelectedIndex = 1;
            Find<NumericUpDown>(page, "minDistNumericUpDown").Value = 50;
            page.EndEdit();
            Assert.False(profile.Gps[0].Enable);
            Assert.Equal(50, profile.Gps[0].MinDist);
        }

        [Fact]
        public void GeofencePageShowsTheChosenFrameAndWritesItsEvents()
        {
            profile.Frame[1].X1 = 12.5;
            GeofenceUserControl page = Show<GeofenceUserControl>();
            // Frame 1 is shown only once the combo box picks index 1; the x1 box then shows
            // profile.Frame[1].X1.
            Find<ComboBox>(page, "frameComboBox").SelectedIndex = 1;
            Assert.Equal(Number(12.5), Find<TextBox>(page, "x1TextBox").Text);

            // Event index 2 is expected to be stored as EnterEvent 0 and ExitEvent 1 in the helper
            // table of the chosen frame.
            Find<ComboBox>(page, "eventComboBox").SelectedIndex = 2;
            Find<ComboBox>(page, "shapeComboBox").SelectedIndex = 1;
            page.EndEdit();
            Assert.Equal(0, profile.GeofenceFrame_Hlp[1].EnterEvent);
            Assert.Equal(1, profile.GeofenceFrame_Hlp[1].ExitEvent);
            Assert.Equal(1, profile.Frame[1].ShapeType);
        }

        [Fact]
        public void GeofenceCornerIsWrittenOnlyWhenThePageAcceptsIt()
        {
            GeofenceUserControl page = Show<GeofenceUserControl>();
            TextBox x2 = Find<TextBox>(page, "x2TextBox");

            x2.Text = Number(50);
            // 50 is accepted: Validating is not cancelled, and the value is already in Frame[0].X2
            // before any EndEdit.
            Assert.False(Leave(x2));
            Assert.Equal(50, profile.Frame[0].X2);

            x2.Text = Number(200);
            // 200 is refused, and the EndEdit that follows does not write it either, so X2 keeps
            // the 50 accepted earlier.
            Assert.True(Leave(x2));
            page.EndEdit();
            Assert.Equal(50, profile.Frame[0].X2);
        }

        [Fact]
        public void GsmPageShowsAndWritesItsTables()
        {
            profile.ServerNum[0].ServerPhoneNum = "+37060000000";
            GsmUserControl page = Show<GsmUserControl>();
            Assert.Equal("+37060000000", Find<TextBox>(page, "serverNumTextBox").Text);

            // Column 6 of row 4 in the numbers table holds the phone number of Gsm[4], so the row
            // index matches the table index.
            Find<SpecificNumbersUserControl>(page, "specificNumbersUserControl").GetControlFromPosition(6, 4).Text = "123";
            page.EndEdit();
            Assert.Equal("123", profile.Gsm[4].PhoneNumber);
        }

        [Fact]
        public void CharactersCleanedOutOfATypedPhoneNumberLeaveTheRestInOrder()
        {
            GsmUserControl page = Show<GsmUserControl>();
            TextBox number = (TextBox)Find<SpecificNumbersUserControl>(page, "specificNumbersUserControl").GetControlFromPosition(6, 0);

            foreach (char typed in "86a2b2x")
            {
                // Setting SelectedText inserts at the caret as typing does, so each character
                // passes through the box's own text handling. Letters are expected to be dropped
                // and the digits kept in the order typed, which gives "8622".
                number.SelectedText = typed.ToString();
            }
            page.EndEdit();
            Assert.Equal("8622", profile.Gsm[0].PhoneNumber);
        }

        [Fact]
        public void GprsPageShowsAndWritesItsTable()
        {
            profile.Gprs[0].Ip = "10.0.0.1";
            GprsUserControl page = Show<GprsUserControl>();
            // The control is looked up as a plain Control, since only its Text is compared.
            Assert.Equal("10.0.0.1", Find<Control>(page, "ipAddressControl").Text);

            Find<NumericUpDown>(page, "portNumericUpDown").Text = "8080";
            page.EndEdit();
            Assert.Equal(8080, profile.Gprs[0].Port);
        }

        [Fact]
        public void SmsPageShowsAndWritesItsTable()
        {
            profile.Sms[0].Login = "user";
            SmsUserControl page = Show<SmsUserControl>();
            Assert.Equal("user", Find<TextBox>(page, "loginTextBox").Text);

            Find<NumericUpDown>(page, "timeoutNumericUpDown").Text = "30";
            page.EndEdit();
            Assert.Equal(30, profile.Sms[0].Timeout);
        }

        [Fact]
        public void OperatorPageShowsAndWritesItsTables()
        {
            profile.Operator[0].SendPeriod = 120;
            OperatorUserControl page = Show<OperatorUserControl>();
            Assert.Equal(Number(120), Find<NumericUpDown>(page, "sendPeriodNumericUpDown").Text);

            Find<NumericUpDown>(page, "timeStepNumericUpDown").Text = "500";
            page.EndEdit();
            // TimeStep is compared as a uint, hence 500u.
            Assert.Equal(500u, profile.Operator[0].TimeStep);
        }

        [Fact]
        public void AxlPageShowsAndWritesItsTable()
        {
            profile.Accelerometer[0].LevelX = 70;
            AxlUserControl page = Show<AxlUserControl>();
            Assert.Equal(Number(70), Find<NumericUpDown>(page, "levelXNumericUpDown").Text);

            Find<NumericUpDown>(page, "par2NumericUpDown").Text = "9";
            page.EndEdit();
            Assert.Equal(9, profile.Accelerometer[0].Par2);
        }

        [Fact]
        public void IOPageShowsAndWritesTheChosenElement()
        {
            profile.IO[3].HighLevel = 1000;
            IOUserControl page = Show<IOUserControl>();
            // The type combo box picks the IO element, so index 3 shows and edits IO[3].
            Find<ComboBox>(page, "typeComboBox").SelectedIndex = 3;
            Assert.Equal(Number(1000), Find<NumericUpDown>(page, "hlevelNumericUpDown").Text);

            Find<NumericUpDown>(page, "avgNumericUpDown").Text = "7";
            page.EndEdit();
            Assert.Equal(7, profile.IO[3].AvgCounter);
        }

        [Fact]
        public void CanIdOrMaskTextThatIsNoHexByteLeavesThemAsTheyWere()
        {
            IOUserControl page = Show<IOUserControl>();
            CANUserControl can = Find<CANUserControl>(page, "canUserControl");
            // The byte boxes sit in private arrays that are read by reflection. Element 0 is the
            // first byte box of the identifier and of the mask.
            MaskedTextBox idByte = ((MaskedTextBox[])typeof(CANUserControl).GetField("CANIdTextBoxes", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(can))[0];
            MaskedTextBox maskByte = ((MaskedTextBox[])typeof(CANUserControl).GetField("MaskIdTextBoxes", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(can))[0];
            // These are the values before the edit; the assertions compare against them to show
            // that the bad text changed nothing.
            uint id = profile.CANConfig[0].CAN_ID;
            uint mask = profile.CANConfig[0].Mask_ID;

            // "Z" is not a hex digit and the mask box is left empty, so neither text may reach
            // CAN_ID or Mask_ID.
            idByte.Text = "Z";
            maskByte.Text = "";
            page.EndEdit();
            Assert.Equal(id, profile.CANConfig[0].CAN_ID);
            Assert.Equal(mask, profile.CANConfig[0].Mask_ID);
        }

        [Fact]
        public void IOLowLevelAboveTheHighLevelIsRefused()
        {
            IOUserControl page = Show<IOUserControl>();
            Find<NumericUpDown>(page, "hlevelNumericUpDown").Text = "500";
            NumericUpDown low = Find<NumericUpDown>(page, "lLevelNumericUpDown");

            low.Text = "600";
            // 600 is above the high level of 500 and is refused; 400 is below it and is accepted.
            Assert.True(Leave(low));
            low.Text = "400";
            Assert.False(Leave(low));
        }

        [Fact]
        public void OperatorCodeThatIsNoNumberIsRefused()
        {
            OperatorUserControl page = Show<OperatorUserControl>();
            DataGridView grid = Find<DataGridView>(page, "opDataGridView");
            uint code = profile.OperatorCode[0].Code;

            // Column 1 of row 0 is the code cell of the first operator code.
            grid.CurrentCell = grid[1, 0];
            // Passing true selects the whole text of the cell, which the next line then replaces.
            grid.BeginEdit(true);
            grid.EditingControl.Text = "abc";
            // Marking the cell dirty makes EndEdit commit the edit and so validate it.
            grid.NotifyCurrentCellDirty(true);
            // DataGridView.EndEdit returns false when the edit is refused, and the code in the
            // profile stays as it was.
            Assert.False(grid.EndEdit());
            Assert.Equal(code, profile.OperatorCode[0].Code);
        }

        [Fact]
        public void CANBaudratePageShowsAndWritesTheBaudrate()
        {
            profile._Profile[0].Baudrate = 125;
            CANBaudrateUserControl page = Show<CANBaudrateUserControl>();
            ComboBox comboBox = Find<ComboBox>(page, "baudrateComboBox");
            // SelectedValue is an object, so only a boxed uint 125 compares equal here.
            Assert.Equal(125u, comboBox.SelectedValue);

            // Index 0 is expected to mean baudrate 0.
            comboBox.SelectedIndex = 0;
            page.EndEdit();
            Assert.Equal(0u, profile._Profile[0].Baudrate);
        }

        [Fact]
        public void SensorsShownAreEditedInPlaceAndNeverNull()
        {
            SensorsUserControl control = new SensorsUserControl();
            form.Controls.Add(control);
            // One sensor address per row; the second and third are empty.
            control.Sensors = new Sensors(new[] { "28FF000000000001", "", "" });
            // Column 1 of row i shows Sensors[i].
            Assert.Equal("28FF000000000001", control.GetControlFromPosition(1, 0).Text);

            // Editing a row's text updates the Sensors object at once, with no commit step.
            control.GetControlFromPosition(1, 2).Text = "28FF000000000003";
            Assert.Equal("28FF000000000003", control.Sensors[2]);

            // Assigning null leaves Sensors non-null: the getter still returns an object, one
            // without data.
            control.Sensors = null;
            Assert.False(control.Sensors.HasData);
        }

        [Fact]
        public void InfoPanelShowsTheSourceOnlyForAProfileWithData()
        {
            ProfileInfoPanelUserControl panel = new ProfileInfoPanelUserControl();
            Control sourceLabel = panel.Controls.Find("sourceLabel", true)[0];
            // This is the label text while no profile is loaded, kept for comparison.
            string notLoaded = sourceLabel.Text;
            panel.Source = ProfileSourceType.File;
            Assert.Equal(notLoaded, sourceLabel.Text);

            // The profile was read from the default file and has data, so the label now changes to
            // show the source.
            panel.Profile = profile;
            Assert.NotEqual(notLoaded, sourceLabel.Text);
        }
    }
}
