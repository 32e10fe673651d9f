/*
 * A Windows Forms panel for editing the I/O element settings of a configuration profile. A type
 * combo box picks one element, and its row in the profile's IO table drives the enable, priority,
 * level, operand and averaging controls through one BindingSource. A nested CAN control edits a
 * working copy of the profile's CAN configuration, which EndEdit writes back. Whenever an enable
 * value or CAN data mask changes, the panel totals the bytes used by all enabled elements against
 * a fixed budget and shows what is left. The constructor fills the lists, SetDataBindings builds
 * the bindings once a profile is present, and EndEdit commits the edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FM42XXConfigurator.Common;
using FM42XXConfigurator.Configuration.ControlsEx;
using FM42XXConfigurator.Configuration.Properties;
using System.Drawing;

namespace FM42XXConfigurator.Configuration
{
    /// <summary>
    /// Works on the _profile of the base panel. Every handler that reads that profile or the
    /// binding source checks for null first, so events raised during construction do nothing.
    /// </summary>
    public class IOUserControl : ConfigurationPanelUserControl, IConfigurationControl
    {

        /// <summary>
        /// Byte budget for all enabled elements. enableComboBox_SelectedIndexChanged passes this
        /// minus the computed total to ShowBytesLeft.
        /// </summary>
        private  const int maxSizeIOElements = 128;
        /// <summary>
        /// Bytes counted before any element is added. The tally starts from this value, so with
        /// nothing enabled the label reads 128 - 33 = 95 bytes available.
        /// </summary>
        private  const int prefixSizeIOElements = 33;

        /// <summary>
        /// Display text and the byte stored in the Priority column. Value 3 is not offered.
        /// CheckPriorityAndOperands treats values 4 to 7 as one group that conflicts with operand
        /// 2.
        /// </summary>
        private static readonly KeyValuePair<String, Byte>[] priorities = new[] {
                                                                                    new KeyValuePair<string, byte>(Resources.Priority_Low, 0),
                                                                                    new KeyValuePair<string, byte>(Resources.Priority_High, 1),
                                                                                    new KeyValuePair<string, byte>(Resources.Priority_Panic, 2),
                                                                                    new KeyValuePair<string, byte>(Resources.Priority_SW21, 4),
                                                                                    new KeyValuePair<string, byte>(Resources.Priority_SW22, 5),
                                                                                    new KeyValuePair<string, byte>(Resources.Priority_SW23, 6),
                                                                                    new KeyValuePair<string, byte>(Resources.Priority_SW24, 7),
                                                                             };

        /// <summary>
        /// Display text and the byte stored in the Operand column. Value 2 is the operand checked
        /// against priorities 4 to 7.
        /// </summary>
        private static readonly KeyValuePair<String, Byte>[] operands = new[] {
                                                                                  new KeyValuePair<string, Byte>(Resources.OnRangeExit, 0),
                                                                                  new KeyValuePair<string, byte>(Resources.OnRangeEntrance, 1),
                                                                                  new KeyValuePair<string, byte>(Resources.OnBoth, 2),
                                                                                  new KeyValuePair<string, byte>(Resources.OnMonitoring, 3),
                                                                                  new KeyValuePair<string, byte>(Resources.OnHysteresis, 4)
                                                                              };
        private static readonly KeyValuePair<String, Byte>[] CAN_Id_Types = new[]
                                                                               {
                                                                                   new KeyValuePair<string, Byte>(Resources.CANIdType_11Bit, 0),
                                                                                   new KeyValuePair<string, Byte>(Resources.CANIdType_29Bit, 1),
                                                                               };

        /// <summary>
        /// Each Value is the element's IOId and equals its array index (0 to 29).
        /// typeComboBox_SelectedIndexChanged passes SelectedIndex to Find as the IOId, and the
        /// enable handler indexes this array with that same index, so any reordering or gap breaks
        /// both. Entries 25 to 29 all use the same None label.
        /// </summary>
        private static readonly KeyValuePair<String, Int32>[] ioTypes = new[]
                                                                                   {
                                                                                       new KeyValuePair<string,int>(Resources.IOType_AnalogInput1 , 0),
                                                                                       new KeyValuePair<string,int>(Resources.IOType_AnalogInput2 , 1),
                                                                                       new KeyValuePair<string,int>(Resources.IOType_AnalogInput3 , 2),
                                                                                       new KeyValuePair<string,int>(Resources.IOType_AnalogInput4 , 3),
                                                                                       new KeyValuePair<string,int>(Resources.IOType_DigitalInput1, 4),
                                                                                       new KeyValuePair<string,int>(Resources.IOType_DigitalInput2, 5),
                                                                                       new KeyValuePair<string,int>(Resources.IOType_DigitalInput3, 6),
                                                                                       new KeyValuePair<string,int>(Resources.IOType_DigitalInput4, 7),
                                                                                       new KeyValuePair<string,int>(Resources.IOType_AccelerationEvent, 8),
                                                                                       new KeyValuePair<string,int>(string.Format(Resources.IOType_Dallas_X,0), 9),
                                                                                       new KeyValuePair<string,int>(Resources.IOType_DallasIButton, 10),
                                                                                       new KeyValuePair<string,int>(Resources.IOType_BatVoltage, 11),
                                                                                       new KeyValuePair<string,int>(Resources.IOType_BatLevel,12),
                                                                                       new KeyValuePair<string,int>(Resources.IOType_PowVoltage,13),
                                                                                       new KeyValuePair<string,int>(Resources.IOType_PCBTemp,14),
                                                                                       new KeyValuePair<string,int>(Resources.IOType_GPSPower,15),
                                                                                       new KeyValuePair<string,int>(Resources.IOType_FuelCount,16),
                                                                                       new KeyValuePair<string,int>(Resources.IOType_GSMSignalStrength,17),
                                                                                       new KeyValuePair<string,int>(Resources.IOType_CurrentProfile,18),
                                                                                       new KeyValuePair<string,int>(Resources.IOType_Speed,19),
                                                                                       new KeyValuePair<string,int>(Resources.IOType_Odometer,20),
                                                                                       new KeyValuePair<string,int>(Resources.IOType_Movement,21),
                                                                                       new KeyValuePair<string,int>(string.Format(Resources.IOType_Dallas_X,1),22),
                                                                                       new KeyValuePair<string,int>(string.Format(Resources.IOType_Dallas_X,2),23),
                                                                                       new KeyValuePair<string,int>(Resources.IOType_OperatorCode,24),
                                                                                       new KeyValuePair<string,int>(Resources.None,25),
                                                                                       new KeyValuePair<string,int>(Resources.None,26),
                                                                                       new KeyValuePair<string,int>(Resources.None,27),
                                                                                       new KeyValuePair<string,int>(Resources.None,28),
                                                                                       new KeyValuePair<string,int>(Resources.None,29),
                                                                                   };
        /// <summary>
        /// Cached byte count for each CAN slot, where -1 means not yet known. The enable handler
        /// fills a slot only when that slot is the one shown in canUserControl. Otherwise it falls
        /// back to counting mask bits. The indexes come from the digits of CAN enable value names,
        /// so there are ten slots.
        /// </summary>
        public Int32[] CANSizes;
        /// <summary>
        /// Fills the byte size of each IOId. The keys must cover every ioTypes Value, because the
        /// tally looks them up with the indexer and a missing key throws KeyNotFoundException.
        /// Example: with IOId 0 (3 bytes) and IOId 10 (9 bytes) enabled, the total is 33 + 3 + 9 =
        /// 45.
        /// </summary>
        private void InitializeIOSize() {
            ioSize.Add(0, 3);
            ioSize.Add(1, 3);
            ioSize.Add(2, 3);
            ioSize.Add(3, 3);
            ioSize.Add(4, 2);
            ioSize.Add(5, 2);
            ioSize.Add(6, 2);
            ioSize.Add(7, 2);
            ioSize.Add(8, 5);
            ioSize.Add(9, 5);
            ioSize.Add(10, 9);
            ioSize.Add(11, 3);
            ioSize.Add(12, 3);
            ioSize.Add(13, 3);
            ioSize.Add(14, 5);
            ioSize.Add(15, 3);
            ioSize.Add(16, 5);
            ioSize.Add(17, 2);
            ioSize.Add(18, 2);
            ioSize.Add(19, 3);
            ioSize.Add(20, 5);
            ioSize.Add(21, 2);
            ioSize.Add(22, 5);
            ioSize.Add(23, 5);
            ioSize.Add(24, 5);
            ioSize.Add(25, 0);
            ioSize.Add(26, 0);
            ioSize.Add(27, 0);
            ioSize.Add(28, 0);
            ioSize.Add(29, 0);

            // Allocated here so the array exists before any enable handler can index it.
            CANSizes = new Int32[10] { -1, -1, -1,-1,-1, -1, -1,-1,-1,-1};
        }
        /// <summary>
        /// Initialized as part of field setup, so it exists when the constructor calls
        /// InitializeIOSize. A second call would throw on duplicate keys.
        /// </summary>
        private Dictionary<Int32, Int32> ioSize = new Dictionary<int, int>();
        /// <summary>
        /// Stays null until SetDataBindings runs. typeComboBox_SelectedIndexChanged and the byte
        /// tally skip their work while it is null.
        /// </summary>
        private BindingSource _bindingSource = null;

        #region ConfigurationPanelUserControl Members
        /// <summary>
        /// Twelve enable choices whose display text is looked up by resource name IOEnableValue_n.
        /// Value 0 turns the element off and 1 turns it on. Each value from 2 up selects CAN
        /// position value - 2 in the enable handler, and any value above 1 also enables the CAN
        /// control.
        /// </summary>
        private KeyValuePair<String, Byte>[] enableValues = new KeyValuePair<string, byte>[] {
            new KeyValuePair<string,byte>(Resources.ResourceManager.GetString(string.Format("IOEnableValue_{0}", 0)), 0),
            new KeyValuePair<string,byte>(Resources.ResourceManager.GetString(string.Format("IOEnableValue_{0}", 1)), 1),
            new KeyValuePair<string,byte>(Resources.ResourceManager.GetString(string.Format("IOEnableValue_{0}", 2)), 2),
            new KeyValuePair<string,byte>(Resources.ResourceManager.GetString(string.Format("IOEnableValue_{0}", 3)), 3),
            new KeyValuePair<string,byte>(Resources.ResourceManager.GetString(string.Format("IOEnableValue_{0}", 4)), 4),
            new KeyValuePair<string,byte>(Resources.ResourceManager.GetString(string.Format("IOEnableValue_{0}", 5)), 5),
            new KeyValuePair<string,byte>(Resources.ResourceManager.GetString(string.Format("IOEnableValue_{0}", 6)), 6),
            new KeyValuePair<string,byte>(Resources.ResourceManager.GetString(string.Format("IOEnableValue_{0}", 7)), 7),
            new KeyValuePair<string,byte>(Resources.ResourceManager.GetString(string.Format("IOEnableValue_{0}", 8)), 8),
            new KeyValuePair<string,byte>(Resources.ResourceManager.GetString(string.Format("IOEnableValue_{0}", 9)), 9),
            new KeyValuePair<string,byte>(Resources.ResourceManager.GetString(string.Format("IOEnableValue_{0}", 10)), 10),
            new KeyValuePair<string,byte>(Resources.ResourceManager.GetString(string.Format("IOEnableValue_{0}", 11)), 11),
        };

        /// <summary>
        /// The DataSource of each combo box is set after its Display and Value members so the lists
        /// bind to Key and Value. CheckEnabled unboxes enableComboBox.SelectedValue as a byte, so
        /// it must run after that data source exists.
        /// </summary>
        public IOUserControl()
        {
            InitializeComponent();
            InitializeIOSize();
            for (int i = 0; i < ioTypes.Length; i++)
            {
                // Plain label of the form "id : name". SetDataBindings later replaces the labels
                // with ones that show each element's enable state.
                typeComboBox.Items.Add(string.Format("{0} : {1}", ioTypes[i].Value, ioTypes[i].Key));
            }
            typeComboBox.SelectedIndex = 0;
            typeComboBox.MaxDropDownItems = ioTypes.Length;

            enableComboBox.DisplayMember = "Key";
            enableComboBox.ValueMember = "Value";
            enableComboBox.DataSource = enableValues;
            enableComboBox.MaxDropDownItems = enableValues.Length;

            priorityComboBox.DisplayMember = "Key";
            priorityComboBox.ValueMember = "Value";
            priorityComboBox.DataSource = priorities;

            opComboBox.DisplayMember = "Key";
            opComboBox.ValueMember = "Value";
            opComboBox.DataSource = operands;

            typeComboBox.SelectedIndex = 0;
            enableComboBox.SelectedIndex = 0;
            CheckEnabled();

            // A change to the CAN data mask changes the byte size of a CAN element, so it reruns
            // the enable handler to relabel the item and redo the tally.
            canUserControl.dataMaskCheckBoxChecked += new ControlsEx.DataMaskCheckBoxChecked(canUserControl_dataMaskCheckBoxChecked);
        }
        
        #region canuser
        private void canUserControl_dataMaskCheckBoxChecked(object sender, EventArgs e)
        {
            enableComboBox_SelectedIndexChanged(sender, e);
        }
        #endregion

        /// <summary>
        /// Commits pending edits in the binding source to the current IO row. Then it converts the
        /// CAN control's extended copy back into the profile's CANConfig table. Without the
        /// conversion, CAN edits stay only in the control.
        /// </summary>
        public override void EndEdit()
        {
            base.EndEdit();
            if (_bindingSource != null)
            {
                _bindingSource.EndEdit();
            }
            if (_profile != null)
            {
                CANConfigConverter.ExtendedCANConfig2CANConfig(canUserControl.CANConfigExtended, _profile.CANConfig);
            }
        }

        /// <summary>
        /// Rebuilds the type labels from each row's Enable value. Select("IOId=n")[0] expects the
        /// IO table to hold one row for every IOId from 0 to 29, or it throws
        /// IndexOutOfRangeException. Disabled rows show "id : name", enabled rows add the Enabled
        /// text in parentheses, and other values show their enable text followed by "(default
        /// name)".
        /// </summary>
        protected override void SetDataBindings()
        {
            base.SetDataBindings();

            typeComboBox.Items.Clear();
            for (int i = 0; i < ioTypes.Length; i++)
            {
                DataRow dr = _profile.IO.Select("IOId=" + ioTypes[i].Value)[0];
                IOEnableValue iv = (IOEnableValue)Enum.ToObject(typeof(IOEnableValue), dr["Enable"]);
                switch (iv)
                {
                    case IOEnableValue.Disabled:
                        typeComboBox.Items.Add(string.Format("{0} : {1}", ioTypes[i].Value, ioTypes[i].Key));
                        break;
                    case IOEnableValue.Enabled:
                        typeComboBox.Items.Add(string.Format("{0} : ({2}) {1}", ioTypes[i].Value, ioTypes[i].Key, Resources.Enabled));
                        break;
                    default:
                        typeComboBox.Items.Add(string.Format("{0} : {2} (default {1})", ioTypes[i].Value, ioTypes[i].Key, Resources.ResourceManager.GetString(string.Format("IOEnableValue_{0}", (Int32)iv))));
                        break;
                }
            }
            // An empty data member binds the IO table itself, so Position selects which IO row the
            // controls edit.
            _bindingSource = new BindingSource(_profile.IO, string.Empty);

            // Items.Clear left SelectedIndex at -1, so this raises the type handler. The binding
            // source now exists, so the handler moves Position to the row with IOId 0.
            typeComboBox.SelectedIndex = 0;

            // OnPropertyChanged writes the choice into the row at once instead of waiting for
            // validation. The byte tally rereads Enable from the table rows rather than from the
            // combo box.
            enableComboBox.DataBindings.Add("SelectedValue", _bindingSource, "Enable");
            enableComboBox.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            priorityComboBox.DataBindings.Add("SelectedValue", _bindingSource, "Priority");
            priorityComboBox.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            // The designer limits both level boxes to 0 to 65535. These lines widen them to the
            // full Int32 range after binding.
            SetBindingHandlers(hlevelNumericUpDown.DataBindings.Add("Text", _bindingSource, "HighLevel", false, DataSourceUpdateMode.OnPropertyChanged));
            hlevelNumericUpDown.Minimum = Int32.MinValue;
            hlevelNumericUpDown.Maximum = Int32.MaxValue;
            SetBindingHandlers(lLevelNumericUpDown.DataBindings.Add("Text", _bindingSource, "LowLevel", false, DataSourceUpdateMode.OnPropertyChanged));
            lLevelNumericUpDown.Minimum = Int32.MinValue;
            lLevelNumericUpDown.Maximum = Int32.MaxValue;
            // Gives live feedback on high against low while typing. Validating, wired in the
            // designer, is what can block leaving the box.
            hlevelNumericUpDown.TextChanged +=levelNumericUpDown_TextChanged;
            lLevelNumericUpDown.TextChanged +=levelNumericUpDown_TextChanged;
            opComboBox.DataBindings.Add("SelectedValue", _bindingSource, "Operand");
            opComboBox.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            SetBindingHandlers(avgNumericUpDown.DataBindings.Add("Text", _bindingSource, "AvgCounter", false, DataSourceUpdateMode.OnPropertyChanged));

            // The CAN control edits a converted copy. EndEdit converts it back, so changes made
            // there reach the profile only through EndEdit.
            canUserControl.CANConfigExtended = CANConfigConverter.CANConfig2ExtendedCANConfig(_profile.CANConfig);
            canUserControl.SetDataBindings();


            // Relabels the selected item, tallies bytes and sets panel enablement for the first
            // row now that the bindings exist.
            enableComboBox_SelectedIndexChanged(this, null);
        }

        /// <summary>
        /// Removes every binding that SetDataBindings added, including those of the CAN control.
        /// _bindingSource itself is kept.
        /// </summary>
        protected override void ClearDataBindings()
        {
            base.ClearDataBindings();
            enableComboBox.DataBindings.Clear();
            priorityComboBox.DataBindings.Clear();
            hlevelNumericUpDown.DataBindings.Clear();
            lLevelNumericUpDown.DataBindings.Clear();
            opComboBox.DataBindings.Clear();
            avgNumericUpDown.DataBindings.Clear();
            canUserControl.ClearDataBindings();
        }
        #endregion

        /// <summary>
        /// Value 0 disables both panels. Value 1 enables only the parameter table. Values of 2 and
        /// up also enable the CAN panel, for example value 3 enables both.
        /// </summary>
        private void CheckEnabled()
        {
            paramsTableLayoutPanel.Enabled = ((byte)enableComboBox.SelectedValue != 0);
            canUserControl.Enabled=((byte)enableComboBox.SelectedValue >1);
        }
        /// <summary>
        /// Uses the selected index as the IOId to find, relying on ioTypes index matching Value. If
        /// no row matches, the enable choice is reset to 0 and enablement is refreshed.
        /// </summary>
        private void typeComboBox_SelectedIndexChanged(Object sender, EventArgs e)
        {
            if (typeComboBox.SelectedIndex == -1)
            {
                return;
            }
            if (_bindingSource != null)
            {
                int pos = _bindingSource.Find("IOId", typeComboBox.SelectedIndex);
                if (pos != -1)
                {
                    _bindingSource.Position = pos;
                }
                else
                {
                    enableComboBox.SelectedIndex = 0;
                    CheckEnabled();
                }
            }
        }

        /// <summary>
        /// Relabels the selected type entry from the current enable value. For CAN values it points
        /// canUserControl at slot value - 2, so value 5 selects position 3. It then totals bytes
        /// over all rows, not just the selected one, and refreshes the label and panel enablement.
        /// Nothing happens until a profile is present.
        /// </summary>
        private void enableComboBox_SelectedIndexChanged(Object sender, EventArgs e)
        {
            if (_profile != null)
            {
                int sel = typeComboBox.SelectedIndex;
                IOEnableValue iv = (IOEnableValue)Enum.ToObject(typeof(IOEnableValue), enableComboBox.SelectedValue);

                switch (iv)
                {
                    case IOEnableValue.Disabled:
                        typeComboBox.Items[sel] = (string.Format("{0} : {1}", ioTypes[sel].Value, ioTypes[sel].Key));
                        break;
                    case IOEnableValue.Enabled:
                        typeComboBox.Items[sel] = (string.Format("{0} : ({2}) {1}", ioTypes[sel].Value, ioTypes[sel].Key, Resources.Enabled));
                        break;
                    default:
                        typeComboBox.Items[sel] = (string.Format("{0} : {2} (default {1})", ioTypes[sel].Value, ioTypes[sel].Key, Resources.ResourceManager.GetString(string.Format("IOEnableValue_{0}", (Int32)iv))));
                        canUserControl.Position = (Int32)iv - 2;
                        break;
                }
                // The tally covers all elements, so it is rebuilt from scratch on every change.
                int size = prefixSizeIOElements;
                if (_bindingSource != null)
                {
                    for (int i = 0; i < ioTypes.Length; i++)
                    {
                        // Reads Enable from the table row so that elements other than the current
                        // one are counted too.
                        DataRow dr = _profile.IO.Select("IOId=" + ioTypes[i].Value)[0];
                        IOEnableValue ive = (IOEnableValue)Enum.ToObject(typeof(IOEnableValue), dr["Enable"]);
                        if(ive==IOEnableValue.Enabled) 
                        {
                            // A plainly enabled element adds its fixed size from ioSize.
                            size += ioSize[ioTypes[i].Value];
                        }
                        else if (ive!=IOEnableValue.Disabled)
                        {
                            // Enable values other than Disabled and Enabled are counted as CAN
                            // slots when their enum name is "CAN" followed by digits, so "CAN3"
                            // gives slot 3. If the parse fails, caniind stays -1 and the element
                            // adds 0 bytes.
                            string canstring=ive.ToString();
                            Int32 caniind = -1;
                            Int32 bitcnt = 0;
                            if (canstring.StartsWith("CAN"))
                            {
                                canstring=canstring.Substring(3, canstring.Length - 3); 
                                try
                                {
                                caniind = Convert.ToInt32(canstring);
                                } catch { }
                                if (caniind > -1)
                                {
                                    // With no cached size, the count comes from the number of 1
                                    // bits in the slot's Output_Data_Mask in the CANConfig table.
                                    // Over 4 bits maps to 9 bytes, 3 or 4 to 5, 2 to 3, 1 to 2,
                                    // and 0 to 0. Example: mask 13 is binary 1101, which has three
                                    // 1 bits and so counts as 5 bytes. This branch does not write
                                    // the cache.
                                    if (CANSizes[caniind] == -1)
                                    {
                                        canstring = _profile.Tables["CANConfig"].Rows[caniind]["Output_Data_Mask"].ToString();
                                        Int32 mask = Convert.ToInt32(canstring);
                                        canstring = Convert.ToString(mask, 2);
                                        foreach(Char ch in canstring)
                                        {
                                            if (ch == '1')
                                                bitcnt++;
                                        }
                                        if(bitcnt>4)
                                            bitcnt=9;
                                        else if(bitcnt >2)
                                            bitcnt=5;
                                        else if(bitcnt>1)
                                            bitcnt=3;
                                        else if(bitcnt>0)
                                            bitcnt=2;
                                        else 
                                            bitcnt=0;
                                        

                                    }
                                    else {
                                        // A size cached earlier from the CAN control takes
                                        // precedence over the mask count.
                                        bitcnt = CANSizes[caniind];
                                                    
                                    }
                                }

                            }
                            // The slot currently shown in the CAN control always uses that
                            // control's live CANSize and stores it in the cache. Later tallies
                            // then reuse that size for this slot even after the control moves to
                            // another slot.
                            if (caniind != -1 && caniind == canUserControl.Position)
                            {
                                CANSizes[caniind] = canUserControl.CANSize;
                                bitcnt = canUserControl.CANSize;
                            }
                            size += bitcnt;
                        }
                    }
                }
                // A negative argument means the enabled elements exceed the budget.
                ShowBytesLeft(maxSizeIOElements - size);
                CheckEnabled();
            }
        }

        /// <summary>
        /// A negative count is shown as an overload in bold, with the label enabled so the red
        /// ForeColor set in the designer shows. Example: a total of 140 gives -12 and the text
        /// "Bytes overload: 12". Otherwise the label is regular weight and disabled.
        /// </summary>
        private void ShowBytesLeft(int count)
        {
            if (count < 0)
            {
                labelBytesLeft.Text = String.Format("Bytes overload: {0}", count*-1);
                labelBytesLeft.Font = new Font(labelBytesLeft.Font, FontStyle.Bold);
                labelBytesLeft.Enabled = true;
            }
            else
            {
                labelBytesLeft.Text = String.Format("Bytes available: {0}", count);
                labelBytesLeft.Font = new Font(labelBytesLeft.Font, FontStyle.Regular);
                labelBytesLeft.Enabled = false;
            }
        }

        private void opComboBox_SelectedValueChanged(Object sender, EventArgs e)
        {
            CheckPriorityAndOperands();
        }

        private void priorityComboBox_SelectedValueChanged(Object sender, EventArgs e)
        {
           CheckPriorityAndOperands();
        }
        /// <summary>
        /// Returns early while either combo box has no value yet. Operand 2 combined with priority
        /// 4 to 7 puts an error next to the operand box. Every other combination clears it. The
        /// check only marks the control and does not block the choice.
        /// </summary>
        private void CheckPriorityAndOperands()
        {
            if (opComboBox.SelectedValue == null || priorityComboBox.SelectedValue == null)
            {
                return;
            }
            Int32 Op = Convert.ToInt32(opComboBox.SelectedValue);
            Int32 Pr = Convert.ToInt32(priorityComboBox.SelectedValue);

            bool IsSW2x = (Pr >= 4) && (Pr <= 7);
            if (Op == 2)
            {
                if (IsSW2x)
                {
                    operandErrorProvider.SetError(opComboBox, Resources.OperandErrorWhenSW2X);
                }
                else
                {
                    operandErrorProvider.Clear();
                }
            }
            else
            {
                operandErrorProvider.Clear();
            }
        }

        /// <summary>
        /// Checks both level boxes whichever one changed. Clear removes any earlier marks, then the
        /// warning goes on the box being edited. It marks high below low, text that does not parse
        /// and empty text, but never stops input.
        /// </summary>
        private void levelNumericUpDown_TextChanged(object sender, EventArgs e)
        {
            NumericUpDown numUpDown = sender as NumericUpDown;
            if (!string.IsNullOrEmpty(numUpDown.Text))
            {
                decimal d1, d2;
                if (Decimal.TryParse(hlevelNumericUpDown.Text, out d1) && Decimal.TryParse(lLevelNumericUpDown.Text, out d2))
                {
                    if (d1 < d2)
                    {
                        levelErrorProvider.Clear();
                        levelErrorProvider.SetError(numUpDown, Resources.HighLevelLowLevelWarning);
                    }
                    else
                    {
                        levelErrorProvider.Clear();
                    }
                }
                else
                {
                    levelErrorProvider.Clear();
                    levelErrorProvider.SetError(numUpDown, Resources.NoValidNumberEntered);
                }
            }
            else
            {
                levelErrorProvider.Clear();
                levelErrorProvider.SetError(numUpDown, Resources.NoNumberEntered);
            }

        }
        /// <summary>
        /// Setting e.Cancel keeps focus in the box while high is below low or the text does not
        /// parse. Empty text only sets the error and still lets focus leave.
        /// </summary>
        private void levelNumericUpDown_Validating(object sender, CancelEventArgs e)
        {
            NumericUpDown numUpDown = sender as NumericUpDown;
            if (!string.IsNullOrEmpty(numUpDown.Text))
            {
                decimal d1, d2;
                if (decimal.TryParse(hlevelNumericUpDown.Text, out d1) && decimal.TryParse(lLevelNumericUpDown.Text, out d2))
                {
                    if (d1 < d2)
                    {
                        levelErrorProvider.SetError(numUpDown, Resources.HighLevelLowLevelWarning);
                        e.Cancel = true;
                    }
                    else
                    {
                        levelErrorProvider.Clear();
                    }
                }
                else
                {
                    levelErrorProvider.SetError(numUpDown, Resources.NoValidNumberEntered);
                    e.Cancel = true;
                }
            }
            else
            {
                levelErrorProvider.SetError(numUpDown, Resources.NoNumberEntered);
            }

        }

        /// <summary>
        /// Owns the tooltip and both error providers created in InitializeComponent, so Dispose
        /// releases them with the control.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls and wires the Validating, SelectedValueChanged and
        /// SelectedIndexChanged handlers. It must run before the constructor uses any combo box.
        /// The 0 to 65535 level limits set here are replaced in SetDataBindings.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.paramsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lLevelNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.priorityComboBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.hlevelNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.opComboBox = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.avgNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label6 = new System.Windows.Forms.Label();
            this.typeComboBox = new System.Windows.Forms.ComboBox();
            this.labelBytesLeft = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.levelErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.operandErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.enableComboBox = new System.Windows.Forms.ComboBox();
            this.canUserControl = new FM42XXConfigurator.Configuration.ControlsEx.CANUserControl();
            this.mainGroupBox.SuspendLayout();
            this.paramsTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lLevelNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlevelNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.avgNumericUpDown)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.levelErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.operandErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // mainGroupBox
            // 
            this.mainGroupBox.AutoSize = true;
            this.mainGroupBox.Controls.Add(this.canUserControl);
            this.mainGroupBox.Controls.Add(this.enableComboBox);
            this.mainGroupBox.Controls.Add(this.tableLayoutPanel2);
            this.mainGroupBox.Controls.Add(this.paramsTableLayoutPanel);
            this.mainGroupBox.Size = new System.Drawing.Size(556, 411);
            this.mainGroupBox.Text = "I/O";
            // 
            // paramsTableLayoutPanel
            // 
            this.paramsTableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.paramsTableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            this.paramsTableLayoutPanel.ColumnCount = 2;
            this.paramsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.paramsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.paramsTableLayoutPanel.Controls.Add(this.lLevelNumericUpDown, 1, 2);
            this.paramsTableLayoutPanel.Controls.Add(this.label1, 0, 0);
            this.paramsTableLayoutPanel.Controls.Add(this.priorityComboBox, 1, 0);
            this.paramsTableLayoutPanel.Controls.Add(this.label2, 0, 1);
            this.paramsTableLayoutPanel.Controls.Add(this.hlevelNumericUpDown, 1, 1);
            this.paramsTableLayoutPanel.Controls.Add(this.label3, 0, 2);
            this.paramsTableLayoutPanel.Controls.Add(this.label4, 0, 3);
            this.paramsTableLayoutPanel.Controls.Add(this.opComboBox, 1, 3);
            this.paramsTableLayoutPanel.Controls.Add(this.label5, 0, 4);
            this.paramsTableLayoutPanel.Controls.Add(this.avgNumericUpDown, 1, 4);
            this.paramsTableLayoutPanel.Location = new System.Drawing.Point(194, 62);
            this.paramsTableLayoutPanel.Name = "paramsTableLayoutPanel";
            this.paramsTableLayoutPanel.RowCount = 5;
            this.paramsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.paramsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.paramsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.paramsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.paramsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.paramsTableLayoutPanel.Size = new System.Drawing.Size(351, 143);
            this.paramsTableLayoutPanel.TabIndex = 3;
            // 
            // lLevelNumericUpDown
            // 
            this.lLevelNumericUpDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lLevelNumericUpDown.Location = new System.Drawing.Point(115, 62);
            this.lLevelNumericUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.lLevelNumericUpDown.Name = "lLevelNumericUpDown";
            this.lLevelNumericUpDown.Size = new System.Drawing.Size(120, 20);
            this.lLevelNumericUpDown.TabIndex = 3;
            this.lLevelNumericUpDown.Validating += new System.ComponentModel.CancelEventHandler(this.levelNumericUpDown_Validating);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Priority:";
            // 
            // priorityComboBox
            // 
            this.priorityComboBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.priorityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.priorityComboBox.FormattingEnabled = true;
            this.priorityComboBox.Location = new System.Drawing.Point(115, 5);
            this.priorityComboBox.Name = "priorityComboBox";
            this.priorityComboBox.Size = new System.Drawing.Size(121, 21);
            this.priorityComboBox.TabIndex = 1;
            this.priorityComboBox.SelectedValueChanged += new System.EventHandler(this.priorityComboBox_SelectedValueChanged);
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "High level:";
            // 
            // hlevelNumericUpDown
            // 
            this.hlevelNumericUpDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.hlevelNumericUpDown.Location = new System.Drawing.Point(115, 34);
            this.hlevelNumericUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.hlevelNumericUpDown.Name = "hlevelNumericUpDown";
            this.hlevelNumericUpDown.Size = new System.Drawing.Size(120, 20);
            this.hlevelNumericUpDown.TabIndex = 2;
            this.hlevelNumericUpDown.Validating += new System.ComponentModel.CancelEventHandler(this.levelNumericUpDown_Validating);
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 65);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Low level:";
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 94);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(84, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Generate event:";
            // 
            // opComboBox
            // 
            this.opComboBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.opComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.opComboBox.FormattingEnabled = true;
            this.opComboBox.Location = new System.Drawing.Point(115, 90);
            this.opComboBox.Name = "opComboBox";
            this.opComboBox.Size = new System.Drawing.Size(121, 21);
            this.opComboBox.TabIndex = 4;
            this.opComboBox.SelectedValueChanged += new System.EventHandler(this.opComboBox_SelectedValueChanged);
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(5, 122);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(102, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Averaging constant:";
            // 
            // avgNumericUpDown
            // 
            this.avgNumericUpDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.avgNumericUpDown.Location = new System.Drawing.Point(115, 119);
            this.avgNumericUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.avgNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.avgNumericUpDown.Name = "avgNumericUpDown";
            this.avgNumericUpDown.Size = new System.Drawing.Size(120, 20);
            this.avgNumericUpDown.TabIndex = 5;
            this.avgNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel2.Controls.Add(this.label6, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.typeComboBox, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelBytesLeft, 2, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(539, 31);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(5, 2);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(49, 26);
            this.label6.TabIndex = 0;
            this.label6.Text = "Property input:";
            // 
            // typeComboBox
            // 
            this.typeComboBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.typeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.typeComboBox.FormattingEnabled = true;
            this.typeComboBox.Location = new System.Drawing.Point(62, 5);
            this.typeComboBox.Name = "typeComboBox";
            this.typeComboBox.Size = new System.Drawing.Size(322, 21);
            this.typeComboBox.TabIndex = 1;
            this.typeComboBox.SelectedIndexChanged += new System.EventHandler(this.typeComboBox_SelectedIndexChanged);
            // 
            // labelBytesLeft
            // 
            this.labelBytesLeft.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelBytesLeft.AutoSize = true;
            this.labelBytesLeft.Enabled = false;
            this.labelBytesLeft.ForeColor = System.Drawing.Color.Red;
            this.labelBytesLeft.Location = new System.Drawing.Point(392, 9);
            this.labelBytesLeft.Name = "labelBytesLeft";
            this.labelBytesLeft.Size = new System.Drawing.Size(90, 13);
            this.labelBytesLeft.TabIndex = 2;
            this.labelBytesLeft.Text = "Bytes available: 0";
            // 
            // toolTip
            // 
            this.toolTip.AutomaticDelay = 100;
            this.toolTip.AutoPopDelay = 5000;
            this.toolTip.InitialDelay = 100;
            this.toolTip.ReshowDelay = 20;
            // 
            // levelErrorProvider
            // 
            this.levelErrorProvider.ContainerControl = this;
            // 
            // operandErrorProvider
            // 
            this.operandErrorProvider.ContainerControl = this;
            // 
            // enableComboBox
            // 
            this.enableComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.enableComboBox.FormattingEnabled = true;
            this.enableComboBox.Location = new System.Drawing.Point(68, 67);
            this.enableComboBox.Name = "enableComboBox";
            this.enableComboBox.Size = new System.Drawing.Size(121, 21);
            this.enableComboBox.TabIndex = 5;
            this.enableComboBox.SelectedIndexChanged += new System.EventHandler(this.enableComboBox_SelectedIndexChanged);
            // 
            // canUserControl
            // 
            this.canUserControl.AutoSize = true;
            this.canUserControl.CANConfigExtended = null;
            this.canUserControl.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            this.canUserControl.ColumnCount = 2;
            this.canUserControl.Location = new System.Drawing.Point(194, 224);
            this.canUserControl.Name = "canUserControl";
            this.canUserControl.Position = -1;
            this.canUserControl.RowCount = 4;
            this.canUserControl.Size = new System.Drawing.Size(356, 127);
            this.canUserControl.TabIndex = 6;
            // 
            // IOUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoSize = true;
            this.Name = "IOUserControl";
            this.Size = new System.Drawing.Size(556, 411);
            this.mainGroupBox.ResumeLayout(false);
            this.mainGroupBox.PerformLayout();
            this.paramsTableLayoutPanel.ResumeLayout(false);
            this.paramsTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lLevelNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlevelNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.avgNumericUpDown)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.levelErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.operandErrorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TableLayoutPanel paramsTableLayoutPanel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox priorityComboBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown hlevelNumericUpDown;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown lLevelNumericUpDown;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox opComboBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown avgNumericUpDown;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Entries must stay in the same order as ioTypes, because handlers use SelectedIndex both
        /// as the IOId and as an index into ioTypes.
        /// </summary>
        private System.Windows.Forms.ComboBox typeComboBox;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ErrorProvider levelErrorProvider;
        private System.Windows.Forms.ErrorProvider operandErrorProvider;
        private System.Windows.Forms.ComboBox enableComboBox;
        /// <summary>
        /// Starts at Position -1. The enable handler moves it to a CAN slot, and the byte tally
        /// reads its CANSize for that slot.
        /// </summary>
        private FM42XXConfigurator.Configuration.ControlsEx.CANUserControl canUserControl;
        /// <summary>
        /// Text and style are set only by ShowBytesLeft after the designer's initial text.
        /// </summary>
        private System.Windows.Forms.Label labelBytesLeft;
    }
}
