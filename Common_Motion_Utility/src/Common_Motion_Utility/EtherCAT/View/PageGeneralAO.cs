/*
 * Shows and sets the analog output channels of one EtherCAT slave through a DAQDevice, as a
 * Windows Forms page. Initialize builds one list row per channel, fills the range combo for
 * supported modules, reads each channel's enable state, then starts a timer whose tick polls raw,
 * range and engineering values into the list. Choosing a channel loads its range into the range
 * combo and sets the trackbar bounds; the buttons write the range, the output value or the enable
 * flags back to the device. Every device call first turns the local channel number into a system
 * index through the AO map table. Initialize must run first, because the slave and the channel
 * count it stores are used by the tick and by every handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Advantech.Motion;
using Advantech.EtherCAT;
using Advantech.MotionComponent;
namespace Common_Motion_Utility.EtherCAT.View
{
    /// <summary>
    /// The host calls Initialize when the page is shown for a node and LeavePage when it is left;
    /// all device access goes through the DAQDevice given to the constructor.
    /// </summary>
    public class PageGeneralAO : System.Windows.Forms.UserControl, IOperatePage
    {   

        /// <summary>
        /// Set from the slave in Initialize; every per-row loop uses it as the row count, so it
        /// must match the number of items in lvValue.
        /// </summary>
        private int channelCount = 0;
        /// <summary>
        /// Stays null until Initialize is given an EtherCAT node tag whose DeviceInfo is a
        /// SlaveInfo; ToSysChannel and the tick both read it.
        /// </summary>
        private SlaveInfo slave = null;
        private DAQDevice daqDevice;
        /// <summary>
        /// Kept parallel to cmbRange.Items: combo index i shows rangeList[i]. AddRange appends to
        /// both in the same order, and IndexOf maps a range read from the device back to a combo
        /// index.
        /// </summary>
        private List<AoRange> rangeList = new List<AoRange>();
        /// <summary>
        /// The AO table of the map file; ToSysChannel looks up local channels in its
        /// EntryDictionary.
        /// </summary>
        private GpioTable table;


        private System.Windows.Forms.GroupBox gbControl;
        private System.Windows.Forms.Panel panelAOSetValue;
        private System.Windows.Forms.Button btnApplyOutput;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label lbltrackbarAOMax;
        private System.Windows.Forms.Label lbltrackbarAOMin;
        private System.Windows.Forms.TrackBar trackBarAO;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.TextBox tbAOValue;
        private System.Windows.Forms.TextBox tbAOCurrentValue;
        private System.Windows.Forms.CheckBox cbApplyToAll;
        private System.Windows.Forms.Button btnApplyRange;
        private System.Windows.Forms.ComboBox cmbRange;
        private System.Windows.Forms.Label label33;
        
        private System.Windows.Forms.ComboBox cbChannelIndex;
        private System.Windows.Forms.Label label31;

        private Common_Motion_Utility.EtherCAT.View.ListViewNF lvValue;
        private System.Windows.Forms.ColumnHeader colChannel;
        private System.Windows.Forms.ColumnHeader colValue;


        /// <summary>
        /// The trackbar only holds integers, so engineering values are scaled by this factor: 2.5 V
        /// becomes 250000, and a 10 V maximum becomes 1000000.
        /// </summary>
        private const int ScrollbarResolution = 100000;

        private string strTrim = "";

        private System.Windows.Forms.Timer tmrUpdate;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private Panel panel1;
        private ColumnHeader colRaw;
        private ColumnHeader colRange;
        private Button btnApplyEnable;
        private ColumnHeader colEnable;

        /// <summary>
        /// The device and the AO table are stored before InitializeComponent; strTrim is chosen
        /// from GlobalVar.Lan, with the English text as the fallback.
        /// </summary>
        public PageGeneralAO(DAQDevice daqDevice, MapTableFile mapFile)
        {
            this.daqDevice = daqDevice;
            this.table = mapFile.Tables[EntryType.AO];

            InitializeComponent();
            if (GlobalVar.Lan == "zh-CN")
                strTrim = "微调 ";
            else if (GlobalVar.Lan == "zh-TW")
                strTrim = "校準 ";
            else
                strTrim = "Trim for ";
        }

        /// <summary>
        /// Returns without changing anything unless the tag is an IECATNodeTag whose DeviceInfo is
        /// a SlaveInfo. Otherwise it rebuilds the rows, the channel combo and the range list from
        /// scratch, so calling it again for another slave replaces the old content.
        /// </summary>
        public virtual void Initialize(IDeviceNodeTag devTag)
        {
            if (!(devTag is IECATNodeTag))
                return;
            if (!((devTag as IECATNodeTag).DeviceInfo is SlaveInfo))
                return;
            slave = (devTag as IECATNodeTag).DeviceInfo as SlaveInfo;

            SuspendLayout();
            lvValue.BeginUpdate();
            lvValue.Items.Clear();
            lvValue.ShowItemToolTips = true;
            cbChannelIndex.Items.Clear();
            channelCount = slave.Count[EntryType.AO];
            for (uint i = 0; (int)i < channelCount; i++)
            {
                // Six strings are allocated for five columns; only the channel cell is filled
                // here, and the tick fills the value, range and raw cells.
                string[] items = new string[6];
                items[colChannel.Index] = "CH-" + i.ToString();
                System.Windows.Forms.ListViewItem item = new ListViewItem(items);
                this.lvValue.Items.Add(item);
                cbChannelIndex.Items.Add(i.ToString());
            }

            cmbRange.Items.Clear();
            rangeList.Clear();


            // The listed product codes get six ranges. Any other code only shows an error box, so
            // rangeList stays empty and later range lookups give combo index -1.
            if (slave.ProductCode == Constants.ProductCode.AMAX4820 || slave.ProductCode == Constants.ProductCode.WISE5024 || slave.ProductCode == Constants.ProductCode.AMAX5024)
                Init4820();
            else
                InitUnknown();

            // Column 0 is colEnable, the checkbox column; a width of 0 hides it for modules
            // without per-channel enable.
            if (slave.ProductCode != Constants.ProductCode.AMAX4820)
                lvValue.Columns[0].Width = 0; //Only for 4820

            FormNowLoading.ShowForm("Please Wait...");
            for (uint i = 0; (int)i < channelCount; i++)
            {
                // For the product code checked here, property 1523 of each channel sets its
                // checkbox: a failed read counts as unchecked and any nonzero value as checked.
                // Every other module shows all rows as checked.
                if (slave.ProductCode == Constants.ProductCode.AMAX4820)
                {
                    ushort sysIndex = ToSysChannel(i);
                    double enable = 0;
                    uint err = daqDevice.GetChannelProperty(sysIndex, 1523, ref enable);
                    if (err != (uint)ErrorCode.SUCCESS)
                    {
                        lvValue.Items[(int)i].Checked = false;
                    }
                    else
                    {
                        lvValue.Items[(int)i].Checked = enable == 0 ? false : true;
                    }
                    
                }
                else
                {
                    lvValue.Items[(int)i].Checked = true;
                }
            }
            lvValue.EndUpdate();

            if (cbChannelIndex.Items.Count > 0)
            {
                // Items.Clear reset the selection to -1, so setting 0 here also raises
                // SelectedIndexChanged; the handler loads the range and trackbar for channel 0.
                cbChannelIndex.SelectedIndex = 0;
                cbAOChannelIndex_SelectedIndexChanged(null, null);
            }

            FormNowLoading.ShowForm("Please Wait...");
            // One tick is run at once so the list is filled before the first timer interval
            // passes.
            tmrUpdate_Tick(null, null);
            FormNowLoading.HideForm();
            tmrUpdate.Enabled = true;
            ResumeLayout();
        }

        public virtual void LeavePage()
        {
            // Stops polling; the tick also checks on its own that the selected node still belongs
            // to this slave.
            tmrUpdate.Enabled = false;
        }

        #region Initialize ComboBoxes

        private void Init4820()
        {
            AddRange(AoRange.AO_0_5V);
            AddRange(AoRange.AO_0_10V);
            AddRange(AoRange.AO_N5_5V);
            AddRange(AoRange.AO_N10_10V);
            AddRange(AoRange.AO_0_20mA);
            AddRange(AoRange.AO_4_20mA);
        }

        /// <summary>
        /// Enables all three apply buttons and sets fixed column widths and panel heights.
        /// </summary>
        private void Set4820Button(AoRange aoRange)
        {
            int min, max;
            string unit;
            ParseRange(aoRange, out min, out max, out unit);

            btnApplyEnable.Enabled = true;
            btnApplyRange.Enabled = true;
            btnApplyOutput.Enabled = true;
            colChannel.Width = 80;
            colValue.Width = 75;
            colRange.Width = 120;
            colRaw.Width = 75;
            panelAOSetValue.Size = new Size(panelAOSetValue.Size.Width, 164);
            gbControl.Size = new Size(gbControl.Size.Width, 200);
        }

        /// <summary>
        /// Sets the same layout as Set4820Button, except that btnApplyEnable is disabled.
        /// </summary>
        private void Set5024Button(AoRange aoRange)
        {
            int min, max;
            string unit;
            ParseRange(aoRange, out min, out max, out unit);

            btnApplyEnable.Enabled = false;
            btnApplyRange.Enabled = true;
            btnApplyOutput.Enabled = true;
            colChannel.Width = 80;
            colValue.Width = 75;
            colRange.Width = 120;
            colRaw.Width = 75;
            panelAOSetValue.Size = new Size(panelAOSetValue.Size.Width, 164);
            gbControl.Size = new Size(gbControl.Size.Width, 200);
        }

        /// <summary>
        /// Adds no ranges, so the range combo stays empty for this module.
        /// </summary>
        private void InitUnknown()
        {
            MessageBox.Show("The current version of utility doesn't support this module. Please update the utility", "Fabrikam Common Motion Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Both adds must stay together, or the combo index stops matching the rangeList index.
        /// </summary>
        private void AddRange(AoRange range)
        {
            cmbRange.Items.Add(GlobalVar.Consts.AoRangeString[range]);
            rangeList.Add(range);
        }

        #endregion

        /// <summary>
        /// Builds a lookup key from the current slave and the local channel as the port offset,
        /// then returns that entry's SysIndex truncated to ushort. The lookup depends on how
        /// AIOCntMapEntry compares keys.
        /// </summary>
        private ushort ToSysChannel(uint localChannel)
        {
            AIOCntMapEntry entry = new AIOCntMapEntry();
            entry.Device = slave;
            entry.PortOffset = localChannel;
            return (ushort)table.EntryDictionary[entry].SysIndex;
        }

        /// <summary>
        /// Polls only while the selected tree node's DeviceInfo is this slave. For each row it sets
        /// a tooltip naming the system channel, then fills the raw, range and value cells.
        /// </summary>
        private void tmrUpdate_Tick(object sender, System.EventArgs e)
        {
            if (!(GlobalVar.SelectedNodeTag is IECATNodeTag) || (GlobalVar.SelectedNodeTag as IECATNodeTag).DeviceInfo != slave)
                return;

            lvValue.BeginUpdate();
            for (uint i = 0; i < channelCount; i++)
            {
                ushort sysIndex = ToSysChannel(i);
                lvValue.Items[(int)i].ToolTipText = string.Concat("Mapping channel ", sysIndex.ToString());
                
                if (slave.ProductCode == Constants.ProductCode.AMAX4820)
                {
                    double enable = 0;
                    uint errorCode = daqDevice.GetChannelProperty(sysIndex, 1523, ref enable);
                    // A disabled channel, or one whose enable flag cannot be read, gets
                    // placeholder text and no further reads on this tick.
                    if (errorCode != (uint)ErrorCode.SUCCESS || enable == 0)
                    {
                        lvValue.Items[(int)i].SubItems[colRaw.Index].Text = "*******";
                        lvValue.Items[(int)i].SubItems[colRange.Index].Text = "";
                        lvValue.Items[(int)i].SubItems[colValue.Index].Text = "*******";
                        continue;
                    }
                    
                }
                ushort rawValue = 0;
                if (daqDevice.AoGetRawData(sysIndex, ref rawValue) == (uint)ErrorCode.SUCCESS)
                {
                    // The raw value is shown in uppercase hex, for example 4095 becomes "0xFFF"; a
                    // failed read clears the cell.
                    lvValue.Items[(int)i].SubItems[colRaw.Index].Text = "0x" + rawValue.ToString("X");
                }
                else
                {
                    lvValue.Items[(int)i].SubItems[colRaw.Index].Text = "";
                }


                double value = 0;
                // Property 1504 holds the range code. If reading it fails, the range and value
                // cells keep their text from the last successful tick.
                uint rangeErr = daqDevice.GetChannelProperty(sysIndex, 1504, ref value);
                if (rangeErr == (uint)ErrorCode.SUCCESS)
                {
                    AoRange range = (AoRange)(uint)value;
                    lvValue.Items[(int)i].SubItems[colRange.Index].Text = GlobalVar.Consts.AoRangeString[range];

                    float engValue = 0;
                    // The engineering read is tried first. If it fails, codes above 15 fall back
                    // to the current read and all others to the voltage read, so 16 reads current
                    // and 3 reads voltage.
                    uint errorCode = daqDevice.AoGetEngData(sysIndex, ref engValue);
                    if (errorCode != (uint)ErrorCode.SUCCESS)
                    {
                        if (value > 15)
                            errorCode = daqDevice.AoGetCurrData(sysIndex, ref engValue);
                        else
                            errorCode = daqDevice.AoGetVoltData(sysIndex, ref engValue);
                    }
                    if (errorCode == (uint)ErrorCode.SUCCESS)
                    {
                        lvValue.Items[(int)i].SubItems[colValue.Index].Text = engValue.ToString("0.000");

                        // The selected channel's value is also copied to the read-only
                        // tbAOCurrentValue, which tbAOValue_Validated falls back on for bad input.
                        if (cbChannelIndex.SelectedIndex == ((int)i))
                            tbAOCurrentValue.Text = engValue.ToString("0.000");
                    }
                }
            }
            lvValue.EndUpdate();
        }

        private void cbAOChannelIndex_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Runs with a -1 selection when the combo is empty.
            if (cbChannelIndex.SelectedIndex == -1)
                return;
            ushort sysIndex = ToSysChannel((uint)cbChannelIndex.SelectedIndex);
            uint errorcode = (uint)ErrorCode.SUCCESS;
            double aoRangeValue = 0;
            errorcode = daqDevice.GetChannelProperty(sysIndex, 1504, ref aoRangeValue);
            // Any result other than SUCCESS or 0x83000013 disables the range and output buttons.
            // On 0x83000013, aoRangeValue stays 0, so range code 0 is used below.
            if (errorcode != (uint)ErrorCode.SUCCESS && errorcode != 0x83000013)
            {
                btnApplyRange.Enabled = false;
                btnApplyOutput.Enabled = false;
            }
            else
            {
                AoRange aoRange = (AoRange)(uint)aoRangeValue;
                // A range that is not in rangeList gives -1, which clears the combo selection.
                cmbRange.SelectedIndex = rangeList.IndexOf(aoRange);
                string min, max, unit;
                ParseRange(aoRange, out min, out max, out unit);
                lbltrackbarAOMin.Text = min + unit;
                lbltrackbarAOMax.Text = max + unit;
                // The bounds are the parsed limits times ScrollbarResolution, so limits "-10" and
                // "10" give -1000000 to 1000000.
                trackBarAO.Minimum = Convert.ToInt32(min) * ScrollbarResolution;
                trackBarAO.Maximum = Convert.ToInt32(max) * ScrollbarResolution;
                trackBarAO.Value = trackBarAO.Minimum;
                // ValueChanged fires only when Value actually changes, so this direct call writes
                // the minimum into tbAOValue even when Value was already at Minimum.
                trackBarAO_ValueChanged(null, null);

                if (slave.ProductCode == Constants.ProductCode.AMAX4820)
                    Set4820Button(aoRange);
                else if (slave.ProductCode == Constants.ProductCode.WISE5024 || slave.ProductCode == Constants.ProductCode.AMAX5024)
                    Set5024Button(aoRange);
            }
        }

        /// <summary>
        /// The regex takes signed numbers, with an optional fraction, and runs of letters from the
        /// range's display text. The first match is the minimum, the second the maximum and the
        /// third the unit, so "-10 ~ 10 V" gives "-10", "10" and "V". A range with no display text
        /// falls back to 0, 10 and V.
        /// </summary>
        private void ParseRange(AoRange range, out string min, out string max, out string unit)
        {
            if (GlobalVar.Consts.AoRangeString.ContainsKey(range))
            {
                string pattern = @"[-+]?\d+(.\d+)?|[a-zA-Z]+";
                MatchCollection mc = Regex.Matches(GlobalVar.Consts.AoRangeString[range], pattern);
                min = mc[0].Value;
                max = mc[1].Value;
                unit = mc[2].Value;
            }
            else
            {
                min = "0";
                max = "10";
                unit = "V";    
            }
        }

        /// <summary>
        /// Uses the same pattern but has no ContainsKey check, so the range must be present in
        /// AoRangeString.
        /// </summary>
        private void ParseRange(AoRange range, out int min, out int max, out string unit)
        {
            string pattern = @"[-+]?\d+(.\d+)?|[a-zA-Z]+";
            MatchCollection mc = Regex.Matches(GlobalVar.Consts.AoRangeString[range], pattern);
            min = Convert.ToInt32(mc[0].Value);
            max = Convert.ToInt32(mc[1].Value);
            unit = mc[2].Value;
        }

        /// <summary>
        /// Does nothing when no range is selected. Afterwards it reloads the selected channel's
        /// controls, because a new range changes the trackbar bounds and labels.
        /// </summary>
        private void btnApplyRange_Click(object sender, System.EventArgs e)
        {
            if (cmbRange.SelectedIndex == -1)
                return;
            FormNowLoading.ShowForm("Please Wait...");
            // With "apply to all" checked, every channel is written in turn, and a failure on one
            // channel does not stop the others.
            if (cbApplyToAll.Checked)
            {
                for (uint i = 0; (int)i < channelCount; i++)
                    ApplyAoRange(i);
            }
            else
            {
                ApplyAoRange((uint)cbChannelIndex.SelectedIndex);
            }
            cbAOChannelIndex_SelectedIndexChanged(null, null);
            FormNowLoading.HideForm();
        }

        private void ApplyAoRange(uint localCh)
        {
            ushort sysIndex = ToSysChannel(localCh);
            uint errorCode;
            // The selected AoRange's numeric code is passed to property 1504 as a double.
            double aoRangeValue = (uint)rangeList[cmbRange.SelectedIndex];
            FormNowLoading.ShowForm("Please Wait...");
            errorCode = daqDevice.SetChannelProperty(sysIndex, 1504, aoRangeValue);
            FormNowLoading.HideForm();

            if (errorCode != (uint)ErrorCode.SUCCESS)
            {
                // The wait form is hidden before the modal error box and shown again afterwards,
                // so a caller that is looping keeps showing it until its own HideForm.
                FormNowLoading.HideForm();
                string strError = GlobalVar.GetErrorMessage(errorCode);
                MessageBox.Show("Apply AO output range to channel " + localCh.ToString() + " failed (0x" + errorCode.ToString("X") + ") : \n" + strError, "Fabrikam Common Motion Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                FormNowLoading.ShowForm("Please Wait...");
            }
        }

        private void btnAOApplyOutput_Click(object sender, System.EventArgs e)
        {
            // The channel's current range is read first, because it decides whether the value goes
            // to the current call or the voltage call.
            ushort sysIndex = ToSysChannel((uint)cbChannelIndex.SelectedIndex);
            double aoRangeValue = 0;
            uint errorCode = daqDevice.GetChannelProperty(sysIndex, 1504, ref aoRangeValue);
            if (errorCode != (uint)ErrorCode.SUCCESS)
            {
                string strError = GlobalVar.GetErrorMessage(errorCode);
                MessageBox.Show("Get the AoRange of channel " + cbChannelIndex.SelectedIndex.ToString() + " failed (0x" + errorCode.ToString("X") + ") : \n" + strError, "Fabrikam Common Motion Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Text that is not a number makes Convert.ToSingle throw here; tbAOValue_Validated
            // usually replaces such text before the button is clicked.
            float value = Convert.ToSingle(tbAOValue.Text);
            if (aoRangeValue > 15)//Current range
                errorCode = daqDevice.AoSetCurrData(sysIndex, value);
            else
                errorCode = daqDevice.AoSetVoltData(sysIndex, value);

            if (errorCode != (uint)ErrorCode.SUCCESS)
            {
                string strError = GlobalVar.GetErrorMessage(errorCode);
                MessageBox.Show("Apply output to channel " + cbChannelIndex.SelectedIndex.ToString() + " failed (0x" + errorCode.ToString("X") + ") : \n" + strError, "Fabrikam Common Motion Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        private void trackBarAO_ValueChanged(object sender, System.EventArgs e)
        {
            // Turns the integer trackbar position back into an engineering value, so 250000
            // becomes "2.5".
            double v2 = (double)trackBarAO.Value / (double)ScrollbarResolution;
            tbAOValue.Text = v2.ToString();
        }

        private void btnCali_Click(object sender, System.EventArgs e)
        {
            ushort aoIndex = ToSysChannel((uint)cbChannelIndex.SelectedIndex);
        }

        /// <summary>
        /// Writes the default calibration to the selected channel through AoCaliDefault and reports
        /// any error code with its message.
        /// </summary>
        private void btnResetDefault_Click(object sender, System.EventArgs e)
        {
            FormNowLoading.ShowForm("Please Wait...");
            ushort sysIndex = ToSysChannel((uint)cbChannelIndex.SelectedIndex);
            uint errorCode=daqDevice.AoCaliDefault(sysIndex);
            
            if (errorCode != (uint)ErrorCode.SUCCESS)
            {
                string strError = GlobalVar.GetErrorMessage(errorCode);
                MessageBox.Show("Apply default calibration value to " + cbChannelIndex.SelectedIndex.ToString() + " failed (0x" + errorCode.ToString("X") + ") : \n" + strError, "Fabrikam Common Motion Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            FormNowLoading.HideForm();
        }

        private void lvValue_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (lvValue.SelectedIndices.Count > 0)
            {
                // Changing the combo selection raises its own handler, which reloads the range and
                // trackbar for the clicked row.
                cbChannelIndex.SelectedIndex = lvValue.SelectedIndices[0];
            }
        }

        /// <summary>
        /// Each channel's enable flag is written only when its checkbox differs from the value read
        /// from property 1523. A failed read is reported with that read's error code, and no write
        /// is tried for that channel.
        /// </summary>
        private void btnApplyEnable_Click(object sender, EventArgs e)
        {
            for (uint i = 0; i < channelCount; i++)
            {
                ushort aoIndex = ToSysChannel(i);
                double value = 0;
                uint errorcode = daqDevice.GetChannelProperty(aoIndex, 1523, ref value);
                double enable = lvValue.Items[(int)i].Checked ? 1 : 0;
                
                if (errorcode == (uint)ErrorCode.SUCCESS && value != enable)
                {
                    value = enable;
                    // The wait form is shown just before the first write and hidden before each
                    // error box; the final HideForm closes it after the loop.
                    FormNowLoading.ShowForm("Please Wait...");
                    errorcode = daqDevice.SetChannelProperty(aoIndex, 1523, value);
                }

                if (errorcode != (uint)ErrorCode.SUCCESS)
                {
                    FormNowLoading.HideForm();
                    string strError = GlobalVar.GetErrorMessage(errorcode);
                    MessageBox.Show("Apply AO enable to channel " + i.ToString() + " failed (0x" + errorcode.ToString("X") + ") : \n" + strError, "Fabrikam Common Motion Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            cbAOChannelIndex_SelectedIndexChanged(null, null);
            FormNowLoading.HideForm();
        }

        /// <summary>
        /// Empty text counts as 0. The text is scaled to trackbar units and clamped: with a maximum
        /// of 1000000, "12" becomes 1200000, so Value is set to the maximum and the text to
        /// "10.000", since 1000000 / 100000 is integer division giving 10.
        /// </summary>
        private void tbAOValue_Validated(object sender, System.EventArgs e)
        {
            try
            {
                int value = 0;
                if (!tbAOValue.Text.Equals(""))
                {
                    value = Convert.ToInt32(Convert.ToSingle(tbAOValue.Text) * ScrollbarResolution);
                }
                if (value < trackBarAO.Minimum)
                {
                    trackBarAO.Value = trackBarAO.Minimum;
                    tbAOValue.Text = string.Format("{0:F3}", trackBarAO.Minimum / ScrollbarResolution);
                }
                else if (value > trackBarAO.Maximum)
                {
                    trackBarAO.Value = trackBarAO.Maximum;
                    tbAOValue.Text = string.Format("{0:F3}", trackBarAO.Maximum / ScrollbarResolution);
                }
                else
                {
                    // Setting Value raises ValueChanged whenever it changes, and that rewrites
                    // tbAOValue in its plain form, for example "2.50" becomes "2.5".
                    trackBarAO.Value = value;
                }
            }
            catch (Exception )
            {
                // Any conversion or range failure restores the last value polled for the selected
                // channel.
                tbAOValue.Text = tbAOCurrentValue.Text;
            }
        }

        private void tbAOValue_Validating(object sender, CancelEventArgs e)
        {
        }

        #region Component Designer generated code
        /// <summary>
        /// The timer is created with the components container as its owner, so disposing the
        /// container also stops and releases it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout and event wiring for the page. The timer starts enabled, and colEnable is placed
        /// first, which makes it the column Initialize hides by index 0. The trackbar's Maximum of
        /// 1000 here is replaced once a channel's range is loaded.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageGeneralAO));
            this.gbControl = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panelAOSetValue = new System.Windows.Forms.Panel();
            this.tbAOValue = new System.Windows.Forms.TextBox();
            this.tbAOCurrentValue = new System.Windows.Forms.TextBox();
            this.btnApplyOutput = new System.Windows.Forms.Button();
            this.label51 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.lbltrackbarAOMax = new System.Windows.Forms.Label();
            this.lbltrackbarAOMin = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.trackBarAO = new System.Windows.Forms.TrackBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbApplyToAll = new System.Windows.Forms.CheckBox();
            this.btnApplyRange = new System.Windows.Forms.Button();
            this.cmbRange = new System.Windows.Forms.ComboBox();
            this.label33 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.cbChannelIndex = new System.Windows.Forms.ComboBox();
            this.tmrUpdate = new System.Windows.Forms.Timer(this.components);
            this.btnApplyEnable = new System.Windows.Forms.Button();
            this.lvValue = new Common_Motion_Utility.EtherCAT.View.ListViewNF();
            this.colEnable = new System.Windows.Forms.ColumnHeader();
            this.colChannel = new System.Windows.Forms.ColumnHeader();
            this.colValue = new System.Windows.Forms.ColumnHeader();
            this.colRange = new System.Windows.Forms.ColumnHeader();
            this.colRaw = new System.Windows.Forms.ColumnHeader();
            this.gbControl.SuspendLayout();
            this.panelAOSetValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarAO)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbControl
            // 
            this.gbControl.BackColor = System.Drawing.Color.Transparent;
            this.gbControl.Controls.Add(this.label1);
            this.gbControl.Controls.Add(this.panelAOSetValue);
            this.gbControl.Controls.Add(this.panel1);
            this.gbControl.Controls.Add(this.label31);
            this.gbControl.Controls.Add(this.cbChannelIndex);
            resources.ApplyResources(this.gbControl, "gbControl");
            this.gbControl.Name = "gbControl";
            this.gbControl.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Name = "label1";
            // 
            // panelAOSetValue
            // 
            this.panelAOSetValue.BackColor = System.Drawing.Color.Transparent;
            this.panelAOSetValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelAOSetValue.Controls.Add(this.tbAOValue);
            this.panelAOSetValue.Controls.Add(this.tbAOCurrentValue);
            this.panelAOSetValue.Controls.Add(this.btnApplyOutput);
            this.panelAOSetValue.Controls.Add(this.label51);
            this.panelAOSetValue.Controls.Add(this.label50);
            this.panelAOSetValue.Controls.Add(this.lbltrackbarAOMax);
            this.panelAOSetValue.Controls.Add(this.lbltrackbarAOMin);
            this.panelAOSetValue.Controls.Add(this.textBox3);
            this.panelAOSetValue.Controls.Add(this.trackBarAO);
            resources.ApplyResources(this.panelAOSetValue, "panelAOSetValue");
            this.panelAOSetValue.Name = "panelAOSetValue";
            // 
            // tbAOValue
            // 
            resources.ApplyResources(this.tbAOValue, "tbAOValue");
            this.tbAOValue.Name = "tbAOValue";
            this.tbAOValue.Validated += new System.EventHandler(this.tbAOValue_Validated);
            // 
            // tbAOCurrentValue
            // 
            resources.ApplyResources(this.tbAOCurrentValue, "tbAOCurrentValue");
            this.tbAOCurrentValue.Name = "tbAOCurrentValue";
            this.tbAOCurrentValue.ReadOnly = true;
            // 
            // btnApplyOutput
            // 
            this.btnApplyOutput.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.btnApplyOutput, "btnApplyOutput");
            this.btnApplyOutput.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnApplyOutput.Name = "btnApplyOutput";
            this.btnApplyOutput.UseVisualStyleBackColor = false;
            this.btnApplyOutput.Click += new System.EventHandler(this.btnAOApplyOutput_Click);
            // 
            // label51
            // 
            resources.ApplyResources(this.label51, "label51");
            this.label51.Name = "label51";
            // 
            // label50
            // 
            resources.ApplyResources(this.label50, "label50");
            this.label50.Name = "label50";
            // 
            // lbltrackbarAOMax
            // 
            resources.ApplyResources(this.lbltrackbarAOMax, "lbltrackbarAOMax");
            this.lbltrackbarAOMax.Name = "lbltrackbarAOMax";
            // 
            // lbltrackbarAOMin
            // 
            resources.ApplyResources(this.lbltrackbarAOMin, "lbltrackbarAOMin");
            this.lbltrackbarAOMin.Name = "lbltrackbarAOMin";
            // 
            // textBox3
            // 
            this.textBox3.BackColor = System.Drawing.SystemColors.Control;
            this.textBox3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.textBox3, "textBox3");
            this.textBox3.Name = "textBox3";
            // 
            // trackBarAO
            // 
            this.trackBarAO.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.trackBarAO, "trackBarAO");
            this.trackBarAO.LargeChange = 10;
            this.trackBarAO.Maximum = 1000;
            this.trackBarAO.Name = "trackBarAO";
            this.trackBarAO.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarAO.ValueChanged += new System.EventHandler(this.trackBarAO_ValueChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.cbApplyToAll);
            this.panel1.Controls.Add(this.btnApplyRange);
            this.panel1.Controls.Add(this.cmbRange);
            this.panel1.Controls.Add(this.label33);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // cbApplyToAll
            // 
            resources.ApplyResources(this.cbApplyToAll, "cbApplyToAll");
            this.cbApplyToAll.ForeColor = System.Drawing.Color.Black;
            this.cbApplyToAll.Name = "cbApplyToAll";
            this.cbApplyToAll.UseVisualStyleBackColor = true;
            // 
            // btnApplyRange
            // 
            resources.ApplyResources(this.btnApplyRange, "btnApplyRange");
            this.btnApplyRange.ForeColor = System.Drawing.Color.Black;
            this.btnApplyRange.Name = "btnApplyRange";
            this.btnApplyRange.UseVisualStyleBackColor = true;
            this.btnApplyRange.Click += new System.EventHandler(this.btnApplyRange_Click);
            // 
            // cmbRange
            // 
            this.cmbRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbRange, "cmbRange");
            this.cmbRange.ForeColor = System.Drawing.Color.Black;
            this.cmbRange.FormattingEnabled = true;
            this.cmbRange.Name = "cmbRange";
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.ForeColor = System.Drawing.Color.Black;
            this.label33.Name = "label33";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.ForeColor = System.Drawing.Color.Blue;
            this.label31.Name = "label31";
            // 
            // cbChannelIndex
            // 
            this.cbChannelIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbChannelIndex, "cbChannelIndex");
            this.cbChannelIndex.FormattingEnabled = true;
            this.cbChannelIndex.Name = "cbChannelIndex";
            this.cbChannelIndex.SelectedIndexChanged += new System.EventHandler(this.cbAOChannelIndex_SelectedIndexChanged);
            // 
            // tmrUpdate
            // 
            this.tmrUpdate.Enabled = true;
            this.tmrUpdate.Tick += new System.EventHandler(this.tmrUpdate_Tick);
            // 
            // btnApplyEnable
            // 
            resources.ApplyResources(this.btnApplyEnable, "btnApplyEnable");
            this.btnApplyEnable.Name = "btnApplyEnable";
            this.btnApplyEnable.UseVisualStyleBackColor = true;
            this.btnApplyEnable.Click += new System.EventHandler(this.btnApplyEnable_Click);
            // 
            // lvValue
            // 
            this.lvValue.CheckBoxes = true;
            this.lvValue.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colEnable,
            this.colChannel,
            this.colValue,
            this.colRange,
            this.colRaw});
            resources.ApplyResources(this.lvValue, "lvValue");
            this.lvValue.FullRowSelect = true;
            this.lvValue.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvValue.HideSelection = false;
            this.lvValue.MultiSelect = false;
            this.lvValue.Name = "lvValue";
            this.lvValue.UseCompatibleStateImageBehavior = false;
            this.lvValue.View = System.Windows.Forms.View.Details;
            this.lvValue.SelectedIndexChanged += new System.EventHandler(this.lvValue_SelectedIndexChanged);
            // 
            // colEnable
            // 
            resources.ApplyResources(this.colEnable, "colEnable");
            // 
            // colChannel
            // 
            resources.ApplyResources(this.colChannel, "colChannel");
            // 
            // colValue
            // 
            resources.ApplyResources(this.colValue, "colValue");
            // 
            // colRange
            // 
            resources.ApplyResources(this.colRange, "colRange");
            // 
            // colRaw
            // 
            resources.ApplyResources(this.colRaw, "colRaw");
            // 
            // PageGeneralAO
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnApplyEnable);
            this.Controls.Add(this.lvValue);
            this.Controls.Add(this.gbControl);
            this.Name = "PageGeneralAO";
            this.gbControl.ResumeLayout(false);
            this.gbControl.PerformLayout();
            this.panelAOSetValue.ResumeLayout(false);
            this.panelAOSetValue.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarAO)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
