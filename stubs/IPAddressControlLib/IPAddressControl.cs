// Stand-in for IPAddressControlLib.IPAddressControl, a third-party control that no package
// registry serves. It holds only what GprsUserControl uses: an IP address field that the user
// types in (Text, bound to the profile) and ReadOnly.
using System;
using System.Windows.Forms;

namespace IPAddressControlLib
{
	/// <summary>
	/// A text field for a dotted IPv4 address: it takes digits and up to three dots, at most
	/// three digits in each part.
	/// </summary>
	public class IPAddressControl : TextBox
	{
		public IPAddressControl()
		{
			this.MaxLength = 15;
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			if (e.Handled || Char.IsControl(e.KeyChar))
				return;

			// The text as it would be after the key replaces the selection.
			string text = this.Text.Remove(this.SelectionStart, this.SelectionLength).Insert(this.SelectionStart, e.KeyChar.ToString());
			string[] parts = text.Split('.');
			bool valid = (Char.IsDigit(e.KeyChar) || e.KeyChar == '.') && parts.Length <= 4;
			foreach (string part in parts)
			{
				valid &= part.Length <= 3;
			}
			e.Handled = !valid;
		}
	}
}
