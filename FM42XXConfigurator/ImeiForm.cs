using System;
using System.Windows.Forms;

namespace FM42XXConfigurator
{
    /// <summary>
    /// Shows the device's IMEI in a read-only box, so that it can be copied.
    /// </summary>
    public partial class ImeiForm : Form
    {
        public ImeiForm(string imei)
        {
            InitializeComponent();

            imeiTextBox.Text = imei;
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
