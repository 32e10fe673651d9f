/*
 * Binds three separate objects of the profile, Sys, SMovement and SIgnition, to three spinners
 * that the designer limits to 0 through 9. Each object gets its own BindingSource, because a
 * source with an empty data member wraps just one object. SetDataBindings builds the three sources
 * and binds each spinner's Text with OnPropertyChanged, so edits reach the profile at once.
 * ClearDataBindings removes those bindings so the panel can be bound again. EndEdit commits the
 * base and then each source that exists.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FM42XXConfigurator.Configuration
{
	/// <summary>
	/// Edits the system part of the profile: the power mode (Sys), the movement setting
	/// (SMovement) and the ignition setting (SIgnition), each a one digit number.
	/// </summary>
	public class SystemUserControl : ConfigurationPanelUserControl, IConfigurationControl
	{
		/// <summary>
		/// All three stay null until the first SetDataBindings call, which the null checks in
		/// EndEdit allow for.
		/// </summary>
		BindingSource _sysBindingSource;
		BindingSource _movementBindingSource;
		BindingSource _ignitionBindingSource;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TableLayoutPanel paramsTableLayoutPanel;
		private System.Windows.Forms.Label powerModeLabel;
		private System.Windows.Forms.NumericUpDown powerModeNumericUpDown;
		private System.Windows.Forms.Label movementLabel;
		private System.Windows.Forms.NumericUpDown movementNumericUpDown;
		private System.Windows.Forms.Label ignitionLabel;
		private System.Windows.Forms.NumericUpDown ignitionNumericUpDown;

		public SystemUserControl()
		{
			InitializeComponent();
		}

		public override void EndEdit()
		{
			base.EndEdit();

			// Each source is checked on its own, so EndEdit is harmless before any profile is
			// bound.
			if (this._sysBindingSource != null)
			{
				this._sysBindingSource.EndEdit();
			}
			if (this._movementBindingSource != null)
			{
				this._movementBindingSource.EndEdit();
			}
			if (this._ignitionBindingSource != null)
			{
				this._ignitionBindingSource.EndEdit();
			}
		}

		protected override void SetDataBindings()
		{
			base.SetDataBindings();

			// Needs _profile set; each source wraps the object itself because the data member is
			// empty.
			this._sysBindingSource = new BindingSource(this._profile.Sys, string.Empty);
			this._movementBindingSource = new BindingSource(this._profile.SMovement, string.Empty);
			this._ignitionBindingSource = new BindingSource(this._profile.SIgnition, string.Empty);

			// Text is bound rather than Value, and OnPropertyChanged pushes every spin straight
			// into the object.
			SetBindingHandlers(this.powerModeNumericUpDown.DataBindings.Add("Text", this._sysBindingSource, "PowerMode", false,
			                                                              DataSourceUpdateMode.OnPropertyChanged));
			SetBindingHandlers(this.movementNumericUpDown.DataBindings.Add("Text", this._movementBindingSource, "Movement", false,
			                                                              DataSourceUpdateMode.OnPropertyChanged));
			SetBindingHandlers(this.ignitionNumericUpDown.DataBindings.Add("Text", this._ignitionBindingSource, "Ignition", false,
			                                                              DataSourceUpdateMode.OnPropertyChanged));
		}

		/// <summary>
		/// Clearing is required before rebinding, since a second binding on the same property is
		/// rejected.
		/// </summary>
		protected override void ClearDataBindings()
		{
			base.ClearDataBindings();
			this.powerModeNumericUpDown.DataBindings.Clear();
			this.movementNumericUpDown.DataBindings.Clear();
			this.ignitionNumericUpDown.DataBindings.Clear();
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
			this.powerModeLabel = new System.Windows.Forms.Label();
			this.powerModeNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.movementLabel = new System.Windows.Forms.Label();
			this.movementNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.ignitionLabel = new System.Windows.Forms.Label();
			this.ignitionNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.mainGroupBox.SuspendLayout();
			this.paramsTableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.powerModeNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.movementNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ignitionNumericUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// mainGroupBox
			// 
			this.mainGroupBox.Controls.Add(this.paramsTableLayoutPanel);
			this.mainGroupBox.Size = new System.Drawing.Size(517, 123);
			this.mainGroupBox.Text = "System";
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
			this.paramsTableLayoutPanel.Controls.Add(this.powerModeLabel, 0, 0);
			this.paramsTableLayoutPanel.Controls.Add(this.powerModeNumericUpDown, 1, 0);
			this.paramsTableLayoutPanel.Controls.Add(this.movementLabel, 0, 1);
			this.paramsTableLayoutPanel.Controls.Add(this.movementNumericUpDown, 1, 1);
			this.paramsTableLayoutPanel.Controls.Add(this.ignitionLabel, 0, 2);
			this.paramsTableLayoutPanel.Controls.Add(this.ignitionNumericUpDown, 1, 2);
			this.paramsTableLayoutPanel.Location = new System.Drawing.Point(6, 19);
			this.paramsTableLayoutPanel.Name = "paramsTableLayoutPanel";
			this.paramsTableLayoutPanel.RowCount = 3;
			this.paramsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.paramsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.paramsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.paramsTableLayoutPanel.Size = new System.Drawing.Size(313, 86);
			this.paramsTableLayoutPanel.TabIndex = 1;
			// 
			// powerModeLabel
			// 
			this.powerModeLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.powerModeLabel.AutoSize = true;
			this.powerModeLabel.Location = new System.Drawing.Point(5, 8);
			this.powerModeLabel.Name = "powerModeLabel";
			this.powerModeLabel.Size = new System.Drawing.Size(67, 13);
			this.powerModeLabel.TabIndex = 0;
			this.powerModeLabel.Text = "Power mode:";
			// 
			// powerModeNumericUpDown
			// 
			this.powerModeNumericUpDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.powerModeNumericUpDown.Location = new System.Drawing.Point(128, 5);
			this.powerModeNumericUpDown.Maximum = new decimal(new int[] {
									9,
									0,
									0,
									0});
			this.powerModeNumericUpDown.Name = "powerModeNumericUpDown";
			this.powerModeNumericUpDown.Size = new System.Drawing.Size(92, 20);
			this.powerModeNumericUpDown.TabIndex = 1;
			// 
			// movementLabel
			// 
			this.movementLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.movementLabel.AutoSize = true;
			this.movementLabel.Location = new System.Drawing.Point(5, 36);
			this.movementLabel.Name = "movementLabel";
			this.movementLabel.Size = new System.Drawing.Size(67, 13);
			this.movementLabel.TabIndex = 2;
			this.movementLabel.Text = "Movement:";
			// 
			// movementNumericUpDown
			// 
			this.movementNumericUpDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.movementNumericUpDown.Location = new System.Drawing.Point(128, 33);
			this.movementNumericUpDown.Maximum = new decimal(new int[] {
									9,
									0,
									0,
									0});
			this.movementNumericUpDown.Name = "movementNumericUpDown";
			this.movementNumericUpDown.Size = new System.Drawing.Size(92, 20);
			this.movementNumericUpDown.TabIndex = 3;
			// 
			// ignitionLabel
			// 
			this.ignitionLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.ignitionLabel.AutoSize = true;
			this.ignitionLabel.Location = new System.Drawing.Point(5, 64);
			this.ignitionLabel.Name = "ignitionLabel";
			this.ignitionLabel.Size = new System.Drawing.Size(67, 13);
			this.ignitionLabel.TabIndex = 4;
			this.ignitionLabel.Text = "Ignition:";
			// 
			// ignitionNumericUpDown
			// 
			this.ignitionNumericUpDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.ignitionNumericUpDown.Location = new System.Drawing.Point(128, 61);
			this.ignitionNumericUpDown.Maximum = new decimal(new int[] {
									9,
									0,
									0,
									0});
			this.ignitionNumericUpDown.Name = "ignitionNumericUpDown";
			this.ignitionNumericUpDown.Size = new System.Drawing.Size(92, 20);
			this.ignitionNumericUpDown.TabIndex = 5;
			// 
			// SystemUserControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Name = "SystemUserControl";
			this.Size = new System.Drawing.Size(517, 123);
			this.mainGroupBox.ResumeLayout(false);
			this.mainGroupBox.PerformLayout();
			this.paramsTableLayoutPanel.ResumeLayout(false);
			this.paramsTableLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.powerModeNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.movementNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ignitionNumericUpDown)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
