using System;
using System.Windows.Forms;

namespace FM42XXConfigurator
{
    /// <summary>
    /// Lists the profile lines that the device sent in a form the parsers could not read, and the
    /// default values that replaced them.
    /// </summary>
    public partial class DataValidationForm : Form
    {
        public DataValidationForm(string details)
        {
            InitializeComponent();

            detailsTextBox.Text = details;
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
