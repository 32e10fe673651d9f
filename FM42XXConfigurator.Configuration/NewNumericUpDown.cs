using System;
using System.Globalization;
using System.Windows.Forms;

namespace FM42XXConfigurator.Configuration
{
	class NewNumericUpDown : NumericUpDown
	{
		public NewNumericUpDown()
			: base()
		{
			// Did this way because NumericUpDown always fire TextChanged 
			// on Parsing or changing Maximum/Minimum.
			this.Controls[1].TextChanged +=
			delegate(object sender, EventArgs e)
			{
				// UserEdit is set only by typed text, so programmatic text changes raise nothing
				// here.
				if (UserEdit)
					this.OnValueChanged(new EventArgs());
			};
		}

		/// <summary>
		/// While the user types, the typed number (kept within Minimum and Maximum): Mono's
		/// NumericUpDown.Value lags one keystroke behind the text.
		/// </summary>
		public new decimal Value
		{
			get
			{
				decimal value;
				if (UserEdit && Decimal.TryParse(this.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out value))
					return Math.Min(Math.Max(value, this.Minimum), this.Maximum);
				return base.Value;
			}
			set { base.Value = value; }
		}
	}
}
