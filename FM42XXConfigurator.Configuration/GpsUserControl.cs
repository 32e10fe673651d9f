/*
 * Edits the GPS section of a profile: the enable flag plus minimum period in seconds, minimum
 * distance in metres and minimum angle in degrees, bound two-way to profile.Gps through one
 * BindingSource. SetDataBindings builds the bindings from the current _profile, ClearDataBindings
 * removes them, and EndEdit flushes pending values into the profile. The parameter table follows
 * the enable selector and is enabled only while its index is 0.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FM42XXConfigurator.Configuration
{
	public class GpsUserControl : ConfigurationPanelUserControl, IConfigurationControl
    {
        /// <summary>
        /// Null until SetDataBindings runs, which is why EndEdit checks it before use.
        /// </summary>
        BindingSource _bindingSource;

        private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TableLayoutPanel paramsTableLayoutPanel;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private NewNumericUpDown minPeriodNumericUpDown;
		private NewNumericUpDown minDistNumericUpDown;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private global::FM42XXConfigurator.Configuration.ControlsEx.EnableUserControl enableUserControl;
		private System.Windows.Forms.Label label1;
		private NewNumericUpDown minAngleNumericUpDown;
		private System.Windows.Forms.Label angleLabel;
		/// <summary>
		/// Created with the components container, so Dispose releases it along with the container.
		/// </summary>
		private System.Windows.Forms.ErrorProvider minAngleErrorProvider;
		
		protected override void Dispose(bool disposing)
		{
			// Disposing components also disposes the error provider registered in it, before the
			// base class disposes the control tree.
			if (disposing && (components != null)) components.Dispose();
			
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// The spinner maximums limit entry to 1000000 for period, 65535 for distance and 180 for
		/// angle.
		/// </summary>
		void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.paramsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.minDistNumericUpDown = new FM42XXConfigurator.Configuration.NewNumericUpDown();
			this.minPeriodNumericUpDown = new FM42XXConfigurator.Configuration.NewNumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.minAngleNumericUpDown = new FM42XXConfigurator.Configuration.NewNumericUpDown();
			this.angleLabel = new System.Windows.Forms.Label();
			this.enableUserControl = new FM42XXConfigurator.Configuration.ControlsEx.EnableUserControl();
			this.minAngleErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.mainGroupBox.SuspendLayout();
			this.paramsTableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.minDistNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.minPeriodNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.minAngleNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.minAngleErrorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// mainGroupBox
			// 
			this.mainGroupBox.Controls.Add(this.enableUserControl);
			this.mainGroupBox.Controls.Add(this.paramsTableLayoutPanel);
			this.mainGroupBox.Size = new System.Drawing.Size(519, 152);
			this.mainGroupBox.Text = "GPS";
			// 
			// paramsTableLayoutPanel
			// 
			this.paramsTableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.paramsTableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
			this.paramsTableLayoutPanel.ColumnCount = 3;
			this.paramsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 81F));
			this.paramsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 179F));
			this.paramsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.paramsTableLayoutPanel.Controls.Add(this.minDistNumericUpDown, 1, 1);
			this.paramsTableLayoutPanel.Controls.Add(this.minPeriodNumericUpDown, 1, 0);
			this.paramsTableLayoutPanel.Controls.Add(this.label3, 0, 1);
			this.paramsTableLayoutPanel.Controls.Add(this.label5, 2, 0);
			this.paramsTableLayoutPanel.Controls.Add(this.label6, 2, 1);
			this.paramsTableLayoutPanel.Controls.Add(this.label2, 0, 0);
			this.paramsTableLayoutPanel.Controls.Add(this.label1, 0, 2);
			this.paramsTableLayoutPanel.Controls.Add(this.minAngleNumericUpDown, 1, 2);
			this.paramsTableLayoutPanel.Controls.Add(this.angleLabel, 2, 2);
			this.paramsTableLayoutPanel.Location = new System.Drawing.Point(198, 19);
			this.paramsTableLayoutPanel.Name = "paramsTableLayoutPanel";
			this.paramsTableLayoutPanel.RowCount = 3;
			this.paramsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.paramsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.paramsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.paramsTableLayoutPanel.Size = new System.Drawing.Size(315, 86);
			this.paramsTableLayoutPanel.TabIndex = 2;
			// 
			// minDistNumericUpDown
			// 
			this.minDistNumericUpDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.minDistNumericUpDown.Location = new System.Drawing.Point(88, 33);
			this.minDistNumericUpDown.Maximum = new decimal(new int[] {
			65535,
			0,
			0,
			0});
			this.minDistNumericUpDown.Name = "minDistNumericUpDown";
			this.minDistNumericUpDown.Size = new System.Drawing.Size(80, 20);
			this.minDistNumericUpDown.TabIndex = 2;
			// 
			// minPeriodNumericUpDown
			// 
			this.minPeriodNumericUpDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.minPeriodNumericUpDown.Location = new System.Drawing.Point(88, 5);
			this.minPeriodNumericUpDown.Maximum = new decimal(new int[] {
			1000000,
			0,
			0,
			0});
			this.minPeriodNumericUpDown.Name = "minPeriodNumericUpDown";
			this.minPeriodNumericUpDown.Size = new System.Drawing.Size(80, 20);
			this.minPeriodNumericUpDown.TabIndex = 1;
			// 
			// label3
			// 
			this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(5, 36);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(73, 13);
			this.label3.TabIndex = 1;
			this.label3.Text = "Min. distance:";
			// 
			// label5
			// 
			this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(269, 8);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(27, 13);
			this.label5.TabIndex = 6;
			this.label5.Text = "sec.";
			// 
			// label6
			// 
			this.label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(269, 36);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(18, 13);
			this.label6.TabIndex = 7;
			this.label6.Text = "m.";
			// 
			// label2
			// 
			this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(5, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(62, 13);
			this.label2.TabIndex = 0;
			this.label2.Text = "Min. period:";
			// 
			// label1
			// 
			this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(5, 64);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(59, 13);
			this.label1.TabIndex = 8;
			this.label1.Text = "Min. angle:";
			// 
			// minAngleNumericUpDown
			// 
			this.minAngleNumericUpDown.Location = new System.Drawing.Point(88, 61);
			this.minAngleNumericUpDown.Maximum = new decimal(new int[] {
			180,
			0,
			0,
			0});
			this.minAngleNumericUpDown.Name = "minAngleNumericUpDown";
			this.minAngleNumericUpDown.Size = new System.Drawing.Size(80, 20);
			this.minAngleNumericUpDown.TabIndex = 9;
			// 
			// angleLabel
			// 
			this.angleLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.angleLabel.AutoSize = true;
			this.angleLabel.Location = new System.Drawing.Point(269, 64);
			this.angleLabel.Name = "angleLabel";
			this.angleLabel.Size = new System.Drawing.Size(28, 13);
			this.angleLabel.TabIndex = 10;
			this.angleLabel.Text = "deg.";
			// 
			// enableUserControl
			// 
			this.enableUserControl.Label = "Enable:";
			this.enableUserControl.Location = new System.Drawing.Point(6, 19);
			this.enableUserControl.Name = "enableUserControl";
			this.enableUserControl.SelectedIndex = -1;
			this.enableUserControl.Size = new System.Drawing.Size(186, 31);
			this.enableUserControl.TabIndex = 1;
			// 
			// minAngleErrorProvider
			// 
			this.minAngleErrorProvider.ContainerControl = this;
			// 
			// GpsUserControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Name = "GpsUserControl";
			this.Size = new System.Drawing.Size(519, 152);
			this.mainGroupBox.ResumeLayout(false);
			this.paramsTableLayoutPanel.ResumeLayout(false);
			this.paramsTableLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.minDistNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.minPeriodNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.minAngleNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.minAngleErrorProvider)).EndInit();
			this.ResumeLayout(false);
		}
		
        public GpsUserControl()
        {
            this.InitializeComponent();
            // The selection handler is attached here instead of in InitializeComponent;
            // CheckEnabled then applies the initial -1 index, which disables the parameters.
            this.enableUserControl.SelectedIndexChanged += new EventHandler(this.enableUserControl_SelectedIndexChanged);
            CheckEnabled();
        }

        public override void EndEdit()
        {
            base.EndEdit();
            if (_bindingSource != null)
            {
                _bindingSource.EndEdit();
            }
        }

        protected override void SetDataBindings()
        {
            base.SetDataBindings();

            // An empty data member binds the BindingSource to the Gps object itself, so MinPeriod,
            // MinDist and MinAngle are members of that object.
            _bindingSource = new BindingSource(this._profile.Gps, string.Empty);

            this.enableUserControl.DataBindings.Add("SelectedValue", this._bindingSource, "Enable");
            // Changes reach the profile as soon as the property changes; index 0 refers to the
            // binding just added because ClearDataBindings leaves each collection empty.
            this.enableUserControl.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            this.minPeriodNumericUpDown.DataBindings.Add("Value", this._bindingSource, "MinPeriod");
            this.minPeriodNumericUpDown.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            this.minDistNumericUpDown.DataBindings.Add("Value", this._bindingSource, "MinDist");
            this.minDistNumericUpDown.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            this.minAngleNumericUpDown.DataBindings.Add("Value", this._bindingSource, "MinAngle");
            this.minAngleNumericUpDown.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
        }

        protected override void ClearDataBindings()
        {
            base.ClearDataBindings();

            // Each binding from SetDataBindings is removed so that a later call can bind the same
            // properties again without a duplicate-binding error.
            this.enableUserControl.DataBindings.Clear();
            this.minPeriodNumericUpDown.DataBindings.Clear();
            this.minDistNumericUpDown.DataBindings.Clear();
            this.minAngleNumericUpDown.DataBindings.Clear();
        }

        private void enableUserControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.CheckEnabled();
        }
        private void enableComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.CheckEnabled();
        }
        private void CheckEnabled()
        {
            // Index 0 enables the period, distance and angle fields; -1 or any other index
            // disables them together.
            this.paramsTableLayoutPanel.Enabled = (this.enableUserControl.SelectedIndex == 0);
        }
	}
}
