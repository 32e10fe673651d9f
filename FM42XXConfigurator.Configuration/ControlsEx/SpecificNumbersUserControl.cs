/*
 * Builds a fixed grid of five rows for editing specific phone numbers, each with a minimum and a
 * maximum spinner and a number box. The constructor places every control at a known (column, row)
 * cell, and the Source setter later finds the spinners and the box by those cells to bind row i to
 * item i of the binding source. Text typed into a number box is filtered as it changes, and a
 * companion designer gives the table matching dimensions when it is dropped on a form.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using FM42XXConfigurator.Configuration.Properties;

namespace FM42XXConfigurator.Configuration.ControlsEx
{
	[Designer(typeof (SpecificNumbersUserControlDesigner))]
	public class SpecificNumbersUserControl: TableLayoutPanel
	{
		/// <summary>
		/// Only the Source setter assigns this field, so it stays null until that setter runs.
		/// </summary>
		private BindingSource _source;
		/// <summary>
		/// These are the only characters CleanupContent keeps in a number box; every other
		/// character is stripped.
		/// </summary>
		private char[] PHONE_NUMBER_SYMBOLS = new char[] { '+', '0', '1','2','3','4','5','6','7','8','9' };

		public SpecificNumbersUserControl()
		{
			SuspendLayout();

			// Each row uses columns 0 to 6, and the Source setter relies on the spinners sitting
			// in columns 2 and 4 and the text box in column 6.
			for(int i = 0; i < 5; ++i)
			{
				var lbNum = new Label();
				lbNum.Text = string.Format("{0}.", i+1);
				lbNum.AutoSize = true;
				var lbMin = new Label();
				lbMin.Text = Resources.Min;
				lbMin.AutoSize = true;
				var nupMin = new NewNumericUpDown();
				nupMin.Minimum = 0;
				nupMin.Maximum = 65534;
				nupMin.Width = 60;
				// A spinner left empty is reset to 0, in both Value and the displayed Text, once
				// validation completes.
				nupMin.Validated += new EventHandler((object sender, EventArgs e) =>
					{
						if(string.IsNullOrEmpty(((NumericUpDown)sender).Text))
						{
							((NumericUpDown)sender).Value = 0;
							((NumericUpDown)sender).Text = "0";
						}
					});
				var lbMax = new Label();
				lbMax.Text = Resources.Max;
				lbMax.AutoSize = true;
				var nupMax = new NewNumericUpDown();
				nupMax.Minimum = 0;
				nupMax.Maximum = 65534;
				nupMax.Width = 60;
				nupMax.Validated += new EventHandler((object sender, EventArgs e) =>
					{
						if(string.IsNullOrEmpty(((NumericUpDown)sender).Text))
						{
							((NumericUpDown)sender).Value = 0;
							((NumericUpDown)sender).Text = "0";
						}
					});
				var lbNum2 = new Label();
				lbNum2.Text = Resources.Num;
				lbNum2.AutoSize = true;
				var tbNum = new TextBox();
				// CleanupContent sets Text again only when it removes something, so the
				// TextChanged raised by that write finds nothing left to strip and does not
				// repeat.
				tbNum.TextChanged += new EventHandler((object sender, EventArgs e) => 
					{
						CleanupContent((TextBox)sender);
					});

				Controls.Add(lbNum, 0, i);
				Controls.Add(lbMin, 1, i);
				Controls.Add(nupMin, 2, i);
				Controls.Add(lbMax, 3, i);
				Controls.Add(nupMax, 4, i);
				Controls.Add(lbNum2, 5, i);
				Controls.Add(tbNum, 6, i);
			}

			ResumeLayout(true);
		}

		public BindingSource Source
		{
			get { return _source; }
			// Old bindings are cleared first because adding a second binding for the same property
			// throws. Row i is bound to _source[i], so the source needs at least five items.
			set
			{
				_source = value;
				for(int i = 0; i < 5; ++i)
				{
					GetControlFromPosition(2, i).DataBindings.Clear();
					GetControlFromPosition(4, i).DataBindings.Clear();
					GetControlFromPosition(6, i).DataBindings.Clear();
					{
						GetControlFromPosition(2,i).DataBindings.Add("Value", _source[i], "Min");
						GetControlFromPosition(4, i).DataBindings.Add("Value", _source[i], "Max");
						GetControlFromPosition(6, i).DataBindings.Add("Text", _source[i], "PhoneNumber");
					}
				}
			}
		}

		private void CleanupContent(TextBox tbox)
		{
			string ret = tbox.Text;
			StringBuilder sb = new StringBuilder();
			for(int i = 0; i < ret.Length; ++i)
			{
				if(Array.IndexOf<char>(PHONE_NUMBER_SYMBOLS,ret[i]) != -1)
				{
					sb.Append(ret[i]);
				}
			}
			// Text is written only when a character was removed, and the caret stays where the
			// user was typing.
			if (sb.ToString() != ret)
			{
				// For example, typing 'a' into "12|3" gives "12a3" with the caret at 3; one
				// character is removed, so the caret moves to 2 and ends up between "12" and "3".
				// Math.Max stops the caret going negative when many characters are stripped at
				// once.
				int caret = tbox.SelectionStart - (ret.Length - sb.Length);
				tbox.Text = sb.ToString();
				tbox.SelectionStart = Math.Max(caret, 0);
			}
		}

	}

	class SpecificNumbersUserControlDesigner : ControlDesigner
	{
		/// <summary>
		/// At design time the table is set to 7 columns and 5 rows, matching the cells the
		/// constructor fills.
		/// </summary>
		public override void InitializeNewComponent(System.Collections.IDictionary defaultValues)
		{
			base.InitializeNewComponent(defaultValues);

			((TableLayoutPanel)Control).AutoSize = true;
			((TableLayoutPanel)Control).ColumnCount = 7;
			((TableLayoutPanel)Control).RowCount = 5;
		}
	}	
}
