namespace FM42XXConfigurator
{
    partial class SensorsForm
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
            this.sensorsUserControl = new FM42XXConfigurator.Configuration.ControlsEx.SensorsUserControl();
            this.writeToFlashButton = new System.Windows.Forms.Button();
            this.readFromFlashButton = new System.Windows.Forms.Button();
            this.readFromRAMButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.mainStatusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.mainStatusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // sensorsUserControl
            // 
            this.sensorsUserControl.AutoSize = true;
            this.sensorsUserControl.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            this.sensorsUserControl.ColumnCount = 3;
            this.sensorsUserControl.Location = new System.Drawing.Point(13, 13);
            this.sensorsUserControl.Name = "sensorsUserControl";
            this.sensorsUserControl.RowCount = 3;
            this.sensorsUserControl.Size = new System.Drawing.Size(370, 91);
            this.sensorsUserControl.TabIndex = 0;
            // 
            // writeToFlashButton
            // 
            this.writeToFlashButton.Location = new System.Drawing.Point(13, 238);
            this.writeToFlashButton.Name = "writeToFlashButton";
            this.writeToFlashButton.Size = new System.Drawing.Size(105, 23);
            this.writeToFlashButton.TabIndex = 1;
            this.writeToFlashButton.Text = "Write to FLASH";
            this.writeToFlashButton.UseVisualStyleBackColor = true;
            this.writeToFlashButton.Click += new System.EventHandler(this.writeToFlashButton_Click);
            // 
            // readFromFlashButton
            // 
            this.readFromFlashButton.Location = new System.Drawing.Point(13, 209);
            this.readFromFlashButton.Name = "readFromFlashButton";
            this.readFromFlashButton.Size = new System.Drawing.Size(105, 23);
            this.readFromFlashButton.TabIndex = 2;
            this.readFromFlashButton.Text = "Read from FLASH";
            this.readFromFlashButton.UseVisualStyleBackColor = true;
            this.readFromFlashButton.Click += new System.EventHandler(this.readFromFlashButton_Click);
            // 
            // readFromRAMButton
            // 
            this.readFromRAMButton.Location = new System.Drawing.Point(13, 180);
            this.readFromRAMButton.Name = "readFromRAMButton";
            this.readFromRAMButton.Size = new System.Drawing.Size(105, 23);
            this.readFromRAMButton.TabIndex = 3;
            this.readFromRAMButton.Text = "Read Sensors";
            this.readFromRAMButton.UseVisualStyleBackColor = true;
            this.readFromRAMButton.Click += new System.EventHandler(this.readFromRAMButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(305, 238);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 4;
            this.closeButton.Text = "&Close";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // mainStatusStrip
            // 
            this.mainStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripProgressBar,
            this.toolStripStatusLabel});
            this.mainStatusStrip.Location = new System.Drawing.Point(0, 271);
            this.mainStatusStrip.Name = "mainStatusStrip";
            this.mainStatusStrip.Size = new System.Drawing.Size(392, 22);
            this.mainStatusStrip.TabIndex = 5;
            this.mainStatusStrip.Text = "statusStrip1";
            // 
            // toolStripProgressBar
            // 
            this.toolStripProgressBar.Name = "toolStripProgressBar";
            this.toolStripProgressBar.Size = new System.Drawing.Size(150, 16);
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // SensorsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(392, 293);
            this.ControlBox = false;
            this.Controls.Add(this.mainStatusStrip);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.readFromRAMButton);
            this.Controls.Add(this.readFromFlashButton);
            this.Controls.Add(this.writeToFlashButton);
            this.Controls.Add(this.sensorsUserControl);
            this.KeyPreview = true;
            this.Name = "SensorsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Temperature Sensors";
            this.mainStatusStrip.ResumeLayout(false);
            this.mainStatusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private FM42XXConfigurator.Configuration.ControlsEx.SensorsUserControl sensorsUserControl;
        private System.Windows.Forms.Button writeToFlashButton;
        private System.Windows.Forms.Button readFromFlashButton;
        private System.Windows.Forms.Button readFromRAMButton;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.StatusStrip mainStatusStrip;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
    }
}
