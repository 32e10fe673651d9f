/*
 * Sets the designer defaults for a newly added CAN control: an auto-sized table with inset cell
 * borders.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace FM42XXConfigurator.Configuration.ControlsEx {
    class CANUserControlDesigner : ControlDesigner {
        public override void InitializeNewComponent(System.Collections.IDictionary defaultValues) {
            base.InitializeNewComponent(defaultValues);
            TableLayoutPanel tableLayoutPanel = (TableLayoutPanel)this.Control;
            tableLayoutPanel.AutoSize = true;
            tableLayoutPanel.CellBorderStyle = TableLayoutPanelCellBorderStyle.Inset;
            // Matches the cells the control's constructor fills: labels in column 0, editors in
            // column 1, rows 0–3.
            tableLayoutPanel.ColumnCount = 2;
            tableLayoutPanel.RowCount = 4;
        }
    }
}
