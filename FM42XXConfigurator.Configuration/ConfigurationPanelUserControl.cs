using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

using FM42XXConfigurator.Common;

namespace FM42XXConfigurator.Configuration
{
	/// <summary>
	/// Base of the configuration pages: a group box that fills the page, the profile the page
	/// edits, and the binding hooks each page overrides.
	/// </summary>
	public class ConfigurationPanelUserControl : UserControl
	{
		protected System.Windows.Forms.GroupBox mainGroupBox;
		protected Profile _profile;

		public ConfigurationPanelUserControl()
		{
			this.mainGroupBox = new System.Windows.Forms.GroupBox();
			this.SuspendLayout();
			// 
			// mainGroupBox
			// 
			this.mainGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainGroupBox.Name = "mainGroupBox";
			this.mainGroupBox.TabIndex = 0;
			this.mainGroupBox.TabStop = false;
			// 
			// ConfigurationPanelUserControl
			// 
			this.Controls.Add(this.mainGroupBox);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Gets or sets the profile shown. The old bindings are cleared first; a null profile
		/// leaves the page unbound.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Profile Profile
		{
			get { return _profile; }
			set
			{
				this.ClearDataBindings();
				_profile = value;
				if (_profile != null)
				{
					this.SetDataBindings();
				}
			}
		}

		/// <summary>
		/// Writes the pending edits to the profile; each page ends the edits of its own bindings.
		/// </summary>
		public virtual void EndEdit()
		{
		}

		protected virtual void SetDataBindings()
		{
		}

		protected virtual void ClearDataBindings()
		{
		}

		/// <summary>
		/// Makes a binding of a NumericUpDown's Text to a number column work with formatting off:
		/// the number is shown as text and as the control's Value (which the control falls back to
		/// when its text is cleared), a typed number is kept within the control's Minimum and
		/// Maximum, and text that is no number leaves the column as it was.
		/// </summary>
		public static void SetBindingHandlers(Binding binding)
		{
			binding.Format += new ConvertEventHandler(Binding_Format);
			binding.Parse += new ConvertEventHandler(Binding_Parse);
			// The binding showed its value when it was added, before the handlers were there.
			binding.ReadValue();
		}

		private static void Binding_Format(object sender, ConvertEventArgs e)
		{
			if (Convert.IsDBNull(e.Value))
			{
				e.Value = String.Empty;
				return;
			}
			NumericUpDown upDown = ((Binding)sender).Control as NumericUpDown;
			if (upDown != null)
			{
				upDown.Value = Math.Min(Math.Max(Convert.ToDecimal(e.Value), upDown.Minimum), upDown.Maximum);
			}
			e.Value = Convert.ToString(e.Value, CultureInfo.CurrentCulture);
		}

		private static void Binding_Parse(object sender, ConvertEventArgs e)
		{
			Binding binding = (Binding)sender;
			decimal value;
			if (Decimal.TryParse(Convert.ToString(e.Value, CultureInfo.CurrentCulture), NumberStyles.Number, CultureInfo.CurrentCulture, out value))
			{
				NumericUpDown upDown = binding.Control as NumericUpDown;
				if (upDown != null)
				{
					value = Math.Min(Math.Max(value, upDown.Minimum), upDown.Maximum);
				}
				e.Value = Convert.ChangeType(value, e.DesiredType, CultureInfo.CurrentCulture);
			}
			else
			{
				e.Value = CurrentValue(binding);
			}
		}

		/// <summary>
		/// The value that the binding's column holds now.
		/// </summary>
		internal static object CurrentValue(Binding binding)
		{
			BindingManagerBase manager = binding.BindingManagerBase;
			return manager.GetItemProperties().Find(binding.BindingMemberInfo.BindingField, true).GetValue(manager.Current);
		}
	}
}
