namespace FM42XXConfigurator
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Drawing;
    using System.IO;
    using System.ComponentModel;

    using FM42XXConfigurator.Common;
    using FM42XXConfigurator.Properties;
    using FM42XXConfigurator.Configuration;
    using FM42XXConfigurator.Protocol;
    using Jalterex.Windows.Forms;

    public partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
            this.mainStatusStrip = new StatusStrip();
            this.mainToolStripProgressBar = new ToolStripProgressBar();
            this.mainToolStripStatusLabel = new ToolStripStatusLabel();
            this.mainToolStrip = new ToolStrip();
            this.readProfileToolStripDropDownButton = new ToolStripDropDownButton();
            this.profile0ToolStripMenuItem = new ToolStripMenuItem();
            this.profile1ToolStripMenuItem = new ToolStripMenuItem();
            this.profile2ToolStripMenuItem = new ToolStripMenuItem();
            this.profile3ToolStripMenuItem = new ToolStripMenuItem();
            this.profile4ToolStripMenuItem = new ToolStripMenuItem();
            this.sendProfileToolStripDropDownButton = new ToolStripDropDownButton();
            this.profile1ToolStripMenuItem1 = new ToolStripMenuItem();
            this.profile2ToolStripMenuItem1 = new ToolStripMenuItem();
            this.profile3ToolStripMenuItem1 = new ToolStripMenuItem();
            this.profile4ToolStripMenuItem1 = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.loadProfileFromFileToolStripButton = new ToolStripButton();
            this.saveProfileToFileToolStripButton = new ToolStripButton();
            this.loadDefaultProfileToolStripButton = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.getImeiToolStripButton = new ToolStripButton();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.resetDeviceToolStripButton = new ToolStripButton();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.actualProfileToolStripButton = new ToolStripButton();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.getGlobalParametersToolStripButton = new ToolStripButton();
            this.toolStripSeparator7 = new ToolStripSeparator();
            this.sensorsToolStripButton = new ToolStripButton();
            this.toolStripSeparator8 = new ToolStripSeparator();
            this.sendFileToolStripButton = new ToolStripButton();
            this.mainPanel = new Panel();
            this.navigationListBox = new ListBox();
            this.menuStrip1 = new MenuStrip();
            this.fileToolStripMenuItem = new ToolStripMenuItem();
            this.loadProfileFromFileToolStripMenuItem = new ToolStripMenuItem();
            this.saveProfileToFileToolStripMenuItem = new ToolStripMenuItem();
            this.loadDefaultProfileToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.exitToolStripMenuItem = new ToolStripMenuItem();
            this.profileToolStripMenuItem = new ToolStripMenuItem();
            this.readProfileFromFlashToolStripMenuItem = new ToolStripMenuItem();
            this.profileNo0ToolStripMenuItem = new ToolStripMenuItem();
            this.profileNo1ToolStripMenuItem1 = new ToolStripMenuItem();
            this.profileNo2ToolStripMenuItem = new ToolStripMenuItem();
            this.profileNo3ToolStripMenuItem1 = new ToolStripMenuItem();
            this.profileNo4ToolStripMenuItem = new ToolStripMenuItem();
            this.saveProfileToFlashToolStripMenuItem = new ToolStripMenuItem();
            this.flashNo1ToolStripMenuItem = new ToolStripMenuItem();
            this.flashNo2ToolStripMenuItem = new ToolStripMenuItem();
            this.flashNo3ToolStripMenuItem = new ToolStripMenuItem();
            this.flashNo4ToolStripMenuItem1 = new ToolStripMenuItem();
            this.getIMEINumberToolStripMenuItem = new ToolStripMenuItem();
            this.resetDeviceToolStripMenuItem = new ToolStripMenuItem();
            this.getActualProfileToolStripMenuItem = new ToolStripMenuItem();
            this.helpToolStripMenuItem = new ToolStripMenuItem();
            this.aboutToolStripMenuItem = new ToolStripMenuItem();
            this.profileInfoPanelUserControl = new ProfileInfoPanelUserControl();
            this.mainStatusStrip.SuspendLayout();
            this.mainToolStrip.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainStatusStrip
            // 
            this.mainStatusStrip.Items.AddRange(new ToolStripItem[] {
            this.mainToolStripProgressBar,
            this.mainToolStripStatusLabel});
            this.mainStatusStrip.Location = new System.Drawing.Point(0, 517);
            this.mainStatusStrip.Name = "mainStatusStrip";
            this.mainStatusStrip.RenderMode = ToolStripRenderMode.Professional;
            this.mainStatusStrip.Size = new System.Drawing.Size(1032, 22);
            this.mainStatusStrip.TabIndex = 0;
            this.mainStatusStrip.Text = "statusStrip1";
            // 
            // mainToolStripProgressBar
            // 
            this.mainToolStripProgressBar.Enabled = false;
            this.mainToolStripProgressBar.MarqueeAnimationSpeed = 50;
            this.mainToolStripProgressBar.Name = "mainToolStripProgressBar";
            this.mainToolStripProgressBar.Size = new System.Drawing.Size(300, 16);          
            // 
            // mainToolStripStatusLabel
            // 
            this.mainToolStripStatusLabel.Name = "mainToolStripStatusLabel";
            this.mainToolStripStatusLabel.Size = new System.Drawing.Size(0, 17);            
            // 
            // mainToolStrip
            // 
            this.mainToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this.mainToolStrip.Items.AddRange(new ToolStripItem[] {
            this.readProfileToolStripDropDownButton,
            this.sendProfileToolStripDropDownButton,
            this.toolStripSeparator3,
            this.loadProfileFromFileToolStripButton,
            this.saveProfileToFileToolStripButton,
            this.loadDefaultProfileToolStripButton,
            this.toolStripSeparator1,
            this.getImeiToolStripButton,
            this.toolStripSeparator4,
            this.resetDeviceToolStripButton,
            this.toolStripSeparator5,
            this.actualProfileToolStripButton,
            this.toolStripSeparator6,
            this.getGlobalParametersToolStripButton,
            this.toolStripSeparator7,
            this.sensorsToolStripButton,
            this.toolStripSeparator8,
            this.sendFileToolStripButton});
            this.mainToolStrip.Location = new System.Drawing.Point(0, 24);
            this.mainToolStrip.Name = "mainToolStrip";
            this.mainToolStrip.RenderMode = ToolStripRenderMode.Professional;
            this.mainToolStrip.Size = new System.Drawing.Size(1032, 25);
            this.mainToolStrip.TabIndex = 1;
            this.mainToolStrip.Text = "toolStrip1";
            // 
            // readProfileToolStripDropDownButton
            // 
            this.readProfileToolStripDropDownButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.readProfileToolStripDropDownButton.DropDownItems.AddRange(new ToolStripItem[] {
            this.profile0ToolStripMenuItem,
            this.profile1ToolStripMenuItem,
            this.profile2ToolStripMenuItem,
            this.profile3ToolStripMenuItem,
            this.profile4ToolStripMenuItem});            
            this.readProfileToolStripDropDownButton.Image = ((Image)(resources.GetObject("readProfileToolStripDropDownButton.Image")));//READ PROFILE
            this.readProfileToolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.readProfileToolStripDropDownButton.Name = "readProfileToolStripDropDownButton";
            this.readProfileToolStripDropDownButton.Size = new System.Drawing.Size(98, 22);            
            this.readProfileToolStripDropDownButton.Text = "Read from Flash";
            // 
            // profile0ToolStripMenuItem
            // 
            this.profile0ToolStripMenuItem.Name = "profile0ToolStripMenuItem";
            this.profile0ToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.profile0ToolStripMenuItem.Text = "Flash no. 0";
            this.profile0ToolStripMenuItem.Click += new System.EventHandler(this.profile0ToolStripMenuItem_Click);
            // 
            // profile1ToolStripMenuItem
            // 
            this.profile1ToolStripMenuItem.Name = "profile1ToolStripMenuItem";
            this.profile1ToolStripMenuItem.ShortcutKeys = Keys.F1;
            this.profile1ToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.profile1ToolStripMenuItem.Text = "Flash no. 1";
            this.profile1ToolStripMenuItem.Click += new System.EventHandler(this.profile1ToolStripMenuItem_Click);
            // 
            // profile2ToolStripMenuItem
            // 
            this.profile2ToolStripMenuItem.Name = "profile2ToolStripMenuItem";
            this.profile2ToolStripMenuItem.ShortcutKeys = Keys.F2;
            this.profile2ToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.profile2ToolStripMenuItem.Text = "Flash no. 2";
            this.profile2ToolStripMenuItem.Click += new System.EventHandler(this.profile2ToolStripMenuItem_Click);
            // 
            // profile3ToolStripMenuItem
            // 
            this.profile3ToolStripMenuItem.Name = "profile3ToolStripMenuItem";
            this.profile3ToolStripMenuItem.ShortcutKeys = Keys.F3;
            this.profile3ToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.profile3ToolStripMenuItem.Text = "Flash no. 3";
            this.profile3ToolStripMenuItem.Click += new System.EventHandler(this.profile3ToolStripMenuItem_Click);
            // 
            // profile4ToolStripMenuItem
            // 
            this.profile4ToolStripMenuItem.Name = "profile4ToolStripMenuItem";
            this.profile4ToolStripMenuItem.ShortcutKeys = Keys.F4;
            this.profile4ToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.profile4ToolStripMenuItem.Text = "Flash no. 4";
            this.profile4ToolStripMenuItem.Click += new System.EventHandler(this.profile4ToolStripMenuItem_Click);
            // 
            // sendProfileToolStripDropDownButton
            // 
            this.sendProfileToolStripDropDownButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.sendProfileToolStripDropDownButton.DropDownItems.AddRange(new ToolStripItem[] {
            this.profile1ToolStripMenuItem1,
            this.profile2ToolStripMenuItem1,
            this.profile3ToolStripMenuItem1,
            this.profile4ToolStripMenuItem1});
            this.sendProfileToolStripDropDownButton.Image = ((Image)(resources.GetObject("sendProfileToolStripDropDownButton.Image")));//SEND PROFILE
            this.sendProfileToolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sendProfileToolStripDropDownButton.Name = "sendProfileToolStripDropDownButton";
            this.sendProfileToolStripDropDownButton.Size = new System.Drawing.Size(85, 22);            
            this.sendProfileToolStripDropDownButton.Text = "Save to Flash";
            this.sendProfileToolStripDropDownButton.Click += new System.EventHandler(this.sendProfileToolStripDropDownButton_Click);
            // 
            // profile1ToolStripMenuItem1
            // 
            this.profile1ToolStripMenuItem1.Name = "profile1ToolStripMenuItem1";
            this.profile1ToolStripMenuItem1.ShortcutKeys = ((Keys)((Keys.F1 | Keys.Control)));
            this.profile1ToolStripMenuItem1.Size = new System.Drawing.Size(182, 22);
            this.profile1ToolStripMenuItem1.Text = "Flash no. 1";
            this.profile1ToolStripMenuItem1.Click += new System.EventHandler(this.profile1ToolStripMenuItem1_Click);
            // 
            // profile2ToolStripMenuItem1
            // 
            this.profile2ToolStripMenuItem1.Name = "profile2ToolStripMenuItem1";
            this.profile2ToolStripMenuItem1.ShortcutKeys = ((Keys)((Keys.F2 | Keys.Control)));
            this.profile2ToolStripMenuItem1.Size = new System.Drawing.Size(182, 22);
            this.profile2ToolStripMenuItem1.Text = "Flash no. 2";
            this.profile2ToolStripMenuItem1.Click += new System.EventHandler(this.profile2ToolStripMenuItem1_Click);
            // 
            // profile3ToolStripMenuItem1
            // 
            this.profile3ToolStripMenuItem1.Name = "profile3ToolStripMenuItem1";
            this.profile3ToolStripMenuItem1.ShortcutKeys = ((Keys)((Keys.F3 | Keys.Control)));
            this.profile3ToolStripMenuItem1.Size = new System.Drawing.Size(182, 22);
            this.profile3ToolStripMenuItem1.Text = "Flash no. 3";
            this.profile3ToolStripMenuItem1.Click += new System.EventHandler(this.profile3ToolStripMenuItem1_Click);
            // 
            // profile4ToolStripMenuItem1
            // 
            this.profile4ToolStripMenuItem1.Name = "profile4ToolStripMenuItem1";
            this.profile4ToolStripMenuItem1.ShortcutKeys = ((Keys)((Keys.F4 | Keys.Control)));
            this.profile4ToolStripMenuItem1.Size = new System.Drawing.Size(182, 22);
            this.profile4ToolStripMenuItem1.Text = "Flash no. 4";
            this.profile4ToolStripMenuItem1.Click += new System.EventHandler(this.profile4ToolStripMenuItem1_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // loadProfileFromFileToolStripButton
            // 
            this.loadProfileFromFileToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.loadProfileFromFileToolStripButton.Image = ((Image)(resources.GetObject("loadProfileFromFileToolStripButton.Image")));//LOAD PROFILE
            this.loadProfileFromFileToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.loadProfileFromFileToolStripButton.Name = "loadProfileFromFileToolStripButton";
            this.loadProfileFromFileToolStripButton.Size = new System.Drawing.Size(90, 22);
            this.loadProfileFromFileToolStripButton.Text = "Load from File...";
            this.loadProfileFromFileToolStripButton.Click += new System.EventHandler(this.loadProfileFromFileToolStripButton_Click);
            // 
            // saveProfileToFileToolStripButton
            // 
            this.saveProfileToFileToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.saveProfileToFileToolStripButton.Image = ((Image)(resources.GetObject("saveProfileToFileToolStripButton.Image")));//SAVE PROFILE
            this.saveProfileToFileToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveProfileToFileToolStripButton.Name = "saveProfileToFileToolStripButton";
            this.saveProfileToFileToolStripButton.Size = new System.Drawing.Size(79, 22);            
            this.saveProfileToFileToolStripButton.Text = "Save to File...";
            this.saveProfileToFileToolStripButton.Click += new System.EventHandler(this.saveProfileToFileToolStripButton_Click);
            // 
            // loadDefaultProfileToolStripButton
            // 
            this.loadDefaultProfileToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.loadDefaultProfileToolStripButton.Image = ((Image)(resources.GetObject("loadDefaultProfileToolStripButton.Image")));
            this.loadDefaultProfileToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.loadDefaultProfileToolStripButton.Name = "loadDefaultProfileToolStripButton";
            this.loadDefaultProfileToolStripButton.Size = new System.Drawing.Size(105, 22);
            this.loadDefaultProfileToolStripButton.Text = "Load Default Profile";
            this.loadDefaultProfileToolStripButton.Click += new System.EventHandler(this.loadDefaultProfileToolStripButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // getImeiToolStripButton
            // 
            this.getImeiToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.getImeiToolStripButton.Image = ((Image)(resources.GetObject("getImeiToolStripButton.Image")));//IMEI
            this.getImeiToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.getImeiToolStripButton.Name = "getImeiToolStripButton";
            this.getImeiToolStripButton.Size = new System.Drawing.Size(53, 22);            
            this.getImeiToolStripButton.Text = "Get IMEI";
            this.getImeiToolStripButton.Click += new System.EventHandler(this.getImeiToolStripButton_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // resetDeviceToolStripButton
            // 
            this.resetDeviceToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.resetDeviceToolStripButton.Image = ((Image)(resources.GetObject("resetDeviceToolStripButton.Image")));//RESET DEVICE
            this.resetDeviceToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.resetDeviceToolStripButton.Name = "resetDeviceToolStripButton";
            this.resetDeviceToolStripButton.Size = new System.Drawing.Size(73, 22);            
            this.resetDeviceToolStripButton.Text = "Reset device";
            this.resetDeviceToolStripButton.Click += new System.EventHandler(this.resetDeviceToolStripButton_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // actualProfileToolStripButton
            // 
            this.actualProfileToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.actualProfileToolStripButton.Image = ((Image)(resources.GetObject("actualProfileToolStripButton.Image")));//ACTUAL PROFILE
            this.actualProfileToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.actualProfileToolStripButton.Name = "actualProfileToolStripButton";
            this.actualProfileToolStripButton.Size = new System.Drawing.Size(93, 22);            
            this.actualProfileToolStripButton.Text = "Get actual Profile";
            this.actualProfileToolStripButton.Click += new System.EventHandler(this.actualProfileToolStripButton_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // getGlobalParametersToolStripButton
            // 
            this.getGlobalParametersToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.getGlobalParametersToolStripButton.Image = ((Image)(resources.GetObject("getGlobalParametersToolStripButton.Image")));//GLOBAL PARAMETERS
            this.getGlobalParametersToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.getGlobalParametersToolStripButton.Name = "getGlobalParametersToolStripButton";
            this.getGlobalParametersToolStripButton.Size = new System.Drawing.Size(98, 22);            
            this.getGlobalParametersToolStripButton.Text = "Global parameters";
            this.getGlobalParametersToolStripButton.Click += new System.EventHandler(this.getGlobalParametersToolStripButton_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // sensorsToolStripButton
            // 
            this.sensorsToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.sensorsToolStripButton.Image = ((Image)(resources.GetObject("sensorsToolStripButton.Image")));//SENSOR
            this.sensorsToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sensorsToolStripButton.Name = "sensorsToolStripButton";
            this.sensorsToolStripButton.Size = new System.Drawing.Size(113, 22);            
            this.sensorsToolStripButton.Text = "Temperature sensors";
            this.sensorsToolStripButton.Click += new System.EventHandler(this.sensorsToolStripButton_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // sendFileToolStripButton
            // 
            this.sendFileToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.sendFileToolStripButton.Name = "sendFileToolStripButton";
            this.sendFileToolStripButton.Size = new System.Drawing.Size(60, 22);
            this.sendFileToolStripButton.Text = "Send file...";
            this.sendFileToolStripButton.Click += new System.EventHandler(this.sendFileToolStripButton_Click);
            // 
            // mainPanel
            // 
            this.mainPanel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
            this.mainPanel.AutoScroll = true;
            this.mainPanel.Location = new System.Drawing.Point(145, 83);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(887, 431);
            this.mainPanel.TabIndex = 3;
            // 
            // navigationListBox
            // 
            this.navigationListBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
            this.navigationListBox.FormattingEnabled = true;
            this.navigationListBox.Location = new System.Drawing.Point(1, 83);
            this.navigationListBox.Name = "navigationListBox";
            this.navigationListBox.Size = new System.Drawing.Size(138, 420);
            this.navigationListBox.TabIndex = 4;
            this.navigationListBox.SelectedIndexChanged += new System.EventHandler(this.navigationListBox_SelectedIndexChanged);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.profileToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1032, 24);
            this.menuStrip1.TabIndex = 6;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.loadProfileFromFileToolStripMenuItem,
            this.saveProfileToFileToolStripMenuItem,
            this.loadDefaultProfileToolStripMenuItem,
            this.toolStripSeparator2,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // loadProfileFromFileToolStripMenuItem
            // 
            this.loadProfileFromFileToolStripMenuItem.Name = "loadProfileFromFileToolStripMenuItem";
            this.loadProfileFromFileToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.L | Keys.Control)));
            this.loadProfileFromFileToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.loadProfileFromFileToolStripMenuItem.Text = "&Load Profile from File...";
            this.loadProfileFromFileToolStripMenuItem.Click += new System.EventHandler(this.loadProfileFromFileToolStripMenuItem_Click);
            // 
            // saveProfileToFileToolStripMenuItem
            // 
            this.saveProfileToFileToolStripMenuItem.Name = "saveProfileToFileToolStripMenuItem";
            this.saveProfileToFileToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.S | Keys.Control)));
            this.saveProfileToFileToolStripMenuItem.Size = new System.Drawing.Size(234, 22);            
            this.saveProfileToFileToolStripMenuItem.Text = "&Save Profile to File...";
            this.saveProfileToFileToolStripMenuItem.Click += new System.EventHandler(this.saveProfileToFileToolStripMenuItem_Click);
            // 
            // loadDefaultProfileToolStripMenuItem
            // 
            this.loadDefaultProfileToolStripMenuItem.Name = "loadDefaultProfileToolStripMenuItem";
            this.loadDefaultProfileToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.loadDefaultProfileToolStripMenuItem.Text = "Load &Default Profile";
            this.loadDefaultProfileToolStripMenuItem.Click += new System.EventHandler(this.loadDefaultProfileToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(231, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.exitToolStripMenuItem.Text = "&Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // profileToolStripMenuItem
            // 
            this.profileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.readProfileFromFlashToolStripMenuItem,
            this.saveProfileToFlashToolStripMenuItem,
            this.getIMEINumberToolStripMenuItem,
            this.resetDeviceToolStripMenuItem,
            this.getActualProfileToolStripMenuItem});
            this.profileToolStripMenuItem.Name = "profileToolStripMenuItem";
            this.profileToolStripMenuItem.Size = new System.Drawing.Size(51, 20);
            this.profileToolStripMenuItem.Text = "&Device";
            // 
            // readProfileFromFlashToolStripMenuItem
            // 
            this.readProfileFromFlashToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.profileNo0ToolStripMenuItem,
            this.profileNo1ToolStripMenuItem1,
            this.profileNo2ToolStripMenuItem,
            this.profileNo3ToolStripMenuItem1,
            this.profileNo4ToolStripMenuItem});
            this.readProfileFromFlashToolStripMenuItem.Name = "readProfileFromFlashToolStripMenuItem";
            this.readProfileFromFlashToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.readProfileFromFlashToolStripMenuItem.Text = "Read Profile from Flash";
            // 
            // profileNo0ToolStripMenuItem
            // 
            this.profileNo0ToolStripMenuItem.Name = "profileNo0ToolStripMenuItem";
            this.profileNo0ToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.profileNo0ToolStripMenuItem.Text = "Flash no. 0";
            this.profileNo0ToolStripMenuItem.Click += new System.EventHandler(this.profileNo0ToolStripMenuItem_Click);
            // 
            // profileNo1ToolStripMenuItem1
            // 
            this.profileNo1ToolStripMenuItem1.Name = "profileNo1ToolStripMenuItem1";
            this.profileNo1ToolStripMenuItem1.ShortcutKeys = Keys.F1;
            this.profileNo1ToolStripMenuItem1.Size = new System.Drawing.Size(157, 22);
            this.profileNo1ToolStripMenuItem1.Text = "Flash no. 1";
            this.profileNo1ToolStripMenuItem1.Click += new System.EventHandler(this.profileNo1ToolStripMenuItem1_Click);
            // 
            // profileNo2ToolStripMenuItem
            // 
            this.profileNo2ToolStripMenuItem.Name = "profileNo2ToolStripMenuItem";
            this.profileNo2ToolStripMenuItem.ShortcutKeys = Keys.F2;
            this.profileNo2ToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.profileNo2ToolStripMenuItem.Text = "Flash no. 2";
            this.profileNo2ToolStripMenuItem.Click += new System.EventHandler(this.profileNo2ToolStripMenuItem_Click);
            // 
            // profileNo3ToolStripMenuItem1
            // 
            this.profileNo3ToolStripMenuItem1.Name = "profileNo3ToolStripMenuItem1";
            this.profileNo3ToolStripMenuItem1.ShortcutKeys = Keys.F3;
            this.profileNo3ToolStripMenuItem1.Size = new System.Drawing.Size(157, 22);
            this.profileNo3ToolStripMenuItem1.Text = "Flash no. 3";
            this.profileNo3ToolStripMenuItem1.Click += new System.EventHandler(this.profileNo3ToolStripMenuItem1_Click);
            // 
            // profileNo4ToolStripMenuItem
            //                       
            this.profileNo4ToolStripMenuItem.Name = "profileNo4ToolStripMenuItem";
            this.profileNo4ToolStripMenuItem.ShortcutKeys = Keys.F4;
            this.profileNo4ToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.profileNo4ToolStripMenuItem.Text = "Flash no. 4";
            this.profileNo4ToolStripMenuItem.Click += new System.EventHandler(this.profileNo4ToolStripMenuItem_Click);
            // 
            // saveProfileToFlashToolStripMenuItem
            // 
            this.saveProfileToFlashToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.flashNo1ToolStripMenuItem,
            this.flashNo2ToolStripMenuItem,
            this.flashNo3ToolStripMenuItem,
            this.flashNo4ToolStripMenuItem1});
            this.saveProfileToFlashToolStripMenuItem.Name = "saveProfileToFlashToolStripMenuItem";
            this.saveProfileToFlashToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.saveProfileToFlashToolStripMenuItem.Text = "Save Profile to Flash";
            // 
            // flashNo1ToolStripMenuItem
            // 
            this.flashNo1ToolStripMenuItem.Name = "flashNo1ToolStripMenuItem";
            this.flashNo1ToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.F1 | Keys.Control)));
            this.flashNo1ToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.flashNo1ToolStripMenuItem.Text = "Flash no. 1";
            this.flashNo1ToolStripMenuItem.Click += new System.EventHandler(this.flashNo1ToolStripMenuItem_Click);
            // 
            // flashNo2ToolStripMenuItem
            // 
            this.flashNo2ToolStripMenuItem.Name = "flashNo2ToolStripMenuItem";
            this.flashNo2ToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.F2 | Keys.Control)));
            this.flashNo2ToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.flashNo2ToolStripMenuItem.Text = "Flash no. 2";
            this.flashNo2ToolStripMenuItem.Click += new System.EventHandler(this.flashNo2ToolStripMenuItem_Click);
            // 
            // flashNo3ToolStripMenuItem
            // 
            this.flashNo3ToolStripMenuItem.Name = "flashNo3ToolStripMenuItem";
            this.flashNo3ToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.F3 | Keys.Control)));
            this.flashNo3ToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.flashNo3ToolStripMenuItem.Text = "Flash no. 3";
            this.flashNo3ToolStripMenuItem.Click += new System.EventHandler(this.flashNo3ToolStripMenuItem_Click);
            // 
            // flashNo4ToolStripMenuItem1
            // 
            this.flashNo4ToolStripMenuItem1.Name = "flashNo4ToolStripMenuItem1";
            this.flashNo4ToolStripMenuItem1.ShortcutKeys = ((Keys)((Keys.F4 | Keys.Control)));
            this.flashNo4ToolStripMenuItem1.Size = new System.Drawing.Size(182, 22);
            this.flashNo4ToolStripMenuItem1.Text = "Flash no. 4";
            this.flashNo4ToolStripMenuItem1.Click += new System.EventHandler(this.flashNo4ToolStripMenuItem1_Click);
            // 
            // getIMEINumberToolStripMenuItem
            // 
            this.getIMEINumberToolStripMenuItem.Name = "getIMEINumberToolStripMenuItem";
            this.getIMEINumberToolStripMenuItem.Size = new System.Drawing.Size(196, 22);            
            this.getIMEINumberToolStripMenuItem.Text = "Get &IMEI number";
            this.getIMEINumberToolStripMenuItem.Click += new System.EventHandler(this.getIMEINumberToolStripMenuItem_Click);
            // 
            // resetDeviceToolStripMenuItem
            // 
            this.resetDeviceToolStripMenuItem.Name = "resetDeviceToolStripMenuItem";
            this.resetDeviceToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.resetDeviceToolStripMenuItem.Text = "Reset device";
            this.resetDeviceToolStripMenuItem.Click += new System.EventHandler(this.resetDeviceToolStripMenuItem_Click);
            // 
            // getActualProfileToolStripMenuItem
            // 
            this.getActualProfileToolStripMenuItem.Name = "getActualProfileToolStripMenuItem";
            this.getActualProfileToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.getActualProfileToolStripMenuItem.Text = "Get actual Profile";
            this.getActualProfileToolStripMenuItem.Click += new System.EventHandler(this.getActualProfileToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.aboutToolStripMenuItem.Text = "&About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // profileInfoPanelUserControl
            // 
            this.profileInfoPanelUserControl.Dock = DockStyle.Top;
            this.profileInfoPanelUserControl.Location = new System.Drawing.Point(0, 49);
            this.profileInfoPanelUserControl.Margin = new Padding(3, 3, 0, 3);
            this.profileInfoPanelUserControl.Name = "profileInfoPanelUserControl";
            this.profileInfoPanelUserControl.Profile = null;
            this.profileInfoPanelUserControl.Size = new System.Drawing.Size(1032, 30);
            this.profileInfoPanelUserControl.Source = ProfileSourceType.NotLoaded;
            this.profileInfoPanelUserControl.TabIndex = 5;
            this.profileInfoPanelUserControl.Load += new System.EventHandler(this.profileInfoPanelUserControl_Load);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1032, 539);
            this.Controls.Add(this.navigationListBox);
            this.Controls.Add(this.mainPanel);
            this.Controls.Add(this.profileInfoPanelUserControl);
            this.Controls.Add(this.mainToolStrip);
            this.Controls.Add(this.mainStatusStrip);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = menuStrip1;
            this.MinimumSize = new Size(640, 480);
            this.Name = "MainForm";
            this.Text = "FM42XX Configurator";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.FormClosing += new FormClosingEventHandler(this.MainForm_FormClosing);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.LocationChanged += new System.EventHandler(this.MainForm_LocationChanged);
            this.mainStatusStrip.ResumeLayout(false);
            this.mainStatusStrip.PerformLayout();
            this.mainToolStrip.ResumeLayout(false);
            this.mainToolStrip.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion        

        private StatusStrip mainStatusStrip;
        private ToolStrip mainToolStrip;
        private Panel mainPanel;
        private ListBox navigationListBox;
        private ToolStripProgressBar mainToolStripProgressBar;
        private ToolStripDropDownButton readProfileToolStripDropDownButton;
        private ToolStripMenuItem profile0ToolStripMenuItem;
        private ToolStripMenuItem profile1ToolStripMenuItem;
        private ToolStripMenuItem profile2ToolStripMenuItem;
        private ToolStripMenuItem profile3ToolStripMenuItem;
        private ToolStripDropDownButton sendProfileToolStripDropDownButton;
        private ToolStripMenuItem profile1ToolStripMenuItem1;
        private ToolStripMenuItem profile2ToolStripMenuItem1;
        private ToolStripMenuItem profile3ToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton loadProfileFromFileToolStripButton;
        private ToolStripButton saveProfileToFileToolStripButton;
        private ToolStripStatusLabel mainToolStripStatusLabel;
        private ProfileInfoPanelUserControl profileInfoPanelUserControl;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem profileToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem readProfileFromFlashToolStripMenuItem;
        private ToolStripMenuItem profileNo0ToolStripMenuItem;
        private ToolStripMenuItem profileNo1ToolStripMenuItem1;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripMenuItem profileNo2ToolStripMenuItem;
        private ToolStripMenuItem profileNo3ToolStripMenuItem1;
        private ToolStripMenuItem saveProfileToFlashToolStripMenuItem;
        private ToolStripMenuItem flashNo1ToolStripMenuItem;
        private ToolStripMenuItem flashNo2ToolStripMenuItem;
        private ToolStripMenuItem flashNo3ToolStripMenuItem;
        private ToolStripMenuItem loadProfileFromFileToolStripMenuItem;
        private ToolStripMenuItem saveProfileToFileToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem profile4ToolStripMenuItem;
        private ToolStripMenuItem profileNo4ToolStripMenuItem;
        private ToolStripMenuItem profile4ToolStripMenuItem1;
        private ToolStripMenuItem flashNo4ToolStripMenuItem1;
        private ToolStripButton getImeiToolStripButton;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem getIMEINumberToolStripMenuItem;
        private ToolStripButton resetDeviceToolStripButton;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem resetDeviceToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton actualProfileToolStripButton;
        private ToolStripMenuItem getActualProfileToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton getGlobalParametersToolStripButton;
        private ToolStripButton loadDefaultProfileToolStripButton;
        private ToolStripMenuItem loadDefaultProfileToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton sensorsToolStripButton;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripButton sendFileToolStripButton;
    }
}
