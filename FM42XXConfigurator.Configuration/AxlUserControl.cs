/*
 * Binds the accelerometer settings of the loaded profile to an enable selector and five numeric
 * fields, each limited to 0..65535. SetDataBindings attaches the controls to the Accelerometer
 * table's current row through one BindingSource, ClearDataBindings detaches them, and EndEdit
 * commits the row. CheckEnable runs at construction and on each selection change.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FM42XXConfigurator.Configuration
{
	/// <summary>
	/// Edits the Accelerometer part of the profile: Enable, LevelX, LevelY, LevelZ, Par1 and Par2.
	/// The table is enabled only while index 0 is selected.
	/// </summary>
	public class AxlUserControl : ConfigurationPanelUserControl, IConfigurationControl
	{
		/// <summary>
		/// Null until the first SetDataBindings, which is why EndEdit checks it.
		/// </summary>
		BindingSource _bindingSource;

		private System.ComponentModel.IContainer components;
		private global::FM42XXConfigurator.Configuration.ControlsEx.EnableUserControl enableUserControl;
		private System.Windows.Forms.TableLayoutPanel paramsTableLayoutPanel;
		private System.Windows.Forms.Label levelXLabel;
		private System.Windows.Forms.NumericUpDown levelXNumericUpDown;
		private System.Windows.Forms.Label levelYLabel;
		private System.Windows.Forms.NumericUpDown levelYNumericUpDown;
		private System.Windows.Forms.Label levelZLabel;
		private System.Windows.Forms.NumericUpDown levelZNumericUpDown;
		private System.Windows.Forms.Label par1Label;
		private System.Windows.Forms.NumericUpDown par1NumericUpDown;
		private System.Windows.Forms.Label par2Label;
		private System.Windows.Forms.NumericUpDown par2NumericUpDown;

		public AxlUserControl()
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
				// Commits the pending edit of the current row to the Accelerometer table.
				this._bindingSource.EndEdit();
			}
		}

		protected override void SetDataBindings()
		{
			base.SetDataBindings();

			// An empty DataMember binds the table itself, so the controls follow the
			// BindingSource's current row, which starts at the first row.
			this._bindingSource = new BindingSource(this._profile.Accelerometer, string.Empty);

			this.enableUserControl.DataBindings.Add("SelectedValue", this._bindingSource, "Enable");
			// Index 0 is the binding just added only because the collection started empty, as it
			// is after ClearDataBindings.
			this.enableUserControl.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

			// Text is bound with formatting off and with OnPropertyChanged, so each change of the
			// shown number is written to the row at once rather than when focus leaves the field.
			SetBindingHandlers(this.levelXNumericUpDown.DataBindings.Add("Text", this._bindingSource, "LevelX", false,
			                                                              DataSourceUpdateMode.OnPropertyChanged));
			SetBindingHandlers(this.levelYNumericUpDown.DataBindings.Add("Text", this._bindingSource, "LevelY", false,
			                                                              DataSourceUpdateMode.OnPropertyChanged));
			SetBindingHandlers(this.levelZNumericUpDown.DataBindings.Add("Text", this._bindingSource, "LevelZ", false,
			                                                              DataSourceUpdateMode.OnPropertyChanged));
			SetBindingHandlers(this.par1NumericUpDown.DataBindings.Add("Text", this._bindingSource, "Par1", false,
			                                                              DataSourceUpdateMode.OnPropertyChanged));
			SetBindingHandlers(this.par2NumericUpDown.DataBindings.Add("Text", this._bindingSource, "Par2", false,
			                                                              DataSourceUpdateMode.OnPropertyChanged));
		}

		protected override void ClearDataBindings()
		{
			base.ClearDataBindings();
			this.enableUserControl.DataBindings.Clear();
			this.levelXNumericUpDown.DataBindings.Clear();
			this.levelYNumericUpDown.DataBindings.Clear();
			this.levelZNumericUpDown.DataBindings.Clear();
			this.par1NumericUpDown.DataBindings.Clear();
			this.par2NumericUpDown.DataBindings.Clear();
		}

		private void enableUserControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.CheckEnable();
		}

		private void CheckEnable()
		{
			// Any other index, including -1 for no selection, disables the five fields.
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
			this.levelXLabel = new System.Windows.Forms.Label();
			this.levelXNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.levelYLabel = new System.Windows.Forms.Label();
			this.levelYNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.levelZLabel = new System.Windows.Forms.Label();
			this.levelZNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.par1Label = new System.Windows.Forms.Label();
			this.par1NumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.par2Label = new System.Windows.Forms.Label();
			this.par2NumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.mainGroupBox.SuspendLayout();
			this.paramsTableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.levelXNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.levelYNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.levelZNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.par1NumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.par2NumericUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// mainGroupBox
			// 
			this.mainGroupBox.Controls.Add(this.paramsTableLayoutPanel);
			this.mainGroupBox.Controls.Add(this.enableUserControl);
			this.mainGroupBox.Size = new System.Drawing.Size(517, 179);
			this.mainGroupBox.Text = "Accelerometer";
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
			this.paramsTableLayoutPanel.Controls.Add(this.levelXLabel, 0, 0);
			this.paramsTableLayoutPanel.Controls.Add(this.levelXNumericUpDown, 1, 0);
			this.paramsTableLayoutPanel.Controls.Add(this.levelYLabel, 0, 1);
			this.paramsTableLayoutPanel.Controls.Add(this.levelYNumericUpDown, 1, 1);
			this.paramsTableLayoutPanel.Controls.Add(this.levelZLabel, 0, 2);
			this.paramsTableLayoutPanel.Controls.Add(this.levelZNumericUpDown, 1, 2);
			this.paramsTableLayoutPanel.Controls.Add(this.par1Label, 0, 3);
			this.paramsTableLayoutPanel.Controls.Add(this.par1NumericUpDown, 1, 3);
			this.paramsTableLayoutPanel.Controls.Add(this.par2Label, 0, 4);
			this.paramsTableLayoutPanel.Controls.Add(this.par2NumericUpDown, 1, 4);
			this.paramsTableLayoutPanel.Location = new System.Drawing.Point(198, 19);
			this.paramsTableLayoutPanel.Name = "paramsTableLayoutPanel";
			this.paramsTableLayoutPanel.RowCount = 5;
			this.paramsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.paramsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.paramsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.paramsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.paramsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.paramsTableLayoutPanel.Size = new System.Drawing.Size(313, 142);
			this.paramsTableLayoutPanel.TabIndex = 2;
			// 
			// levelXLabel
			// 
			this.levelXLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.levelXLabel.AutoSize = true;
			this.levelXLabel.Location = new System.Drawing.Point(5, 8);
			this.levelXLabel.Name = "levelXLabel";
			this.levelXLabel.Size = new System.Drawing.Size(67, 13);
			this.levelXLabel.TabIndex = 0;
			this.levelXLabel.Text = "Level X:";
			// 
			// levelXNumericUpDown
			// 
			this.levelXNumericUpDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.levelXNumericUpDown.Location = new System.Drawing.Point(128, 5);
			this.levelXNumericUpDown.Maximum = new decimal(new int[] {
									65535,
									0,
									0,
									0});
			this.levelXNumericUpDown.Name = "levelXNumericUpDown";
			this.levelXNumericUpDown.Size = new System.Drawing.Size(92, 20);
			this.levelXNumericUpDown.TabIndex = 1;
			// 
			// levelYLabel
			// 
			this.levelYLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.levelYLabel.AutoSize = true;
			this.levelYLabel.Location = new System.Drawing.Point(5, 36);
			this.levelYLabel.Name = "levelYLabel";
			this.levelYLabel.Size = new System.Drawing.Size(67, 13);
			this.levelYLabel.TabIndex = 2;
			this.levelYLabel.Text = "Level Y:";
			// 
			// levelYNumericUpDown
			// 
			this.levelYNumericUpDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.levelYNumericUpDown.Location = new System.Drawing.Point(128, 33);
			this.levelYNumericUpDown.Maximum = new decimal(new int[] {
									65535,
									0,
									0,
									0});
			this.levelYNumericUpDown.Name = "levelYNumericUpDown";
			this.levelYNumericUpDown.Size = new System.Drawing.Size(92, 20);
			this.levelYNumericUpDown.TabIndex = 3;
			// 
			// levelZLabel
			// 
			this.levelZLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.levelZLabel.AutoSize = true;
			this.levelZLabel.Location = new System.Drawing.Point(5, 64);
			this.levelZLabel.Name = "levelZLabel";
			this.levelZLabel.Size = new System.Drawing.Size(67, 13);
			this.levelZLabel.TabIndex = 4;
			this.levelZLabel.Text = "Level Z:";
			// 
			// levelZNumericUpDown
			// 
			this.levelZNumericUpDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.levelZNumericUpDown.Location = new System.Drawing.Point(128, 61);
			this.levelZNumericUpDown.Maximum = new decimal(new int[] {
									65535,
									0,
									0,
									0});
			this.levelZNumericUpDown.Name = "levelZNumericUpDown";
			this.levelZNumericUpDown.Size = new System.Drawing.Size(92, 20);
			this.levelZNumericUpDown.TabIndex = 5;
			// 
			// par1Label
			// 
			this.par1Label.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.par1Label.AutoSize = true;
			this.par1Label.Location = new System.Drawing.Point(5, 92);
			this.par1Label.Name = "par1Label";
			this.par1Label.Size = new System.Drawing.Size(67, 13);
			this.par1Label.TabIndex = 6;
			this.par1Label.Text = "Parameter 1:";
			// 
			// par1NumericUpDown
			// 
			this.par1NumericUpDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.par1NumericUpDown.Location = new System.Drawing.Point(128, 89);
			this.par1NumericUpDown.Maximum = new decimal(new int[] {
									65535,
									0,
									0,
									0});
			this.par1NumericUpDown.Name = "par1NumericUpDown";
			this.par1NumericUpDown.Size = new System.Drawing.Size(92, 20);
			this.par1NumericUpDown.TabIndex = 7;
			// 
			// par2Label
			// 
			this.par2Label.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.par2Label.AutoSize = true;
			this.par2Label.Location = new System.Drawing.Point(5, 120);
			this.par2Label.Name = "par2Label";
			this.par2Label.Size = new System.Drawing.Size(67, 13);
			this.par2Label.TabIndex = 8;
			this.par2Label.Text = "Parameter 2:";
			// 
			// par2NumericUpDown
			// 
			this.par2NumericUpDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.par2NumericUpDown.Location = new System.Drawing.Point(128, 117);
			this.par2NumericUpDown.Maximum = new decimal(new int[] {
									65535,
									0,
									0,
									0});
			this.par2NumericUpDown.Name = "par2NumericUpDown";
			this.par2NumericUpDown.Size = new System.Drawing.Size(92, 20);
			this.par2NumericUpDown.TabIndex = 9;
			// 
			// AxlUserControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Name = "AxlUserControl";
			this.Size = new System.Drawing.Size(517, 179);
			this.mainGroupBox.ResumeLayout(false);
			this.mainGroupBox.PerformLayout();
			this.paramsTableLayoutPanel.ResumeLayout(false);
			this.paramsTableLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.levelXNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.levelYNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.levelZNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.par1NumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.par2NumericUpDown)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
