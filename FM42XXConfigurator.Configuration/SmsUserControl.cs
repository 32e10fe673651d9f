/*
 * Binds the profile's Sms object to an enable selector, a timeout spinner, and login and password
 * boxes through one BindingSource. The overrides of SetDataBindings and ClearDataBindings call the
 * base first and then add or remove this panel's own bindings. EndEdit commits the base's pending
 * edits and then those of the local BindingSource. Changing the enable selector runs CheckEnable,
 * which greys out the parameter table unless the first choice is picked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FM42XXConfigurator.Configuration
{
	/// <summary>
	/// Edits the Sms part of the profile: Enable, Timeout, Login and Password. The table is
	/// enabled only while index 0 is selected.
	/// </summary>
	public class SmsUserControl : ConfigurationPanelUserControl, IConfigurationControl
	{
		/// <summary>
		/// A new source is created on each SetDataBindings call, and the field is null until the
		/// first one, hence the null check in EndEdit.
		/// </summary>
		BindingSource _bindingSource;

		private System.ComponentModel.IContainer components;
		private global::FM42XXConfigurator.Configuration.ControlsEx.EnableUserControl enableUserControl;
		private System.Windows.Forms.TableLayoutPanel paramsTableLayoutPanel;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.NumericUpDown timeoutNumericUpDown;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox loginTextBox;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox pwdTextBox;

		public SmsUserControl()
		{
			InitializeComponent();

			// SelectedIndex starts at -1, so the table starts disabled.
			this.CheckEnable();
		}

		public override void EndEdit()
		{
			base.EndEdit();

			if(this._bindingSource != null)
			{
				this._bindingSource.EndEdit();
			}
		}

		protected override void SetDataBindings()
		{
			base.SetDataBindings();

			// An empty data member binds the Sms object itself, so _profile must already be set
			// when this runs.
			this._bindingSource = new BindingSource(this._profile.Sms, string.Empty);

			this.enableUserControl.DataBindings.Add("SelectedValue", this._bindingSource, "Enable");
			// OnPropertyChanged writes each change into Sms at once instead of waiting for the
			// control to lose focus.
			this.enableUserControl.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

			// The spinner's Text is bound rather than its Value; the designer caps it at 65535.
			SetBindingHandlers(this.timeoutNumericUpDown.DataBindings.Add("Text", this._bindingSource, "Timeout", false,
			                                                              DataSourceUpdateMode.OnPropertyChanged));

			this.loginTextBox.DataBindings.Add("Text", this._bindingSource, "Login");
			this.loginTextBox.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

			this.pwdTextBox.DataBindings.Add("Text", this._bindingSource, "Password");
			this.pwdTextBox.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
		}

		/// <summary>
		/// Each control's bindings must be cleared before SetDataBindings runs again, since binding
		/// the same property twice is rejected.
		/// </summary>
		protected override void ClearDataBindings()
		{
			base.ClearDataBindings();
			this.enableUserControl.DataBindings.Clear();
			this.timeoutNumericUpDown.DataBindings.Clear();
			this.loginTextBox.DataBindings.Clear();
			this.pwdTextBox.DataBindings.Clear();
		}

		private void enableUserControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.CheckEnable();
		}

		private void CheckEnable()
		{
			// Only index 0 enables the table; -1 (nothing chosen) and every other index disable
			// it.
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
			this.label2 = new System.Windows.Forms.Label();
			this.timeoutNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.loginTextBox = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.pwdTextBox = new System.Windows.Forms.TextBox();
			this.mainGroupBox.SuspendLayout();
			this.paramsTableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.timeoutNumericUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// mainGroupBox
			// 
			this.mainGroupBox.Controls.Add(this.paramsTableLayoutPanel);
			this.mainGroupBox.Controls.Add(this.enableUserControl);
			this.mainGroupBox.Size = new System.Drawing.Size(517, 124);
			this.mainGroupBox.Text = "SMS";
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
			this.paramsTableLayoutPanel.Controls.Add(this.label2, 0, 0);
			this.paramsTableLayoutPanel.Controls.Add(this.timeoutNumericUpDown, 1, 0);
			this.paramsTableLayoutPanel.Controls.Add(this.label3, 0, 1);
			this.paramsTableLayoutPanel.Controls.Add(this.loginTextBox, 1, 1);
			this.paramsTableLayoutPanel.Controls.Add(this.label4, 0, 2);
			this.paramsTableLayoutPanel.Controls.Add(this.pwdTextBox, 1, 2);
			this.paramsTableLayoutPanel.Location = new System.Drawing.Point(198, 19);
			this.paramsTableLayoutPanel.Name = "paramsTableLayoutPanel";
			this.paramsTableLayoutPanel.RowCount = 3;
			this.paramsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.paramsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.paramsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.paramsTableLayoutPanel.Size = new System.Drawing.Size(313, 86);
			this.paramsTableLayoutPanel.TabIndex = 2;
			// 
			// label2
			// 
			this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(5, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(48, 13);
			this.label2.TabIndex = 0;
			this.label2.Text = "Timeout:";
			// 
			// timeoutNumericUpDown
			// 
			this.timeoutNumericUpDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.timeoutNumericUpDown.Location = new System.Drawing.Point(128, 5);
			this.timeoutNumericUpDown.Maximum = new decimal(new int[] {
									65535,
									0,
									0,
									0});
			this.timeoutNumericUpDown.Name = "timeoutNumericUpDown";
			this.timeoutNumericUpDown.Size = new System.Drawing.Size(92, 20);
			this.timeoutNumericUpDown.TabIndex = 1;
			// 
			// label3
			// 
			this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(5, 36);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(36, 13);
			this.label3.TabIndex = 2;
			this.label3.Text = "Login:";
			// 
			// loginTextBox
			// 
			this.loginTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.loginTextBox.Location = new System.Drawing.Point(128, 33);
			this.loginTextBox.Name = "loginTextBox";
			this.loginTextBox.Size = new System.Drawing.Size(136, 20);
			this.loginTextBox.TabIndex = 2;
			// 
			// label4
			// 
			this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(5, 64);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(56, 13);
			this.label4.TabIndex = 4;
			this.label4.Text = "Password:";
			// 
			// pwdTextBox
			// 
			this.pwdTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.pwdTextBox.Location = new System.Drawing.Point(128, 61);
			this.pwdTextBox.Name = "pwdTextBox";
			this.pwdTextBox.PasswordChar = '*';
			this.pwdTextBox.Size = new System.Drawing.Size(136, 20);
			this.pwdTextBox.TabIndex = 3;
			// 
			// SmsUserControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Name = "SmsUserControl";
			this.Size = new System.Drawing.Size(517, 124);
			this.mainGroupBox.ResumeLayout(false);
			this.mainGroupBox.PerformLayout();
			this.paramsTableLayoutPanel.ResumeLayout(false);
			this.paramsTableLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.timeoutNumericUpDown)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
