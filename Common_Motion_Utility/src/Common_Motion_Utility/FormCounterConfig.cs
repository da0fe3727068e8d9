/*
 * Dialog that edits one counter channel's settings and copies them to other channels chosen in a
 * checked list. The constructor picks the page: the second constructor shows the older
 * counterSetupView1 bound to a Counter object, and the third shows counterSetupViewNew1 with a
 * GpioTable for mapping local channels to system channels. The load, save and fallback copy paths
 * read counterSetupView1. The copy path instead depends on counterSetupViewNew1's SlaveName. The
 * checked list leaves out the channel being edited, so copying maps each list position back to a
 * channel index by adding 1 at and after that channel. On closing, the older view's selected node
 * index is stored in GlobalVar, and the second constructor reads it back.
 */
using Common_Motion_Utility.EtherCAT;
using Advantech.Motion;
using Advantech.MotionComponent;
using Microsoft.Win32;
using System;
using System.Windows.Forms;

namespace Common_Motion_Utility
{
    public partial class FormCounterConfig : Form
    {
        /// <summary>
        /// Channel count bounding the copy-target list, given by the opener. Without it (the first
        /// constructor) it stays 0 and InitCbxAxes adds no items.
        /// </summary>
        uint m_FT_DaqCntMaxChan;
        /// <summary>
        /// Channel being edited on the newer page, set only by the third constructor; the newer
        /// copy path uses it to skip over its own index when mapping list positions.
        /// </summary>
        ushort m_ChannelID;
        /// <summary>
        /// GPIO map read by ToSysChannel, set only by the third constructor; with the other
        /// constructors it stays null.
        /// </summary>
        GpioTable table;

        /// <summary>
        /// Neither view gets a channel, and since m_FT_DaqCntMaxChan stays 0 the target list is
        /// empty.
        /// </summary>
        public FormCounterConfig()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Uses the older counterSetupView1 page. Load, save and the fallback copy path all read
        /// from this view's Counter. m_FT_DaqCntMaxChan is the card's counter count.
        /// </summary>
        public FormCounterConfig(Counter Ch, uint m_FT_DaqCntMaxChan = 0)
        {
            InitializeComponent();

            this.m_FT_DaqCntMaxChan = m_FT_DaqCntMaxChan;
            counterSetupView1.Counter = Ch;
            this.InitCbxAxes(Ch.ChannelID);

            counterSetupView1.SelectedNodeIndex = GlobalVar.SelectedNodeIndex;
            this.counterSetupView1.BringToFront();
        }

        /// <summary>
        /// Sets up the newer page for the given channel; the table is stored after InitCbxAxes,
        /// which does not read it.
        /// </summary>
        public FormCounterConfig(uint m_FT_DaqCntMaxChan, ushort m_ChannelID, GpioTable gpioTable)
        {
            InitializeComponent();
            this.m_FT_DaqCntMaxChan = m_FT_DaqCntMaxChan;
            this.m_ChannelID = m_ChannelID;
            this.InitCbxAxes(m_ChannelID);
            counterSetupViewNew1.BringToFront();
            table = gpioTable;
        }

        /// <summary>
        /// Builds a map key from the selected slave's info and the local port offset, then returns
        /// that entry's SysIndex. The selected node tag must be a SlaveTag, or the cast yields null
        /// and reading SlaveInfo throws.
        /// </summary>
        ushort ToSysChannel(uint localChannel)
        {
            var portEntry = new AIOCntMapEntry();
            portEntry.Device = (GlobalVar.SelectedNodeTag as SlaveTag).SlaveInfo;
            portEntry.PortOffset = localChannel;
            return (ushort)table.EntryDictionary[portEntry].SysIndex;
        }

        /// <summary>
        /// Lists every channel from 0 to m_FT_DaqCntMaxChan - 1 except AxIndex. For example, with 4
        /// channels and AxIndex 1, the items are 0, 2 and 3 at positions 0, 1 and 2.
        /// </summary>
        private void InitCbxAxes(uint AxIndex)
        {
            for (int i = 0; i < m_FT_DaqCntMaxChan; i++)
            {
                if (i != AxIndex)
                    cbx_Axes.Items.Add(String.Format("{0:d}", i) + "-Counter");
            }
        }

        private void FormCounterConfig_Load(object sender, EventArgs e)
        {
            // Keeps the dialog above other windows; both file dialogs are limited to .cfg files,
            // and the save name starts as ".cfg".
            TopMost = true;
            OpenConfigFile.Filter = "Config Files(*.cfg)|*.cfg";
            SaveConfigFile.Filter = "Config Files(*.cfg)|*.cfg";
            SaveConfigFile.FileName = ".cfg";
            // The comparator section is hidden for these two slave names only.
            if (this.counterSetupViewNew1.SlaveName == "AMAX-5080" || this.counterSetupViewNew1.SlaveName == "AMAX-5081")
            {
                this.counterSetupViewNew1.ComparatorVisible = false;
            }
        }

        private void btn_LoadConfig_Click(object sender, EventArgs e)
        {
            if (OpenConfigFile.ShowDialog() == DialogResult.OK)
            {
                // A nonzero return from LoadConfig is treated as failure and is the only case that
                // warns.
                if (counterSetupView1.LoadConfig(OpenConfigFile.FileName) != 0)
                {
                    MessageBox.Show("Load config failed", "Counter Property Configuration", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
        }

        private void btn_SaveConfig_Click(object sender, EventArgs e)
        {
            if (SaveConfigFile.ShowDialog() == DialogResult.OK)
            {
                // As with loading, only a nonzero SaveConfig result shows the warning.
                if (counterSetupView1.SaveConfig(SaveConfigFile.FileName) != 0)
                {
                    MessageBox.Show("Save config failed", "Counter Property Configuration", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btn_CopyConfig_Click(object sender, EventArgs e)
        {
            // Target channel index recomputed for each checked list position.
            uint m_AxIndex = 0;
            // Only these three slave names take the newer path; any other name copies through the
            // older Counter objects.
            if (this.counterSetupViewNew1.SlaveName == "AMAX-5080" || this.counterSetupViewNew1.SlaveName == "AMAX-5081" || this.counterSetupViewNew1.SlaveName == "AMAX-4270")
            {
                // One temporary view is reused for all targets and retargeted on each pass by
                // setting selDevice, SlaveName and channelID before the properties are copied.
                Advantech.MotionComponent.CounterSetupViewNew counterSetupView = new CounterSetupViewNew();
                for (int i = 0; i < cbx_Axes.Items.Count; i++)
                {
                    if (cbx_Axes.GetItemCheckState(i) == CheckState.Checked)
                    {
                        // Maps the list position back to a channel. Positions below the edited
                        // channel keep their number and the rest add 1, so with m_ChannelID 1,
                        // position 1 becomes channel 2.
                        if (i < m_ChannelID)
                            m_AxIndex = (uint)i;
                        else
                            m_AxIndex = (uint)(i + 1);

                        counterSetupView.selDevice = GlobalVar.SelectedMotionDevice;
                        counterSetupView.SlaveName = (GlobalVar.SelectedNodeTag as SlaveTag).DeviceInfo.Name;
                        counterSetupView.channelID = this.ToSysChannel(m_AxIndex);
                        // Each model copies only its own set of properties, and the 4270 set is
                        // the only one that includes the compare and latch-logic settings.
                        if(counterSetupViewNew1.SlaveName == "AMAX-5080")
                        {
                            counterSetupView.PulseInMode5080 = counterSetupViewNew1.PulseInMode5080;
                            counterSetupView.PulseInFilter5080 = counterSetupViewNew1.PulseInFilter5080;
                            counterSetupView.LatchEnabled = counterSetupViewNew1.LatchEnabled;
                            counterSetupView.LatchEdge = counterSetupViewNew1.LatchEdge;
                        }
                        else if (counterSetupViewNew1.SlaveName == "AMAX-5081")
                        {
                            counterSetupView.PulseInMode5081 = counterSetupViewNew1.PulseInMode5081;
                            counterSetupView.PulseInFilter5081 = counterSetupViewNew1.PulseInFilter5081;
                            counterSetupView.PulseInDirReverse = counterSetupViewNew1.PulseInDirReverse;
                            counterSetupView.LatchEnabled = counterSetupViewNew1.LatchEnabled;
                            counterSetupView.LatchEdge = counterSetupViewNew1.LatchEdge;
                        }
                        else if (counterSetupViewNew1.SlaveName == "AMAX-4270")
                        {
                            counterSetupView.PulseInMode4270 = counterSetupViewNew1.PulseInMode4270;
                            counterSetupView.PulseInLogic = counterSetupViewNew1.PulseInLogic;
                            counterSetupView.PulseInMaxFreq = counterSetupViewNew1.PulseInMaxFreq;
                            counterSetupView.PulseInFilter4270 = counterSetupViewNew1.PulseInFilter4270;
                            counterSetupView.PulseInDirReverse = counterSetupViewNew1.PulseInDirReverse;
                            counterSetupView.CmpSetEnable = counterSetupViewNew1.CmpSetEnable;
                            counterSetupView.CmpDoEnable = counterSetupViewNew1.CmpDoEnable;
                            counterSetupView.CmpDoOutputMode = counterSetupViewNew1.CmpDoOutputMode;
                            counterSetupView.CmpDoLogic = counterSetupViewNew1.CmpDoLogic;
                            counterSetupView.CmpDoPulseWidth = counterSetupViewNew1.CmpDoPulseWidth;
                            counterSetupView.CmpDoDelay = counterSetupViewNew1.CmpDoDelay;
                            counterSetupView.MultiCmpDeviation = counterSetupViewNew1.MultiCmpDeviation;
                            counterSetupView.LatchEnabled = counterSetupViewNew1.LatchEnabled;
                            counterSetupView.LatchEdge = counterSetupViewNew1.LatchEdge;
                            counterSetupView.LatchLogic = counterSetupViewNew1.LatchLogic;
                            counterSetupView.LatchMinDist = counterSetupViewNew1.LatchMinDist;
                        }    
                    }
                }
            }
            else
            {
                // Copies the older view's Counter settings into the shared GlobalVar.myCounter
                // entry of each checked channel.
                for (int i = 0; i < cbx_Axes.Items.Count; i++)
                {
                    if (cbx_Axes.GetItemCheckState(i) == CheckState.Checked)
                    {
                        // Same position-to-channel mapping as above, based on the bound Counter's
                        // ChannelID.
                        if (i < counterSetupView1.Counter.ChannelID)
                            m_AxIndex = (uint)i;
                        else
                            m_AxIndex = (uint)(i + 1);

                        GlobalVar.myCounter[(int)m_AxIndex].PulseInMode = counterSetupView1.Counter.PulseInMode;
                        GlobalVar.myCounter[(int)m_AxIndex].PulseInLogic = counterSetupView1.Counter.PulseInLogic;
                        GlobalVar.myCounter[(int)m_AxIndex].PulseInMaxFreq = counterSetupView1.Counter.PulseInMaxFreq;
                        GlobalVar.myCounter[(int)m_AxIndex].LatchLogic = counterSetupView1.Counter.LatchLogic;
                        GlobalVar.myCounter[(int)m_AxIndex].LatchBufMinDist = counterSetupView1.Counter.LatchBufMinDist;
                        GlobalVar.myCounter[(int)m_AxIndex].LatchBufEdge = counterSetupView1.Counter.LatchBufEdge;
                        GlobalVar.myCounter[(int)m_AxIndex].LatchEnable = counterSetupView1.Counter.LatchEnable;

                        // A CmpRing value is assigned only after output mode, logic, width, link
                        // and deviation are copied; any other value is assigned before them.
                        CmpEnable cmpEnable = counterSetupView1.Counter.CmpDoEnable;
                        if (cmpEnable != CmpEnable.CmpRing)
                            GlobalVar.myCounter[(int)m_AxIndex].CmpDoEnable = cmpEnable;
                        GlobalVar.myCounter[(int)m_AxIndex].CmpDoOutputMode = counterSetupView1.Counter.CmpDoOutputMode;
                        GlobalVar.myCounter[(int)m_AxIndex].CmpDoLogic = counterSetupView1.Counter.CmpDoLogic;
                        GlobalVar.myCounter[(int)m_AxIndex].CmpDoPulseWidth = counterSetupView1.Counter.CmpDoPulseWidth;
                        GlobalVar.myCounter[(int)m_AxIndex].CmpDoLinkPulseIn = counterSetupView1.Counter.CmpDoLinkPulseIn;
                        GlobalVar.myCounter[(int)m_AxIndex].MultiCmpDeviation = counterSetupView1.Counter.MultiCmpDeviation;

                        if (cmpEnable == CmpEnable.CmpRing)
                            GlobalVar.myCounter[(int)m_AxIndex].CmpDoEnable = cmpEnable;
                    }
                }
            }
            // Shown after every click, even when no channel was checked.
            MessageBox.Show("Copy config finished.");
        }

        /// <summary>
        /// Forces every item to match the box, so clearing it also clears items that were checked
        /// one by one.
        /// </summary>
        private void cbx_SelectAll_CheckedChanged(object sender, EventArgs e)
        {
            if (cbx_SelectAll.Checked)
            {
                for (int i = 0; i < cbx_Axes.Items.Count; i++)
                {
                    cbx_Axes.SetItemChecked(i, true);
                }
            }
            else
            {
                for (int i = 0; i < cbx_Axes.Items.Count; i++)
                {
                    cbx_Axes.SetItemChecked(i, false);
                }
            }
        }

        private void FormCounterConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stores the older view's node index; the second constructor restores it, so the next
            // dialog opens on the same node.
            GlobalVar.SelectedNodeIndex = counterSetupView1.SelectedNodeIndex;
            this.btn_Close.Focus();
        }
    }
}
