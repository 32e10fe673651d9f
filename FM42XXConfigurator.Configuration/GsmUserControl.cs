using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace FM42XXConfigurator.Configuration
{
	/// <summary>
	/// Edits the GSM part of the profile: the server number (ServerNum), the secure numbers
	/// (Securenum) and the five specific numbers (Gsm: Min, Max, PhoneNumber).
	/// </summary>
	public class GsmUserControl : ConfigurationPanelUserControl, IConfigurationControl
	{
		/// <summary>
		/// All three stay null until SetDataBindings runs, which is why EndEdit checks each one
		/// before use.
		/// </summary>
		BindingSource _serverNumBindingSource;
		BindingSource _secureNumBindingSource;
		BindingSource _gsmBindingSource;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TableLayoutPanel paramsTableLayoutPanel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox serverNumTextBox;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.DataGridView secureNumDataGridView;
		private System.Windows.Forms.DataGridViewTextBoxColumn Nr;
		private System.Windows.Forms.DataGridViewTextBoxColumn SecureNum;
		private System.Windows.Forms.Label label3;
		private global::FM42XXConfigurator.Configuration.ControlsEx.SpecificNumbersUserControl specificNumbersUserControl;

		public GsmUserControl()
		{
			InitializeComponent();

			// Keeps only the designer's Nr and number columns.
			this.secureNumDataGridView.AutoGenerateColumns = false;
			this.SecureNum.HeaderText = Properties.Resources.Number;
		}

		public override void EndEdit()
		{
			base.EndEdit();

			// The grid commits its open cell first, then the sources push it into the rows.
			this.secureNumDataGridView.EndEdit();

			if (this._serverNumBindingSource != null)
			{
				this._serverNumBindingSource.EndEdit();
			}
			if (this._secureNumBindingSource != null)
			{
				this._secureNumBindingSource.EndEdit();
			}
			if (this._gsmBindingSource != null)
			{
				// The specific numbers are bound to each row on its own and write on validation, so
				// their values are written here and each row ends its edit.
				foreach (Control control in this.specificNumbersUserControl.Controls)
				{
					foreach (Binding binding in control.DataBindings)
					{
						binding.WriteValue();
					}
				}
				foreach (DataRowView view in this._gsmBindingSource)
				{
					view.EndEdit();
				}
			}
		}

		protected override void SetDataBindings()
		{
			base.SetDataBindings();

			// An empty data member binds to the table's rows. The text box follows the source's
			// current row, which is the first unless Position is moved.
			this._serverNumBindingSource = new BindingSource(this._profile.ServerNum, string.Empty);
			this._secureNumBindingSource = new BindingSource(this._profile.Securenum, string.Empty);
			this._gsmBindingSource = new BindingSource(this._profile.Gsm, string.Empty);

			this.serverNumTextBox.DataBindings.Add("Text", this._serverNumBindingSource, "ServerPhoneNum");
			// OnPropertyChanged writes each keystroke to the row instead of waiting for the box to
			// validate, so the value is in the profile even if focus never leaves it.
			this.serverNumTextBox.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

			this.secureNumDataGridView.DataSource = this._secureNumBindingSource;

			// Needs five Gsm rows.
			this.specificNumbersUserControl.Source = this._gsmBindingSource;
		}

		protected override void ClearDataBindings()
		{
			base.ClearDataBindings();
			this.serverNumTextBox.DataBindings.Clear();
			// Detaching the grid lets go of the rows of the profile being unbound.
			this.secureNumDataGridView.DataSource = null;
			// The per-row bindings are on the child controls, so each one is cleared here. Leaving
			// them would keep them tied to the old Gsm rows.
			foreach (Control control in this.specificNumbersUserControl.Controls)
			{
				control.DataBindings.Clear();
			}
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
			this.paramsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.label1 = new System.Windows.Forms.Label();
			this.serverNumTextBox = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.secureNumDataGridView = new System.Windows.Forms.DataGridView();
			this.Nr = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.SecureNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.label3 = new System.Windows.Forms.Label();
			this.specificNumbersUserControl = new FM42XXConfigurator.Configuration.ControlsEx.SpecificNumbersUserControl();
			this.mainGroupBox.SuspendLayout();
			this.paramsTableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.secureNumDataGridView)).BeginInit();
			this.SuspendLayout();
			// 
			// mainGroupBox
			// 
			this.mainGroupBox.Controls.Add(this.specificNumbersUserControl);
			this.mainGroupBox.Controls.Add(this.label3);
			this.mainGroupBox.Controls.Add(this.secureNumDataGridView);
			this.mainGroupBox.Controls.Add(this.label2);
			this.mainGroupBox.Controls.Add(this.paramsTableLayoutPanel);
			this.mainGroupBox.Size = new System.Drawing.Size(640, 327);
			this.mainGroupBox.Text = "GSM";
			// 
			// paramsTableLayoutPanel
			// 
			this.paramsTableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
			this.paramsTableLayoutPanel.ColumnCount = 2;
			this.paramsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 121F));
			this.paramsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.paramsTableLayoutPanel.Controls.Add(this.label1, 0, 0);
			this.paramsTableLayoutPanel.Controls.Add(this.serverNumTextBox, 1, 0);
			this.paramsTableLayoutPanel.Location = new System.Drawing.Point(6, 19);
			this.paramsTableLayoutPanel.Name = "paramsTableLayoutPanel";
			this.paramsTableLayoutPanel.RowCount = 1;
			this.paramsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.paramsTableLayoutPanel.Size = new System.Drawing.Size(313, 30);
			this.paramsTableLayoutPanel.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(5, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(80, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Server number:";
			// 
			// serverNumTextBox
			// 
			this.serverNumTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.serverNumTextBox.Location = new System.Drawing.Point(128, 5);
			this.serverNumTextBox.MaxLength = 16;
			this.serverNumTextBox.Name = "serverNumTextBox";
			this.serverNumTextBox.Size = new System.Drawing.Size(136, 20);
			this.serverNumTextBox.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(6, 56);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(87, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Secure numbers:";
			// 
			// secureNumDataGridView
			// 
			this.secureNumDataGridView.AllowUserToAddRows = false;
			this.secureNumDataGridView.AllowUserToDeleteRows = false;
			this.secureNumDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)));
			this.secureNumDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.secureNumDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.Nr,
			this.SecureNum});
			this.secureNumDataGridView.Location = new System.Drawing.Point(6, 72);
			this.secureNumDataGridView.Name = "secureNumDataGridView";
			this.secureNumDataGridView.Size = new System.Drawing.Size(207, 249);
			this.secureNumDataGridView.TabIndex = 3;
			// 
			// Nr
			// 
			this.Nr.DataPropertyName = "Num";
			this.Nr.HeaderText = "Nr.";
			this.Nr.Name = "Nr";
			this.Nr.ReadOnly = true;
			this.Nr.Width = 40;
			// 
			// SecureNum
			// 
			this.SecureNum.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.SecureNum.DataPropertyName = "SecureNum";
			this.SecureNum.MaxInputLength = 16;
			this.SecureNum.Name = "SecureNum";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(225, 56);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(92, 13);
			this.label3.TabIndex = 4;
			this.label3.Text = "Specific numbers:";
			// 
			// specificNumbersUserControl
			// 
			this.specificNumbersUserControl.AutoSize = true;
			this.specificNumbersUserControl.ColumnCount = 7;
			this.specificNumbersUserControl.Location = new System.Drawing.Point(225, 72);
			this.specificNumbersUserControl.Name = "specificNumbersUserControl";
			this.specificNumbersUserControl.RowCount = 5;
			this.specificNumbersUserControl.Size = new System.Drawing.Size(400, 140);
			this.specificNumbersUserControl.TabIndex = 5;
			// 
			// GsmUserControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Name = "GsmUserControl";
			this.Size = new System.Drawing.Size(640, 327);
			this.mainGroupBox.ResumeLayout(false);
			this.mainGroupBox.PerformLayout();
			this.paramsTableLayoutPanel.ResumeLayout(false);
			this.paramsTableLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.secureNumDataGridView)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
