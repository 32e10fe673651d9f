using System;
using System.Globalization;
using System.Windows.Forms;

namespace Jalterex.Windows.Forms
{
    /// <summary>
    /// MessageBox that reads right to left when its owner or the current UI culture does.
    /// </summary>
    public static class RtlAwareMessageBox
    {
        public static DialogResult Show(String text)
        {
            return Show(null, text, String.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        public static DialogResult Show(IWin32Window owner, String text, String caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(owner, text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(IWin32Window owner, String text, String caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            MessageBoxOptions options = 0;

            if (IsRightToLeft(owner))
            {
                options = MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign;
            }

            return MessageBox.Show(owner, text, caption, buttons, icon, defaultButton, options);
        }

        public static bool IsRightToLeft(IWin32Window owner)
        {
            Control control = owner as Control;

            return (control != null && control.RightToLeft == RightToLeft.Yes)
                || CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft;
        }
    }
}
