using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using FM42XXConfigurator.Configuration.Properties;

namespace FM42XXConfigurator.Configuration
{
	/// <summary>
	/// Edits the geofence part of the profile: Enable (Geofence), and for the frame chosen in the
	/// list its shape and corners X1, Y1, X2, Y2 (Frame) and its events (GeofenceFrame_Hlp). X is
	/// a longitude and Y a latitude; the shape is drawn inside the frame the corners span.
	/// </summary>
	public class GeofenceUserControl : ConfigurationPanelUserControl, IConfigurationControl
	{
		/// <summary>
		/// Value is the byte stored in ShapeType. Only 1 shows the circle picture; any other value
		/// shows the rectangle.
		/// </summary>
		private static readonly KeyValuePair<String, Byte>[] shapeTypes = new[] {
			new KeyValuePair<string, byte>(Resources.ShapeType_Rect, 0),
			new KeyValuePair<string, byte>(Resources.ShapeType_Circ, 1),
		};

		/// <summary>
		/// Item index = EnterEvent + 2 * ExitEvent.
		/// </summary>
		private static readonly String[] events = new[] {
			Resources.None, Resources.OnRangeEntrance, Resources.OnRangeExit, Resources.OnBoth
		};

		/// <summary>
		/// All three stay null until SetDataBindings runs, and EndEdit checks each one for that.
		/// </summary>
		BindingSource _geofenceBindingSource;
		BindingSource _frameBindingSource;
		BindingSource _frameHlpBindingSource;
		/// <summary>
		/// Set while a frame is shown, so showing its events does not write them back.
		/// </summary>
		bool _showingFrame;

		private System.ComponentModel.IContainer components;
		private global::FM42XXConfigurator.Configuration.ControlsEx.EnableUserControl enableUserControl;
		private System.Windows.Forms.TableLayoutPanel paramsTableLayoutPanel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox frameComboBox;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox shapeComboBox;
		private System.Windows.Forms.PictureBox shapePictureBox;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox eventComboBox;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox x1TextBox;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox y1TextBox;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox x2TextBox;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox y2TextBox;
		private System.Windows.Forms.ErrorProvider coordinateErrorProvider;

		public GeofenceUserControl()
		{
			InitializeComponent();

			this.shapeComboBox.DisplayMember = "Key";
			this.shapeComboBox.ValueMember = "Value";
			this.shapeComboBox.DataSource = shapeTypes;
			this.eventComboBox.Items.AddRange(events);
			// Shows the picture for the shape selected once DataSource is set, before any frame is
			// bound.
			this.shapeComboBox_SelectedValueChanged(this, EventArgs.Empty);

			// SelectedIndex starts at -1, so the table starts disabled.
			this.CheckEnable();
		}

		public override void EndEdit()
		{
			base.EndEdit();

			if (this._geofenceBindingSource != null)
			{
				this._geofenceBindingSource.EndEdit();
			}
			if (this._frameBindingSource != null)
			{
				// The corner still being typed is written if the page accepts it.
				foreach (TextBox textBox in new TextBox[] { this.x1TextBox, this.y1TextBox, this.x2TextBox, this.y2TextBox })
				{
					// Validating runs only when focus leaves a box, so the focused corner has not
					// been written yet.
					if (textBox == this.ActiveControl)
					{
						// The Cancel result is ignored here. Text the check rejects is simply not
						// written.
						this.coordinateTextBox_Validating(textBox, new CancelEventArgs());
					}
				}
				// Runs after the corner write, so the committed row holds the typed corner.
				this._frameBindingSource.EndEdit();
			}
			if (this._frameHlpBindingSource != null)
			{
				this._frameHlpBindingSource.EndEdit();
			}
		}

		protected override void SetDataBindings()
		{
			base.SetDataBindings();

			this._geofenceBindingSource = new BindingSource(this._profile.Geofence, string.Empty);
			this._frameBindingSource = new BindingSource(this._profile.Frame, string.Empty);
			this._frameHlpBindingSource = new BindingSource(this._profile.GeofenceFrame_Hlp, string.Empty);

			this.enableUserControl.DataBindings.Add("SelectedValue", this._geofenceBindingSource, "Enable");
			this.enableUserControl.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

			// ShapeType takes the byte Value of the chosen shapeTypes pair.
			this.shapeComboBox.DataBindings.Add("SelectedValue", this._frameBindingSource, "ShapeType", false, DataSourceUpdateMode.OnPropertyChanged);
			// The corners are written by coordinateTextBox_Validating, once it accepts them.
			this.x1TextBox.DataBindings.Add("Text", this._frameBindingSource, "X1", true, DataSourceUpdateMode.Never);
			this.y1TextBox.DataBindings.Add("Text", this._frameBindingSource, "Y1", true, DataSourceUpdateMode.Never);
			this.x2TextBox.DataBindings.Add("Text", this._frameBindingSource, "X2", true, DataSourceUpdateMode.Never);
			this.y2TextBox.DataBindings.Add("Text", this._frameBindingSource, "Y2", true, DataSourceUpdateMode.Never);

			// The list shows the frames in the order of their rows.
			this.frameComboBox.Items.Clear();
			// Item i is the FrameId of row i. frameComboBox_SelectedIndexChanged relies on that
			// when it sets Position from the index.
			foreach (DataRowView view in this._frameBindingSource)
			{
				this.frameComboBox.Items.Add(view["FrameId"]);
			}
			if (this.frameComboBox.Items.Count > 0)
			{
				// This raises SelectedIndexChanged, which moves both sources to the first frame.
				// With no rows the list stays at -1.
				this.frameComboBox.SelectedIndex = 0;
			}
		}

		protected override void ClearDataBindings()
		{
			base.ClearDataBindings();
			this.enableUserControl.DataBindings.Clear();
			this.shapeComboBox.DataBindings.Clear();
			this.x1TextBox.DataBindings.Clear();
			this.y1TextBox.DataBindings.Clear();
			this.x2TextBox.DataBindings.Clear();
			this.y2TextBox.DataBindings.Clear();
			this.frameComboBox.Items.Clear();
			this.coordinateErrorProvider.Clear();
		}

		private void frameComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.frameComboBox.SelectedIndex == -1 || this._profile == null)
			{
				return;
			}
			this._frameBindingSource.Position = this.frameComboBox.SelectedIndex;
			// Each frame needs a GeofenceFrame_Hlp row with the same FrameId.
			this._frameHlpBindingSource.Position = this._frameHlpBindingSource.Find("FrameId", this.frameComboBox.SelectedItem);

			DataRowView hlp = (DataRowView)this._frameHlpBindingSource.Current;
			// The flag keeps eventComboBox_SelectedIndexChanged from writing the shown value back
			// and from running the size check.
			this._showingFrame = true;
			// EnterEvent and ExitEvent must each be 0 or 1. For example, Enter 1 and Exit 1 give
			// index 3 (OnBoth), and any larger sum is out of range.
			this.eventComboBox.SelectedIndex = Convert.ToInt32(hlp["EnterEvent"]) + 2 * Convert.ToInt32(hlp["ExitEvent"]);
			this._showingFrame = false;
			// Errors shown for the previous frame's corners no longer apply.
			this.coordinateErrorProvider.Clear();
		}

		private void eventComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this._showingFrame || this._profile == null)
			{
				return;
			}
			this.WriteEvents();
			// Warns and selects item 0 (no event) when the events no longer fit in the record.
			new BytesAvailable(this._profile, this._profile.CurrentProfileId, this.eventComboBox);
		}

		private void WriteEvents()
		{
			DataRowView hlp = (DataRowView)this._frameHlpBindingSource.Current;
			// SelectedIndex must be 0 to 3. Index 2 gives EnterEvent 0 and ExitEvent 1; index 3
			// gives 1 and 1.
			hlp["EnterEvent"] = (byte)(this.eventComboBox.SelectedIndex & 1);
			hlp["ExitEvent"] = (byte)(this.eventComboBox.SelectedIndex >> 1);
			hlp.EndEdit();
		}

		private void shapeComboBox_SelectedValueChanged(object sender, EventArgs e)
		{
			// A copy: under Mono a bitmap read from the resources is not drawn once the resource
			// stream is closed.
			this.shapePictureBox.Image = new Bitmap(Object.Equals(this.shapeComboBox.SelectedValue, (byte)1) ? Resources.circ : Resources.rect);
		}

		/// <summary>
		/// Text that is no number or out of range keeps the focus and is not written to the frame.
		/// A frame whose first corner is not below the second shows an error but is written.
		/// </summary>
		private void coordinateTextBox_Validating(object sender, CancelEventArgs e)
		{
			TextBox textBox = (TextBox)sender;
			bool isX = (textBox == this.x1TextBox || textBox == this.x2TextBox);
			double value, other;
			string error = string.Empty;

			// The current culture sets the decimal separator, so "12,5" parses only where the
			// comma is that separator.
			if (!Double.TryParse(textBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out value))
			{
				error = isX ? Resources.BadLong : Resources.BadLat;
				e.Cancel = true;
			}
			else if (Math.Abs(value) > (isX ? 180 : 90))
			{
				error = isX ? Resources.LongRange : Resources.LatRange;
				e.Cancel = true;
			}
			else if (textBox == this.x1TextBox && Double.TryParse(this.x2TextBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out other) && value >= other)
				error = Resources.X1_X2;
			else if (textBox == this.x2TextBox && Double.TryParse(this.x1TextBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out other) && value <= other)
				error = Resources.X2_X1;
			else if (textBox == this.y1TextBox && Double.TryParse(this.y2TextBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out other) && value >= other)
				error = Resources.Y1_Y2;
			else if (textBox == this.y2TextBox && Double.TryParse(this.y1TextBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out other) && value <= other)
				error = Resources.Y2_Y1;

			// An empty error removes the icon. Equal corners count as out of order. A corner whose
			// partner does not parse is not compared.
			this.coordinateErrorProvider.SetError(textBox, error);
			// WriteValue pushes the text even though the binding's update mode is Never. Before
			// SetDataBindings there is no binding to write to.
			if (!e.Cancel && textBox.DataBindings.Count > 0)
			{
				textBox.DataBindings[0].WriteValue();
			}
		}

		private void enableUserControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.CheckEnable();
		}

		private void CheckEnable()
		{
			// Only index 0 enables the frame fields. Index -1, before any binding, leaves them
			// disabled.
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
			this.components = new System.ComponentModel.Container();
			this.enableUserControl = new FM42XXConfigurator.Configuration.ControlsEx.EnableUserControl();
			this.paramsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.label1 = new System.Windows.Forms.Label();
			this.frameComboBox = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.shapeComboBox = new System.Windows.Forms.ComboBox();
			this.shapePictureBox = new System.Windows.Forms.PictureBox();
			this.label3 = new System.Windows.Forms.Label();
			this.eventComboBox = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.x1TextBox = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.y1TextBox = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.x2TextBox = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.y2TextBox = new System.Windows.Forms.TextBox();
			this.coordinateErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.mainGroupBox.SuspendLayout();
			this.paramsTableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.shapePictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.coordinateErrorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// mainGroupBox
			// 
			this.mainGroupBox.Controls.Add(this.paramsTableLayoutPanel);
			this.mainGroupBox.Controls.Add(this.enableUserControl);
			this.mainGroupBox.Size = new System.Drawing.Size(540, 250);
			this.mainGroupBox.Text = "Geofence";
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
			this.paramsTableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
			this.paramsTableLayoutPanel.ColumnCount = 3;
			this.paramsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 81F));
			this.paramsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
			this.paramsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.paramsTableLayoutPanel.Controls.Add(this.label1, 0, 0);
			this.paramsTableLayoutPanel.Controls.Add(this.frameComboBox, 1, 0);
			this.paramsTableLayoutPanel.Controls.Add(this.label2, 0, 1);
			this.paramsTableLayoutPanel.Controls.Add(this.shapeComboBox, 1, 1);
			this.paramsTableLayoutPanel.Controls.Add(this.shapePictureBox, 2, 1);
			this.paramsTableLayoutPanel.Controls.Add(this.label3, 0, 2);
			this.paramsTableLayoutPanel.Controls.Add(this.eventComboBox, 1, 2);
			this.paramsTableLayoutPanel.Controls.Add(this.label4, 0, 3);
			this.paramsTableLayoutPanel.Controls.Add(this.x1TextBox, 1, 3);
			this.paramsTableLayoutPanel.Controls.Add(this.label5, 0, 4);
			this.paramsTableLayoutPanel.Controls.Add(this.y1TextBox, 1, 4);
			this.paramsTableLayoutPanel.Controls.Add(this.label6, 0, 5);
			this.paramsTableLayoutPanel.Controls.Add(this.x2TextBox, 1, 5);
			this.paramsTableLayoutPanel.Controls.Add(this.label7, 0, 6);
			this.paramsTableLayoutPanel.Controls.Add(this.y2TextBox, 1, 6);
			this.paramsTableLayoutPanel.Location = new System.Drawing.Point(198, 19);
			this.paramsTableLayoutPanel.Name = "paramsTableLayoutPanel";
			this.paramsTableLayoutPanel.RowCount = 7;
			this.paramsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.paramsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.paramsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.paramsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.paramsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.paramsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.paramsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.paramsTableLayoutPanel.Size = new System.Drawing.Size(320, 212);
			this.paramsTableLayoutPanel.TabIndex = 2;
			// 
			// label1
			// 
			this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label1.AutoSize = true;
			this.label1.Name = "label1";
			this.label1.TabIndex = 0;
			this.label1.Text = "Frame:";
			// 
			// frameComboBox
			// 
			this.frameComboBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.frameComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.frameComboBox.Name = "frameComboBox";
			this.frameComboBox.Size = new System.Drawing.Size(60, 21);
			this.frameComboBox.TabIndex = 1;
			this.frameComboBox.SelectedIndexChanged += new System.EventHandler(this.frameComboBox_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label2.AutoSize = true;
			this.label2.Name = "label2";
			this.label2.TabIndex = 2;
			this.label2.Text = "Shape:";
			// 
			// shapeComboBox
			// 
			this.shapeComboBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.shapeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.shapeComboBox.Name = "shapeComboBox";
			this.shapeComboBox.Size = new System.Drawing.Size(136, 21);
			this.shapeComboBox.TabIndex = 3;
			this.shapeComboBox.SelectedValueChanged += new System.EventHandler(this.shapeComboBox_SelectedValueChanged);
			// 
			// shapePictureBox
			// 
			this.shapePictureBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.shapePictureBox.Name = "shapePictureBox";
			this.shapePictureBox.Size = new System.Drawing.Size(32, 32);
			this.shapePictureBox.TabStop = false;
			// 
			// label3
			// 
			this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label3.AutoSize = true;
			this.label3.Name = "label3";
			this.label3.TabIndex = 4;
			this.label3.Text = "Event:";
			// 
			// eventComboBox
			// 
			this.eventComboBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.eventComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.eventComboBox.Name = "eventComboBox";
			this.eventComboBox.Size = new System.Drawing.Size(136, 21);
			this.eventComboBox.TabIndex = 5;
			this.eventComboBox.SelectedIndexChanged += new System.EventHandler(this.eventComboBox_SelectedIndexChanged);
			// 
			// label4
			// 
			this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label4.AutoSize = true;
			this.label4.Name = "label4";
			this.label4.TabIndex = 6;
			this.label4.Text = "X1 (long.):";
			// 
			// x1TextBox
			// 
			this.x1TextBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.x1TextBox.Name = "x1TextBox";
			this.x1TextBox.Size = new System.Drawing.Size(136, 20);
			this.x1TextBox.TabIndex = 7;
			this.x1TextBox.Validating += new System.ComponentModel.CancelEventHandler(this.coordinateTextBox_Validating);
			// 
			// label5
			// 
			this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label5.AutoSize = true;
			this.label5.Name = "label5";
			this.label5.TabIndex = 8;
			this.label5.Text = "Y1 (lat.):";
			// 
			// y1TextBox
			// 
			this.y1TextBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.y1TextBox.Name = "y1TextBox";
			this.y1TextBox.Size = new System.Drawing.Size(136, 20);
			this.y1TextBox.TabIndex = 9;
			this.y1TextBox.Validating += new System.ComponentModel.CancelEventHandler(this.coordinateTextBox_Validating);
			// 
			// label6
			// 
			this.label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label6.AutoSize = true;
			this.label6.Name = "label6";
			this.label6.TabIndex = 10;
			this.label6.Text = "X2 (long.):";
			// 
			// x2TextBox
			// 
			this.x2TextBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.x2TextBox.Name = "x2TextBox";
			this.x2TextBox.Size = new System.Drawing.Size(136, 20);
			this.x2TextBox.TabIndex = 11;
			this.x2TextBox.Validating += new System.ComponentModel.CancelEventHandler(this.coordinateTextBox_Validating);
			// 
			// label7
			// 
			this.label7.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label7.AutoSize = true;
			this.label7.Name = "label7";
			this.label7.TabIndex = 12;
			this.label7.Text = "Y2 (lat.):";
			// 
			// y2TextBox
			// 
			this.y2TextBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.y2TextBox.Name = "y2TextBox";
			this.y2TextBox.Size = new System.Drawing.Size(136, 20);
			this.y2TextBox.TabIndex = 13;
			this.y2TextBox.Validating += new System.ComponentModel.CancelEventHandler(this.coordinateTextBox_Validating);
			// 
			// coordinateErrorProvider
			// 
			this.coordinateErrorProvider.ContainerControl = this;
			// 
			// GeofenceUserControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Name = "GeofenceUserControl";
			this.Size = new System.Drawing.Size(540, 250);
			this.mainGroupBox.ResumeLayout(false);
			this.paramsTableLayoutPanel.ResumeLayout(false);
			this.paramsTableLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.shapePictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.coordinateErrorProvider)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
