/*
 * Lists the analog-input channels of a data acquisition device and refreshes their readings on a
 * timer. The constructor takes the AI table from the map file. The table's start and end indexes
 * decide which rows exist, and its re-initialize event rebuilds them. Initialize stores the device
 * tag that the timer compares with the globally selected tag, so readings update only while this
 * page's node is selected. Each tick reads scan state, raw data, range and engineering value per
 * channel, falling back to current or voltage data. LeavePage stops the timer.
 */
using Advantech.EtherCAT;
using Advantech.Motion;
using Advantech.MotionComponent;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Common_Motion_Utility.EtherCAT.View
{
    /// <summary>
    /// The user control to implement the page 'AI' of device 'Analog Input Sub Unit'.
    /// </summary>
    public class PageMainAI : UserControl, IOperatePage
    {
        /// <summary>
        /// If it is the first time to initialize this user control, the property value is 'true'.
        /// Otherwise, the property value is 'false'.
        /// </summary>
        bool firstInit = true;

        /// <summary>
        /// Tag given to Initialize; the timer compares it with GlobalVar.SelectedNodeTag.
        /// </summary>
        private IDeviceNodeTag devTag;
        private DAQDevice daqDevice;
        /// <summary>
        /// Number of channels polled per tick; zero until the Load handler reads it from the
        /// device.
        /// </summary>
        private uint channelCount;
        private GpioTable table;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer tmrRefresh;
        private Panel pnlMain;
        private ListViewNF lvValue;
        private ColumnHeader colChannel;
        private ColumnHeader colValue;
        private ColumnHeader colRaw;
        private ColumnHeader colRange;
        private Panel pnlDown;

        /// <summary>
        /// Initialize an instance of PageMainAI class.
        /// </summary>
        /// <param name="daqDevice">The data acquisition device instance.</param>
        /// <param name="mapFile">The map file instance.</param>
        public PageMainAI(DAQDevice daqDevice, MapTableFile mapFile)
        {
            InitializeComponent();
            this.daqDevice = daqDevice;
            this.table = mapFile.Tables[EntryType.AI];
            // Whenever the table is re-initialized, the list rows are rebuilt from its new index
            // range.
            this.table.TableReInitialize += new GpioTable.TableReInitailizeHandler(InitChannelNo);

        }

        /// <summary>
        /// The PageMainAI Load event handler.
        /// </summary>
        /// <param name="sender">The specified event sender.</param>
        /// <param name="e">The specified event data.</param>
        private void PageMainAI_Load(object sender, EventArgs e)
        {
            if (daqDevice == null)
            {
                return;
            }
            // With a null device the handler returns before this line, so channelCount stays zero
            // and each tick polls no channels.
            channelCount = daqDevice.FtAiMaxDiffChan;
            InitChannelNo(null);
            this.tmrRefresh.Enabled = true;
        }

        /// <summary>
        /// The implementation of interface IOperatePage's method Initialize.
        /// </summary>
        /// <param name="devTag">The tag object.</param>
        public virtual void Initialize(IDeviceNodeTag devTag)
        {
            if (!(devTag is IECATNodeTag))
            {
                // Only EtherCAT node tags are accepted.
                throw new Exception("System Error");
            }
            this.devTag = devTag;
            if (firstInit)
            {
                // On the first call one refresh runs synchronously while the loading form is
                // shown.
                FormNowLoading.ShowForm();
                tmrRefresh_Tick(null, null);
                FormNowLoading.HideForm();
                firstInit = false;
            }
            tmrRefresh.Enabled = true;
            InitChannelNo(null);
        }

        /// <summary>
        /// The implementation of interface IOperatePage's method LeavePage.
        /// </summary>
        public virtual void LeavePage()
        {
            FormNowLoading.HideForm();
            tmrRefresh.Enabled = false;
        }

        /// <summary>
        /// Add channel name to the list view control.
        /// </summary>
        /// <param name="sender">The table object.</param>
        private void InitChannelNo(object sender)
        {
            this.lvValue.BeginUpdate();
            this.lvValue.Items.Clear();
            this.lvValue.ShowItemToolTips = true;
            // One row for each index from StartOffset to EndIndex inclusive; StartOffset 0 and
            // EndIndex 3 give rows CH-0 to CH-3. Value, range and raw cells stay empty until a
            // tick fills them, and each tooltip shows the table's SysMap result for that index.
            for (int i = this.table.StartOffset; i <= this.table.EndIndex; i++)
            {
                string[] colSubItems = new string[] { "CH-" + i.ToString(), null, null, null };
                ListViewItem lvItem = new ListViewItem(colSubItems);
                this.lvValue.Items.Add(lvItem);
                lvItem.ToolTipText = this.table.SysMap(i).ToString();
            }
            this.lvValue.EndUpdate();
        }

        /// <summary>
        /// The tmrRefresh timer Tick event handler.
        /// </summary>
        /// <param name="sender">The specified event sender.</param>
        /// <param name="e">The specified event data.</param>
        private void tmrRefresh_Tick(object sender, EventArgs e)
        {
            // Skips the tick unless this page's tag is the selected node.
            if ((GlobalVar.SelectedNodeTag != this.devTag) || (GlobalVar.SelectedNodeTag == null))
            {
                return;
            }
            if (lvValue.Items.Count == 0)
            {
                return;
            }
            // Channel i writes into row i, so rows are addressed from 0 up to channelCount minus
            // 1.
            for (ushort i = 0; i < channelCount; i++)
            {
                uint ret;
                double channelScanState = 0;
                ret = daqDevice.GetChannelProperty(i, (uint)PropertyID.FT_DO_ChannelScanState, ref channelScanState);
                // A successfully read scan state of zero marks the channel with asterisks and
                // skips its other reads.
                if ((channelScanState == 0) && (ret == Motion.mAcm_GetErrorCode(ErrorCode.SUCCESS)))
                {
                    lvValue.Items[i].SubItems[colValue.Index].Text = "*******";
                    lvValue.Items[i].SubItems[colRaw.Index].Text = "*******";
                    continue;
                }
                ushort rawData = 0;
                ret = daqDevice.AiGetRawData(i, ref rawData);
                if (ret == Motion.mAcm_GetErrorCode(ErrorCode.SUCCESS))
                {
                    // For example, raw value 255 is shown as "0xFF".
                    lvValue.Items[i].SubItems[colRaw.Index].Text = "0x" + rawData.ToString("X");
                }
                double range = 0;
                if (daqDevice.GetChannelProperty(i, (uint)PropertyID.CFG_AiChannelRange, ref range) ==
                    Motion.mAcm_GetErrorCode(ErrorCode.SUCCESS))
                {
                    // Known range codes are shown by their display string; other codes are shown
                    // as the number.
                    if (GlobalVar.Consts.AiRangeString.ContainsKey((AiRange)(uint)range))
                    {
                        lvValue.Items[i].SubItems[colRange.Index].Text = GlobalVar.Consts.AiRangeString[(AiRange)(uint)range];
                    }
                    else
                    {
                        lvValue.Items[i].SubItems[colRange.Index].Text = range.ToString();
                    }
                }
                // If the range read failed, range stays 0 and the fallback below reads voltage.
                float value = 0;
                ret = daqDevice.AiGetEngData(i, ref value);
                // When the engineering value cannot be read, range codes above 15 read current
                // data and others read voltage data.
                if (ret != Motion.mAcm_GetErrorCode(ErrorCode.SUCCESS))
                {
                    if (range > 15)
                    {
                        ret = daqDevice.AiGetCurrData(i, ref value);
                    }
                    else
                    {
                        ret = daqDevice.AiGetVoltData(i, ref value);
                    }
                }
                if (ret == Motion.mAcm_GetErrorCode(ErrorCode.SUCCESS))
                {
                    // Shown with three decimals, for example 1.23456 becomes "1.235". After a
                    // failed read the cell keeps its previous text.
                    lvValue.Items[i].SubItems[colValue.Index].Text = value.ToString("0.000");
                }

                if (firstInit)
                {
                    // During the first synchronous refresh, pending UI messages are processed
                    // after each channel.
                    Application.DoEvents();
                }
            }
        }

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

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tmrRefresh = new System.Windows.Forms.Timer(this.components);
            this.pnlMain = new System.Windows.Forms.Panel();
            this.lvValue = new ListViewNF();
            this.colChannel = new System.Windows.Forms.ColumnHeader();
            this.colValue = new System.Windows.Forms.ColumnHeader();
            this.colRaw = new System.Windows.Forms.ColumnHeader();
            this.colRange = new System.Windows.Forms.ColumnHeader();
            this.pnlDown = new System.Windows.Forms.Panel();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tmrRefresh
            // 
            this.tmrRefresh.Enabled = true;
            this.tmrRefresh.Tick += new System.EventHandler(this.tmrRefresh_Tick);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.lvValue);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlMain.Location = new System.Drawing.Point(15, 15);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(515, 548);
            this.pnlMain.TabIndex = 41;
            // 
            // lvValue
            // 
            this.lvValue.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colChannel,
            this.colValue,
            this.colRange,
            this.colRaw});
            this.lvValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvValue.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lvValue.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvValue.Location = new System.Drawing.Point(0, 0);
            this.lvValue.Name = "lvValue";
            this.lvValue.Size = new System.Drawing.Size(515, 548);
            this.lvValue.TabIndex = 40;
            this.lvValue.UseCompatibleStateImageBehavior = false;
            this.lvValue.View = System.Windows.Forms.View.Details;
            // 
            // colChannel
            // 
            this.colChannel.Text = "Channel";
            this.colChannel.Width = 115;
            // 
            // colValue
            // 
            this.colValue.Text = "Value";
            this.colValue.Width = 110;
            // 
            // colRaw
            // 
            this.colRaw.Text = "Raw";
            this.colRaw.Width = 110;
            // 
            // colRange
            // 
            this.colRange.Text = "Range";
            this.colRange.Width = 155;
            // 
            // pnlDown
            // 
            this.pnlDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDown.Location = new System.Drawing.Point(15, 563);
            this.pnlDown.Name = "pnlDown";
            this.pnlDown.Size = new System.Drawing.Size(515, 17);
            this.pnlDown.TabIndex = 42;
            // 
            // PageMainAI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlDown);
            this.Name = "PageMainAI";
            this.Padding = new System.Windows.Forms.Padding(15, 15, 0, 0);
            this.Size = new System.Drawing.Size(530, 580);
            this.Load += new System.EventHandler(this.PageMainAI_Load);
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
