using System;
using System.ComponentModel;
using System.Windows.Forms;
using FM42XXConfigurator.Configuration.Properties;

namespace FM42XXConfigurator.Configuration.ControlsEx
{
	/// <summary>
	/// A label and an Enable/Disable list. Item 0 is Enable (value true), item 1 Disable (value
	/// false); SelectedValue is what a bool Enable column binds to.
	/// </summary>
	public class EnableUserControl : UserControl
	{
		private System.Windows.Forms.Label label;
		private System.Windows.Forms.ComboBox enableComboBox;

		public event EventHandler SelectedIndexChanged;
		public event EventHandler SelectedValueChanged;

		public EnableUserControl()
		{
			InitializeComponent();
			this.enableComboBox.Items.AddRange(new object[] { Resources.Enable, Resources.Disable });
		}

		[Localizable(true)]
		public string Label
		{
			get { return this.label.Text; }
			set { this.label.Text = value; }
		}

		public int SelectedIndex
		{
			get { return this.enableComboBox.SelectedIndex; }
			set { this.enableComboBox.SelectedIndex = value; }
		}

		/// <summary>
		/// true for Enable, false for Disable, null when nothing is selected. A value that is not
		/// a bool (DBNull) clears the selection.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object SelectedValue
		{
			get
			{
				if (this.SelectedIndex == -1)
					return null;
				return this.SelectedIndex == 0;
			}
			set
			{
				if (value is bool)
					this.SelectedIndex = (bool)value ? 0 : 1;
				else
					this.SelectedIndex = -1;
			}
		}

		private void enableComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (SelectedIndexChanged != null)
				SelectedIndexChanged(this, e);
			if (SelectedValueChanged != null)
				SelectedValueChanged(this, e);
		}

		private void InitializeComponent()
		{
			this.label = new System.Windows.Forms.Label();
			this.enableComboBox = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// label
			// 
			this.label.AutoSize = true;
			this.label.Location = new System.Drawing.Point(3, 6);
			this.label.Name = "label";
			this.label.Size = new System.Drawing.Size(43, 13);
			this.label.TabIndex = 0;
			this.label.Text = "Enable:";
			// 
			// enableComboBox
			// 
			this.enableComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.enableComboBox.Location = new System.Drawing.Point(80, 3);
			this.enableComboBox.Name = "enableComboBox";
			this.enableComboBox.Size = new System.Drawing.Size(100, 21);
			this.enableComboBox.TabIndex = 1;
			this.enableComboBox.SelectedIndexChanged += new System.EventHandler(this.enableComboBox_SelectedIndexChanged);
			// 
			// EnableUserControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.enableComboBox);
			this.Controls.Add(this.label);
			this.Name = "EnableUserControl";
			this.Size = new System.Drawing.Size(186, 31);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
