/*
 * Edits a WeekTime object: seven day checkboxes mirror its WeekDays, and a grid bound to its
 * TimeDataTable shows time rows with a check column. Assigning WeekTime loads both views, day
 * clicks write back through SetWeekDay, and Check All or Clear All set each row's check cell.
 */
using System;
using System.Windows.Forms;
using FM42XXConfigurator.Common;

namespace FM42XXConfigurator.Configuration.ControlsEx
{
    public partial class WeekTimeUserControl : UserControl
    {
        WeekTime _weekTime;

        public WeekTimeUserControl()
        {
            InitializeComponent();
            // Only the designer's Bit and Time columns show, bound to table columns by
            // DataPropertyName.
            this.timeGridView.AutoGenerateColumns = false;
        }

        public WeekTime WeekTime
        {
            get { return _weekTime; }
            set
            {
                _weekTime = value;
                if (_weekTime != null)
                {
                    // SetItemChecked raises ItemCheck, so the handler writes each loaded value
                    // back through SetWeekDay; _weekTime must be assigned first.
                    for (int i = 0; i < 7; i++)
                        daysCheckedListBox.SetItemChecked(i, _weekTime.WeekDays[i]);
                    timeGridView.DataSource = _weekTime.TimeDataTable;
                }
                else
                    timeGridView.DataSource = null;
            }
        }

        public bool EndEdit()
        {
            return this.timeGridView.EndEdit();
        }

        private void daysCheckedListBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (_weekTime != null)
                _weekTime.SetWeekDay(e.Index, e.NewValue == CheckState.Checked);
        }

        private void CheckAll(bool check)
        {
            foreach (DataGridViewRow row in this.timeGridView.Rows)
            {
                DataGridViewCheckBoxCell cell = row.Cells[0] as DataGridViewCheckBoxCell;
                if (cell != null)
                {
                    bool value = (bool)cell.Value;
                    // Rows already holding the target value are skipped.
                    if (value != check)
                    {
                        cell.Value = check;
                        // Commits each changed cell before the next row.
                        this.timeGridView.EndEdit();
                    }
                }
            }
        }

        private void checkAllLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.CheckAll(true);
        }

        private void clearAllLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.CheckAll(false);
        }
    }
}
