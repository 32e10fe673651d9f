/*
 * Edits the GPRS section of a profile: the enable flag, APN, APN user name and password, target IP
 * address and port, each bound two-way to profile.Gprs through one BindingSource. SetDataBindings
 * builds these bindings from the current _profile, ClearDataBindings removes them, and EndEdit
 * flushes pending values into the profile. The parameter table is enabled only while the enable
 * selector's index is 0, and this is rechecked on every selection change.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FM42XXConfigurator.Configuration
{
	public class GprsUserControl : ConfigurationPanelUserControl, IConfigurationControl
	{
		/// <summary>
		/// Null until SetDataBindings runs, which is why EndEdit checks it before use.
		/// </summary>
		BindingSource _bindingSource;

		private System.ComponentModel.IContainer components;
		private global::FM42XXConfigurator.Configuration.ControlsEx.EnableUserControl enableUserControl;
		private System.Windows.Forms.TableLayoutPanel paramsTableLayoutPanel;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox apnTextBox;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox userNameTextBox;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox pwdTextBox;
		private IPAddressControlLib.IPAddressControl ipAddressControl;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.NumericUpDown portNumericUpDown;
		
		public GprsUserControl()
		{
			InitializeComponent();
			
			// InitializeComponent sets SelectedIndex to -1, so the parameters start disabled until
			// a value is selected or bound.
			this.CheckEnable();
		}
		
		public override void EndEdit()
		{
			base.EndEdit();
			
			if(this._bindingSource != null)
			{
				// Commits the pending edit on the bound Gprs object after the base class has
				// finished its own EndEdit.
				this._bindingSource.EndEdit();
			}
		}

		protected override void SetDataBindings()
		{
			base.SetDataBindings();
			
			// An empty data member binds the BindingSource to the Gprs object itself, so each
			// property name below is a member of that object.
			this._bindingSource = new BindingSource(this._profile.Gprs, string.Empty);

			this.enableUserControl.DataBindings.Add("SelectedValue", this._bindingSource, "Enable");
			// OnPropertyChanged writes each keystroke or selection to the profile at once instead
			// of waiting for validation; index 0 is this binding only because ClearDataBindings
			// emptied the collection first.
			this.enableUserControl.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;						
			
			this.apnTextBox.DataBindings.Add("Text", this._bindingSource, "Apn");
			this.apnTextBox.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
			
			this.userNameTextBox.DataBindings.Add("Text", this._bindingSource, "UserName");
			this.userNameTextBox.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
			
			this.pwdTextBox.DataBindings.Add("Text", this._bindingSource, "Password");
			this.pwdTextBox.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
			
			this.ipAddressControl.DataBindings.Add("Text", this._bindingSource, "Ip");
			this.ipAddressControl.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
			
			// Port binds Text with formatting disabled and its update mode passed directly, and
			// the resulting Binding is handed to SetBindingHandlers.
			SetBindingHandlers(portNumericUpDown.DataBindings.Add("Text", this._bindingSource, "Port", false, 
			                                                     DataSourceUpdateMode.OnPropertyChanged));
		}
		protected override void ClearDataBindings()
		{
			base.ClearDataBindings();
			// Every binding added in SetDataBindings is removed so that the next call can add them
			// again; Windows Forms rejects a second binding to the same property.
			this.enableUserControl.DataBindings.Clear();
			this.apnTextBox.DataBindings.Clear();
			this.userNameTextBox.DataBindings.Clear();
			this.pwdTextBox.DataBindings.Clear();
			this.ipAddressControl.DataBindings.Clear();
			this.portNumericUpDown.DataBindings.Clear();
		}
		
		private void enableUserControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.CheckEnable();
		}
		
		private void CheckEnable()
		{
			// Only index 0 enables the fields; -1 or any other index disables every parameter at
			// once.
			this.paramsTableLayoutPanel.Enabled = (this.enableUserControl.SelectedIndex == 0);
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.enableUserControl = new FM42XXConfigurator.Configuration.ControlsEx.EnableUserControl();
			this.paramsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.portNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.label6 = new System.Windows.Forms.Label();
			this.ipAddressControl = new IPAddressControlLib.IPAddressControl();
			this.label5 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.apnTextBox = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.userNameTextBox = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.pwdTextBox = new System.Windows.Forms.TextBox();
			this.mainGroupBox.SuspendLayout();
			this.paramsTableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.portNumericUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// mainGroupBox
			// 
			this.mainGroupBox.Controls.Add(this.paramsTableLayoutPanel);
			this.mainGroupBox.Controls.Add(this.enableUserControl);
			this.mainGroupBox.Size = new System.Drawing.Size(517, 194);
			this.mainGroupBox.Text = "Gprs";
			// 
			// enableUserControl
			// 
			this.enableUserControl.Label = "Enable:";
			this.enableUserControl.Location = new System.Drawing.Point(6, 19);
			this.enableUserControl.Name = "enableUserControl";
			this.enableUserControl.SelectedIndex = -1;
			this.enableUserControl.Size = new System.Drawing.Size(186, 31);
			this.enableUserControl.TabIndex = 1;
			this.enableUserControl.SelectedIndexChanged += new System.EventHandler(this.enableUserControl_SelectedIndexChanged);
			// 
			// paramsTableLayoutPanel
			// 
			this.paramsTableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
									| System.Windows.Forms.AnchorStyles.Right)));
			this.paramsTableLayoutPanel.AutoSize = true;
			this.paramsTableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
			this.paramsTableLayoutPanel.ColumnCount = 2;
			this.paramsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 121F));
			this.paramsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.paramsTableLayoutPanel.Controls.Add(this.portNumericUpDown, 1, 4);
			this.paramsTableLayoutPanel.Controls.Add(this.label6, 0, 4);
			this.paramsTableLayoutPanel.Controls.Add(this.ipAddressControl, 1, 3);
			this.paramsTableLayoutPanel.Controls.Add(this.label5, 0, 3);
			this.paramsTableLayoutPanel.Controls.Add(this.label2, 0, 0);
			this.paramsTableLayoutPanel.Controls.Add(this.apnTextBox, 1, 0);
			this.paramsTableLayoutPanel.Controls.Add(this.label3, 0, 1);
			this.paramsTableLayoutPanel.Controls.Add(this.userNameTextBox, 1, 1);
			this.paramsTableLayoutPanel.Controls.Add(this.label4, 0, 2);
			this.paramsTableLayoutPanel.Controls.Add(this.pwdTextBox, 1, 2);
			this.paramsTableLayoutPanel.Location = new System.Drawing.Point(198, 19);
			this.paramsTableLayoutPanel.Name = "paramsTableLayoutPanel";
			this.paramsTableLayoutPanel.RowCount = 5;
			this.paramsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.paramsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.paramsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.paramsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.paramsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.paramsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.paramsTableLayoutPanel.Size = new System.Drawing.Size(381, 148);
			this.paramsTableLayoutPanel.TabIndex = 2;
			// 
			// portNumericUpDown
			// 
			this.portNumericUpDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.portNumericUpDown.Location = new System.Drawing.Point(128, 120);
			this.portNumericUpDown.Maximum = new decimal(new int[] {
									65535,
									0,
									0,
									0});
			this.portNumericUpDown.Name = "portNumericUpDown";
			this.portNumericUpDown.Size = new System.Drawing.Size(92, 20);
			this.portNumericUpDown.TabIndex = 6;
			// 
			// label6
			// 
			this.label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(5, 123);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(63, 13);
			this.label6.TabIndex = 10;
			this.label6.Text = "Target Port:";
			// 
			// ipAddressControl
			// 
			this.ipAddressControl.BackColor = System.Drawing.SystemColors.Window;
			this.ipAddressControl.Location = new System.Drawing.Point(128, 89);
			this.ipAddressControl.MinimumSize = new System.Drawing.Size(136, 20);
			this.ipAddressControl.Name = "ipAddressControl";
			this.ipAddressControl.ReadOnly = false;
			this.ipAddressControl.Size = new System.Drawing.Size(136, 20);
			this.ipAddressControl.TabIndex = 5;
			// 
			// label5
			// 
			this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(5, 92);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(94, 13);
			this.label5.TabIndex = 9;
			this.label5.Text = "Target IP address:";
			// 
			// label2
			// 
			this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(5, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(32, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "APN:";
			// 
			// apnTextBox
			// 
			this.apnTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.apnTextBox.Location = new System.Drawing.Point(128, 5);
			this.apnTextBox.MaxLength = 32;
			this.apnTextBox.Name = "apnTextBox";
			this.apnTextBox.Size = new System.Drawing.Size(185, 20);
			this.apnTextBox.TabIndex = 2;
			// 
			// label3
			// 
			this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(5, 36);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(84, 13);
			this.label3.TabIndex = 4;
			this.label3.Text = "APN user name:";
			// 
			// userNameTextBox
			// 
			this.userNameTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.userNameTextBox.Location = new System.Drawing.Point(128, 33);
			this.userNameTextBox.MaxLength = 30;
			this.userNameTextBox.Name = "userNameTextBox";
			this.userNameTextBox.Size = new System.Drawing.Size(136, 20);
			this.userNameTextBox.TabIndex = 3;
			// 
			// label4
			// 
			this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(5, 64);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(80, 13);
			this.label4.TabIndex = 6;
			this.label4.Text = "APN password:";
			// 
			// pwdTextBox
			// 
			this.pwdTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.pwdTextBox.Location = new System.Drawing.Point(128, 61);
			this.pwdTextBox.MaxLength = 30;
			this.pwdTextBox.Name = "pwdTextBox";
			this.pwdTextBox.PasswordChar = '*';
			this.pwdTextBox.Size = new System.Drawing.Size(136, 20);
			this.pwdTextBox.TabIndex = 4;
			// 
			// GprsUserControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Name = "GprsUserControl";
			this.Size = new System.Drawing.Size(517, 194);
			this.mainGroupBox.ResumeLayout(false);
			this.mainGroupBox.PerformLayout();
			this.paramsTableLayoutPanel.ResumeLayout(false);
			this.paramsTableLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.portNumericUpDown)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
