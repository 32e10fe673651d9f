using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Design;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;

namespace FM42XXConfigurator.Configuration.ControlsEx {
    /// <summary>
    /// Represents user control of CAN Id configuration
    /// </summary>
    [System.ComponentModel.Designer(typeof(CANUserControlDesigner))]
    public class CANUserControl : TableLayoutPanel {

        #region static variables

        private const int BIT_COUNT = 8;
        private const int BYTE_COUNT = 4;

        //values of CAN Id:
        private const uint MAX_11BIT_VALUE = 0x7ff;
        private const uint MAX_29BIT_VALUE = 0x1fffffff;

        private static readonly KeyValuePair<byte, string>[] CAN_Id_Types = {
            new KeyValuePair<byte, string>(0, Properties.Resources.CANIdType_11Bit),
            new KeyValuePair<byte, string>(1, Properties.Resources.CANIdType_29Bit)
        };

        /// <summary>
        /// Regex for detecting non-hexadecimal symbols
        /// </summary>
        static Regex hexSymbolsRegex = new Regex("[^A|B|C|D|E|F|\\d]", RegexOptions.Compiled | RegexOptions.CultureInvariant);

        #endregion

        #region private member fields

        //Control fields
        /// <summary>
        /// ComboBox with 11/29 bit CAN Id type selection
        /// </summary>
        ComboBox idTypeComboBox = new ComboBox();
        /// <summary>
        /// 8 CheckBoxes of sending data mask
        /// </summary>
        CheckBox[] outputDataMaskCheckBoxes = new CheckBox[BIT_COUNT];
        /// <summary>
        /// MaskedTextBoxes of CAN Id
        /// </summary>
        MaskedTextBox[] CANIdTextBoxes = new MaskedTextBox[BYTE_COUNT];
        /// <summary>
        /// MaskedTextBoxes of mask of CAN Id
        /// </summary>
        MaskedTextBox[] MaskIdTextBoxes = new MaskedTextBox[BYTE_COUNT];
        /// <summary>
        /// FlowLayoutPanel for output data mask controls group
        /// </summary>
        FlowLayoutPanel panelMask = new FlowLayoutPanel();
        /// <summary>
        /// FlowLayoutPanel for CAN Id controls group
        /// </summary>
        FlowLayoutPanel panelCANId = new FlowLayoutPanel();
        /// <summary>
        /// FlowLayoutPanel for CAN Id mask controls group
        /// </summary>
        FlowLayoutPanel panelMaskId = new FlowLayoutPanel();

        //Data fields
        /// <summary>
        /// DataBinding with "CAN Id Configuration Extended" table of configuration
        /// </summary>
        DataTable _CANConfigExtended;
        /// <summary>
        /// BindingSource for <see cref="_CANConfigExtended"/>
        /// </summary>
        BindingSource _CANConfigBindingSource;

        #endregion

        #region public events

        /// <summary>
        /// Represents the method that will handle event, that generated when user user click on checkboxes of output data mask controls.
        /// </summary>
        public event DataMaskCheckBoxChecked dataMaskCheckBoxChecked;

        #endregion

        #region private static properties

        /// <summary>
        /// Gets new <see cref="Label"/>, that represents LSB sign
        /// </summary>
        private static Label NewLSBLabel => new Label {
            Anchor = AnchorStyles.Right,
            AutoSize = true,
            BorderStyle = BorderStyle.FixedSingle,
            Text = Properties.Resources.LSB
        };

        /// <summary>
        /// Gets new <see cref="Label"/>, that represents MSB sign
        /// </summary>
        private static Label NewMSBLabel => new Label {
            Anchor = AnchorStyles.Left,
            AutoSize = true,
            BorderStyle = BorderStyle.FixedSingle,
            Text = Properties.Resources.MSB
        };

        #endregion

        #region public properties
        
        /// <summary>
        /// Gets or sets DataTable with CAN Id extended configuration
        /// </summary>
        public DataTable CANConfigExtended {
            get {
                // Commits any pending edit of the current row so the returned table holds the
                // values shown in the controls.
                if (_CANConfigBindingSource != null)
                    _CANConfigBindingSource.EndEdit();
                return _CANConfigExtended;
            }
            set {
                _CANConfigExtended = value;
                // Bindings made earlier stay tied to the previous source, so ClearDataBindings and
                // SetDataBindings must run again after a new table is assigned.
                _CANConfigBindingSource = new BindingSource(_CANConfigExtended, string.Empty);
                _CANConfigBindingSource.CurrentChanged += ((sender, e) => {
                });
            }
        }

        /// <summary>
        /// Returns header size of packet with border data
        /// </summary>
        public int CANSize {
            get {
                // Maps the checked bit count to a header length in bytes: 0→0, 1→2, 2→3, 3–4→5,
                // 5–8→9. For example, three checked boxes give 5.
                int count = 0;
                //calculate count of checked checkboxes 
                for (int i = 0; i < BIT_COUNT; i++)
                    if (outputDataMaskCheckBoxes[i].Checked) count++;
                //return length in bytes of header packet with border data
                if (count > 4) return 9;
                if (count > 2) return 5;
                if (count > 1) return 3;
                if (count > 0) return 2;
                return 0;
            }
        }


        /// <summary>
        /// Gets or sets position of current element of CAN Id configuration
        /// </summary>
        public int Position {
            get {
                // -1 means no table has been assigned yet.
                if (_CANConfigBindingSource == null)
                    return -1;
                return _CANConfigBindingSource.Position;
            }
            set {
                if (_CANConfigBindingSource != null)
                    _CANConfigBindingSource.Position = value;
            }
        }

        #endregion

        #region public methods

        /// <summary>
        /// All controls of this control bind with <see cref="_CANConfigBindingSource"/>.
        /// </summary>
        public void SetDataBindings() {
            // Bindings are changed on the thread that owns the control, so calls from other
            // threads are marshalled with Invoke.
            MethodInvoker mi = new MethodInvoker(() => {
               
                // SelectedValue is the byte Key of CAN_Id_Types, so the ID_type column must hold 0
                // for 11 bit or 1 for 29 bit.
                idTypeComboBox.DataBindings.Add(@"SelectedValue", _CANConfigBindingSource, @"ID_type", false, DataSourceUpdateMode.OnPropertyChanged);

                #region bind output data mask controls

                // Calling this twice without ClearDataBindings in between would add a second
                // binding to the same property, which Windows Forms rejects.
                for (int i = 0; i < BIT_COUNT; i++) {
                    //unsubscribe
                    outputDataMaskCheckBoxes[i].CheckedChanged -= CANUserControl_CheckedChanged;
                    
                    // Re-adding the handler after the binding puts it after the binding's own
                    // change listener, so dataMaskCheckBoxChecked fires once the row value is
                    // updated. The removal keeps the handler from being attached twice.
                    outputDataMaskCheckBoxes[i].DataBindings.Add(
                        @"Checked",
                        _CANConfigBindingSource,
                        string.Format(@"Output_Data_Mask_Bit_{0}", i),
                        false,
                        DataSourceUpdateMode.OnPropertyChanged
                    );

                    //subscribe
                    outputDataMaskCheckBoxes[i].CheckedChanged += CANUserControl_CheckedChanged;
                }

                #endregion

                #region bind CAN id controls

                for (int i = 0; i < BYTE_COUNT; i++) {
                    // Box i is bound to column CAN_ID_Byte_i, and the same index rule applies to
                    // the mask boxes.
                    var binding = CANIdTextBoxes[i].DataBindings.Add(@"Text", _CANConfigBindingSource, @"CAN_ID_Byte_" + i);
                    binding.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
                    // Shows the stored byte as two uppercase hex digits, e.g. 26 → "1A".
                    binding.Format += ((sender, e) => {
                        if (e.DesiredType != typeof(string) && e.Value.GetType() != typeof(byte))
                            return;
                        e.Value = ((byte)e.Value).ToString(@"X2");
                    });
                    // Reads the hex text back into a byte, e.g. "1A" → 26. Text that is no hex
                    // byte (empty, or a letter that TextChanged removes) leaves the column as it was.
                    binding.Parse += ((sender, e) => {
                        if (e.DesiredType != typeof(byte) && e.Value.GetType() != typeof(string))
                            return;
                        byte value;
                        e.Value = Byte.TryParse(e.Value.ToString(), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value) ? value : ConfigurationPanelUserControl.CurrentValue((Binding)sender);
                    });

                    binding = MaskIdTextBoxes[i].DataBindings.Add(@"Text", _CANConfigBindingSource, @"Mask_ID_Byte_" + i);
                    binding.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
                    binding.Format += ((sender, e) => {
                        if (e.DesiredType != typeof(string) && e.Value.GetType() != typeof(byte))
                            return;
                        e.Value = ((byte)e.Value).ToString(@"X2");
                    });
                    binding.Parse += ((sender, e) => {
                        if (e.DesiredType != typeof(byte) && e.Value.GetType() != typeof(string))
                            return;
                        byte value;
                        e.Value = Byte.TryParse(e.Value.ToString(), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value) ? value : ConfigurationPanelUserControl.CurrentValue((Binding)sender);
                    });
                }
                #endregion

                // Pushes the current row's values into the newly bound controls. false means the
                // schema did not change.
                if (_CANConfigBindingSource != null)
                    _CANConfigBindingSource.ResetBindings(false);
            });
            if (InvokeRequired)
                Invoke(mi);
            else
                mi.Invoke();
        }

        /// <summary>
        /// All controls of this control unbind from <see cref="_CANConfigBindingSource"/>.
        /// </summary>
        public void ClearDataBindings() {
            MethodInvoker mi = new MethodInvoker(() => {

                // Every binding must be removed before SetDataBindings runs again, or the same
                // properties would be bound twice.
                idTypeComboBox.DataBindings.Clear();

                for (int i = 0; i < BIT_COUNT; i++)
                    outputDataMaskCheckBoxes[i].DataBindings.Clear();
                for (int i = 0; i < BYTE_COUNT; i++) {
                    CANIdTextBoxes[i].DataBindings.Clear();
                    MaskIdTextBoxes[i].DataBindings.Clear();
                }

            });
            if (InvokeRequired)
                Invoke(mi);
            else
                mi.Invoke();
        }

        #endregion

        /// <summary>
        /// Create instance of <see cref="CANUserControl"/>.
        /// </summary>
        public CANUserControl() {
            #region controls initialization

            //---first column labels creating---

            Label idLabel = new Label {
                Anchor = AnchorStyles.Left, AutoSize = true, Text = Properties.Resources.CANIdType
            };
            Label dataMaskLabel = new Label {
                Anchor = AnchorStyles.Left, AutoSize = true, Text = Properties.Resources.Output_Data_Mask
            };
            Label CANIdLabel = new Label {
                Anchor = AnchorStyles.Left, AutoSize = true, Text = Properties.Resources.CAN_ID
            };
            Label maskIdLabel = new Label {
                Anchor = AnchorStyles.Left, AutoSize = true, Text = Properties.Resources.Mask_ID
            };
            // Label row indexes match the rows of the column 1 controls added in form
            // initialization.
            Controls.Add(idLabel, 0, 0);
            Controls.Add(dataMaskLabel, 0, 1);
            Controls.Add(CANIdLabel, 0, 2);
            Controls.Add(maskIdLabel, 0, 3);

            //---combobox initialization---
            idTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            // The list shows the resource text, while SelectedValue carries the byte key that is
            // bound to ID_type.
            idTypeComboBox.DisplayMember = @"Value";
            idTypeComboBox.ValueMember = @"Key";
            idTypeComboBox.DataSource = CAN_Id_Types;

            //---checkboxes of user data mask initialization---
            for (int i = 0; i < BIT_COUNT; i++) {
                outputDataMaskCheckBoxes[i] = new CheckBox();
                outputDataMaskCheckBoxes[i].AutoSize = true;
                // Attached here so checking a box raises dataMaskCheckBoxChecked even before
                // SetDataBindings is called.
                outputDataMaskCheckBoxes[i].CheckedChanged += CANUserControl_CheckedChanged;
            }

            //---panelMask initialization---
            panelMask.AutoSize = true;
            // With RightToLeft, the first control added sits rightmost. The LSB label is on the
            // right with checkbox 0 next to it, and the MSB label is at the far left. The same
            // order is used in the ID panels below.
            panelMask.FlowDirection = FlowDirection.RightToLeft;
            panelMask.Controls.Add(NewLSBLabel);
            panelMask.Controls.AddRange(outputDataMaskCheckBoxes);
            panelMask.Controls.Add(NewMSBLabel);

            //---MaskedTextBoxes of CAN Id and Mask CAN Id initialization---
            for (int i = 0; i < BYTE_COUNT; i++) {
                // Mask ">AA<" takes exactly two alphanumeric characters and forces them to
                // uppercase.
                CANIdTextBoxes[i] = new MaskedTextBox(@">AA<") {
                    Width = 30,
                    Tag = BoxTag.CANIdBox
                };
                // Characters accepted by the mask but matched by hexSymbolsRegex are stripped on
                // every change.
                CANIdTextBoxes[i].TextChanged += IdTextBox_TextChanged;

                MaskIdTextBoxes[i] = new MaskedTextBox(@">AA<") {
                    Width = 30,
                    Tag = BoxTag.MaskIdBox
                };
                MaskIdTextBoxes[i].TextChanged += IdTextBox_TextChanged;
            }

            //---panelCANId initialization---
            panelCANId.AutoSize = true;
            panelCANId.FlowDirection = FlowDirection.RightToLeft;
            panelCANId.Controls.Add(NewLSBLabel);
            panelCANId.Controls.AddRange(CANIdTextBoxes);
            panelCANId.Controls.Add(NewMSBLabel);

            //---panelCANMaskId initialization---
            panelMaskId.AutoSize = true;
            panelMaskId.FlowDirection = FlowDirection.RightToLeft;
            panelMaskId.Controls.Add(NewLSBLabel);
            panelMaskId.Controls.AddRange(MaskIdTextBoxes);
            panelMaskId.Controls.Add(NewMSBLabel);

            #endregion

            #region form initialization

            // Layout is suspended while the four rows are filled, then done once on resume.
            SuspendLayout();

            //---adding controls to TableLayout---

            //Column 1
            Controls.Add(idTypeComboBox, 1, 0);
            Controls.Add(panelMask, 1, 1);
            Controls.Add(panelCANId, 1, 2);
            Controls.Add(panelMaskId, 1, 3);

            ResumeLayout(true);

            #endregion
        }

        //Event handlers:

        /// <summary>
        /// Handles <see cref="outputDataMaskCheckBoxes"/> checking events.
        /// </summary>
        void CANUserControl_CheckedChanged(object sender, EventArgs e) {
            //invoke custom event
            dataMaskCheckBoxChecked?.Invoke(sender, e);
        }

        /// <summary>
        /// Handles <see cref="CANIdTextBoxes"/> and <see cref="MaskIdTextBoxes"/> TextChanged events.
        /// </summary>
        void IdTextBox_TextChanged(object sender, EventArgs e) {
            //remove unhexal smbols from id boxes
            var tb = (MaskedTextBox)sender;
            // Assigning Text re-enters this handler. It stops because the cleaned text has nothing
            // more to remove.
            tb.Text = hexSymbolsRegex.Replace(tb.Text, string.Empty);
        }

        /// <summary>
        /// Define, that entered letters symbols are non-hexadecimal symbols
        /// </summary>
        void IdTextBox_KeyDown(object sender, KeyEventArgs e) {
            int keyValue = e.KeyValue;
            //Supress non-hexal symbols
            e.SuppressKeyPress = !char.IsDigit((char)e.KeyCode)
                || (keyValue >= 'G' && keyValue <= 'Z');
        }
    }
    /// <summary>
    /// Stored in each ID box's Tag to tell the ID group from the mask group.
    /// </summary>
    internal enum BoxTag {
        CANIdBox,
        MaskIdBox
    }
}
