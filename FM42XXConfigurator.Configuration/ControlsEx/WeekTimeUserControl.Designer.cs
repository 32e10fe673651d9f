namespace FM42XXConfigurator.Configuration.ControlsEx
{
    partial class WeekTimeUserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckedListBox daysCheckedListBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridView timeGridView;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Bit;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.LinkLabel checkAllLinkLabel;
        private System.Windows.Forms.LinkLabel clearAllLinkLabel;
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.daysCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.timeGridView = new System.Windows.Forms.DataGridView();
            this.Bit = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.checkAllLinkLabel = new System.Windows.Forms.LinkLabel();
            this.clearAllLinkLabel = new System.Windows.Forms.LinkLabel();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.daysCheckedListBox, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(287, 232);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Week days";
            // 
            // daysCheckedListBox
            // 
            this.daysCheckedListBox.CheckOnClick = true;
            this.daysCheckedListBox.ColumnWidth = 40;
            this.daysCheckedListBox.FormattingEnabled = true;
            this.daysCheckedListBox.Items.AddRange(new object[] {
            "M",
            "T",
            "W",
            "T",
            "F",
            "Sa",
            "Su"});
            this.daysCheckedListBox.Location = new System.Drawing.Point(4, 18);
            this.daysCheckedListBox.Name = "daysCheckedListBox";
            this.daysCheckedListBox.ScrollAlwaysVisible = true;
            this.daysCheckedListBox.Size = new System.Drawing.Size(62, 109);
            this.daysCheckedListBox.TabIndex = 1;
            this.daysCheckedListBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.daysCheckedListBox_ItemCheck);
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(73, 1);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Time of day";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel2.Controls.Add(this.timeGridView, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.checkAllLinkLabel, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.clearAllLinkLabel, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(73, 18);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(210, 210);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // timeGridView
            // 
            this.timeGridView.AllowUserToAddRows = false;
            this.timeGridView.AllowUserToDeleteRows = false;
            this.timeGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.timeGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Bit,
            this.Time});
            this.tableLayoutPanel2.SetColumnSpan(this.timeGridView, 2);
            this.timeGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.timeGridView.Location = new System.Drawing.Point(3, 16);
            this.timeGridView.Name = "timeGridView";
            this.timeGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.timeGridView.Size = new System.Drawing.Size(204, 191);
            this.timeGridView.TabIndex = 2;
            // 
            // Bit
            // 
            this.Bit.DataPropertyName = "Bit";
            this.Bit.Frozen = true;
            this.Bit.HeaderText = "";
            this.Bit.Name = "Bit";
            this.Bit.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Bit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Bit.Width = 30;
            // 
            // Time
            // 
            this.Time.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Time.DataPropertyName = "Time";
            this.Time.HeaderText = "Time";
            this.Time.Name = "Time";
            this.Time.ReadOnly = true;
            // 
            // checkAllLinkLabel
            // 
            this.checkAllLinkLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkAllLinkLabel.AutoSize = true;
            this.checkAllLinkLabel.Location = new System.Drawing.Point(3, 0);
            this.checkAllLinkLabel.Name = "checkAllLinkLabel";
            this.checkAllLinkLabel.Size = new System.Drawing.Size(52, 13);
            this.checkAllLinkLabel.TabIndex = 3;
            this.checkAllLinkLabel.TabStop = true;
            this.checkAllLinkLabel.Text = "Check All";
            this.checkAllLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.checkAllLinkLabel_LinkClicked);
            // 
            // clearAllLinkLabel
            // 
            this.clearAllLinkLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.clearAllLinkLabel.AutoSize = true;
            this.clearAllLinkLabel.Location = new System.Drawing.Point(73, 0);
            this.clearAllLinkLabel.Name = "clearAllLinkLabel";
            this.clearAllLinkLabel.Size = new System.Drawing.Size(45, 13);
            this.clearAllLinkLabel.TabIndex = 4;
            this.clearAllLinkLabel.TabStop = true;
            this.clearAllLinkLabel.Text = "Clear All";
            this.clearAllLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.clearAllLinkLabel_LinkClicked);
            // 
            // WeekTimeUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "WeekTimeUserControl";
            this.Size = new System.Drawing.Size(287, 232);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
