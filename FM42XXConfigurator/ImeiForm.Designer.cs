namespace FM42XXConfigurator
{
    partial class ImeiForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.imeiLabel = new System.Windows.Forms.Label();
            this.imeiTextBox = new System.Windows.Forms.TextBox();
            this.closeButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // imeiLabel
            // 
            this.imeiLabel.AutoSize = true;
            this.imeiLabel.Location = new System.Drawing.Point(13, 16);
            this.imeiLabel.Name = "imeiLabel";
            this.imeiLabel.Size = new System.Drawing.Size(35, 13);
            this.imeiLabel.TabIndex = 0;
            this.imeiLabel.Text = "IMEI:";
            // 
            // imeiTextBox
            // 
            this.imeiTextBox.Location = new System.Drawing.Point(54, 13);
            this.imeiTextBox.Name = "imeiTextBox";
            this.imeiTextBox.ReadOnly = true;
            this.imeiTextBox.Size = new System.Drawing.Size(160, 20);
            this.imeiTextBox.TabIndex = 1;
            // 
            // closeButton
            // 
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.closeButton.Location = new System.Drawing.Point(139, 45);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 2;
            this.closeButton.Text = "&Close";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // ImeiForm
            // 
            this.AcceptButton = this.closeButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(228, 80);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.imeiTextBox);
            this.Controls.Add(this.imeiLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImeiForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "IMEI";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label imeiLabel;
        private System.Windows.Forms.TextBox imeiTextBox;
        private System.Windows.Forms.Button closeButton;
    }
}
