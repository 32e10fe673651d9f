/*
 * Shows the shared serial port's state and the profile source, and opens or closes
 * GpsSerialPort.Instance when the button is clicked. On Connect it raises COMPortSelected with the
 * chosen name before calling Open, so a subscriber can point the shared port at it. The button
 * text and the list's enabled state then follow whether Open or Close succeeded. Setting Profile
 * or Source redraws the source label through ShowSource, which looks up a resource string named
 * after the source value. The owner fills in the modem version with SetModemVesion, and
 * UpdateGUIOnClose is public so the owner can reset the panel too.
 */
using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Windows.Forms;

using FM42XXConfigurator.Common;
using FM42XXConfigurator.Configuration.Properties;
using FM42XXConfigurator.Protocol;

namespace FM42XXConfigurator.Configuration
{
	/// <summary>
	/// The panel above the pages: the serial port list with Connect/Disconnect, the source of the
	/// profile and the modem version.
	/// </summary>
	public class ProfileInfoPanelUserControl : UserControl
	{
		/// <summary>
		/// Carries the name of the port chosen before it is opened.
		/// </summary>
		public class COMPortSelectedEventArgs : EventArgs
		{
			/// <summary>
			/// Set once by the constructor and only read after that.
			/// </summary>
			private string _portName;

			public COMPortSelectedEventArgs(string portName)
			{
				_portName = portName;
			}

			public string PortName
			{
				get { return _portName; }
			}
		}

		/// <summary>
		/// Both fields are read by ShowSource; change them through the properties so the label is
		/// redrawn.
		/// </summary>
		private Profile _profile;
		private ProfileSourceType _source;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label portLabel;
		private System.Windows.Forms.ComboBox portComboBox;
		private System.Windows.Forms.Button connectButton;
		private System.Windows.Forms.Label sourceLabel;
		private System.Windows.Forms.Label modemLabel;
		private System.Windows.Forms.Label modemVersionLabel;

		/// <summary>
		/// Raised on Connect, before the port is opened, so the owner can set the port name.
		/// </summary>
		public event EventHandler<COMPortSelectedEventArgs> COMPortSelected;

		public ProfileInfoPanelUserControl()
		{
			InitializeComponent();

			this.connectButton.Text = Resources.Connect;
			this.modemVersionLabel.Text = Resources.NotAvailable;

			// The port that GpsSerialPort chose is preselected when it is in the list.
			this.portComboBox.Items.AddRange(SerialPort.GetPortNames());
			this.portComboBox.SelectedItem = GpsSerialPort.Instance.PortName;
			// If the shared port's name is not in the list, SelectedIndex stays -1 and the first
			// port is taken instead; for example, with COM7 preferred and only COM1 and COM3
			// present, COM1 is selected. With no ports at all nothing is selected, and Connect
			// then does nothing.
			if (this.portComboBox.SelectedIndex == -1 && this.portComboBox.Items.Count > 0)
			{
				this.portComboBox.SelectedIndex = 0;
			}
			// _profile is still null here, so the label starts as not loaded.
			this.ShowSource();
		}

		/// <summary>
		/// Gets or sets the profile shown; without a profile holding data the source reads "not
		/// loaded".
		/// </summary>
		[Browsable(false)]
		public Profile Profile
		{
			get { return _profile; }
			set
			{
				_profile = value;
				this.ShowSource();
			}
		}

		public ProfileSourceType Source
		{
			get { return _source; }
			set
			{
				_source = value;
				this.ShowSource();
			}
		}

		/// <summary>
		/// The text stays until UpdateGUIOnClose puts back the not available text.
		/// </summary>
		public void SetModemVesion(string version)
		{
			this.modemVersionLabel.Text = version;
		}

		/// <summary>
		/// Puts the panel back to the closed port state.
		/// </summary>
		public void UpdateGUIOnClose()
		{
			this.connectButton.Text = Resources.Connect;
			this.portComboBox.Enabled = true;
			this.modemVersionLabel.Text = Resources.NotAvailable;
		}

		private void ShowSource()
		{
			// A profile counts only when it exists and HasData is true; otherwise the stored
			// source is ignored. The enum name builds the resource key, so a null profile gives
			// "Source_NotLoaded".
			ProfileSourceType source = (_profile != null && _profile.HasData) ? _source : ProfileSourceType.NotLoaded;
			this.sourceLabel.Text = Resources.ResourceManager.GetString("Source_" + source, Resources.Culture);
		}

		private void connectButton_Click(object sender, EventArgs e)
		{
			GpsSerialPort port = GpsSerialPort.Instance;
			if (port.IsOpen)
			{
				// The panel is reset only when Close reports success; on failure the button keeps
				// its Disconnect text.
				if (port.Close())
				{
					this.UpdateGUIOnClose();
				}
			}
			else if (this.portComboBox.SelectedItem != null)
			{
				// With no subscriber, Open uses whatever name the shared port already holds, which
				// may not be the one selected in the list.
				if (COMPortSelected != null)
				{
					COMPortSelected(this, new COMPortSelectedEventArgs((string)this.portComboBox.SelectedItem));
				}
				// If Open fails, the button and list stay in the closed state so the user can pick
				// another port.
				if (port.Open())
				{
					this.connectButton.Text = Resources.Disconnect;
					// The list is locked while the port is open so the selection cannot drift from
					// the port in use.
					this.portComboBox.Enabled = false;
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.portLabel = new System.Windows.Forms.Label();
			this.portComboBox = new System.Windows.Forms.ComboBox();
			this.connectButton = new System.Windows.Forms.Button();
			this.sourceLabel = new System.Windows.Forms.Label();
			this.modemLabel = new System.Windows.Forms.Label();
			this.modemVersionLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// portLabel
			// 
			this.portLabel.AutoSize = true;
			this.portLabel.Location = new System.Drawing.Point(3, 8);
			this.portLabel.Name = "portLabel";
			this.portLabel.Size = new System.Drawing.Size(29, 13);
			this.portLabel.TabIndex = 0;
			this.portLabel.Text = "Port:";
			// 
			// portComboBox
			// 
			this.portComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.portComboBox.Location = new System.Drawing.Point(38, 4);
			this.portComboBox.Name = "portComboBox";
			this.portComboBox.Size = new System.Drawing.Size(121, 21);
			this.portComboBox.TabIndex = 1;
			// 
			// connectButton
			// 
			this.connectButton.Location = new System.Drawing.Point(165, 3);
			this.connectButton.Name = "connectButton";
			this.connectButton.Size = new System.Drawing.Size(85, 23);
			this.connectButton.TabIndex = 2;
			this.connectButton.UseVisualStyleBackColor = true;
			this.connectButton.Click += new System.EventHandler(this.connectButton_Click);
			// 
			// sourceLabel
			// 
			this.sourceLabel.AutoSize = true;
			this.sourceLabel.Location = new System.Drawing.Point(280, 8);
			this.sourceLabel.Name = "sourceLabel";
			this.sourceLabel.Size = new System.Drawing.Size(100, 13);
			this.sourceLabel.TabIndex = 3;
			// 
			// modemLabel
			// 
			this.modemLabel.AutoSize = true;
			this.modemLabel.Location = new System.Drawing.Point(480, 8);
			this.modemLabel.Name = "modemLabel";
			this.modemLabel.Size = new System.Drawing.Size(79, 13);
			this.modemLabel.TabIndex = 4;
			this.modemLabel.Text = "Modem version:";
			// 
			// modemVersionLabel
			// 
			this.modemVersionLabel.AutoSize = true;
			this.modemVersionLabel.Location = new System.Drawing.Point(580, 8);
			this.modemVersionLabel.Name = "modemVersionLabel";
			this.modemVersionLabel.Size = new System.Drawing.Size(60, 13);
			this.modemVersionLabel.TabIndex = 5;
			// 
			// ProfileInfoPanelUserControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.portLabel);
			this.Controls.Add(this.portComboBox);
			this.Controls.Add(this.connectButton);
			this.Controls.Add(this.sourceLabel);
			this.Controls.Add(this.modemLabel);
			this.Controls.Add(this.modemVersionLabel);
			this.Name = "ProfileInfoPanelUserControl";
			this.Size = new System.Drawing.Size(1032, 30);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
