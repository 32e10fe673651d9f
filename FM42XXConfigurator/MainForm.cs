/*
 * Main window of a configurator that moves device profiles between the device's flash slots,
 * profile files and a set of configuration pages chosen from the navigation list. A command first
 * checks that the port is not busy. A profile read or load then backs up _profile and disables the
 * commands, and device requests are started on the shared GpsSerialPort. Replies come back as port
 * events, which may arrive on another thread, so the handlers marshal their GUI work with Invoke.
 * They restore _backup and _prevSource on failure, reattach _profile to the info panel and the
 * ConfigControlManager pages, and re-enable the commands. The window's size and location are kept
 * in Settings and saved on closing.
 */
namespace FM42XXConfigurator
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.IO;
    using System.Globalization;
    using System.Reflection;

    using FM42XXConfigurator.Common;
    using FM42XXConfigurator.Properties;
    using FM42XXConfigurator.Configuration;
    using FM42XXConfigurator.Protocol;
    using Jalterex.Windows.Forms;
    using Jalterex.Logging;

    /// <summary>
    /// MainForm form class.
    /// </summary>
    public partial class MainForm : Form
    {
        #region Members...

        /// <summary>
        /// Set by the constructor and read through Instance; LoadProfileFromFile and
        /// _port_ProfileReceived use it as the owner of their dialogs.
        /// </summary>
        private static MainForm _instance;

        private ILog _log;
        /// <summary>
        /// The shared port singleton. Each device request below is started on it, and its reply
        /// comes back as one of the events wired in the constructor.
        /// </summary>
        private GpsSerialPort _port;
        /// <summary>
        /// The profile that is being edited, attached to the info panel and to the pages through
        /// ConfigControlManager. A read or load replaces the object rather than changing it in
        /// place.
        /// </summary>
        private Profile _profile;
        /// <summary>
        /// Copy of _profile taken by BackUpProfile before a read or load, or null when _profile had
        /// no data. RestoreProfileBackup copies it back when that operation fails or is cancelled.
        /// </summary>
        private Profile _backup;
        /// <summary>
        /// Info panel source saved together with _backup, so a failed read or load shows the
        /// earlier source again, for example File instead of NotLoaded.
        /// </summary>
        private ProfileSourceType _prevSource;

        /// <summary>
        /// Matches SetStatusStripText, so that its label update can be passed to Control.Invoke
        /// with the text as the argument.
        /// </summary>
        private delegate void SetStatusStripTextInternalDelegate( String text );

        /// <summary>
        /// Last navigation index that was shown. It is -1 until the first change, so the first
        /// selection change always switches the page.
        /// </summary>
        int _prevNavigationListBoxIndex = -1;
        /// <summary>
        /// Lets _port_ImeiReceived pass a one-argument callback to Invoke.
        /// </summary>
        private delegate void SingleParamMethodInvoker(object parameter);
        /// <summary>
        /// Version of the running assembly, set in the constructor. It is shown in the title and
        /// compared with the device code version in _port_CodeVersionReceived.
        /// </summary>
        private static Version softwareVersion = null;
        

        #endregion

        #region COnstructor...

        /// <summary>
        /// Initializes a new instance of the MainForm form.
        /// </summary>
        public MainForm()
        {
            // Assigned first, so Instance already returns this form while the rest of the
            // constructor runs.
            _instance = this;
            _log = LogManager.GetLogger( GetType() );

            if( _log.IsDebugEnabled )
            {
                _log.Debug( "Creating MainForm." );
            }

            // Read before InitializeComponent: its ClientSize and autoscaling raise Resize, whose
            // handler would store the designer size over the saved one.
            Size savedSize = new Size(Settings.Default.MainFormWidth, Settings.Default.MainFormHeight);
            // Builds the designer controls; the size, location and window state set below replace
            // the designer values.
            InitializeComponent();

            // Puts back the saved outer size after the designer layout has run.
            this.Size = savedSize;
            // Without Manual the saved location is ignored and the default location is used.
            this.StartPosition = FormStartPosition.Manual;
            this.Location = Settings.Default.MainFormLocation;
            // A working area 1024 pixels wide or less, for example 1024, starts the form
            // Maximized. A wider one, for example 1280, gives Normal and keeps the saved size and
            // location.
            WindowState = SystemInformation.WorkingArea.Width <= 1024 ? FormWindowState.Maximized : FormWindowState.Normal;

            // For example 1.4.12.0. Its Minor and Build parts are matched later against the device
            // code version.
            softwareVersion = Assembly.GetExecutingAssembly().GetName().Version;
            string mainTitle = BrandResources.MainTitle;
            
            if ( !string.IsNullOrEmpty(mainTitle))
            {
                Text = string.Format("{0}, Version {1}", mainTitle, softwareVersion );
            }
            else
            {
                Text = string.Format("FM42xx Configurator {0}", softwareVersion ); 
            }
                

            // A new Profile, so the load, save and backup methods have an object to work on before
            // anything is loaded; MainForm_Load then loads the default profile.
            _profile = new Profile();

            // Handlers below that touch controls check InvokeRequired or call Invoke, because the
            // port may raise these events on a thread other than the GUI thread.
            _port = GpsSerialPort.Instance;
            _port.DeviceFound += new EventHandler<DeviceFoundEventArgs>(_port_DeviceFound);
            _port.ProfileReceived += new EventHandler<ProfileReceivedEventArgs>(_port_ProfileReceived);
            _port.ProfileSent += new EventHandler<ProfileSentEventArgs>(_port_ProfileSent);
            _port.ImeiReceived += new EventHandler<ImeiReceivedEventArgs>(_port_ImeiReceived);
            _port.DeviceReseted += new EventHandler<DeviceResetEventArgs>(_port_DeviceReseted);
            _port.ActualProfileReceived += new EventHandler<ActualProfileReceivedEventArgs>(_port_ActualProfileReceived);
            _port.CodeVersionReceived += new EventHandler<CodeVersionReceivedEventArgs>(_port_CodeVersionReceived);
            _port.ModemCodeVersionReceived += new EventHandler<CodeVersionReceivedEventArgs>(_port_ModemCodeVersionReceived);
            _port.ParametersReceived += new EventHandler<ParametersReceivedEventArgs>(_port_ParametersReceived);
            _port.DataValidated += new EventHandler<DataValidatedEventArgs>(_port_DataValidated);

            // Choosing a COM port in the info panel only sets the port's name; later requests use
            // that name.
            profileInfoPanelUserControl.COMPortSelected += new
              EventHandler<ProfileInfoPanelUserControl.COMPortSelectedEventArgs>
                (profileInfoPanelUserControl_COMPortSelected);

            _port.Error += new EventHandler<GpsSerialPortErrorEventArgs>(_port_Error);
            _port.Timeout += new EventHandler( _port_Timeout );

            // DisplayMember and ValueMember are set before DataSource. As a result the list shows
            // FriendlyName, and SelectedValue returns QualifiedTypeName, the key that
            // SwitchConfigControl passes to GetControl.
            navigationListBox.DisplayMember = "FriendlyName";
            navigationListBox.ValueMember = "QualifiedTypeName";
            navigationListBox.DataSource = ConfigControlManager.SupportedControls;

            // Shows the page of the entry selected after binding, so the panel is filled when the
            // form opens.
            SwitchConfigControl();

            if( _log.IsDebugEnabled )
            {
                _log.Debug( "MainForm created." );
            }

            
        }

        #endregion

        #region Events handling...

        void _port_DataValidated(object sender, DataValidatedEventArgs e)
        {
            // Shows the text of the event arguments in a modal dialog owned by this form.
            MethodInvoker validationInvoke = new MethodInvoker(() => 
             {
                 using (DataValidationForm dataValidationForm = new DataValidationForm(e.ToString()))
                 {
                     dataValidationForm.ShowDialog(this);
                 }
            
            });

            if (this.InvokeRequired)
            {
                // Control.Invoke is synchronous, so when this runs from the port's thread, that
                // thread waits until the dialog is closed.
                this.Invoke(validationInvoke);
            }

            else
            {
                validationInvoke();
            }
        }

        void profileInfoPanelUserControl_COMPortSelected(object sender, ProfileInfoPanelUserControl.COMPortSelectedEventArgs e)
        {
            // Only the name is set; no port is opened or closed here.
            _port.PortName = e.PortName;
        }     

        #endregion

        #region Properties...

        /// <summary>
        /// Gets the MainForm singleton instance.
        /// </summary>
        public static MainForm Instance
        {
            get
            {
                // The most recently constructed MainForm, or null before any has been created.
                return _instance;
            }
        }

        #endregion

        #region Private methods...

        /// <summary>
        /// Forces controls state change on GUI thread.
        /// </summary>
        private void InvokeBeforeSerialPortAction()
        {
            // Used by code that may run on the port's thread. The click-driven helpers such as
            // GetImeiInternal call BeforeSerialPortAction directly, as they already run on the GUI
            // thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(this.BeforeSerialPortAction));
            }
            else
            {
                BeforeSerialPortAction();
            }
        }

        /// <summary>
        /// Forces controls state change on GUI thread.
        /// </summary>
        private void InvokeAfterSerialPortAction()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(this.AfterSerialPortAction));
            }
            else
            {
                AfterSerialPortAction();
            }
        }

        /// <summary>
        /// Disables controls required before serial port operation.
        /// </summary>
        private void BeforeSerialPortAction()
        {
            // Disables the profile, file and device commands on the toolbar and in the menus, so
            // no second operation starts while one is pending. The Send file button and the Exit
            // and About items are not touched and stay enabled.
            readProfileToolStripDropDownButton.Enabled = false;
            sendProfileToolStripDropDownButton.Enabled = false;
            loadProfileFromFileToolStripButton.Enabled = false;
            loadDefaultProfileToolStripButton.Enabled = false;
            saveProfileToFileToolStripButton.Enabled = false;
            getImeiToolStripButton.Enabled = false;
            resetDeviceToolStripButton.Enabled = false;
            actualProfileToolStripButton.Enabled = false;
            getGlobalParametersToolStripButton.Enabled = false;
            sensorsToolStripButton.Enabled = false;

            loadProfileFromFileToolStripMenuItem.Enabled = false;
            saveProfileToFileToolStripMenuItem.Enabled = false;
            loadDefaultProfileToolStripMenuItem.Enabled = false;
            readProfileFromFlashToolStripMenuItem.Enabled = false;
            saveProfileToFlashToolStripMenuItem.Enabled = false;
            getIMEINumberToolStripMenuItem.Enabled = false;
            resetDeviceToolStripMenuItem.Enabled = false;
            getActualProfileToolStripMenuItem.Enabled = false;
            // Marquee animates the bar with no known end while a request is pending;
            // AfterSerialPortAction sets it back to Continuous.
            mainToolStripProgressBar.Style = ProgressBarStyle.Marquee;
        }

        /// <summary>
        /// Enables controls required after serial port operation.
        /// </summary>
        private void AfterSerialPortAction()
        {
            // Mirrors BeforeSerialPortAction item for item, so a command added to one of these
            // methods must be added to the other. The port reply, timeout and error handlers call
            // it to end the busy state.
            readProfileToolStripDropDownButton.Enabled = true;
            sendProfileToolStripDropDownButton.Enabled = true;
            loadProfileFromFileToolStripButton.Enabled = true;
            loadDefaultProfileToolStripButton.Enabled = true;
            saveProfileToFileToolStripButton.Enabled = true;
            getImeiToolStripButton.Enabled = true;
            resetDeviceToolStripButton.Enabled = true;
            actualProfileToolStripButton.Enabled = true;
            getGlobalParametersToolStripButton.Enabled = true;
            sensorsToolStripButton.Enabled = true;

            loadProfileFromFileToolStripMenuItem.Enabled = true;
            saveProfileToFileToolStripMenuItem.Enabled = true;
            loadDefaultProfileToolStripMenuItem.Enabled = true;
            readProfileFromFlashToolStripMenuItem.Enabled = true;
            saveProfileToFlashToolStripMenuItem.Enabled = true;
            getIMEINumberToolStripMenuItem.Enabled = true;
            resetDeviceToolStripMenuItem.Enabled = true;
            getActualProfileToolStripMenuItem.Enabled = true;
            mainToolStripProgressBar.Style = ProgressBarStyle.Continuous;
        }

        /// <summary>
        /// Callable from any thread: the label update runs on the GUI thread, and string.Empty
        /// clears the label.
        /// </summary>
        private void SetStatusStripText( string text)
        {
            SetStatusStripTextInternalDelegate setStatusStripText = new SetStatusStripTextInternalDelegate(
                delegate(string txt)
                {
                    mainToolStripStatusLabel.Text = txt;
                }
            );

            if( this.InvokeRequired )
            {
                this.Invoke( setStatusStripText, text );
            }
            else
            {
                setStatusStripText( text );
            }
        }

        /// <summary>
        /// Ignored while another port operation runs. The port fills a new _profile;
        /// _port_ProfileReceived reports the outcome and restores the backup on failure.
        /// </summary>
        private void ReadProfileInternal( int profileNum )
        {
            // A request made while the port is busy is dropped without any message.
            if (_port.IsBusy)
            {
                return;
            }

            if( _log.IsDebugEnabled )
            {
                _log.DebugFormat("ReadProfileInternal(). Profile no.: {0}", profileNum);
            }

            InvokeBeforeSerialPortAction();
            // Must come before DropProfile. BackUpProfile first commits page edits into the
            // current _profile, so the backup holds them.
            BackUpProfile();
            SetStatusStripText( String.Format( CultureInfo.CurrentCulture,
                Properties.Resources.ReadingProfileStatusMsg, profileNum ) );

            // Detaches the old profile from the panel and pages before _profile is replaced;
            // _port_ProfileReceived later attaches the received or restored one.
            profileInfoPanelUserControl.Profile = null;
            profileInfoPanelUserControl.Source = ProfileSourceType.NotLoaded;

            ConfigControlManager.Instance.DropProfile();

            // Under Mono, bindings removed from the pages still react to the profile they were
            // bound to, so that profile is left as it is and the port fills a new one.
            _profile = new Profile();
            // The outcome comes through ProfileReceived, whose handler reattaches _profile and
            // re-enables the commands. A missing device, a timeout or an error come through their
            // own events instead.
            _port.ReadProfile( profileNum, _profile );
        }

        /// <summary>
        /// Writes _profile to flash slot profileNum. The menus offer slots 1 to 4 here, while slot
        /// 0 is offered only for reading.
        /// </summary>
        private void SendProfileInternal( int profileNum )
        {
            if (_port.IsBusy)
            {
                return;
            }

            // Only data loaded by parser can be sent to device.
            if (!(_profile.HasData))
            {
                RtlAwareMessageBox.Show( this, Properties.Resources.ProfileNotLoaded,
                    Properties.Resources.NoData, MessageBoxButtons.OK, MessageBoxIcon.Error );
                return;
            }

            if( _log.IsDebugEnabled )
            {
                _log.DebugFormat("SendProfileInternal(). Profile no.: {0}", profileNum);
            }

            InvokeBeforeSerialPortAction();
            SetStatusStripText( String.Format( CultureInfo.CurrentCulture,
                Properties.Resources.SavingProfileToFlashStatusMsg, profileNum ) );

            // Pushes pending page edits into _profile, so the device receives what the pages show.
            // No backup is taken, since sending does not replace _profile.
            ConfigControlManager.Instance.CommitData();
            // The result is reported by _port_ProfileSent.
            _port.SendProfile( profileNum, _profile );
        }

        private void GetImeiInternal()
        {
            if (_port.IsBusy)
            {
                return;
            }

            // No status text is set for this request; the reply opens ImeiForm in
            // _port_ImeiReceived.
            BeforeSerialPortAction();
            _port.GetImei();
        }

        private void SwitchConfigControl()
        {
            // Removes the previous page from the panel before the new one is added.
            mainPanel.Controls.Clear();

            // QualifiedTypeName of the selected entry, in the form "Namespace.Type,Assembly",
            // compared by exact string below.
            string typeName = navigationListBox.SelectedValue.ToString();
            Control configControl = ConfigControlManager.Instance.GetControl( typeName );

            // A null control, returned for a name GetControl does not supply, leaves the panel
            // empty.
            if( configControl != null )
            {
                // The IO page is shown as two stacked controls. The CAN baudrate control is docked
                // at the top, and the IO control is placed below it at y equal to that control's
                // height, for example y = 60 for a 60-pixel-high baudrate control.
                if (typeName.Equals(@"FM42XXConfigurator.Configuration.IOUserControl," +
                    "FM42XXConfigurator.Configuration"))
                {
                    Control canBaudrateControl = ConfigControlManager.Instance.GetControl(@"FM42XXConfigurator." +
                                       "Configuration.CANBaudrateUserControl,FM42XXConfigurator.Configuration");
                    canBaudrateControl.Location = new Point(0, 0);
                    mainPanel.Controls.Add(canBaudrateControl);
                    // Index 0 is canBaudrateControl, because the panel was just cleared.
                    mainPanel.Controls[0].Dock = DockStyle.Top;
                    configControl.Location = new Point(0, mainPanel.Controls[0].Height);
                    mainPanel.Controls.Add(configControl);
                }
                else if(!typeName.Equals(@"FM42XXConfigurator.Configuration.CANBaudrateUserControl," +
                    "FM42XXConfigurator.Configuration"))
                {
                    // Any other page fills the panel. The CAN baudrate entry on its own matches
                    // neither branch, so selecting it leaves the panel empty.
                    mainPanel.Controls.Add( configControl );
                    configControl.Dock = DockStyle.Fill;
                }
            }
        }

        /// <summary>
        /// Every path, including a cancelled dialog, ends by reattaching _profile to the panel and
        /// pages. At that point _profile holds the file's data, the restored backup, or the
        /// reverted copy.
        /// </summary>
        private void LoadProfileFromFile()
        {
            // Called before DropProfile so that page edits are committed and copied into the
            // backup.
            BackUpProfile();

            profileInfoPanelUserControl.Profile = null;
            ConfigControlManager.Instance.DropProfile();

            // Profile is a DataSet, so this discards changes since the last AcceptChanges. The
            // backup was copied first, so it still holds those edits. It is done on a copy: under
            // Mono, bindings removed from the pages still read the rows of the profile they had.
            _profile = (Profile) _profile.Copy();
            _profile.RejectChanges();

            using( FileDialog fileDialog = new OpenFileDialog() )
            {
                fileDialog.CheckFileExists = true;
                fileDialog.Filter = Resources.ProfileFileFilter;
                fileDialog.Title = Resources.LoadProfileFromFileTitle;
                fileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.
                    Desktop);

                if( fileDialog.ShowDialog( Instance ) == DialogResult.OK )
                {
                    if( _log.IsDebugEnabled )
                    {
                        _log.DebugFormat("LoadProfileFromFile(). File: {0}", fileDialog.FileName);
                    }

                    try
                    {
                        using( ProfileReader profileReader = new ProfileReader() )
                        {
                            // The reader reports OK, Failed or NoData. Any other result leaves
                            // _profile as the reverted copy made above.
                            ProfileReaderResult result = profileReader.ReadFile(fileDialog.FileName);
                            string fileName = Path.GetFileName(fileDialog.FileName);
                            string errorMsg;
                            string noDataMsg;

                            switch( result )
                            {
                            case ProfileReaderResult.OK:
                                // Copied, because the reader is disposed when its using block
                                // ends. The source becomes File only on success; the failure paths
                                // bring back the earlier source.
                                _profile = (Profile) profileReader.Profile.Copy();
                                profileInfoPanelUserControl.Source = ProfileSourceType.File;
                                SetStatusStripText( Resources.ProfileLoaded );
                                break;

                            case ProfileReaderResult.Failed:
                                errorMsg = String.Format( CultureInfo.CurrentCulture,
                                Resources.FileNotRecognized, fileName );

                                RtlAwareMessageBox.Show( this, errorMsg, Resources.Error,
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning );

                                // Brings back the backup, including edits that RejectChanges
                                // discarded from the copy.
                                RestoreProfileBackup();
                                break;

                            case ProfileReaderResult.NoData:
                                noDataMsg = String.Format( CultureInfo.CurrentCulture,
                                Resources.FileValidButNoData,  fileName );

                                RtlAwareMessageBox.Show( this, noDataMsg, Resources.NoData,
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning );

                                RestoreProfileBackup();
                                break;
                            }
                        }
                    }
                    catch( Exception ex )
                    {
                        // Any exception from opening or parsing the file is logged and shown with
                        // its message, and the backup is restored.
                        _log.ErrorFormat("LoadProfileFromFile(). {0}", ex);
                        RtlAwareMessageBox.Show( this, ex.Message, Resources.Error,
                            MessageBoxButtons.OK, MessageBoxIcon.Error );
                        RestoreProfileBackup();
                    }
                }
                else
                {
                    // Cancelling the dialog also restores the backup when one was taken, so the
                    // state before the command returns.
                    RestoreProfileBackup();
                }
            }

            // Reattached last, after every branch above has settled which profile _profile holds.
            profileInfoPanelUserControl.Profile = _profile;
            ConfigControlManager.Instance.SetProfile( _profile );

        }

        /// <summary>
        /// Follows the same backup, revert, read and reattach sequence as LoadProfileFromFile, but
        /// reads Constants.DefaultProfilePath without a dialog. MainForm_Load calls it at startup.
        /// </summary>
        private void LoadDefaultProfile()
        {
            BackUpProfile();

            profileInfoPanelUserControl.Profile = null;
            ConfigControlManager.Instance.DropProfile();

            // On a copy, as in LoadProfileFromFile.
            _profile = (Profile) _profile.Copy();
            _profile.RejectChanges();

            try
            {
                using( ProfileReader profileReader = new ProfileReader() )
                {
                    // When the default file is missing it is first written from the embedded
                    // default_config resource. An existing file is read as it is and never
                    // overwritten.
                    if( !File.Exists( Constants.DefaultProfilePath ))
                    {
                        File.WriteAllBytes(Constants.DefaultProfilePath, Resources.default_config );
                    }

                    ProfileReaderResult result = profileReader.ReadFile(Constants.DefaultProfilePath);
                    string errorMsg;
                    string noDataMsg;

                    switch( result )
                    {
                    case ProfileReaderResult.OK:
                        _profile = (Profile) profileReader.Profile.Copy();
                        profileInfoPanelUserControl.Source = ProfileSourceType.File;
                        SetStatusStripText( Resources.ProfileLoaded );
                        break;

                    case ProfileReaderResult.Failed:
                        // The messages name "default.xml" whatever path DefaultProfilePath holds.
                        errorMsg = String.Format( CultureInfo.CurrentCulture,
                            Resources.FileNotRecognized, "default.xml" );

                        RtlAwareMessageBox.Show( this, errorMsg, Resources.Error,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning );

                        RestoreProfileBackup();
                        break;

                    case ProfileReaderResult.NoData:
                        noDataMsg = String.Format( CultureInfo.CurrentCulture,
                            Resources.FileValidButNoData, "default.xml" );

                        RtlAwareMessageBox.Show( this, noDataMsg, Resources.NoData,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning );

                        RestoreProfileBackup();
                        break;
                    }
                }
            }
            catch( Exception ex )
            {
                _log.ErrorFormat( "LoadDefaultProfile(). {0}", ex );

                // Only an ArgumentException shows a message, the file-not-found text. Other
                // exceptions are logged and the backup is restored without a message.
                if( ex is ArgumentException )
                {
                    string noDataMsg = String.Format( CultureInfo.CurrentCulture,
                        Resources.FileNotFound, "default.xml" );

                    RtlAwareMessageBox.Show( this, noDataMsg, Resources.NoData,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning );
                }

                RestoreProfileBackup();
            }

            profileInfoPanelUserControl.Profile = _profile;
            ConfigControlManager.Instance.SetProfile( _profile );
        }

        /// <summary>
        /// A profile without data gives an error box and no dialog; otherwise the user picks a
        /// target file.
        /// </summary>
        private void SaveProfileToFile()
        {
            if( _profile.HasData )
            {
                using( FileDialog fileDialog = new SaveFileDialog() )
                {
                    fileDialog.Title = Resources.SaveProfileToFileTitle;
                    fileDialog.InitialDirectory =  Environment.GetFolderPath(Environment.SpecialFolder.
                        Desktop);
                    fileDialog.Filter = Resources.ProfileFileFilter;

                    if( fileDialog.ShowDialog( this ) == DialogResult.OK )
                    {
                        if( _log.IsDebugEnabled )
                        {
                            _log.DebugFormat("SaveProfileToFile(). File: {0}", fileDialog.FileName);
                        }

                        try
                        {
                            // Commits page edits first, so the file matches what the pages show.
                            ConfigControlManager.Instance.CommitData();
                            // IgnoreSchema writes the DataSet rows as XML without an inline
                            // schema.
                            _profile.WriteXml( fileDialog.FileName, System.Data.XmlWriteMode.IgnoreSchema);
                            SetStatusStripText(Resources.ProfileSaved);
                        }
                        catch( Exception ex )
                        {
                            // A failed write is logged and shown, and the status text is left
                            // unchanged.
                            _log.ErrorFormat("SaveProfileToFile(). {0}", ex);
                            RtlAwareMessageBox.Show( this, ex.Message, Resources.Error,
                                MessageBoxButtons.OK, MessageBoxIcon.Error );
                        }
                    }
                }
            }
            else
            {
                RtlAwareMessageBox.Show( this, Resources.ProfileNotLoaded, Resources.NoData,
                    MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
        }

        private void BackUpProfile()
        {
            // Commits pending page edits into _profile so that the copy below includes them.
            ConfigControlManager.Instance.CommitData();

            // Cleared on every call. A profile without data therefore leaves the backup null, and
            // a later restore keeps _profile as it is.
            _backup = null;

            if( _profile != null && _profile.HasData )
            {
                _backup = (Profile) _profile.Copy();
            }

            _prevSource = profileInfoPanelUserControl.Source;
        }

        private void RestoreProfileBackup()
        {
            // Copies rather than assigns, so _backup itself stays unchanged. A null backup, or one
            // without data, leaves the current _profile in place.
            if( _backup != null && _backup.HasData )
            {
                _profile = (Profile) _backup.Copy();
            }

            // The source is set on the GUI thread, because this method also runs from
            // _port_ProfileReceived.
            MethodInvoker restoreSource = new MethodInvoker(
                delegate()
                {
                    profileInfoPanelUserControl.Source = _prevSource;
                }
            );

            if( InvokeRequired )
            {
                Invoke( restoreSource );
            }
            else
            {
                restoreSource();
            }
        }

        #endregion

        #region User events...

        /// <summary>
        /// Shows the configuration control selected in the navigation list.
        /// </summary>
		private void navigationListBox_SelectedIndexChanged( object sender, EventArgs e )
        {
            // Skips the repeated event when the index has not changed, so the page is not rebuilt.
            if( _prevNavigationListBoxIndex == navigationListBox.SelectedIndex )
            {
                return;
            }

            _prevNavigationListBoxIndex = navigationListBox.SelectedIndex;
            SwitchConfigControl();
        }

        /// <summary>
        /// Toolbar item for slot 0, which is the only slot read here without an F-key shortcut.
        /// </summary>
        private void profile0ToolStripMenuItem_Click( object sender, EventArgs e )
        {
            ReadProfileInternal( 0 );
        }

        /// <summary>
        /// Reads profile from flash no. 1.
        /// </summary>
        private void profile1ToolStripMenuItem_Click( object sender, EventArgs e )
        {
            ReadProfileInternal(1);
        }

        /// <summary>
        /// Reads profile from flash no. 2.
        /// </summary>
        private void profile2ToolStripMenuItem_Click( object sender, EventArgs e )
        {
            ReadProfileInternal(2);
        }

        /// <summary>
        /// Reads profile from flash no. 3
        /// </summary>
        private void profile3ToolStripMenuItem_Click( object sender, EventArgs e )
        {
            ReadProfileInternal(3);
        }

        private void profile4ToolStripMenuItem_Click( object sender, EventArgs e )
        {
            ReadProfileInternal( 4 );
        }

        /// <summary>
        /// Toolbar send item for slot 1 (Ctrl+F1). The Device menu's flashNo items call the same
        /// method for the same slots.
        /// </summary>
        private void profile1ToolStripMenuItem1_Click( object sender, EventArgs e )
        {
            SendProfileInternal(1);
        }

        /// <summary>
        /// Sends configurator profile to device flash no. 2.
        /// </summary>
        private void profile2ToolStripMenuItem1_Click( object sender, EventArgs e )
        {
            SendProfileInternal(2);
        }

        /// <summary>
        /// Sends configurator profile to device flash no. 3.
        /// </summary>
        private void profile3ToolStripMenuItem1_Click( object sender, EventArgs e )
        {
            SendProfileInternal(3);
        }

        private void profile4ToolStripMenuItem1_Click( object sender, EventArgs e )
        {
            SendProfileInternal( 4 );
        }

        /// <summary>
        /// Loads profile from file.
        /// </summary>
        private void loadProfileFromFileToolStripButton_Click( object sender, EventArgs e )
        {
            LoadProfileFromFile();
        }

        /// <summary>
        /// Saves configurator profile to file.
        /// </summary>
        private void saveProfileToFileToolStripButton_Click( object sender, EventArgs e )
        {
            SaveProfileToFile();
        }

        /// <summary>
        /// Gets IMEI number from device.
        /// </summary>
        private void getImeiToolStripButton_Click( object sender, EventArgs e )
        {
            GetImeiInternal();
        }

        private void loadProfileFromFileToolStripMenuItem_Click( object sender, EventArgs e )
        {
            LoadProfileFromFile();
        }

        private void saveProfileToFileToolStripMenuItem_Click( object sender, EventArgs e )
        {
            SaveProfileToFile();
        }

        private void exitToolStripMenuItem_Click( object sender, EventArgs e )
        {
            // Closing raises MainForm_FormClosing, which saves the settings.
            Close();
        }

        /// <summary>
        /// Shows the program's name and version, as the title shows them.
        /// </summary>
        private void aboutToolStripMenuItem_Click( object sender, EventArgs e )
        {
            // Shows the title text, that is the name and version. The mnemonic marker is removed
            // from the caption, so "&About" becomes "About".
            RtlAwareMessageBox.Show( this, Text, aboutToolStripMenuItem.Text.Replace( "&", String.Empty ),
                MessageBoxButtons.OK, MessageBoxIcon.Information );
        }

        /// <summary>
        /// Device menu copy of the toolbar read items; F1 to F4 read slots 1 to 4.
        /// </summary>
        private void profileNo0ToolStripMenuItem_Click( object sender, EventArgs e )
        {
            ReadProfileInternal(0);
        }

        private void profileNo1ToolStripMenuItem1_Click( object sender, EventArgs e )
        {
            ReadProfileInternal(1);
        }

        private void profileNo2ToolStripMenuItem_Click( object sender, EventArgs e )
        {
            ReadProfileInternal(2);
        }

        private void profileNo3ToolStripMenuItem1_Click( object sender, EventArgs e )
        {
            ReadProfileInternal(3);
        }

        private void profileNo4ToolStripMenuItem_Click( object sender, EventArgs e )
        {
            ReadProfileInternal( 4 );
        }

        private void flashNo1ToolStripMenuItem_Click( object sender, EventArgs e )
        {
            SendProfileInternal(1);
        }

        private void flashNo2ToolStripMenuItem_Click( object sender, EventArgs e )
        {
            SendProfileInternal(2);
        }

        private void flashNo3ToolStripMenuItem_Click( object sender, EventArgs e )
        {
            SendProfileInternal(3);
        }

        private void flashNo4ToolStripMenuItem1_Click( object sender, EventArgs e )
        {
            SendProfileInternal( 4 );
        }

        private void getIMEINumberToolStripMenuItem_Click( object sender, EventArgs e )
        {
            GetImeiInternal();
        }

        #endregion

        #region Port events...

        /// <summary>
        /// Updates status strip with operation result.
        /// </summary>
        void _port_ProfileSent(object sender, ProfileSentEventArgs e)
        {
            // On success the status names the slot, for example slot 2 in the saved-to-flash
            // message; on failure a fixed not-saved text is used.
            string statusText = String.Empty;

            if( e.Sent )
            {
                statusText = String.Format( CultureInfo.CurrentCulture,
                    Resources.ProfileSavedToFlashStatusMsg, e.ProfileNum );
            }
            else
            {
                statusText = Resources.ProfileNotSavedToFlash;
            }

            SetStatusStripText( statusText );
            // Ends the busy state whether or not the profile was sent.
            InvokeAfterSerialPortAction();
        }

        /// <summary>
        /// Displays profile, error.
        /// </summary>
        private void _port_ProfileReceived( object sender, ProfileReceivedEventArgs e )
        {
            string statusText = String.Empty;
            // Picks the status text for each of the three results; the text is shown after the
            // profile has been reattached.
            switch( e.Result )
            {
            case ProfileReceivedResult.Ok:
                statusText = Resources.ProfileReceived;
                break;

            case ProfileReceivedResult.Failed:
                statusText = Resources.ProfileReceivedFailed;
                break;

            case ProfileReceivedResult.NoReply:
                statusText = Resources.ProfileNotReceived;
                break;
            }

            // On any result other than Ok, the backup is restored before the reattach below. The
            // pages then show the earlier profile rather than the partly filled new one.
            if( e.Result != ProfileReceivedResult.Ok )
            {
                RestoreProfileBackup();

                if( e.Result == ProfileReceivedResult.Failed )
                {
                    MethodInvoker showResult = new MethodInvoker( () =>
                    {
                        RtlAwareMessageBox.Show(Instance, Resources.ProfileReadErrorDetails,
                            Resources.ProfileReadErrorTitle, MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }
                    );

                    // Only a Failed read gets the details box; NoReply reports through the status
                    // text alone.
                    Invoke(showResult);
                }
            }
            else
            {
                MethodInvoker setFlashSource = new MethodInvoker( () =>
                        {
                            profileInfoPanelUserControl.Source = ProfileSourceType.Device;
                        } );
                // Marks the panel source as the device only on a successful read.
                Invoke(setFlashSource);
            }

            // Reattaches _profile, which now holds either the received data or the restored
            // backup, on the GUI thread.
            Invoke(new MethodInvoker(()=>
            {
                // Runs inside Invoke, so the panel and pages are bound on the GUI thread.
                profileInfoPanelUserControl.Profile = _profile;
                ConfigControlManager.Instance.SetProfile(_profile);

            }));
            // Status text is set after the profile has been reattached, followed by re-enabling
            // the commands.
            SetStatusStripText( statusText );
            InvokeAfterSerialPortAction();
        }

        /// <summary>
        /// Diplays error message if device doesn't respond.
        /// </summary>
        private void _port_DeviceFound( object sender, DeviceFoundEventArgs e )
        {
            // Only the not-found case is handled here. It ends the busy state, clears the status
            // and shows the reason.
            if( !e.Found )
            {
                InvokeAfterSerialPortAction();
                SetStatusStripText( string.Empty );

                MethodInvoker deviceNotFoundMethodInvoker = new MethodInvoker(
                    () =>
                    {
                        // An open port gives the device-not-found message and a closed one gives
                        // the port-not-opened message. Both are formatted with the port name as
                        // {0}.
                        string message = _port.IsOpen?Properties.Resources.DeviceNotFoundMsg: Properties.Resources.PortNotOpened;
                        RtlAwareMessageBox.Show(this, string.Format(message, _port.PortName), Resources.DeviceNotFoundTitle,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);                        
                    }
                );

                Invoke( deviceNotFoundMethodInvoker );
            }
        }

        private void _port_ImeiReceived( object sender, ImeiReceivedEventArgs e )
        {
            SingleParamMethodInvoker methodInvoker = new SingleParamMethodInvoker( parameter =>
                {
                    InvokeAfterSerialPortAction();

                    // A null or empty IMEI is shown as "(none)".
                    using (ImeiForm imeiForm =
                        new ImeiForm(string.IsNullOrEmpty(e.Imei) ? "(none)" : e.Imei))
                    {
                        imeiForm.ShowDialog(this);
                    }

                }
            );

            if( InvokeRequired )
            {
                Invoke( methodInvoker, e.Imei );
            }
            else
            {
                methodInvoker( e.Imei );
            }
        }

        void _port_Timeout(object sender, EventArgs e)
        {
            // Shows the timeout text in a message box without an owner, then ends the busy state.
            RtlAwareMessageBox.Show(Resources.Timeout);
            InvokeAfterSerialPortAction();
        }

        private void _port_Error( object sender, GpsSerialPortErrorEventArgs e )
        {
            // An event whose Error is null does nothing.
            if( e.Error != null )
            {
                InvokeAfterSerialPortAction();

                MethodInvoker errorOccurred = new MethodInvoker(
                    () =>
                    {
                        // The info panel is updated for a closed port only when Close returns
                        // true; the error message is shown in either case.
                        if (_port.Close())
                        {
                            profileInfoPanelUserControl.UpdateGUIOnClose();
                        }

                        RtlAwareMessageBox.Show(this, e.Error.Message,
                            Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                );

                Invoke(errorOccurred);
            }
        }

        void _port_DeviceReseted( object sender, DeviceResetEventArgs e )
        {
            MethodInvoker deviceReseted = new MethodInvoker( () =>
                {
                    InvokeAfterSerialPortAction();
                    // Reports the OS code version that the device returned with its reset reply.
                    MessageBox.Show(string.Format
                        ("Device reset done. OS code version {0} loaded.", 
                        e.CodeVersion), "device reset", MessageBoxButtons.OK, 
                        MessageBoxIcon.Information);
                    SetStatusStripText(string.Empty);                    
                } );

            if( InvokeRequired )
            {
                Invoke( deviceReseted );
            }
            else
            {
                deviceReseted();
            }
        }

        void _port_ActualProfileReceived( object sender, ActualProfileReceivedEventArgs e )
        {
            MethodInvoker actualProfileReceived = new MethodInvoker( () =>
            {
                InvokeAfterSerialPortAction();
                // Shows the number of the profile that the device reports as active.
                MessageBox.Show(string.Format
                    ("Actual profile = {0}", e.ProfileNr),
                    string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Information);
                SetStatusStripText(string.Empty);                
            } );

            if( InvokeRequired )
            {
                Invoke( actualProfileReceived );
            }
            else
            {
                actualProfileReceived();
            }
        }

        void _port_CodeVersionReceived( object sender, CodeVersionReceivedEventArgs e )
        {
            MethodInvoker codeVersionReceived = new MethodInvoker( () =>
                {
                    InvokeAfterSerialPortAction();
                    SetStatusStripText( String.Empty );
                    

                    Version ccv = e.CodeVersion;
                    if (softwareVersion.Minor == ccv.Minor && softwareVersion.Build == ccv.Build)
                    {
                        // AfterSerialPortAction has already run above. GetParametersInternal
                        // disables the commands again for this second request, which ends in
                        // _port_ParametersReceived.
                        GetParametersInternal();                            
                    }
                    else
                    {
                        // The format receives a line break and the device version pattern as its
                        // two arguments.
                        RtlAwareMessageBox.Show(this, string.Format
                                (Resources.VersionMismatch,
                                "\r\n", String.Format("X.{0}.{1}.Y", ccv.Minor, ccv.Build)),
                                Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    
                    
                }
            );

            if( InvokeRequired )
            {
                Invoke( codeVersionReceived );
            }
            else
            {
                codeVersionReceived();
            }
        }

        void _port_ModemCodeVersionReceived(object sender, CodeVersionReceivedEventArgs e)
        {
            MethodInvoker modemCodeVersionReceived = new MethodInvoker(() =>
            {
                // Shows the modem's code version in the info panel; no busy state is touched here.
                profileInfoPanelUserControl.SetModemVesion(e.CodeVersion.ToString());
            });

            if (InvokeRequired)
            {
                Invoke(modemCodeVersionReceived);
            }
            else
            {
                modemCodeVersionReceived();
            }
        }

        void _port_ParametersReceived( object sender, ParametersReceivedEventArgs e )
        {
            MethodInvoker parametersReceived = new MethodInvoker( () =>
                {
                    InvokeAfterSerialPortAction();
                    SetStatusStripText( String.Empty );
                    // The received parameters are shown in a modal dialog that is disposed when it
                    // closes.
                    using( Form form = new GlobalParametersForm( e.Parameters ) )
                    {
                        form.ShowDialog( this );
                    }
                }
            );

            if( InvokeRequired )
            {
                Invoke( parametersReceived );
            }
            else
            {
                parametersReceived();
            }
        }
        #endregion

        #region Form events...

        private void MainForm_LocationChanged( object sender, EventArgs e )
        {
            // Stored only in the Normal state, so a maximized or minimized window does not
            // overwrite the saved location.
            if (WindowState == FormWindowState.Normal)
            {
                Settings.Default.MainFormLocation = Location;
            }
        }

        private void MainForm_Resize( object sender, EventArgs e )
        {
            if (WindowState == FormWindowState.Normal)
            {
                // Like the location, the size is saved only in the Normal state; the constructor
                // puts it back at the next start.
                Settings.Default.MainFormWidth = Width;
                Settings.Default.MainFormHeight = Height;
            }            
        }

        private void MainForm_FormClosing( object sender, FormClosingEventArgs e )
        {
            // Stores the window state on closing, together with the location and size already kept
            // in Settings.
            Settings.Default.MainFormWindowState = WindowState;

            // Saves the application configuration and the user settings, in that order.
            AppConfig.Instance.Save();
            Settings.Default.Save();
        }
        #endregion

        private void resetDeviceToolStripButton_Click( object sender, EventArgs e )
        {
            ResetDeviceInternal();
        }

        private void resetDeviceToolStripMenuItem_Click( object sender, EventArgs e )
        {
            ResetDeviceInternal();
        }

        private void actualProfileToolStripButton_Click( object sender, EventArgs e )
        {
            GetActualProfileInternal();
        }

        private void getActualProfileToolStripMenuItem_Click( object sender, EventArgs e )
        {
            GetActualProfileInternal();
        }

        /// <summary>
        /// Like the other device helpers below: ignored while the port is busy, then the status is
        /// set, the commands are disabled and the request is started.
        /// </summary>
        private void ResetDeviceInternal()
        {
            if (_port.IsBusy)
            {
                return;
            }

            SetStatusStripText( Resources.ResetingDevice );
            BeforeSerialPortAction();
            // The reply is reported through _port_DeviceReseted, which ends the busy state.
            _port.ResetDevice();
        }

        private void GetActualProfileInternal()
        {
            if (_port.IsBusy)
            {
                return;
            }

            SetStatusStripText( Resources.GettingActualProfile );
            BeforeSerialPortAction();
            // The profile number arrives in _port_ActualProfileReceived.
            _port.GetPeriodicInfo(PeriodicInfoData.ActualProfile);
        }

        private void GetCodeVersionInternal()
        {
            if (_port.IsBusy)
            {
                return;
            }

            SetStatusStripText( Resources.GettingCodeVersion );
            BeforeSerialPortAction();
            // The first step of the Global parameters command. Parameters are read only after the
            // version check in _port_CodeVersionReceived passes.
            _port.GetPeriodicInfo(PeriodicInfoData.CodeVersion);
        }

        private void GetParametersInternal()
        {
            if (_port.IsBusy)
            {
                return;
            }

            SetStatusStripText( Resources.ReadingParameters );
            BeforeSerialPortAction();
            // The reply is reported through _port_ParametersReceived, which opens
            // GlobalParametersForm.
            _port.ReadParameters();
        }

        private void ReadSensorsInternal()
        {
            if( _port.IsBusy )
            {
                return;
            }

            SetStatusStripText( Resources.ReadingParameters );
            BeforeSerialPortAction();
            // Reads the sensors from the RAM source and uses the same status text as the
            // parameters read.
            _port.ReadSensors( SensorsSource.Ram );
        }

        private void ShowSensorsForm()
        {
            // Opens the sensors dialog; nothing is requested from the port here and no commands
            // are disabled.
            using( SensorsForm form = new SensorsForm() )
            {
                form.ShowDialog( this );
            }
        }

        private void getGlobalParametersToolStripButton_Click( object sender, EventArgs e )
        {
            // Starts with the code version request, not with a parameters read.
            GetCodeVersionInternal();
        }

        private void loadDefaultProfileToolStripButton_Click( object sender, EventArgs e )
        {
            LoadDefaultProfile();
        }

        private void loadDefaultProfileToolStripMenuItem_Click( object sender, EventArgs e )
        {
            LoadDefaultProfile();
        }

        private void sensorsToolStripButton_Click( object sender, EventArgs e )
        {
            ShowSensorsForm();
        }

        private void sendFileToolStripButton_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Multiselect = false;
                openFileDialog.Title = "Select file to transmit ...";
                openFileDialog.InitialDirectory =  Environment.GetFolderPath(Environment.SpecialFolder.
                        Desktop);
                // The filter format receives the ".cfw" extension.
                openFileDialog.Filter = string.Format(Resources.FlashFilesFilterFormat,
                    ".cfw");
                if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    // The transmission runs in its own modal dialog and does not change the main
                    // form's busy state.
                    using (FileTransmissionForm fileTransmissionForm = 
                        new FileTransmissionForm(openFileDialog.FileName))
                    {
                        fileTransmissionForm.ShowDialog(this);
                    }
                }
            }
        }

        private void profileInfoPanelUserControl_Load(object sender, EventArgs e)
        {

        }

        private void sendProfileToolStripDropDownButton_Click(object sender, EventArgs e)
        {

        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Loads the default profile at startup, so the pages have data without a device or a
            // file.
            LoadDefaultProfile();
        }
    }
}
