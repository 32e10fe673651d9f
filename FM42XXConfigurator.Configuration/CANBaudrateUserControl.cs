/*
 * Fills a drop-down from the fixed list of rates and keeps its selected value in the current row
 * of the profile table through one BindingSource. SetDataBindings and ClearDataBindings attach and
 * detach that link, and EndEdit commits it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FM42XXConfigurator.Configuration.Properties;

namespace FM42XXConfigurator.Configuration
{
	/// <summary>
	/// Edits the CAN baud rate of the profile (the Baudrate column of the Profile table). MainForm
	/// docks it above the I/O page.
	/// </summary>
	public class CANBaudrateUserControl : ConfigurationPanelUserControl, IConfigurationControl
	{
		/// <summary>
		/// Values are those of the Baudrate column: 0 is the automatic baud rate, the others kbit/s.
		/// </summary>
		private static readonly KeyValuePair<String, UInt32>[] baudrates = new[] {
			new KeyValuePair<string, uint>(Resources.Autobaudrate, (uint)CANBaudrate.AutoBaudrate),
			new KeyValuePair<string, uint>("50 kbit/s", (uint)CANBaudrate.Baudrate_50),
			new KeyValuePair<string, uint>("100 kbit/s", (uint)CANBaudrate.Baudrate_100),
			new KeyValuePair<string, uint>("125 kbit/s", (uint)CANBaudrate.Baudrate_125),
			new KeyValuePair<string, uint>("250 kbit/s", (uint)CANBaudrate.Baudrate_250),
			new KeyValuePair<string, uint>("500 kbit/s", (uint)CANBaudrate.Baudrate_500),
		};

		/// <summary>
		/// Null until SetDataBindings runs; EndEdit skips it until then.
		/// </summary>
		BindingSource _bindingSource;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox baudrateComboBox;

		public CANBaudrateUserControl()
		{
			InitializeComponent();

			// The members are set before DataSource, so from the first fill the list shows each
			// Key and SelectedValue returns its uint Value.
			this.baudrateComboBox.DisplayMember = "Key";
			this.baudrateComboBox.ValueMember = "Value";
			this.baudrateComboBox.DataSource = baudrates;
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

			this._bindingSource = new BindingSource(this._profile._Profile, string.Empty);

			// A stored Baudrate that matches no Value leaves the box with no selection.
			this.baudrateComboBox.DataBindings.Add("SelectedValue", this._bindingSource, "Baudrate");
			// Writes each choice to the row at once rather than on validation.
			this.baudrateComboBox.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
		}

		protected override void ClearDataBindings()
		{
			base.ClearDataBindings();
			this.baudrateComboBox.DataBindings.Clear();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The DropDownList style set below allows only the listed rates and no free text.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.baudrateComboBox = new System.Windows.Forms.ComboBox();
			this.mainGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainGroupBox
			// 
			this.mainGroupBox.Controls.Add(this.baudrateComboBox);
			this.mainGroupBox.Controls.Add(this.label1);
			this.mainGroupBox.Size = new System.Drawing.Size(556, 50);
			this.mainGroupBox.Text = "CAN";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(9, 22);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Baudrate:";
			// 
			// baudrateComboBox
			// 
			this.baudrateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.baudrateComboBox.Location = new System.Drawing.Point(86, 19);
			this.baudrateComboBox.Name = "baudrateComboBox";
			this.baudrateComboBox.Size = new System.Drawing.Size(121, 21);
			this.baudrateComboBox.TabIndex = 1;
			// 
			// CANBaudrateUserControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Name = "CANBaudrateUserControl";
			this.Size = new System.Drawing.Size(556, 50);
			this.mainGroupBox.ResumeLayout(false);
			this.mainGroupBox.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
