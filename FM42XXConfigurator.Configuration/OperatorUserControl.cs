/*
 * Edits a profile's send settings. The send period and time step are bound to the profile's
 * Operator table through their own binding source, and the operator codes are shown in a grid
 * bound to OperatorCode. Two week-time controls show the GPRS context and data SMS weekly
 * schedules. SetDataBindings unpacks the schedule bytes from the week-day and day-time tables into
 * those controls, and EndEdit commits pending edits and packs the controls back into the same
 * rows. ClearDataBindings undoes the bindings, and the grid accepts only integer codes from 0 to
 * 99999999.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

using FM42XXConfigurator.Common;

namespace FM42XXConfigurator.Configuration
{
	public class OperatorUserControl : ConfigurationPanelUserControl, IConfigurationControl
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TableLayoutPanel opTableLayoutPanel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown sendPeriodNumericUpDown;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TableLayoutPanel opListHead1TableLayoutPanel;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TableLayoutPanel opListTableLayoutPanel;
		private System.Windows.Forms.DataGridView opDataGridView;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private FM42XXConfigurator.Configuration.ControlsEx.WeekTimeUserControl sendWeekTimeUserControl;
		private FM42XXConfigurator.Configuration.ControlsEx.WeekTimeUserControl smsWeekTimeUserControl;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.NumericUpDown timeStepNumericUpDown;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.DataGridViewTextBoxColumn Nr;
		private System.Windows.Forms.DataGridViewTextBoxColumn Code;
		/// <summary>
		/// Both binding sources are created in SetDataBindings and stay null until then, which is
		/// why EndEdit checks them before use.
		/// </summary>
		private System.Windows.Forms.BindingSource _opBindingSource;
		private System.Windows.Forms.BindingSource _opCodeBindingSource;

		public OperatorUserControl()
		{
			InitializeComponent();

			// With auto-generation off, the grid shows only the designer's Nr and Code columns,
			// matched to table fields by DataPropertyName. It has to be set before DataSource is
			// assigned.
			opDataGridView.AutoGenerateColumns = false;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.opTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.label1 = new System.Windows.Forms.Label();
			this.sendPeriodNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.timeStepNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.label6 = new System.Windows.Forms.Label();
			this.opListHead1TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.opListTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.opDataGridView = new System.Windows.Forms.DataGridView();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.sendWeekTimeUserControl = new FM42XXConfigurator.Configuration.ControlsEx.WeekTimeUserControl();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.smsWeekTimeUserControl = new FM42XXConfigurator.Configuration.ControlsEx.WeekTimeUserControl();
			this.Nr = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.mainGroupBox.SuspendLayout();
			this.opTableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.sendPeriodNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.timeStepNumericUpDown)).BeginInit();
			this.opListHead1TableLayoutPanel.SuspendLayout();
			this.opListTableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.opDataGridView)).BeginInit();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainGroupBox
			// 
			this.mainGroupBox.Controls.Add(this.tabControl1);
			this.mainGroupBox.Controls.Add(this.opListTableLayoutPanel);
			this.mainGroupBox.Controls.Add(this.opListHead1TableLayoutPanel);
			this.mainGroupBox.Controls.Add(this.opTableLayoutPanel);
			this.mainGroupBox.Size = new System.Drawing.Size(540, 327);
			this.mainGroupBox.Text = "Send Parameters";
			// 
			// opTableLayoutPanel
			// 
			this.opTableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.opTableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
			this.opTableLayoutPanel.ColumnCount = 6;
			this.opTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.opTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.opTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.opTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 93F));
			this.opTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.opTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
			this.opTableLayoutPanel.Controls.Add(this.label1, 0, 0);
			this.opTableLayoutPanel.Controls.Add(this.sendPeriodNumericUpDown, 1, 0);
			this.opTableLayoutPanel.Controls.Add(this.label2, 2, 0);
			this.opTableLayoutPanel.Controls.Add(this.label5, 3, 0);
			this.opTableLayoutPanel.Controls.Add(this.timeStepNumericUpDown, 4, 0);
			this.opTableLayoutPanel.Controls.Add(this.label6, 5, 0);
			this.opTableLayoutPanel.Location = new System.Drawing.Point(6, 19);
			this.opTableLayoutPanel.Name = "opTableLayoutPanel";
			this.opTableLayoutPanel.RowCount = 1;
			this.opTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.opTableLayoutPanel.Size = new System.Drawing.Size(528, 29);
			this.opTableLayoutPanel.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(5, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(67, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Send period:";
			// 
			// sendPeriodNumericUpDown
			// 
			this.sendPeriodNumericUpDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.sendPeriodNumericUpDown.Location = new System.Drawing.Point(80, 5);
			this.sendPeriodNumericUpDown.Maximum = new decimal(new int[] {
			172800,
			0,
			0,
			0});
			this.sendPeriodNumericUpDown.Name = "sendPeriodNumericUpDown";
			this.sendPeriodNumericUpDown.Size = new System.Drawing.Size(92, 20);
			this.sendPeriodNumericUpDown.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(180, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(27, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "sec.";
			// 
			// label5
			// 
			this.label5.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(246, 8);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(56, 13);
			this.label5.TabIndex = 3;
			this.label5.Text = "Time step:";
			// 
			// timeStepNumericUpDown
			// 
			this.timeStepNumericUpDown.Location = new System.Drawing.Point(310, 5);
			this.timeStepNumericUpDown.Maximum = new decimal(new int[] {
			10000000,
			0,
			0,
			0});
			this.timeStepNumericUpDown.Name = "timeStepNumericUpDown";
			this.timeStepNumericUpDown.Size = new System.Drawing.Size(111, 20);
			this.timeStepNumericUpDown.TabIndex = 2;
			// 
			// label6
			// 
			this.label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(429, 8);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(23, 13);
			this.label6.TabIndex = 4;
			this.label6.Text = "ms.";
			// 
			// opListHead1TableLayoutPanel
			// 
			this.opListHead1TableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.opListHead1TableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
			this.opListHead1TableLayoutPanel.ColumnCount = 1;
			this.opListHead1TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.opListHead1TableLayoutPanel.Controls.Add(this.label4, 0, 1);
			this.opListHead1TableLayoutPanel.Controls.Add(this.label3, 0, 0);
			this.opListHead1TableLayoutPanel.Location = new System.Drawing.Point(317, 50);
			this.opListHead1TableLayoutPanel.Name = "opListHead1TableLayoutPanel";
			this.opListHead1TableLayoutPanel.RowCount = 2;
			this.opListHead1TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.opListHead1TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.opListHead1TableLayoutPanel.Size = new System.Drawing.Size(217, 21);
			this.opListHead1TableLayoutPanel.TabIndex = 1;
			// 
			// label4
			// 
			this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(5, 2);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(72, 13);
			this.label4.TabIndex = 0;
			this.label4.Text = "Operators List";
			// 
			// label3
			// 
			this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(5, 2);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(72, 1);
			this.label3.TabIndex = 0;
			this.label3.Text = "Operators List";
			// 
			// opListTableLayoutPanel
			// 
			this.opListTableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.opListTableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
			this.opListTableLayoutPanel.ColumnCount = 1;
			this.opListTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.opListTableLayoutPanel.Controls.Add(this.opDataGridView, 0, 0);
			this.opListTableLayoutPanel.Location = new System.Drawing.Point(317, 72);
			this.opListTableLayoutPanel.Name = "opListTableLayoutPanel";
			this.opListTableLayoutPanel.RowCount = 1;
			this.opListTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.opListTableLayoutPanel.Size = new System.Drawing.Size(217, 252);
			this.opListTableLayoutPanel.TabIndex = 2;
			// 
			// opDataGridView
			// 
			this.opDataGridView.AllowUserToAddRows = false;
			this.opDataGridView.AllowUserToDeleteRows = false;
			this.opDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.opDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.opDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.Nr,
			this.Code});
			this.opDataGridView.Location = new System.Drawing.Point(5, 5);
			this.opDataGridView.Name = "opDataGridView";
			this.opDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.opDataGridView.Size = new System.Drawing.Size(207, 242);
			this.opDataGridView.TabIndex = 1;
			this.opDataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.opDataGridView_CellValidating);
			this.opDataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.opDataGridView_DataError);
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)));
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Location = new System.Drawing.Point(6, 50);
			this.tabControl1.Multiline = true;
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(303, 274);
			this.tabControl1.TabIndex = 3;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.sendWeekTimeUserControl);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(295, 248);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "GPRS Context Week Time";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// sendWeekTimeUserControl
			// 
			this.sendWeekTimeUserControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.sendWeekTimeUserControl.Location = new System.Drawing.Point(3, 3);
			this.sendWeekTimeUserControl.Name = "sendWeekTimeUserControl";
			this.sendWeekTimeUserControl.Size = new System.Drawing.Size(289, 242);
			this.sendWeekTimeUserControl.TabIndex = 1;
			this.sendWeekTimeUserControl.WeekTime = null;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.smsWeekTimeUserControl);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(295, 256);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Data SMS Week Time";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// smsWeekTimeUserControl
			// 
			this.smsWeekTimeUserControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.smsWeekTimeUserControl.Location = new System.Drawing.Point(3, 3);
			this.smsWeekTimeUserControl.Name = "smsWeekTimeUserControl";
			this.smsWeekTimeUserControl.Size = new System.Drawing.Size(289, 250);
			this.smsWeekTimeUserControl.TabIndex = 1;
			this.smsWeekTimeUserControl.WeekTime = null;
			// 
			// Nr
			// 
			this.Nr.DataPropertyName = "OperatorCodeId";
			this.Nr.HeaderText = "Nr.";
			this.Nr.Name = "Nr";
			this.Nr.ReadOnly = true;
			this.Nr.Width = 50;
			// 
			// Code
			// 
			this.Code.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Code.DataPropertyName = "Code";
			this.Code.HeaderText = "Code";
			this.Code.MaxInputLength = 6;
			this.Code.Name = "Code";
			// 
			// OperatorUserControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Name = "OperatorUserControl";
			this.Size = new System.Drawing.Size(540, 327);
			this.mainGroupBox.ResumeLayout(false);
			this.opTableLayoutPanel.ResumeLayout(false);
			this.opTableLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.sendPeriodNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.timeStepNumericUpDown)).EndInit();
			this.opListHead1TableLayoutPanel.ResumeLayout(false);
			this.opListHead1TableLayoutPanel.PerformLayout();
			this.opListTableLayoutPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.opDataGridView)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region Overrides
		public override void EndEdit()
		{
			base.EndEdit();

			// The grid is committed first, so a cell still being edited reaches its binding source
			// before the binding sources commit to the tables.
			this.opDataGridView.EndEdit();

			if (_opBindingSource != null)
				_opBindingSource.EndEdit();

			if (_opCodeBindingSource != null)
				_opCodeBindingSource.EndEdit();

			this.sendWeekTimeUserControl.EndEdit();
			this.smsWeekTimeUserControl.EndEdit();

			// Without a profile, the schedules are not written back.
			if (_profile != null)
			{
				// In the packed array, index 0 is the week-day byte and index i+1 goes to day-time
				// row i. With 4 day-time rows, bytes 1 to 4 fill rows 0 to 3, so the array must
				// hold at least Count + 1 bytes.
				byte[] sendWeeklyTimeSchedule =
					WeeklyParamsConverter.WeekTime2Bytes(this.sendWeekTimeUserControl.WeekTime);

				_profile.SendWeekDay.Rows[0]["SendWDay"] = sendWeeklyTimeSchedule[0];
				for (int i = 0; i < _profile.SendDayTime.Count; i++)
				{
					_profile.SendDayTime.Rows[i]["SendDTime"] = sendWeeklyTimeSchedule[i + 1];
				}

				byte[] SmsWeekTimeSchedule =
					WeeklyParamsConverter.WeekTime2Bytes(this.smsWeekTimeUserControl.WeekTime);

				_profile.SmsWeekDay.Rows[0]["SmsWDay"] = SmsWeekTimeSchedule[0];
				for (int i = 0; i < _profile.SmsDayTime.Count; i++)
				{
					_profile.SmsDayTime.Rows[i]["SmsDTime"] = SmsWeekTimeSchedule[i + 1];
				}
			}
		}
		#endregion

		#region Implementation
		protected override void SetDataBindings()
		{
			base.SetDataBindings();

			// Operator should have is own binding source
			// because it needs explicit EndEdit() call
			_opBindingSource = new BindingSource(_profile.Operator, string.Empty);
			_opCodeBindingSource = new BindingSource(_profile.OperatorCode, string.Empty);

			// Bind send period
			ConfigurationPanelUserControl.SetBindingHandlers(
				sendPeriodNumericUpDown.DataBindings.Add("Text", _opBindingSource,
							 "SendPeriod", false, DataSourceUpdateMode.OnPropertyChanged));

			// Bind time step
			ConfigurationPanelUserControl.SetBindingHandlers(
				timeStepNumericUpDown.DataBindings.Add("Text", _opBindingSource,
							 "TimeStep", false, DataSourceUpdateMode.OnPropertyChanged));

			// Bind operator codes
			opDataGridView.DataSource = _opCodeBindingSource;

			// This reverses EndEdit's packing: the week-day byte comes from row 0, then one byte
			// per day-time row in order. The unboxing casts throw InvalidCastException unless the
			// columns hold byte values.
			byte sendWTimeSc = (byte)_profile.SendWeekDay.Rows[0]["SendWDay"];
			var sendDTimeSc = new byte[_profile.SendDayTime.Count];
			for (int i = 0; i < _profile.SendDayTime.Count; i++)
			{
				sendDTimeSc[i] = (byte)_profile.SendDayTime.Rows[i]["SendDTime"];
			}

			byte smsWTimeSc = (byte)_profile.SmsWeekDay.Rows[0]["SmsWDay"];
			var smsDTimeSc = new byte[_profile.SmsDayTime.Count];
			for (int i = 0; i < _profile.SmsDayTime.Count; i++)
			{
				smsDTimeSc[i] = (byte)_profile.SmsDayTime.Rows[i]["SmsDTime"];
			}

			this.sendWeekTimeUserControl.WeekTime =
				WeeklyParamsConverter.Bytes2WeekTime(sendWTimeSc, sendDTimeSc);

			this.smsWeekTimeUserControl.WeekTime =
				WeeklyParamsConverter.Bytes2WeekTime(smsWTimeSc, smsDTimeSc);
		}

		protected override void ClearDataBindings()
		{
			base.ClearDataBindings();

			sendPeriodNumericUpDown.DataBindings.Clear();
			timeStepNumericUpDown.DataBindings.Clear();

			// Null matches the designer's initial state, so no schedule from the previous profile
			// is left showing.
			this.sendWeekTimeUserControl.WeekTime = null;
			this.smsWeekTimeUserControl.WeekTime = null;

			opDataGridView.DataSource = null;
		}

		private void opDataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			int operatorCode;
			bool cancel = false;

			// An invariant-culture integer parse allows surrounding whitespace and a sign. For
			// example, "-1" parses but fails the range check, and "12ab" fails to parse.
			if (Int32.TryParse(e.FormattedValue.ToString(), NumberStyles.Integer, CultureInfo.InvariantCulture, out operatorCode))
			{
				if (operatorCode < 0 || operatorCode > 99999999)
				{
					cancel = true;
				}
			}
			else
			{
				cancel = true;
			}

			// Cancelling keeps the user in the cell until the value is valid. The error text is
			// cleared on success so an earlier error mark disappears.
			e.Cancel = cancel;
			if (cancel)
				this.opDataGridView[e.ColumnIndex, e.RowIndex].ErrorText = "You did not enter a valid operator code.";
			else
				this.opDataGridView[e.ColumnIndex, e.RowIndex].ErrorText = string.Empty;
		}

		private void opDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			// Format and null errors are swallowed because CellValidating already flags them; so
			// is a type converter's parse error that wraps a FormatException (Mono parses the cell
			// before CellValidating runs). Any other exception is rethrown.
			if ((e.Exception != null) && !(e.Exception is FormatException) && !(e.Exception.InnerException is FormatException) && !(e.Exception is System.Data.NoNullAllowedException))
				e.ThrowException = true;
		}
		#endregion
	}
}
