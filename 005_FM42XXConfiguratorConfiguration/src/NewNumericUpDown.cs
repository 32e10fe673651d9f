using System;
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
	}
}
