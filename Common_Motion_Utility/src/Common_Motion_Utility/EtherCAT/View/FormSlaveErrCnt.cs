/*
 * Shows the ESC error-counter registers of every slave on two EtherCAT rings in a grid, refreshes
 * them on a timer, can append snapshots to per-ring CSV files, clear all counters, and dump a full
 * text report of the device. After construction, Initialize must run once: it fills the run-time
 * and disconnect labels and, through InitEscTable and InitRingDataTable, builds the register list,
 * both ring tables and the per-ring poll filter that every later read depends on. Selecting a ring
 * in comboBox1 binds its table to dgvTable and triggers a read. timer1_Tick then calls
 * ReadAndWrite, which writes pending snapshots and starts tasks that call read_slave_regs, and
 * read_slave_regs posts its work back to the UI thread. The IsSaving_*, RecorderedIndex_* and
 * extraSaving_* fields are shared by the timer path, the save button and the close handler, which
 * hides the form instead of closing it while either ring is still recording.
 */
using Advantech.EtherCAT;
using Advantech.Motion;
using Advantech.MotionComponent;

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Common_Motion_Utility.EtherCAT.View
{
    public partial class FormSlaveErrCnt : Form
    {
        /// <summary>
        /// Set by WriteVersionAndSlaveInfos each time it writes a CSV header block, and used there
        /// to build the ring argument for the per-slave info lookups.
        /// </summary>
        private MasterInfo master;

        /// <summary>
        /// Starts at 2 on Load, the index of the first slave column after Name and Register, and
        /// afterwards follows the first scrolled column reported by dgvTable_Scroll.
        /// </summary>
        private int slvIndex;

        /// <summary>
        /// Device whose handle is passed to every mailbox, register and SDO call in this form.
        /// </summary>
        private MotionDevice CurMotionDevice;
        /// <summary>
        /// True only when the constructor falls back to the globally selected device. In the dump
        /// this makes the ring parameters come from MasterInfo instead of being read as device
        /// properties.
        /// </summary>
        private bool bSelectedDevice;

        /// <summary>
        /// Progress-bar units given to one slave in one phase. With 3 slaves in all, a dump sets
        /// the maximum to 3 * 3 * 200 = 1800.
        /// </summary>
        private const int EACH_SLAVE_STEP_COUNT = 200;
        /// <summary>
        /// Number of phases the dump's progress scale is divided into; SetAllZero(false) also uses
        /// it so its snaps land on the dump's scale.
        /// </summary>
        private const int TOTAL_STEP_COUNT = 3;
        /// <summary>
        /// Multiplier for the PDO phase cap. While slave j is being read the bar is held below j *
        /// 200 * 1.
        /// </summary>
        private const int STEP_ONE_PDO = 1;
        /// <summary>
        /// Multiplier for the error-counter phase cap. With ReadSlaveCnt slaves the bar stops one
        /// short of ReadSlaveCnt * 200 * 2 during that phase.
        /// </summary>
        private const int STEP_TWO_ERROR_COUNTER = 2;
        private const int STEP_THREE_CLEAR_ERROR_COUNTER = 3;
        /// <summary>
        /// Holds 13 rows of display name and register text. Row i describes the same register as
        /// RegisterAddress[i], and both tables and the dump read it by row index.
        /// </summary>
        private string[,] firstTwoCellsArray;
        private string CurDeviceName = "";

        private string DeviceType = "";
        /// <summary>
        /// Number of rows added to each ring table; it matches the 13 entries of RegisterAddress
        /// and firstTwoCellsArray.
        /// </summary>
        private const uint ErrorCounterRowCount = 13;
        /// <summary>
        /// Register address polled for each grid row, in the same order as firstTwoCellsArray;
        /// read_slave_regs, the dump and SetAllZero all index it by row.
        /// </summary>
        private ushort[] RegisterAddress;

        /// <summary>
        /// Slave ID for each position on ring 0. The slave at position p sits in grid column p + 2.
        /// </summary>
        private ushort[] SlaveID_Motion;

        /// <summary>
        /// Slave ID for each position on ring 1, indexed the same way as SlaveID_Motion.
        /// </summary>
        private ushort[] SlaveID_IO;

        /// <summary>
        /// Row buffer for ring 0, sized slave count + 2 so its indices match DataTable columns. It
        /// is reused for every row, and read_slave_regs never writes entries 0 and 1.
        /// </summary>
        private object[] RowData_Motion;
        /// <summary>
        /// Row buffer for ring 1, laid out the same way as RowData_Motion.
        /// </summary>
        private object[] RowData_IO;

        /// <summary>
        /// Smallest allowed poll period in seconds: half the number of polled slaves, but never
        /// below 1. With 7 slaves it is 3.5, and the text box shows Math.Round(3.5) = 4.
        /// </summary>
        private float minScanTime = 1.0f;

        /// <summary>
        /// Background task for the ring 0 read. ReadAndWrite replaces it only when it is null or
        /// has run to completion.
        /// </summary>
        public Task GetDataTask_Motion = null;
        /// <summary>
        /// Background task for the ring 1 read, handled the same way as GetDataTask_Motion.
        /// </summary>
        public Task GetDataTask_IO = null;

        /// <summary>
        /// Ring currently shown in the grid. It is also cast to ushort as the ring number and used
        /// as the key into scanDevFilter.
        /// </summary>
        private RingType ringType = RingType.MotionRing;

        private uint selectChanged_Count = 0;
        /// <summary>
        /// Set when a ring 0 register reaches 255 while recording with StopReach255_Motion on. The
        /// next read then writes one last snapshot and clears the flag.
        /// </summary>
        private bool extraSaving_Motion = false;
        /// <summary>
        /// Ring 1 counterpart of extraSaving_Motion, driven by StopReach255_IO.
        /// </summary>
        private bool extraSaving_IO = false;

        private string Title_Motion = string.Empty;
        private string Title_IO = string.Empty;
        /// <summary>
        /// Ring 0 table bound to the grid: a Name column, a Register column, then one column per
        /// slave, with 13 rows.
        /// </summary>
        private DataTable dataTable_Motion = new DataTable();
        /// <summary>
        /// Ring 1 table, built the same way as dataTable_Motion.
        /// </summary>
        private DataTable dataTable_IO = new DataTable();

        private string GetDataTime_Motion = string.Empty;
        private string GetDataTime_IO = string.Empty;

        /// <summary>
        /// Slave positions to poll, one list per ring. InitRingDataTable starts each list with
        /// every position, the filter dialog in button2_Click replaces it, and its count sets
        /// minScanTime.
        /// </summary>
        private Dictionary<RingType, List<int>> scanDevFilter = new Dictionary<RingType, List<int>>();
        /// <summary>
        /// Ring 0 settings dialog. It is created on demand and disposed and nulled after every
        /// modal show.
        /// </summary>
        private FormErrorCounterSetting frmErrorCounterSetting_Motion = null;
        /// <summary>
        /// Ring 1 settings dialog, with the same lifetime as frmErrorCounterSetting_Motion.
        /// </summary>
        private FormErrorCounterSetting frmErrorCounterSetting_IO = null;
        /// <summary>
        /// Public recording flags. They are toggled by the save button and cleared by the 255 stop
        /// or the record limit, and FormClosing reads them to decide between hiding and closing.
        /// </summary>
        public bool IsSaving_Motion = false;
        public bool IsSaving_IO = false;
        /// <summary>
        /// Snapshots written to the current ring 0 file. At 0 the next write adds the version and
        /// slave header first; it is reset when recording starts and capped by
        /// GlobalVar.MaxRecorderCounter.
        /// </summary>
        private uint RecorderedIndex_Motion = 0;
        /// <summary>
        /// Ring 1 counterpart of RecorderedIndex_Motion.
        /// </summary>
        private uint RecorderedIndex_IO = 0;

        /// <summary>
        /// Binds the native Acm_DevGetSlaveInfo under another managed name so it fills
        /// ADVAPI_SLAVE_INTERNAL_INFO. Every caller in this form passes 0xfffe + ring index as
        /// RingNo and the slave position as SlaveID.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DevGetSlaveInfo", CallingConvention = CallingConvention.StdCall)]
        private static extern uint mAcm_DevGetInternalSlaveInfo(IntPtr DeviceHandle, ushort RingNo, ushort SlaveID, ref ADVAPI_SLAVE_INTERNAL_INFO SlaveInfo);

        /// <summary>
        /// With no device argument, the form uses the global device, name and type and marks
        /// bSelectedDevice. The grid is not filled here; Initialize must be called afterwards.
        /// </summary>
        public FormSlaveErrCnt(MotionDevice CurMotionDevice = null, string DeviceName = "")
        {
            InitializeComponent();

            // An explicit device brings its own name, and its type is taken from the device
            // itself.
            if (CurMotionDevice != null)
            {
                this.CurMotionDevice = CurMotionDevice;
                this.CurDeviceName = DeviceName;
                this.DeviceType = CurMotionDevice.DeviceType;
            }
            else
            {
                this.CurMotionDevice = GlobalVar.SelectedMotionDevice;
                this.CurDeviceName = GlobalVar.DeviceName;
                this.DeviceType = GlobalVar.DeviceType;
                this.bSelectedDevice = true;
            }

            // Fixed start size; the title shows the device name chosen above.
            this.Size = new System.Drawing.Size(727, 646);
            Text = "Dump all information of " + this.CurDeviceName;

            // With a global slave ID conflict, the form warns and calls Close before it has been
            // shown.
            if (GlobalVar.IsSlaveIdConflicted)
            {
                MessageBox.Show("SubDevice ID conflicted! Please reset slave ID , power down all the slaves and reopen device, then open the PdoInfo form.", "Common Motion Utility", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Close();
            }
        }

        /// <summary>
        /// Fills the run-time and disconnect labels from device mailboxes and then builds the
        /// tables. Call it once after construction, because InitRingDataTable adds dictionary keys
        /// and table columns that cannot be added twice.
        /// </summary>
        public void Initialize()
        {
            UInt32 rtn;
            UInt32 lostlinkstate;
            UInt64 runtime;
            UInt32[] Buffer = new UInt32[10];

            // Six words are read. Word 0 is the lost-link flag, words 3:2 form a 64-bit counter,
            // and the return code is not checked.
            rtn = Motion.mAcm_DevReadMailBox(CurMotionDevice.Handle, 573, 0, 6, Buffer);//Read log state, no error return
            lostlinkstate = Buffer[0];
            runtime = Buffer[3];
            // Combines the high word (3) and the low word (2). Dividing by 1e6 / MasCycleTime with
            // MasCycleTime 1000 gives a divisor of 1000, so a raw 5,000,000 is shown as 5000.
            runtime = runtime << 32 | Buffer[2];
            lb_RunTime.Text = Convert.ToString(runtime / (1e+6 / CurMotionDevice.MasCycleTime));

            rtn = Motion.mAcm_DevReadMailBox(CurMotionDevice.Handle, 3841, 0, 10, Buffer);
            runtime = Buffer[9];
            runtime = runtime << 32 | Buffer[8];

            // Only a flag of exactly 1 counts as disconnected and shows a red "Yes"; any other
            // value shows a black "No".
            if (lostlinkstate == 1)
            {
                lb_Disconnect.Text = "Yes";
                lb_Disconnect.ForeColor = Color.Red;
            }
            else
            {
                lb_Disconnect.Text = "No";
                lb_Disconnect.ForeColor = Color.Black;
            }

            // Runs last so the labels are already filled when selecting ring 0 reads the
            // registers.
            InitEscTable();
        }

        /// <summary>
        /// Builds the tables only when comboBox1 has items. Setting SelectedIndex from -1 to 0 then
        /// raises comboBox1_SelectedIndexChanged, which binds ring 0 to the grid and starts the
        /// first read.
        /// </summary>
        private void InitEscTable()
        {
            if (comboBox1.Items.Count > 0)
            {
                InitRingDataTable();
                comboBox1.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Writes a text report with versions, device data, both rings' master and slave details,
        /// PDO sizes and ESC counters. It then exports the link log to a CSV file when one exists,
        /// clears all counters and closes the form. timer1 stays off for the whole run so ticks
        /// cannot touch the device or the grid; it is turned back on only if the save dialog is
        /// cancelled.
        /// </summary>
        private void btnDump_Click(object sender, EventArgs e)
        {
            timer1.Enabled = false;

            UInt32 rtn;
            SaveFileDialog d = new SaveFileDialog();
            // The default file name is the current time, such as 20240101-093000; the log CSV
            // later takes the same name with .csv in place of .txt.
            d.FileName = DateTime.Now.ToString("yyyyMMdd-HHmmss");
            d.Filter = "txt (*.txt)|*.txt";
            if (d.ShowDialog() != DialogResult.OK)
            {
                timer1.Enabled = true;
                return;
            }

            int ReadSlaveCnt = 0;
            MasterInfo MI;
            StringBuilder sb = new StringBuilder();

            #region Utility and AdvMotApi Info
            // The first section records the time and the file versions of the executable and the
            // three motion libraries, looked up in the application folder and the system folder.
            sb.AppendLine("DateTime             : " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff"));
            string version = FileVersionInfo.GetVersionInfo(Application.ExecutablePath).FileVersion;
            sb.AppendLine("Utility Version      : " + version.ToString());
            version = FileVersionInfo.GetVersionInfo(AppDomain.CurrentDomain.BaseDirectory + "\\" + "AdvMotAPI.dll").FileVersion;
            sb.AppendLine("AdvMotAPI.dll Version      : " + version.ToString());
            version = FileVersionInfo.GetVersionInfo(Environment.SystemDirectory + "\\" + "ADVMOT.dll").FileVersion;
            sb.AppendLine("ADVMOT.dll Version      : " + version.ToString());
            version = FileVersionInfo.GetVersionInfo(Application.StartupPath + "\\" + "Advantech.Motion.dll").FileVersion;
            sb.AppendLine("Advantech.Motion.dll Version      : " + version.ToString());

            #endregion

            #region Device Info
            sb.AppendLine("------------------------------------------------------------------------");
            sb.AppendLine("Device Information");
            sb.AppendLine("------------------------------------------------------------------------");
            sb.AppendLine("Device Name          : " + this.CurDeviceName);
            // Major and minor firmware versions are joined with no separator.
            sb.AppendLine("Firmware Version     : " + CurMotionDevice.FirmVersion.ToString() + CurMotionDevice.MinorFwVersion.ToString());
            sb.AppendLine("FPGA Version         : " + CurMotionDevice.CPLD1Version);
            // The kernel driver file is chosen by the DeviceType prefix; SysPath stays empty for
            // any other type.
            string SysPath = "";
            if (DeviceType.StartsWith("PCIE1203"))
            {
                SysPath = Environment.SystemDirectory + "\\" + "drivers\\" + "PCIE1203s.sys";
            }
            else if (DeviceType.StartsWith("PCI1203"))
            {
                SysPath = Environment.SystemDirectory + "\\" + "drivers\\" + "PCI1203s.sys";
            }
            else if (DeviceType.StartsWith("PCM26R1EC"))
            {
                SysPath = Environment.SystemDirectory + "\\" + "drivers\\" + "PCM26R1ECs.sys";
            }
            else if (DeviceType.StartsWith("AMAX357"))
            {
                SysPath = Environment.SystemDirectory + "\\" + "drivers\\" + "AMAX357s.sys";
            }
            sb.AppendLine("Kernel Driver Version: " + FileVersionInfo.GetVersionInfo(SysPath).FileVersion);

            // The same prefix test picks the user-mode driver DLL in the system folder.
            if (DeviceType.StartsWith("PCIE1203"))
            {
                SysPath = Environment.SystemDirectory + "\\" + "PCIE1203.dll";
            }
            else if (DeviceType.StartsWith("PCI1203"))
            {
                SysPath = Environment.SystemDirectory + "\\" + "PCI1203.dll";
            }
            else if (DeviceType.StartsWith("PCM26R1EC"))
            {
                SysPath = Environment.SystemDirectory + "\\" + "PCM26R1EC.dll";
            }
            else if (DeviceType.StartsWith("AMAX357"))
            {
                SysPath = Environment.SystemDirectory + "\\" + "AMAX357.dll";
            }
            sb.AppendLine("User Driver Version  : " + FileVersionInfo.GetVersionInfo(SysPath).FileVersion);
            sb.AppendLine("EtherCAT Version     : " + CurMotionDevice.ECATVersion);
            sb.AppendLine("RunTime   : " + lb_RunTime.Text);
            sb.AppendLine("Can export a disconnected document     : " + lb_Disconnect.Text);
            #endregion

            #region Network adapter info

            // Lists the physical address of every network interface that is up and of wireless
            // type; other interfaces are skipped.
            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (ni.OperationalStatus == OperationalStatus.Up)//判断网络连接是否已开通
                {
                    if (ni.NetworkInterfaceType == NetworkInterfaceType.Wireless80211)
                    {
                        System.Net.NetworkInformation.PhysicalAddress address = ni.GetPhysicalAddress();
                        sb.AppendLine(string.Format("Device Number     :  {0}", address));
                    }
                }
            }

            #endregion

            //Get current check slave count(group count)
            ReadSlaveCnt = GetTotalSlaveCount();

            // With no slaves, the bar stays hidden and keeps its old maximum.
            if (ReadSlaveCnt > 0)
            {
                progressBar1.Visible = true;
                progressBar1.Maximum = ReadSlaveCnt * TOTAL_STEP_COUNT * EACH_SLAVE_STEP_COUNT;
            }

            //All Ring
            int j = 1;
            // These PDO bit totals are reset for each ring and turned into byte counts after that
            // ring's slaves.
            UInt32 TxPdo = 0, RxPdo = 0;
            // Ring 0 is labelled Motion Ring and ring 1 Fast IO Ring; the same two-ring loop
            // appears again below for the error counters.
            for (UInt16 UsrRingNo = 0; UsrRingNo < 2; UsrRingNo++)
            {
                bool bFrerun = false;
                UInt32[] Setting = new UInt32[10];
                // Reads mailbox 633 for ring 0 or 634 for ring 1, the same words MeasureEnable
                // writes. A nonzero value means cycle-time measuring is already on and must be
                // left as it is.
                rtn = Motion.mAcm_DevReadMailBox(CurMotionDevice.Handle, (ushort)(633 + UsrRingNo), 0, 1, Setting);

                if (Setting[0] != 0)
                {
                    bFrerun = true;
                }
                // Turns measuring on and clears the statistics only when it was off, so the
                // cycle-time values read below exist. MeasureEnable and reset_time_parameters take
                // their ring from the comboBox1 text, not from UsrRingNo.
                if (!bFrerun)
                {
                    MeasureEnable(true);
                    reset_time_parameters();
                }

                TxPdo = 0;
                RxPdo = 0;

                string MaName;
                if (UsrRingNo == 0)
                {
                    MaName = "Motion Ring";
                }
                else
                {
                    MaName = "Fast IO Ring";
                }
                MI = new MasterInfo(UsrRingNo, MaName);

                // SlvCount goes in as the capacity of SlvArray (100) and comes back as the ring's
                // slave count used by the loop below.
                UInt32 SlvCount = 100;
                UInt16[] SlvArray = new UInt16[SlvCount];
                CurMotionDevice.GetMasInfo(ref UsrRingNo, SlvArray, ref SlvCount);

                sb.AppendLine();
                sb.AppendLine();
                sb.AppendLine();
                sb.AppendLine("------------------------------------------------------------------------");
                sb.AppendLine("Master " + UsrRingNo + " Information");
                sb.AppendLine("------------------------------------------------------------------------");
                sb.AppendLine("Ring Index           : " + UsrRingNo.ToString());
                if (UsrRingNo == 0)
                {
                    sb.AppendLine("Cycle Time(us)       : " + CurMotionDevice.MasCycleTime.ToString());
                }
                else
                {
                    sb.AppendLine("Cycle Time(us)       : " + CurMotionDevice.IoCycleTime.ToString());
                }
                sb.AppendLine("Slave Count          : " + SlvCount.ToString());

                UInt32 OpValue1 = 0, OpValue2 = 0, OpValue3 = 0;

                //Use current parameters
                if (bSelectedDevice)
                {
                    // With the globally selected device, the values come from the new MasterInfo;
                    // otherwise each one is read as a device property, using the _IO variant for
                    // ring 1.
                    OpValue1 = MI.LostFrameThreshold;
                    OpValue2 = MI.DisconnectEventTime;
                    OpValue3 = MI.ShiftTime;
                }
                else
                {
                    //Get device default parameters
                    if (MI.RingIndex == 0)
                    {
                        Motion.mAcm_GetU32Property(CurMotionDevice.Handle, (uint)PropertyID.CFG_TOTALLOSTFRAMETHRESHOLD, ref OpValue1);
                    }
                    else
                    {
                        Motion.mAcm_GetU32Property(CurMotionDevice.Handle, (uint)PropertyID.CFG_TOTALLOSTFRAMETHRESHOLD_IO, ref OpValue1);
                    }

                    if (MI.RingIndex == 0)
                    {
                        Motion.mAcm_GetU32Property(CurMotionDevice.Handle, (uint)PropertyID.CFG_DISCONNECTDETECTIONTIME, ref OpValue2);
                    }
                    else
                    {
                        Motion.mAcm_GetU32Property(CurMotionDevice.Handle, (uint)PropertyID.CFG_DISCONNECTDETECTIONTIME_IO, ref OpValue2);
                    }

                    if (MI.RingIndex == 0)
                    {
                        Motion.mAcm_GetU32Property(CurMotionDevice.Handle, (uint)PropertyID.CFG_SLAVEDEVICESHIFTTIME, ref OpValue3);
                    }
                    else
                    {
                        Motion.mAcm_GetU32Property(CurMotionDevice.Handle, (uint)PropertyID.CFG_SLAVEDEVICESHIFTTIME_IO, ref OpValue3);
                    }
                }

                sb.AppendLine("Lost Frame Treshold  : " + OpValue1.ToString());
                sb.AppendLine("Disconnect Event Time: " + OpValue2.ToString());
                sb.AppendLine("Shift Time           : " + OpValue3.ToString());

                rtn = 0;
                // Mailboxes 269/270 and 271/272 are read for ring 0 and ring 1. On failure the
                // return code is printed in hex instead of the value.
                UInt32[] Info = new UInt32[1];

                if (UsrRingNo == 0)
                {
                    rtn = Motion.mAcm_DevReadMailBox(CurMotionDevice.Handle, 269, 0, 1, Info);
                }
                else
                {
                    rtn = Motion.mAcm_DevReadMailBox(CurMotionDevice.Handle, 270, 0, 1, Info);
                }
                if (rtn == 0)
                {
                    sb.AppendLine("Scan network Time    : " + Info[0].ToString());
                }
                else
                {
                    sb.AppendLine("Scan network Time    : 0x" + rtn.ToString("X8"));
                }

                if (UsrRingNo == 0)
                {
                    rtn = Motion.mAcm_DevReadMailBox(CurMotionDevice.Handle, 271, 0, 1, Info);
                }
                else
                {
                    rtn = Motion.mAcm_DevReadMailBox(CurMotionDevice.Handle, 272, 0, 1, Info);
                }
                if (rtn == 0)
                {
                    sb.AppendLine("Active ECAT  Time    : " + Info[0].ToString());
                }
                else
                {
                    sb.AppendLine("Active ECAT  Time    : 0x" + rtn.ToString("X8"));
                }

                // Any exception in this ring's slave loop shows a message, hides FormNowLoading
                // and leaves the method before any file is written.
                try
                {
                    // Holds the previous slave's transmission delay, so Trans_Diff is the step
                    // between neighbours. With delays 100 and 220 the diffs are 100 and 120. The
                    // subtraction is unsigned, so a smaller later delay wraps to a large number.
                    UInt32 SlvTransTime = 0;
                    for (UInt16 i = 0; i < SlvCount; i++)
                    {
                        SlaveInfo SI = new SlaveInfo();
                        SI.Master = MI;
                        ADVAPI_SLAVE_INTERNAL_INFO SlvInternalInfo = new ADVAPI_SLAVE_INTERNAL_INFO();
                        // 0xfffe + RingIndex yields 0xfffe for ring 0 and 0xffff for ring 1; i is
                        // the slave position.
                        mAcm_DevGetInternalSlaveInfo(CurMotionDevice.Handle, (ushort)(0xfffe + MI.RingIndex), i, ref SlvInternalInfo);
                        SI.VendorID = SlvInternalInfo.VendorID;
                        SI.ProductCode = SlvInternalInfo.ProductID;
                        SI.RevisionNo = SlvInternalInfo.RevisionNo;
                        SI.SerialNo = SlvInternalInfo.SerialNo;
                        SI.SlaveID = SlvInternalInfo.SlaveID;
                        SI.SlaveName = SlvInternalInfo.Name;
                        SI.Position = i;
                        SI.MotorCount = SlvInternalInfo.DriverCount;
                        SI.DcEnable = SlvInternalInfo.DcEnable;
                        SI.AssignActivate = SlvInternalInfo.AssignActivate;
                        SI.MissWkc = SlvInternalInfo.MissWKC;
                        // Copies every port entry; nonzero LinkUp and LoopClosed values become
                        // true.
                        for (int k = 0; k < SI.Ports.Length; k++)
                        {
                            SI.Ports[k].DelayToNextDC = SlvInternalInfo.PortInfo[k].DelayToNextDC;
                            SI.Ports[k].Descriptor = SlvInternalInfo.PortInfo[k].Descriptor;
                            SI.Ports[k].LinkUp = (SlvInternalInfo.PortInfo[k].LinkUp == 0 ? false : true);
                            SI.Ports[k].LoopClosed = (SlvInternalInfo.PortInfo[k].LoopClosed == 0 ? false : true);
                            SI.Ports[k].NextSlave = SlvInternalInfo.PortInfo[k].NextSlave;
                        }
                        SI.TransmissionDelay = SlvInternalInfo.TransmissionDelay;

                        sb.AppendLine("------------------------------------------------------------------------");
                        sb.AppendLine("Position " + SI.Position.ToString("X3") + " Slave Information");
                        sb.AppendLine("------------------------------------------------------------------------");
                        sb.AppendLine("Device Name  : " + SI.SlaveName);
                        sb.AppendLine("Vendor ID    : 0x" + SI.VendorID.ToString("X8"));
                        sb.AppendLine("Product Code : 0x" + SI.ProductCode.ToString("X8"));
                        sb.AppendLine("Revision No  : 0x" + SI.RevisionNo.ToString("X8"));
                        sb.AppendLine("Serial No    : 0x" + SI.SerialNo.ToString("X8"));
                        sb.AppendLine("Slave ID     : 0x" + SI.SlaveID.ToString("X8"));
                        sb.AppendLine("DC           : 0x" + SI.AssignActivate.ToString("X"));
                        sb.AppendLine("Miss WKC     : " + SI.MissWkc.ToString());

                        // Reads object 0x10F1:2 as a 16-bit value first. The two listed return
                        // codes are reported with their error text. Any other failure retries the
                        // read as 32-bit and prints the result tagged U32, or that retry's error.
                        // Exceptions are ignored so the report goes on.
                        try
                        {
                            //ErrorConter 0x10F1 Subindex 0x02 Content

                            ushort data = 0;
                            rtn = Motion.mAcm_DevReadSDOData(CurMotionDevice.Handle, MI.RingIndex, (ushort)SI.SlaveID, 0x10F1, 0x2, ref data);
                            if (rtn == 0)
                            {
                                sb.AppendLine("ErrSetting(0x10F1:2)[U16] : " + data.ToString());
                            }
                            else
                            {
                                if (rtn == 0x83026200 || rtn == 0x8000502A)
                                {
                                    StringBuilder str = new StringBuilder("", 100);
                                    Motion.mAcm_GetErrorMessage(rtn, str, 100);
                                    sb.AppendLine(string.Format("ErrSetting(0x10F1:2) : Get failed [0x{0}] {1}", rtn.ToString("X8"), str.ToString()));
                                }
                                else
                                {
                                    UInt32 Udata = 0;
                                    rtn = Motion.mAcm_DevReadSDOData(CurMotionDevice.Handle, MI.RingIndex, (ushort)SI.SlaveID, 0x10F1, 0x2, ref Udata);
                                    if (rtn != 0)
                                    {
                                        StringBuilder str = new StringBuilder("", 100);
                                        Motion.mAcm_GetErrorMessage(rtn, str, 100);
                                        sb.AppendLine(string.Format("ErrSetting(0x10F1:2) : Get failed [0x{0}]  {1}", rtn.ToString("X8"), str.ToString()));
                                    }
                                    else
                                    {
                                        sb.AppendLine("ErrSetting(0x10F1:2)[U32] : " + Udata.ToString());
                                    }
                                }
                            }
                        }
                        catch
                        {
                            //ignor
                        }

                        // For the vendor ID in this constant, object 0x3000:0 is also read and
                        // printed as 4 hex digits next to the software version. Its return code is
                        // not checked, so a failed read prints 0000.
                        if (SI.VendorID == Constants.VendorID.Advantech)
                        {
                            try
                            {
                                ushort data = 0;
                                Motion.mAcm_DevReadSDOData(CurMotionDevice.Handle, MI.RingIndex, (ushort)SI.SlaveID, 0x3000, 0, ref data);
                                sb.AppendLine("Firmware Ver : " + "[SW]  " + CurMotionDevice.GetSlaveFwVersion(SI.Master.RingIndex, (ushort)SI.SlaveID) + ",[FPGA]  " + data.ToString("X4"));
                            }
                            catch
                            {
                                //ignor
                            }
                        }
                        else
                        {
                            sb.AppendLine("Firmware Ver : " + CurMotionDevice.GetSlaveFwVersion(SI.Master.RingIndex, (ushort)SI.SlaveID));
                        }

                        sb.AppendLine("Trans. Delay : " + SI.TransmissionDelay.ToString());

                        // Printed before SlvTransTime is moved on, so it uses the previous slave's
                        // delay.
                        sb.AppendLine("Trans_Diff : " + (SI.TransmissionDelay - SlvTransTime).ToString());
                        SlvTransTime = SI.TransmissionDelay;

                        // Walks the PDO assignment. Subindex 0 of 0x1C12 (Rx) or 0x1C13 (Tx) gives
                        // the number of assigned PDOs, each further subindex gives a mapping
                        // object, whose subindex 0 gives its entry count. Each entry is a 32-bit
                        // value whose low byte adds to the bit total, so 0x60400010 adds 16.
                        try
                        {
                            byte c = 0, SmCont = 0;
                            ushort SmIndex = 0, AssignCnt = 0;
                            ushort SmPdoIndex = 0;
                            uint AppObjIdx = 0;

                            sb.AppendLine("++++++++Slave PDO information++++++++");
                            //Read PDO Count of the SM (Sync Manager) If Count > 0 -> This mapping object is used.
                            Motion.mAcm_DevReadSDOData(CurMotionDevice.Handle, MI.RingIndex, (ushort)SI.SlaveID, 0x1C12, 0, ref c);
                            sb.AppendLine("RxPdoAssign count : " + c.ToString());

                            // Subindices start at 1 and run up to and including c; a count of 0
                            // skips the loop.
                            for (SmIndex = 1; SmIndex < (c + 1); SmIndex++)
                            {
                                Motion.mAcm_DevReadSDOData(CurMotionDevice.Handle, MI.RingIndex, (ushort)SI.SlaveID, 0x1C12, SmIndex, ref SmPdoIndex);
                                sb.AppendLine("RxPdoAssign Data 0x1C12:" + SmIndex.ToString() + " = " + SmPdoIndex.ToString("X4"));

                                Motion.mAcm_DevReadSDOData(CurMotionDevice.Handle, MI.RingIndex, (ushort)SI.SlaveID, SmPdoIndex, 0, ref SmCont);

                                for (AssignCnt = 1; AssignCnt < (SmCont + 1); AssignCnt++)
                                {
                                    Motion.mAcm_DevReadSDOData(CurMotionDevice.Handle, MI.RingIndex, (ushort)SI.SlaveID, SmPdoIndex, AssignCnt, ref AppObjIdx);
                                    sb.AppendLine("RxPdoConfig Data 0x" + SmPdoIndex.ToString("X4") + ":" + AssignCnt.ToString() + " = " + AppObjIdx.ToString("X8"));
                                    RxPdo += (AppObjIdx & 0xFF);

                                    //Increse progress bar
                                    if (progressBar1.Value < (j * EACH_SLAVE_STEP_COUNT * STEP_ONE_PDO - 1))
                                    {
                                        progressBar1.Value = progressBar1.Value + 1;
                                    }
                                    Application.DoEvents();
                                }
                            }//end for SmIndex

                            // The same walk for the Tx side, with the same progress cap.
                            Motion.mAcm_DevReadSDOData(CurMotionDevice.Handle, MI.RingIndex, (ushort)SI.SlaveID, 0x1C13, 0, ref c);
                            sb.AppendLine("TxPdoAssign count : " + c.ToString());

                            for (SmIndex = 1; SmIndex < (c + 1); SmIndex++)
                            {
                                Motion.mAcm_DevReadSDOData(CurMotionDevice.Handle, MI.RingIndex, (ushort)SI.SlaveID, 0x1C13, SmIndex, ref SmPdoIndex);
                                sb.AppendLine("TxPdoAssign Data 0x1C12:" + SmIndex.ToString() + " = " + SmPdoIndex.ToString("X4"));

                                Motion.mAcm_DevReadSDOData(CurMotionDevice.Handle, MI.RingIndex, (ushort)SI.SlaveID, SmPdoIndex, 0, ref SmCont);

                                for (AssignCnt = 1; AssignCnt < (SmCont + 1); AssignCnt++)
                                {
                                    Motion.mAcm_DevReadSDOData(CurMotionDevice.Handle, MI.RingIndex, (ushort)SI.SlaveID, SmPdoIndex, AssignCnt, ref AppObjIdx);
                                    sb.AppendLine("TxPdoConfig Data 0x" + SmPdoIndex.ToString("X4") + ":" + AssignCnt.ToString() + " = " + AppObjIdx.ToString("X8"));
                                    TxPdo += (AppObjIdx & 0xFF);

                                    //Increse progress bar
                                    if (progressBar1.Value < (j * EACH_SLAVE_STEP_COUNT * STEP_ONE_PDO - 1))
                                    {
                                        progressBar1.Value = progressBar1.Value + 1;
                                    }
                                    Application.DoEvents();
                                }//End for AssignCnt
                            }//End for SmIndex
                            sb.AppendLine("--------Slave PDO information--------");
                        }
                        catch
                        {
                            //ignore
                        }
                        sb.AppendLine();
                        sb.AppendLine();
                        // Snaps the bar to the end of this slave's PDO share, 400 for j = 2. j
                        // counts slaves across both rings.
                        progressBar1.Value = j * EACH_SLAVE_STEP_COUNT * STEP_ONE_PDO;
                        j++;
                    }
                }
                catch (Exception error)
                {
                    MessageBox.Show("Export failed. " + error.Message);
                    FormNowLoading.HideForm();
                    return;
                }

                //读取周期时间
                rtn = Motion.mAcm_DevReadMailBox(CurMotionDevice.Handle, (ushort)(261 + UsrRingNo), 0, 1, Setting);
                if (rtn == 0)
                {
                    Setting[0] = Setting[0] / 1000;
                    sb.AppendLine("Max Cycle Time             :" + Setting[0].ToString());
                }
                else
                {
                    sb.AppendLine("Max Cycle Time             :0x" + rtn.ToString("X8"));
                }

                rtn = Motion.mAcm_DevReadMailBox(CurMotionDevice.Handle, (ushort)(263 + UsrRingNo), 0, 1, Setting);
                if (rtn == 0)
                {
                    Setting[0] = Setting[0] / 1000;
                    sb.AppendLine("Min Cycle Time             :" + Setting[0].ToString());
                }
                else
                {
                    sb.AppendLine("Min Cycle Time             :0x" + rtn.ToString("X8"));
                }

                rtn = Motion.mAcm_DevReadMailBox(CurMotionDevice.Handle, (ushort)(265 + UsrRingNo), 0, 1, Setting);
                if (rtn == 0)
                {
                    Setting[0] = Setting[0] / 1000;
                    sb.AppendLine("Avg Cycle Time             :" + Setting[0].ToString());
                }
                else
                {
                    sb.AppendLine("Avg Cycle Time             :0x" + rtn.ToString("X8"));
                }

                rtn = Motion.mAcm_DevReadMailBox(CurMotionDevice.Handle, (ushort)(267 + UsrRingNo), 0, 1, Setting);
                if (rtn == 0)
                {
                    Setting[0] = Setting[0] / 1000;
                    sb.AppendLine("Current Cycle Time             :" + Setting[0].ToString());
                }
                else
                {
                    sb.AppendLine("Current Cycle Time             :" + rtn.ToString("X8"));
                }

                // Measuring is switched back off only if this dump switched it on.
                if (!bFrerun)
                {
                    MeasureEnable(false);
                }

                // Bits become bytes with integer division, so 100 bits print as 12.
                sb.AppendLine("RxPDO Total             :" + (RxPdo / 8).ToString() + " bytes");
                sb.AppendLine("TxPDO Total             :" + (TxPdo / 8).ToString() + " bytes");
            }

            // SelectedIndexChanged fires only if the index was not already 0; it rebinds ring 0
            // and rereads it.
            if (comboBox1.Items.Count > 0)
            {
                comboBox1.SelectedIndex = 0;
            }

            //Start reading each ring error counter.
            for (UInt16 RingIndex = 0; RingIndex < 2; RingIndex++)
            {
                // Errors for a ring are swallowed, so the second ring is still attempted.
                try
                {
                    string MaName;
                    if (RingIndex == 0)
                    {
                        MaName = "Motion  Ring";
                    }
                    else
                    {
                        MaName = "Fast IO Ring";
                    }
                    MI = new MasterInfo(RingIndex, MaName);

                    UInt32 SlvCount = 100;
                    UInt16[] SlvArray = new UInt16[SlvCount];
                    UInt32[] ErrorCounter = new UInt32[SlvCount];

                    CurMotionDevice.GetMasInfo(ref RingIndex, SlvArray, ref SlvCount);

                    // Fills one total error count per slave position for this ring.
                    Motion.mAcm_DevReadSlvCommErrCnt(CurMotionDevice.Handle, RingIndex, ErrorCounter, ref SlvCount);

                    sb.AppendLine("");
                    sb.AppendLine("");
                    sb.AppendLine(MaName);
                    sb.AppendLine("====================================================================================================");
                    // Header labels are padded to 56 characters, the 48 + 8 used for the name and
                    // register cells below, so the per-slave values line up.
                    string slave_header_str = "ESC Error Counters Region (Slave Position)";
                    slave_header_str = slave_header_str.PadRight(56, ' ');
                    for (UInt16 SlaveIndex = 0; SlaveIndex < SlvCount; SlaveIndex++)
                    {
                        string tempStr;
                        // Positions are zero-padded to three digits, so 7 becomes "007".
                        tempStr = String.Format("{0:000}", SlaveIndex);

                        slave_header_str = slave_header_str + tempStr + ", ";
                    }
                    sb.AppendLine(slave_header_str);

                    slave_header_str = "                          (Slave ID, 0x)";
                    slave_header_str = slave_header_str.PadRight(56, ' ');
                    for (UInt16 SlaveIndex = 0; SlaveIndex < SlvCount; SlaveIndex++)
                    {
                        ADVAPI_SLAVE_INTERNAL_INFO SlvInternalInfo = new ADVAPI_SLAVE_INTERNAL_INFO();
                        mAcm_DevGetInternalSlaveInfo(CurMotionDevice.Handle, (ushort)(0xfffe + MI.RingIndex), SlaveIndex, ref SlvInternalInfo);

                        string tempStr;
                        // Slave IDs are printed in lowercase hex and padded left to 3 characters,
                        // so 0x1A becomes " 1a".
                        tempStr = Convert.ToString(SlvInternalInfo.SlaveID, 16);
                        tempStr = tempStr.PadLeft(3, ' ');

                        slave_header_str = slave_header_str + tempStr + ", ";
                    }
                    sb.AppendLine(slave_header_str);

                    slave_header_str = "Total Error Counters";
                    slave_header_str = slave_header_str.PadRight(56, ' ');
                    for (UInt16 SlaveIndex = 0; SlaveIndex < SlvCount; SlaveIndex++)
                    {
                        string tempStr;
                        tempStr = Convert.ToString(ErrorCounter[SlaveIndex]);
                        tempStr = tempStr.PadLeft(3, ' ');

                        slave_header_str = slave_header_str + tempStr + ", ";
                    }
                    sb.AppendLine(slave_header_str);
                    sb.AppendLine("----------------------------------------------------------------------------------------------------");

                    sb.AppendLine("If value: Err( Not support this register)");
                    int RegisterContentIndex = 0;
                    // Loops over the grid's rows, 13 once a ring table is bound, and takes each
                    // row's label and register address by index.
                    for (int RowIndex = 0; RowIndex < this.dgvTable.Rows.Count; RowIndex++)
                    {
                        sb.Append(firstTwoCellsArray[RowIndex, 0].PadRight(48));
                        sb.Append(firstTwoCellsArray[RowIndex, 1].PadRight(8));

                        string dataLine = "";
                        for (UInt16 SlaveIndex = 0; SlaveIndex < SlvCount; SlaveIndex++)
                        {
                            ADVAPI_SLAVE_INTERNAL_INFO SlvInternalInfo = new ADVAPI_SLAVE_INTERNAL_INFO();
                            mAcm_DevGetInternalSlaveInfo(CurMotionDevice.Handle, (ushort)(0xfffe + MI.RingIndex), SlaveIndex, ref SlvInternalInfo);

                            Byte SlaveRegisterDataContent = 0;
                            try
                            {
                                // Each slave's byte is read from the row's register. A nonzero
                                // return adds "Err"; an exception adds "ERR".
                                rtn = Motion.mAcm_DevReadRegData(CurMotionDevice.Handle, MI.RingIndex, (ushort)SlvInternalInfo.SlaveID, RegisterAddress[RegisterContentIndex], ref SlaveRegisterDataContent);
                                if (rtn != 0)
                                {
                                    dataLine = dataLine + "Err" + ", ";
                                }
                                else
                                {

                                    string tempStr;
                                    // The value is zero-padded to three digits, so 5 prints as
                                    // "005".
                                    tempStr = String.Format("{0:000}", SlaveRegisterDataContent);
                                    tempStr = tempStr.PadRight(3, ' ');
                                    dataLine = dataLine + tempStr;
                                    dataLine = dataLine + ", ";

                                }
                            }
                            catch
                            {
                                dataLine = dataLine + "ERR";
                                dataLine = dataLine + ", ";
                            }

                            //Increse progress bar
                            if (progressBar1.Value < (ReadSlaveCnt * EACH_SLAVE_STEP_COUNT * STEP_TWO_ERROR_COUNTER - 1))
                            {
                                progressBar1.Value = progressBar1.Value + 1;
                            }
                        }
                        sb.AppendLine(dataLine);
                        RegisterContentIndex++;
                    }
                    // After each ring the bar is raised to the end of phase two if it is still
                    // below it.
                    if (progressBar1.Value < (ReadSlaveCnt * EACH_SLAVE_STEP_COUNT * STEP_TWO_ERROR_COUNTER))
                    {
                        progressBar1.Value = (ReadSlaveCnt * EACH_SLAVE_STEP_COUNT * STEP_TWO_ERROR_COUNTER);
                    }
                    sb.AppendLine("ESC Error Counters Region End");
                    sb.AppendLine("====================================================================================================");
                }
                catch (Exception)
                {
                }
            }

            //Export File
            File.WriteAllText(d.FileName, sb.ToString());

            //Abou logging to write log content
            UInt32 SlvIndex = 0;
            // Number of per-slave words in each log record: 32 for the three exact PCI1203 type
            // names, otherwise 64.
            UInt32 MaxLen = 0;
            uint[] Buffer_for_Dump = new uint[6];
            if ((DeviceType == "PCI1203") || (DeviceType == "PCI1203L") || (DeviceType == "PCI1203T"))
            {
                MaxLen = 32;
            }
            else
            {
                MaxLen = 64;
            }

            // Reads the six log-state words again. Word 0 equal to 1 means a log exists to export,
            // and word 1 is used below as the index of the record to stop after.
            rtn = Motion.mAcm_DevReadMailBox(CurMotionDevice.Handle, 573, 0, 6, Buffer_for_Dump);//Read log state
            try //Export log 
            {
                UInt32 rear;

                if (Buffer_for_Dump[0] == 1)
                {
                    ulong runtime;
                    // The CSV goes next to the report, with .csv in place of .txt, written in the
                    // system default encoding.
                    StreamWriter MyStreaWriter = new StreamWriter(new FileStream(d.FileName.Replace(".txt", ".csv"), FileMode.Create, FileAccess.Write), Encoding.Default);
                    // The first line holds two 64-bit values built from words 3:2 and 5:4.
                    runtime = Buffer_for_Dump[3];
                    runtime = runtime << 32 | Buffer_for_Dump[2];
                    MyStreaWriter.Write("{0}, ", runtime);
                    runtime = Buffer_for_Dump[5];
                    runtime = runtime << 32 | Buffer_for_Dump[4];
                    MyStreaWriter.Write("{0}\n", runtime);

                    // Reading starts one past word 1 and ends after the record at word 1, wrapping
                    // to 0 on the way. The wrap point is 2000 or 1e6 / MasCycleTime, whichever is
                    // smaller. With MasCycleTime 1000 and word 1 = 10, records 11..999 and then
                    // 0..10 are written, 1000 in all.
                    rear = Buffer_for_Dump[1] + 1;
                    while (true)
                    {
                        if ((rear >= (1000 << 1)) || (rear >= (uint)(1e+6 / CurMotionDevice.MasCycleTime)))
                            rear = 0;
                        _LINKLOG_INFO_BUF link_info = new _LINKLOG_INFO_BUF();
                        link_info.info = new UInt32[10];
                        // Mailbox 574 gives 10 info words for the record, with words 1:0 forming
                        // its 64-bit time, and mailbox 575 gives MaxLen per-slave words.
                        Motion.mAcm_DevReadMailBox(CurMotionDevice.Handle, 574, rear, 10, link_info.info);
                        runtime = link_info.info[1];
                        runtime = runtime << 32 | link_info.info[0];
                        link_info.slave = new UInt32[MaxLen];
                        Motion.mAcm_DevReadMailBox(CurMotionDevice.Handle, 575, rear, MaxLen, link_info.slave);
                        // The row has an empty first field, the time, info[2], the low 32 bits of
                        // the time minus info[3], and then info[3] through info[9].
                        MyStreaWriter.Write("{0}, {1}, {2},{3}, {4}, {5}, {6}, {7}, {8}, {9}, {10}\n", " ", runtime, link_info.info[2], (runtime & 0xffffffff) - link_info.info[3],
                        link_info.info[3], link_info.info[4], link_info.info[5], link_info.info[6], link_info.info[7], link_info.info[8], link_info.info[9]);

                        // Each slave word is split into four bytes over four CSV lines. 0x00020108
                        // gives al_state 8, state_error_cnt 1, wkc_error_cnt 2 and reserved 0.
                        MyStreaWriter.Write("al_state,");
                        for (int SlaveIndex = 0; SlaveIndex < MaxLen; SlaveIndex++)
                        {
                            MyStreaWriter.Write("{0}", (link_info.slave[SlaveIndex] & 0xFF));
                            if (SlaveIndex != (MaxLen - 1))
                                MyStreaWriter.Write(",");
                            else
                                MyStreaWriter.Write("\n");
                        }
                        MyStreaWriter.Write("state_error_cnt,");
                        for (int SlaveIndex = 0; SlaveIndex < MaxLen; SlaveIndex++)
                        {
                            MyStreaWriter.Write("{0}", ((link_info.slave[SlaveIndex] >> 8) & 0xFF));
                            if (SlaveIndex != (MaxLen - 1))
                                MyStreaWriter.Write(",");
                            else
                                MyStreaWriter.Write("\n");
                        }
                        MyStreaWriter.Write("wkc_error_cnt,");
                        for (int SlaveIndex = 0; SlaveIndex < MaxLen; SlaveIndex++)
                        {
                            MyStreaWriter.Write("{0}", ((link_info.slave[SlaveIndex] >> 16) & 0xFF));
                            if (SlaveIndex != (MaxLen - 1))
                                MyStreaWriter.Write(",");
                            else
                                MyStreaWriter.Write("\n");
                        }
                        MyStreaWriter.Write("reserved,");
                        for (int SlaveIndex = 0; SlaveIndex < MaxLen; SlaveIndex++)
                        {
                            MyStreaWriter.Write("{0}", ((link_info.slave[SlaveIndex] >> 24) & 0xFF));
                            if (SlaveIndex != (MaxLen - 1))
                                MyStreaWriter.Write(",");
                            else
                                MyStreaWriter.Write("\n");
                        }

                        // Reaching word 1 ends the export; the thread then sleeps 2000 ms before
                        // closing the file.
                        if (rear == Buffer_for_Dump[1])
                        {
                            Thread.Sleep(1000 << 1);
                            break;
                        }
                        else
                        {
                            rear++;
                        }
                    }
                    MyStreaWriter.Close();
                }

                // Writes 0 to the first log-state word whether or not a log was exported.
                Buffer_for_Dump = new UInt32[1];
                Buffer_for_Dump[0] = 0;
                Motion.mAcm_DevWriteMailBox(CurMotionDevice.Handle, 573, 0, 1, Buffer_for_Dump);//Set log state
            }
            catch (Exception error)
            {
                MessageBox.Show("Export failed. " + error.Message);
                FormNowLoading.HideForm();
                return;
            }

            // The false argument keeps the dump's progress scale. SetAllZero returns false only
            // when the user declines because recording is on, and the form closes either way.
            if (SetAllZero(false))//Clear error counter
            {
                FormNowLoading.HideForm();
                lb_Disconnect.Text = "No";
                lb_Disconnect.ForeColor = Color.Black;
                progressBar1.Value = progressBar1.Maximum;
                // Blocks the UI thread for one second so the full bar stays visible before the
                // message.
                Thread.Sleep(1000);
                MessageBox.Show("Export file successfully and automatic clear all error counter register of SubDevices.");
                this.Close();
            }
            else
            {
                FormNowLoading.HideForm();
                progressBar1.Value = progressBar1.Maximum;
                Thread.Sleep(1000);
                MessageBox.Show("Export file successfully");
                this.Close();
            }
        }

        /// <summary>
        /// Adds the slave counts of ring 0 and ring 1, each read into a 100-entry buffer.
        /// </summary>
        private int GetTotalSlaveCount()
        {
            int total = 0;
            for (UInt16 UsrRingNo = 0; UsrRingNo < 2; UsrRingNo++)
            {
                UInt32 SlvCount = 100;
                UInt16[] SlvArray = new UInt16[SlvCount];
                CurMotionDevice.GetMasInfo(ref UsrRingNo, SlvArray, ref SlvCount);
                total += (int)SlvCount;
            }
            return total;
        }

        /// <summary>
        /// Returns the slave count of the ring in ringType only, which Load uses for the first poll
        /// period.
        /// </summary>
        private int GetScanSlaveCount()
        {
            UInt32 SlvCount = 100;
            ushort RingNo = (ushort)ringType;
            UInt16[] SlvArray = new UInt16[SlvCount];
            CurMotionDevice.GetMasInfo(ref RingNo, SlvArray, ref SlvCount);

            return (int)SlvCount;
        }

        private void btnSetAllZero_Click(object sender, EventArgs e)
        {
            SetAllZero();
        }

        /// <summary>
        /// Writes 0 to every register in RegisterAddress for every slave on both rings, clears the
        /// first log-state word, rereads the shown ring and resets the labels. It returns false
        /// only when the user declines to clear while recording; an exception during clearing shows
        /// a message and it still returns true. With bOnlySetAllZero set it uses its own progress
        /// scale; otherwise it continues the dump's scale.
        /// </summary>
        private bool SetAllZero(bool bOnlySetAllZero = true)
        {
            timer1.Enabled = false;
            btnSetAllZero.Enabled = false;
            btnDump.Enabled = false;

            // Recording on either ring needs confirmation; No is the default button and restores
            // the buttons and the timer.
            if (IsSaving_Motion || IsSaving_IO)
            {
                if (MessageBox.Show("Recording errorcounter data to file is ongoing,continue to clear all error counters of SubDevices", "Contoso Common Motion Utility",
                   MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    btnDump.Enabled = true;
                    btnSetAllZero.Enabled = true;
                    timer1.Enabled = true;
                    return false;
                }
            }

            try
            {
                UInt16 SlvCount = 0;
                int index = 1;

                //Get current check slave count(group count)
                SlvCount = (ushort)GetTotalSlaveCount();

                if (bOnlySetAllZero)
                {
                    progressBar1.Visible = true;
                    progressBar1.Value = 0;
                    // The standalone scale gives each slave 200 units, so 3 slaves give 600.
                    progressBar1.Maximum = SlvCount * EACH_SLAVE_STEP_COUNT;
                }

                //All Ring
                for (UInt16 UsrRingNo = 0; UsrRingNo < 2; UsrRingNo++)
                {
                    string MaName;
                    if (UsrRingNo == 0)
                    {
                        MaName = "Motion Ring";
                    }
                    else
                    {
                        MaName = "Fast IO Ring";
                    }
                    MasterInfo MI = new MasterInfo(UsrRingNo, MaName);

                    // GetMasInfo is called twice, the second time with an array sized from the
                    // count the first call left in SlvCount2.
                    UInt32 SlvCount2 = 0;
                    UInt16[] SlvArray = new UInt16[SlvCount2];
                    CurMotionDevice.GetMasInfo(ref UsrRingNo, SlvArray, ref SlvCount2);

                    SlvArray = new UInt16[SlvCount2];
                    CurMotionDevice.GetMasInfo(ref UsrRingNo, SlvArray, ref SlvCount2);
                    for (UInt16 SlvInternalIndex = 0; SlvInternalIndex < SlvCount2; SlvInternalIndex++)
                    {
                        SlaveInfo SI = new SlaveInfo();
                        SI.Master = MI;
                        ADVAPI_SLAVE_INTERNAL_INFO SlvInternalInfo = new ADVAPI_SLAVE_INTERNAL_INFO();
                        mAcm_DevGetInternalSlaveInfo(CurMotionDevice.Handle, (ushort)(0xfffe + MI.RingIndex), SlvInternalIndex, ref SlvInternalInfo);

                        // One write per grid row, so the registers cleared follow the bound
                        // table's 13 rows and RegisterAddress.
                        for (int RowIndex = 0; RowIndex < this.dgvTable.Rows.Count; RowIndex++)
                        {
                            Byte SlaveRegisterDataContent = 0;
                            Motion.mAcm_DevWriteRegData(CurMotionDevice.Handle, UsrRingNo, (ushort)SlvInternalInfo.SlaveID, RegisterAddress[RowIndex], SlaveRegisterDataContent);

                            //Increse progress bar
                            if (progressBar1.Value < progressBar1.Maximum)
                            {
                                progressBar1.Value = progressBar1.Value + 1;
                            }
                            Application.DoEvents();
                        }
                        // Snaps the bar to the end of this slave's share: index * 200 standalone,
                        // index * 600 in dump mode. After the second slave these are 400 and 1200.
                        if (bOnlySetAllZero)
                        {
                            if (progressBar1.Value < (index * EACH_SLAVE_STEP_COUNT))
                            {
                                progressBar1.Value = (index * EACH_SLAVE_STEP_COUNT);
                            }
                        }
                        else
                        {
                            if (progressBar1.Value < (index * EACH_SLAVE_STEP_COUNT * TOTAL_STEP_COUNT))
                            {
                                progressBar1.Value = (index * EACH_SLAVE_STEP_COUNT * TOTAL_STEP_COUNT);
                            }
                        }
                        index++;
                    }
                }    //End for All Ring  

                // Writes 0 to the same word the dump and Initialize read as the log-state flag.
                UInt32[] Setting = new UInt32[1];
                Setting[0] = 0;
                Motion.mAcm_DevWriteMailBox(CurMotionDevice.Handle, 573, 0, 1, Setting);

                if (bOnlySetAllZero)
                {
                    progressBar1.Value = progressBar1.Maximum;
                }
            }
            catch (Exception error)
            {
                MessageBox.Show("Clear registers failed. " + error.Message);
            }

            // Rereads only the ring shown in the grid.
            DataTable dataTable = ringType == RingType.MotionRing ? dataTable_Motion : dataTable_IO;
            read_slave_regs(dataTable, ringType);

            btnSetAllZero.Enabled = true;
            btnDump.Enabled = true;
            timer1.Enabled = true;

            lb_Disconnect.Text = "No";
            lb_Disconnect.ForeColor = Color.Black;
            lb_RunTime.Text = "";

            return true;
        }

        /// <summary>
        /// Polls the current ring at half a second per slave with a 1-second minimum. With 5 slaves
        /// minScanTime is 2.5, the text shows Math.Round(2.5) = 2, and the interval is 2500 ms.
        /// </summary>
        private void FormSlaveErrCnt_Load(object sender, EventArgs e)
        {
            slvIndex = 2;
            timer1.Enabled = false;
            minScanTime = GetScanSlaveCount() / 2f > 1f ? GetScanSlaveCount() / 2f : 1f;
            ScanTimeTbox.Text = Math.Round(minScanTime).ToString();
            timer1.Interval = Convert.ToInt32(minScanTime * 1000);
            timer1.Enabled = true;
        }

        /// <summary>
        /// Builds the register list and both ring tables and seeds scanDevFilter with every
        /// position. It must run only once, because adding an existing dictionary key or column
        /// name throws.
        /// </summary>
        private void InitRingDataTable()
        {
            // The row order here must match RegisterAddress, since rows are paired with addresses
            // by index everywhere.
            firstTwoCellsArray = new string[,] {
                { "AL Status   ", "0x130" },
            { "Invalid Frame Counter (0: In)", "0x300" },
                { "RX Error Counter (0: In)", "0x301" },
                { "Invalid Frame Counter (1: Out)", "0x302" },
                { "RX Error Counter (1: Out)", "0x303" },
                { "Forwarded RX Error Counter (0: In)", "0x308" },
                { "Forwarded RX Error Counter (1: Out)", "0x309" },
                { "ECAT Processing Unit Error Counter", "0x30C" },
                { "PDI Error Counter", "0x30D" },
                { "Lost Link Counter (0: In)", "0x310" },
                { "Lost Link Counter (1: Out)", "0x311" },
                { "Watchdog Counter Process Data", "0x442" },
                { "Watchdog Counter PDI", "0x443" }};

            RegisterAddress = new ushort[13] { 0x130, 0x300, 0x301, 0x302, 0x303, 0x308, 0x309, 0x30C, 0x30D, 0x310, 0x311, 0x442, 0x443 };

            #region Set up table of ring0
            ushort gRingIndex = 0;
            UInt32 SlvCount = 100;
            scanDevFilter.Add((RingType)gRingIndex, new List<int>());
            UInt16[] SlvArray = new UInt16[SlvCount];
            CurMotionDevice.GetMasInfo(ref gRingIndex, SlvArray, ref SlvCount);

            //Initial data table of ring0
            SlaveID_Motion = new UInt16[SlvCount];
            // Two extra slots cover the Name and Register columns, so a slave at position p uses
            // slot p + 2.
            RowData_Motion = new object[SlvCount + 2];

            dataTable_Motion.Columns.Add("Name");
            dataTable_Motion.Columns.Add("Register");

            for (UInt16 i = 0; i < SlvCount; i++)
            {
                // Every slave is polled until the filter dialog changes the list.
                scanDevFilter[(RingType)gRingIndex].Add(i);
                // Ring 0 headers use three hex digits, so ID 0x1A becomes "0x01A"; ring 1 headers
                // below are not padded.
                dataTable_Motion.Columns.Add("0x" + SlvArray[i].ToString("X3"));
                SlaveID_Motion[i] = SlvArray[i];
            }

            for (int i = 0; i < ErrorCounterRowCount; i++)
            {
                dataTable_Motion.Rows.Add();
            }
            #endregion

            #region Set up table of ring1
            ushort gRingIndex2 = 1;
            UInt32 SlvCount2 = 100;
            scanDevFilter.Add((RingType)gRingIndex2, new List<int>());
            UInt16[] SlvArray2 = new UInt16[SlvCount2];
            CurMotionDevice.GetMasInfo(ref gRingIndex2, SlvArray2, ref SlvCount2);

            //Initial data table of ring1
            SlaveID_IO = new UInt16[SlvCount2];
            RowData_IO = new object[SlvCount2 + 2];

            dataTable_IO.Columns.Add("Name");
            dataTable_IO.Columns.Add("Register");

            for (UInt16 i = 0; i < SlvCount2; i++)
            {
                scanDevFilter[(RingType)gRingIndex2].Add(i);
                dataTable_IO.Columns.Add("0x" + SlvArray2[i].ToString("X"));
                SlaveID_IO[i] = SlvArray2[i];
            }

            for (int i = 0; i < ErrorCounterRowCount; i++)
            {
                dataTable_IO.Rows.Add();
            }
            #endregion

            // Fills the Name and Register cells of both tables from the shared array; the slave
            // cells stay empty until the first read.
            for (int i = 0; i < dataTable_Motion.Rows.Count; i++)
            {
                dataTable_Motion.Rows[i][0] = firstTwoCellsArray[i, 0];
                dataTable_Motion.Rows[i][1] = firstTwoCellsArray[i, 1];
            }

            for (int i = 0; i < dataTable_IO.Rows.Count; i++)
            {
                dataTable_IO.Rows[i][0] = firstTwoCellsArray[i, 0];
                dataTable_IO.Rows[i][1] = firstTwoCellsArray[i, 1];
            }
        }

        /// <summary>
        /// Reads the polled slaves of one ring into its table and grid. The whole body is posted
        /// with BeginInvoke, so it runs on the UI thread and a background task calling this method
        /// finishes as soon as the post is made. Nothing happens before the window handle exists.
        /// The try/catch covers only the posting; an exception inside the posted delegate is raised
        /// on the UI thread.
        /// </summary>
        private void read_slave_regs(DataTable dataTable, RingType ring)
        {
            try
            {
                if (this.IsHandleCreated)
                {
                    this.BeginInvoke((Action)(() =>
                    {
                        // Blanks the cells of polled positions and repaints, then pauses 100 ms on
                        // the UI thread so the blank columns are seen before the new values
                        // arrive.
                        foreach (DataGridViewRow row in this.dgvTable.Rows)
                        {
                            for (int columnIndex = 2; columnIndex < this.dgvTable.ColumnCount; columnIndex++)
                            {
                                DataGridViewCell cell = row.Cells[columnIndex];
                                if (this.scanDevFilter[ring].Contains(columnIndex - 2))
                                {
                                    cell.Value = "";
                                }
                            }
                        }
                        this.dgvTable.Refresh();
                        Thread.Sleep(100);
                        // Each table row i is one register, RegisterAddress[i], and the column
                        // loop walks every slave column of that row.
                        for (int i = 0; i < dataTable.Rows.Count; i++)
                        {
                            byte data = 0;
                            uint rtn = 0;
                            for (int columnIndex = 0; columnIndex < dataTable.Rows[0].ItemArray.Length; columnIndex++)
                            {
                                ushort register = RegisterAddress[i];

                                if (ring == RingType.MotionRing)
                                {
                                    if (columnIndex >= 2)
                                    {
                                        if (this.dgvTable.Rows.Count > i && this.dgvTable.Rows[i].Cells.Count > columnIndex)
                                        {
                                            // Starts each cell from its current grid value, so
                                            // unpolled slaves keep what they showed. Polled cells
                                            // were just blanked, so their parse fails and the read
                                            // below supplies the value.
                                            if (Int32.TryParse(this.dgvTable.Rows[i].Cells[columnIndex].Value.ToString(), out int temp))
                                            {
                                                this.RowData_Motion[columnIndex] = Convert.ToByte(temp);
                                            }
                                        }

                                        if (this.scanDevFilter[ring].Contains(columnIndex - 2))
                                        {
                                            System.Console.WriteLine($"{DateTime.Now.ToString("hh-mm-ss-fff")} MotionRing Scan slave: Position={columnIndex - 2},ID={this.SlaveID_Motion[columnIndex - 2]}");
                                            // Reads one byte from this slave's register and logs
                                            // the position and ID to the console.
                                            rtn = Motion.mAcm_DevReadRegData(CurMotionDevice.Handle, (ushort)RingType.MotionRing, this.SlaveID_Motion[columnIndex - 2], register, ref data);
                                            if (rtn == 0)
                                            {
                                                this.RowData_Motion[columnIndex] = data;

                                                // A byte value of 255 with StopReach255_Motion set
                                                // ends ring 0 recording. If recording was on,
                                                // extraSaving_Motion is set so one last snapshot is
                                                // written at the end of this pass. The button text
                                                // then follows the saving flag of the ring shown in
                                                // the grid.
                                                if (data == 255 && GlobalVar.StopReach255_Motion)
                                                {
                                                    if (this.IsSaving_Motion)
                                                    {
                                                        this.extraSaving_Motion = true;
                                                    }
                                                    this.IsSaving_Motion = false;
                                                    if (this.IsHandleCreated)
                                                    {
                                                        switch (this.ringType)
                                                        {
                                                            case RingType.MotionRing:
                                                                this.ringType = RingType.MotionRing;
                                                                if (this.IsSaving_Motion)
                                                                {
                                                                    this.Invoke((Action)(() =>
                                                                    {
                                                                        this.btn_StartOrStopSaving.Text = "Stop Saving";
                                                                    }));
                                                                }
                                                                else
                                                                {
                                                                    this.Invoke((Action)(() =>
                                                                    {
                                                                        this.btn_StartOrStopSaving.Text = "Start Saving";
                                                                    }));
                                                                }
                                                                break;
                                                            case RingType.IORing:
                                                                this.ringType = RingType.IORing;
                                                                if (this.IsSaving_IO)
                                                                {
                                                                    this.Invoke((Action)(() =>
                                                                    {
                                                                        this.btn_StartOrStopSaving.Text = "Stop Saving";
                                                                    }));
                                                                }
                                                                else
                                                                {
                                                                    this.Invoke((Action)(() =>
                                                                    {
                                                                        this.btn_StartOrStopSaving.Text = "Start Saving";
                                                                    }));
                                                                }
                                                                break;
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Error codes become cell text: 0x80005001 shows
                                                // "X", 0x83028000 shows "?" and also stops this
                                                // row's remaining columns, and any other code shows
                                                // in hex.
                                                if (rtn == 0x80005001)
                                                {
                                                    this.RowData_Motion[columnIndex] = "X";
                                                }
                                                else if (rtn == 0x83028000)
                                                {
                                                    this.RowData_Motion[columnIndex] = "?";
                                                    break;
                                                }
                                                else
                                                {
                                                    this.RowData_Motion[columnIndex] = "0x" + rtn.ToString("X8");
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    if (columnIndex >= 2)
                                    {
                                        if (this.dgvTable.Rows.Count > i && this.dgvTable.Rows[i].Cells.Count > columnIndex)
                                        {
                                            if (Int32.TryParse(this.dgvTable.Rows[i].Cells[columnIndex].Value.ToString(), out int temp))
                                            {
                                                this.RowData_IO[columnIndex] = Convert.ToByte(temp);
                                            }
                                        }

                                        if (this.scanDevFilter[ring].Contains(columnIndex - 2))
                                        {
                                            System.Console.WriteLine($"{DateTime.Now.ToString("hh-mm-ss-fff")} IORing Scan slave Position={columnIndex - 2},ID={this.SlaveID_IO[columnIndex - 2]}");
                                            rtn = Motion.mAcm_DevReadRegData(CurMotionDevice.Handle, (ushort)RingType.IORing, this.SlaveID_IO[columnIndex - 2], register, ref data);
                                            if (rtn == 0)
                                            {
                                                RowData_IO[columnIndex] = data;
                                                if (data == 255 && GlobalVar.StopReach255_IO)
                                                {
                                                    if (this.IsSaving_IO)
                                                    {
                                                        this.extraSaving_IO = true;
                                                    }
                                                    this.IsSaving_IO = false;
                                                    if (this.IsHandleCreated)
                                                    {
                                                        switch (this.ringType)
                                                        {
                                                            case RingType.MotionRing:
                                                                this.ringType = RingType.MotionRing;
                                                                if (this.IsSaving_Motion)
                                                                {
                                                                    this.Invoke((Action)(() =>
                                                                    {
                                                                        this.btn_StartOrStopSaving.Text = "Stop Saving";
                                                                    }));
                                                                }
                                                                else
                                                                {
                                                                    this.Invoke((Action)(() =>
                                                                    {
                                                                        this.btn_StartOrStopSaving.Text = "Start Saving";
                                                                    }));
                                                                }
                                                                break;
                                                            case RingType.IORing:
                                                                this.ringType = RingType.IORing;
                                                                if (this.IsSaving_IO)
                                                                {
                                                                    this.Invoke((Action)(() =>
                                                                    {
                                                                        this.btn_StartOrStopSaving.Text = "Stop Saving";
                                                                    }));
                                                                }
                                                                else
                                                                {
                                                                    this.Invoke((Action)(() =>
                                                                    {
                                                                        this.btn_StartOrStopSaving.Text = "Start Saving";
                                                                    }));
                                                                }
                                                                break;
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                if (rtn == 0x80005001)
                                                {
                                                    this.RowData_IO[columnIndex] = "X";
                                                }
                                                else if (rtn == 0x83028000)
                                                {
                                                    this.RowData_IO[columnIndex] = "?";
                                                    break;
                                                }
                                                else
                                                {
                                                    this.RowData_IO[columnIndex] = "0x" + rtn.ToString("X8");
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // The row takes the buffer, including any values left in it from the
                            // previous row where a cell was neither parsed nor read.
                            dataTable.Rows[i].ItemArray = ring == RingType.MotionRing ? this.RowData_Motion : this.RowData_IO;
                        }

                        // Colours the slave cells. The AL Status row is black only for "8"; every
                        // other row is black only for "0"; anything else is red.
                        for (int rowIndex = 0; rowIndex < this.dgvTable.Rows.Count; rowIndex++)
                        {
                            for (int columnIndex = 2; columnIndex < this.dgvTable.Columns.Count; columnIndex++)
                            {
                                if (rowIndex == 0)
                                {
                                    if (this.dgvTable[columnIndex, rowIndex].Value.ToString() == "8")
                                    {
                                        this.dgvTable[columnIndex, rowIndex].Style.ForeColor = Color.Black;
                                    }
                                    else
                                    {
                                        this.dgvTable[columnIndex, rowIndex].Style.ForeColor = Color.Red;
                                    }
                                }
                                else
                                {
                                    if (this.dgvTable[columnIndex, rowIndex].Value.ToString() == "0")
                                    {
                                        this.dgvTable[columnIndex, rowIndex].Style.ForeColor = Color.Black;
                                    }
                                    else
                                    {
                                        this.dgvTable[columnIndex, rowIndex].Style.ForeColor = Color.Red;
                                    }
                                }
                            }
                        }

                        // Writes the single snapshot requested by the 255 stop, as long as the
                        // record limit allows. At index 0 the version and slave header goes first.
                        // Errors are swallowed and the file is closed in finally.
                        if (ring == RingType.MotionRing && this.extraSaving_Motion)
                        {
                            this.extraSaving_Motion = false;
                            if (this.RecorderedIndex_Motion < GlobalVar.MaxRecorderCounter)
                            {
                                FileStream fileStream = null;
                                StreamWriter streamWriter = null;
                                try
                                {
                                    // Opens for append with FileShare.ReadWrite so other readers
                                    // can keep the file open while it grows.
                                    fileStream = File.Open(GlobalVar.ToSaveFileFullName_Motion, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                                    streamWriter = new StreamWriter(fileStream);

                                    if (this.RecorderedIndex_Motion == 0)
                                    {
                                        UInt16 UsrRingNo = 0;
                                        string MaName = "Motion Ring";
                                        this.WriteVersionAndSlaveInfos(streamWriter, UsrRingNo, MaName);
                                    }
                                    WriteCSVFile("DateTime," + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff").Trim(), streamWriter, this.dataTable_Motion);

                                    this.RecorderedIndex_Motion = this.RecorderedIndex_Motion + 1;
                                }
                                catch (Exception)
                                {
                                }
                                finally
                                {
                                    if (streamWriter != null)
                                        streamWriter.Close();
                                    if (fileStream != null)
                                        fileStream.Close();
                                }
                            }
                        }
                        else if (ring == RingType.IORing && this.extraSaving_IO)
                        {
                            this.extraSaving_IO = false;
                            if (this.RecorderedIndex_IO < GlobalVar.MaxRecorderCounter)
                            {
                                FileStream fileStream = null;
                                StreamWriter streamWriter = null;
                                try
                                {
                                    fileStream = File.Open(GlobalVar.ToSaveFileFullName_IO, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                                    streamWriter = new StreamWriter(fileStream);

                                    if (this.RecorderedIndex_IO == 0)
                                    {
                                        UInt16 UsrRingNo = 1;
                                        string MaName = "Fast IO Ring";
                                        this.WriteVersionAndSlaveInfos(streamWriter, UsrRingNo, MaName);
                                    }
                                    WriteCSVFile("DateTime," + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff").Trim(), streamWriter, this.dataTable_IO);

                                    this.RecorderedIndex_IO = this.RecorderedIndex_IO + 1;
                                }
                                catch (Exception)
                                {
                                }
                                finally
                                {
                                    if (streamWriter != null)
                                        streamWriter.Close();
                                    if (fileStream != null)
                                        fileStream.Close();
                                }
                            }
                        }
                    }));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Read registers failed. " + ex.Message);
            }
        }

        /// <summary>
        /// Runs once per tick for each ring, but only when that ring's previous task is missing or
        /// finished. While recording, it first appends the table as it stands, from the previous
        /// read, then starts a new read. A ring is read only while it is recording or shown in the
        /// grid. Exceptions reach timer1_Tick, which swallows them.
        /// </summary>
        private void ReadAndWrite()
        {
            if (GetDataTask_Motion == null || GetDataTask_Motion.Status == TaskStatus.RanToCompletion)
            {
                if (GetDataTask_Motion != null)
                {
                    GetDataTask_Motion.Dispose();
                    GetDataTask_Motion = null;
                }

                if (IsSaving_Motion)
                {
                    if (RecorderedIndex_Motion < GlobalVar.MaxRecorderCounter)
                    {
                        // An empty file name returns from the whole method, so ring 1 is also
                        // skipped for this tick.
                        if (GlobalVar.ToSaveFileFullName_Motion == string.Empty)
                        {
                            return;
                        }

                        FileStream fileStream = null;
                        StreamWriter streamWriter = null;
                        try
                        {
                            fileStream = File.Open(GlobalVar.ToSaveFileFullName_Motion, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                            streamWriter = new StreamWriter(fileStream);

                            // The version and slave header is written only into the first snapshot
                            // of a recording.
                            if (RecorderedIndex_Motion == 0)
                            {
                                UInt16 UsrRingNo = 0;
                                string MaName = "Motion Ring";
                                WriteVersionAndSlaveInfos(streamWriter, UsrRingNo, MaName);
                            }
                            WriteCSVFile("DateTime," + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff").Trim(), streamWriter, dataTable_Motion);

                            RecorderedIndex_Motion++;
                        }
                        finally
                        {
                            if (streamWriter != null)
                                streamWriter.Close();
                            if (fileStream != null)
                                fileStream.Close();
                        }
                    }
                    else
                    {
                        // Reaching MaxRecorderCounter flips the flag from true to false, which
                        // stops recording. If the form is hidden and the other ring is not
                        // recording, it now really closes.
                        IsSaving_Motion = !IsSaving_Motion;
                        if (IsSaving_Motion)
                        {
                            btn_StartOrStopSaving.Text = "Stop Saving";
                        }
                        else
                        {
                            btn_StartOrStopSaving.Text = "Start Saving";
                        }
                        if (!IsSaving_IO && !this.Visible)
                        {
                            this.Close();
                        }
                    }
                }

                // Reads the ring while it is recording even when the grid shows the other ring.
                if (IsSaving_Motion || ringType == RingType.MotionRing)
                {
                    GetDataTask_Motion = new Task(() =>
                    {
                        read_slave_regs(dataTable_Motion, RingType.MotionRing);
                    });
                    GetDataTask_Motion.Start();
                }
            }

            if (GetDataTask_IO == null || GetDataTask_IO.Status == TaskStatus.RanToCompletion)
            {
                if (GetDataTask_IO != null)
                {
                    GetDataTask_IO.Dispose();
                    GetDataTask_IO = null;
                }

                if (IsSaving_IO)
                {
                    if (RecorderedIndex_IO < GlobalVar.MaxRecorderCounter)
                    {
                        // An empty file name returns here as well, skipping the rest of this tick.
                        if (GlobalVar.ToSaveFileFullName_IO == string.Empty)
                        {
                            return;
                        }

                        FileStream fileStream = null;
                        StreamWriter streamWriter = null;
                        try
                        {
                            fileStream = File.Open(GlobalVar.ToSaveFileFullName_IO, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                            streamWriter = new StreamWriter(fileStream);

                            if (RecorderedIndex_IO == 0)
                            {
                                UInt16 UsrRingNo = 1;
                                string MaName = "Fast IO Ring";
                                WriteVersionAndSlaveInfos(streamWriter, UsrRingNo, MaName);
                            }
                            WriteCSVFile("DateTime," + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff").Trim(), streamWriter, dataTable_IO);

                            RecorderedIndex_IO++;
                        }
                        finally
                        {
                            if (streamWriter != null)
                                streamWriter.Close();
                            if (fileStream != null)
                                fileStream.Close();
                        }
                    }
                    else
                    {
                        IsSaving_IO = !IsSaving_IO;
                        if (IsSaving_IO)
                        {
                            btn_StartOrStopSaving.Text = "Stop Saving";
                        }
                        else
                        {
                            btn_StartOrStopSaving.Text = "Start Saving";
                        }
                        if (!IsSaving_Motion && !this.Visible)
                        {
                            this.Close();
                        }
                    }
                }

                // Ring 1 is read while it is recording or shown in the grid.
                if (IsSaving_IO || ringType == RingType.IORing)
                {
                    GetDataTask_IO = new Task(() =>
                    {
                        read_slave_regs(dataTable_IO, RingType.IORing);
                    });
                    GetDataTask_IO.Start();
                }
            }
        }

        /// <summary>
        /// Writes the CSV header block: time, file versions, firmware, driver versions, then one
        /// line per slave of the given ring. It also replaces the master field with this ring.
        /// </summary>
        private void WriteVersionAndSlaveInfos(StreamWriter streamWriter, ushort ringIndex, string masterName)
        {
            StringBuilder str = new StringBuilder();
            str.AppendLine("Time," + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff"));
            string version = FileVersionInfo.GetVersionInfo(Application.ExecutablePath).FileVersion;
            str.AppendLine("Utility Version," + version.ToString());
            version = FileVersionInfo.GetVersionInfo(Application.StartupPath + "\\" + "Advantech.Motion.dll").FileVersion;
            str.AppendLine("Advantech.Motion.dll Version," + version.ToString());
            version = FileVersionInfo.GetVersionInfo(AppDomain.CurrentDomain.BaseDirectory + "\\" + "AdvMotAPI.dll").FileVersion;
            str.AppendLine("AdvMotAPI.dll Version      : " + version.ToString());
            version = FileVersionInfo.GetVersionInfo(Environment.SystemDirectory + "\\" + "ADVMOT.dll").FileVersion;
            // Commas in this version string become dots so it stays a single CSV field.
            version = version.Replace(",", ".");
            str.AppendLine("ADVMOT.dll Version," + version.ToString());
            str.AppendLine("Device Name," + this.CurDeviceName);
            str.AppendLine("Firmware Version," + CurMotionDevice.FirmVersion.ToString() + CurMotionDevice.MinorFwVersion.ToString());
            str.AppendLine("FPGA Version," + CurMotionDevice.CPLD1Version);
            string dllPath = "";
            if (this.DeviceType.StartsWith("PCIE1203"))
            {
                dllPath = Environment.SystemDirectory + "\\" + "PCIE1203.dll";
            }
            else if (this.DeviceType.StartsWith("PCI1203"))
            {
                dllPath = Environment.SystemDirectory + "\\" + "PCI1203.dll";
            }
            else if (this.DeviceType.StartsWith("PCM26R1EC"))
            {
                dllPath = Environment.SystemDirectory + "\\" + "PCM26R1EC.dll";
            }
            else if (this.DeviceType.StartsWith("AMAX357"))
            {
                dllPath = Environment.SystemDirectory + "\\" + "AMAX357.dll";
            }
            // The driver paths follow the same DeviceType prefixes as the dump, user DLL first and
            // kernel driver second.
            str.AppendLine("User Driver Version," + FileVersionInfo.GetVersionInfo(dllPath).FileVersion);

            if (this.DeviceType.StartsWith("PCIE1203"))
            {
                dllPath = Environment.SystemDirectory + "\\" + "drivers\\" + "PCIE1203s.sys";
            }
            else if (this.DeviceType.StartsWith("PCI1203"))
            {
                dllPath = Environment.SystemDirectory + "\\" + "drivers\\" + "PCI1203s.sys";
            }
            else if (this.DeviceType.StartsWith("PCM26R1EC"))
            {
                dllPath = Environment.SystemDirectory + "\\" + "drivers\\" + "PCM26R1ECs.sys";
            }
            else if (this.DeviceType.StartsWith("AMAX357"))
            {
                dllPath = Environment.SystemDirectory + "\\" + "drivers\\" + "AMAX357s.sys";
            }
            str.AppendLine("Kernel Driver Version," + FileVersionInfo.GetVersionInfo(dllPath).FileVersion);

            str.AppendLine("EtherCAT Version," + CurMotionDevice.ECATVersion);

            streamWriter.WriteLine(str.ToString());
            streamWriter.WriteLine();

            //slave information
            string strHeader = "Slave ID,Device Name,Vendor ID,Product Code,Revision No,Serial No,DC,Miss WKC";
            streamWriter.WriteLine(strHeader);

            this.master = new MasterInfo(ringIndex, masterName);
            UInt32 SlvCount = 100;
            UInt16[] SlvArray = new UInt16[SlvCount];
            // SlvCount comes back as the ring's slave count, with a 100-entry buffer.
            CurMotionDevice.GetMasInfo(ref ringIndex, SlvArray, ref SlvCount);

            for (UInt16 i = 0; i < SlvCount; i++)
            {
                SlaveInfo SI = new SlaveInfo();
                SI.Master = this.master;
                ADVAPI_SLAVE_INTERNAL_INFO SlvInternalInfo = new ADVAPI_SLAVE_INTERNAL_INFO();
                mAcm_DevGetInternalSlaveInfo(CurMotionDevice.Handle, (ushort)(0xfffe + this.master.RingIndex), i, ref SlvInternalInfo);
                SI.VendorID = SlvInternalInfo.VendorID;
                SI.ProductCode = SlvInternalInfo.ProductID;
                SI.RevisionNo = SlvInternalInfo.RevisionNo;
                SI.SerialNo = SlvInternalInfo.SerialNo;
                SI.SlaveID = SlvInternalInfo.SlaveID;
                SI.SlaveName = SlvInternalInfo.Name;
                SI.AssignActivate = SlvInternalInfo.AssignActivate;
                SI.MissWkc = SlvInternalInfo.MissWKC;

                // Slave IDs use three hex digits with 0x; vendor, product, revision and serial use
                // eight hex digits without it.
                string slavestr = "0x" + SI.SlaveID.ToString("X3") + "," + SI.SlaveName + "," +
                    SI.VendorID.ToString("X8") + "," + SI.ProductCode.ToString("X8") + "," + SI.RevisionNo.ToString("X8") + "," + SI.SerialNo.ToString("X8") + ","
                + SI.AssignActivate.ToString("X") + "," + SI.MissWkc.ToString();
                streamWriter.WriteLine(slavestr);
            }
            streamWriter.WriteLine();
        }

        /// <summary>
        /// Appends a blank line, the time line, a header of the table's column names, one
        /// comma-joined line per row, and a blank line. TrimEnd drops every trailing comma, so a
        /// row ending in empty cells, such as "a,b,,,", is written as "a,b".
        /// </summary>
        private void WriteCSVFile(string dataTime, StreamWriter streamWriter, DataTable dataTable)
        {
            streamWriter.WriteLine();
            streamWriter.WriteLine(dataTime);
            string strContent = "";
            for (int i = 0; i < dataTable.Columns.Count; i++)
            {
                strContent = strContent + dataTable.Columns[i].ColumnName + ",";
            }
            strContent = strContent.TrimEnd(',');
            streamWriter.WriteLine(strContent);
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                string strContent1 = "";
                for (int j = 0; j < dataTable.Columns.Count; j++)
                {
                    strContent1 = strContent1 + dataTable.Rows[i].ItemArray[j].ToString() + ",";
                }
                strContent1 = strContent1.TrimEnd(',');
                streamWriter.WriteLine(strContent1);
            }
            streamWriter.WriteLine();
        }

        /// <summary>
        /// Each tick refreshes the run-time label, runs ReadAndWrite, and, when measuring is on
        /// (EnableBtn disabled), shows the cycle-time statistics for the selected ring. Every
        /// exception is swallowed so the timer keeps running.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                UInt32 Rtn;
                UInt32[] Buffer = new UInt32[10];
                Console.WriteLine(DateTime.Now.ToString("hh-mm-ss-fff") + " timer1_Tick////////////////////////////////////");
                Rtn = Motion.mAcm_DevReadMailBox(CurMotionDevice.Handle, 573, 0, 6, Buffer);//Read log state, no error return           
                UInt64 runtime = Buffer[3];
                runtime = runtime << 32 | Buffer[2];
                // Uses the same divisor as Initialize: 1e6 / MasCycleTime, which is 1000 for a
                // cycle time of 1000.
                lb_RunTime.Text = Convert.ToString(runtime / (1e+6 / CurMotionDevice.MasCycleTime));

                ReadAndWrite();

                if (!EnableBtn.Enabled)
                {
                    // Ring 0 uses mailboxes 261, 263, 265 and 267 for max, min, avg and current;
                    // ring 1 uses 262, 264, 266 and 268. Each value is divided by 1000 with
                    // integer division.
                    if (Convert.ToUInt16(comboBox1.SelectedIndex) == 0)
                    {
                        Rtn = Motion.mAcm_DevReadMailBox(CurMotionDevice.Handle, 261, 0, 1, Buffer);
                        if (Rtn == 0)
                        {
                            Buffer[0] = Buffer[0] / 1000;
                            labelMax.Text = Buffer[0].ToString();
                            // The maximum turns red once it reaches MasCycleTime: 1,050,000
                            // becomes 1050, which is at least 1000. This method never sets it back
                            // to black.
                            if (Buffer[0] >= CurMotionDevice.MasCycleTime)
                            {
                                labelMax.ForeColor = Color.Red;
                            }
                        }
                        else
                        {
                            labelMax.Text = "0x" + Rtn.ToString("X8");
                        }

                        Rtn = Motion.mAcm_DevReadMailBox(CurMotionDevice.Handle, 263, 0, 1, Buffer);
                        if (Rtn == 0)
                        {
                            Buffer[0] = Buffer[0] / 1000;
                            labelMin.Text = Buffer[0].ToString();
                        }
                        else
                        {
                            labelMin.Text = "0x" + Rtn.ToString("X8");
                        }

                        Rtn = Motion.mAcm_DevReadMailBox(CurMotionDevice.Handle, 265, 0, 1, Buffer);
                        if (Rtn == 0)
                        {
                            Buffer[0] = Buffer[0] / 1000;
                            labelAvg.Text = Buffer[0].ToString();
                        }
                        else
                        {
                            labelAvg.Text = "0x" + Rtn.ToString("X8");
                        }

                        Rtn = Motion.mAcm_DevReadMailBox(CurMotionDevice.Handle, 267, 0, 1, Buffer);
                        if (Rtn == 0)
                        {
                            Buffer[0] = Buffer[0] / 1000;
                            labelCur.Text = Buffer[0].ToString();
                        }
                        else
                        {
                            labelCur.Text = "0x" + Rtn.ToString("X8");
                        }
                    }
                    else   //ring = 1
                    {
                        Rtn = Motion.mAcm_DevReadMailBox(CurMotionDevice.Handle, 262, 0, 1, Buffer);
                        if (Rtn == 0)
                        {
                            Buffer[0] = Buffer[0] / 1000;
                            labelMax.Text = Buffer[0].ToString();
                            // The ring 1 maximum is also compared with MasCycleTime.
                            if (Buffer[0] >= CurMotionDevice.MasCycleTime)
                            {
                                labelMax.ForeColor = Color.Red;
                            }
                        }
                        else
                        {
                            labelMax.Text = "0x" + Rtn.ToString("X8");
                        }

                        Rtn = Motion.mAcm_DevReadMailBox(CurMotionDevice.Handle, 264, 0, 1, Buffer);
                        if (Rtn == 0)
                        {
                            Buffer[0] = Buffer[0] / 1000;
                            labelMin.Text = Buffer[0].ToString();
                        }
                        else
                        {
                            labelMin.Text = "0x" + Rtn.ToString("X8");
                        }

                        Rtn = Motion.mAcm_DevReadMailBox(CurMotionDevice.Handle, 266, 0, 1, Buffer);
                        if (Rtn == 0)
                        {
                            Buffer[0] = Buffer[0] / 1000;
                            labelAvg.Text = Buffer[0].ToString();
                        }
                        else
                        {
                            labelAvg.Text = "0x" + Rtn.ToString("X8");
                        }

                        Rtn = Motion.mAcm_DevReadMailBox(CurMotionDevice.Handle, 268, 0, 1, Buffer);
                        if (Rtn == 0)
                        {
                            Buffer[0] = Buffer[0] / 1000;
                            labelCur.Text = Buffer[0].ToString();
                        }
                        else
                        {
                            labelCur.Text = "0x" + Rtn.ToString("X8");
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void ReadCycleTimeAndDump(StringBuilder sb)
        {
            try
            {
                UInt32[] Buffer = new UInt32[10];
                UInt16 RingIndex = Convert.ToUInt16(comboBox1.SelectedIndex);
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void FormSlaveErrCnt_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void MotiondgvTable_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Discards every character outside '0' to '9', control characters such as Backspace
        /// included.
        /// </summary>
        private void ScanTimeTbox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar < '0' | e.KeyChar > '9')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Each key press stops and restarts timer1, which restarts its countdown. On Enter the
        /// value is raised to Math.Round(minScanTime) if it is lower and applied in whole seconds.
        /// With minScanTime 3.5 an entry of 2 becomes 4 and a 4000 ms interval.
        /// </summary>
        private void ScanTimeTbox_KeyDown(object sender, KeyEventArgs e)
        {
            timer1.Enabled = false;
            if (e.KeyCode == Keys.Return)
            {
                if (Convert.ToInt32(ScanTimeTbox.Text) < minScanTime)
                {
                    ScanTimeTbox.Text = Math.Round(minScanTime).ToString();
                }
                timer1.Interval = Convert.ToInt32(ScanTimeTbox.Text) * 1000;
            }
            timer1.Enabled = true;
        }

        /// <summary>
        /// Switches the grid to the ring named by the selected text. Only the exact texts "Motion
        /// Ring" and "IO Ring" change ringType. Then it resets the poll period from the filter
        /// count, starts a read, binds the table, sizes and colours the columns, and sets the
        /// measuring buttons from the device.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            string selectedItem = comboBox1.SelectedItem.ToString();
            switch (selectedItem)
            {
                case "Motion Ring":
                    this.ringType = RingType.MotionRing;
                    if (this.IsSaving_Motion)
                    {
                        this.btn_StartOrStopSaving.Text = "Stop Saving";
                    }
                    else
                    {
                        this.btn_StartOrStopSaving.Text = "Start Saving";
                    }
                    break;
                case "IO Ring":
                    this.ringType = RingType.IORing;
                    if (this.IsSaving_IO)
                    {
                        this.btn_StartOrStopSaving.Text = "Stop Saving";
                    }
                    else
                    {
                        this.btn_StartOrStopSaving.Text = "Start Saving";
                    }
                    break;
            }


            // The poll period again uses half a second per polled slave with a 1-second minimum,
            // but the interval uses Convert.ToInt32, so 2.5 becomes 2 and gives 2000 ms.
            minScanTime = scanDevFilter[ringType].Count / 2f > 1f ? scanDevFilter[ringType].Count / 2f : 1f;
            this.ScanTimeTbox.Text = Math.Round(minScanTime).ToString();
            timer1.Interval = Convert.ToInt32(minScanTime) * 1000;

            DataTable dataTable = ringType == RingType.MotionRing ? dataTable_Motion : dataTable_IO;
            // read_slave_regs only posts its work, so the read runs after the DataSource change
            // below has been applied.
            read_slave_regs(dataTable, ringType);

            this.dgvTable.DataSource = dataTable;

            // The save and settings buttons are enabled only when the ring has at least one slave
            // column.
            if (this.dgvTable.Columns.Count > 2)
            {
                this.btn_ErrorCounterSettings.Enabled = true;
                this.btn_StartOrStopSaving.Enabled = true;
            }
            else
            {
                this.btn_ErrorCounterSettings.Enabled = false;
                this.btn_StartOrStopSaving.Enabled = false;
            }

            // Name and Register are frozen so they stay visible while the slave columns scroll;
            // each slave column is 45 pixels wide.
            for (int i = 0; i < this.dgvTable.Columns.Count; i++)
            {
                if (i == 0)
                {
                    this.dgvTable.Columns[i].FillWeight = 250;
                    this.dgvTable.Columns[i].Frozen = true;
                    this.dgvTable.Columns[i].MinimumWidth = 240;
                }
                else if (i == 1)
                {
                    this.dgvTable.Columns[i].FillWeight = 70;
                    this.dgvTable.Columns[i].Frozen = true;
                    this.dgvTable.Columns[i].MinimumWidth = 70;
                    this.dgvTable.Columns[i].Width = 85;
                }
                else
                {
                    this.dgvTable.Columns[i].Width = 45;
                }
            }

            // Colours the cells as read_slave_regs does, using the values shown before the posted
            // read runs.
            for (int rowIndex = 0; rowIndex < this.dgvTable.Rows.Count; rowIndex++)
            {
                for (int columnIndex = 2; columnIndex < this.dgvTable.Columns.Count; columnIndex++)
                {
                    if (rowIndex == 0)
                    {
                        if (this.dgvTable[columnIndex, rowIndex].Value.ToString() == "8")
                        {
                            this.dgvTable[columnIndex, rowIndex].Style.ForeColor = Color.Black;
                        }
                        else
                        {
                            this.dgvTable[columnIndex, rowIndex].Style.ForeColor = Color.Red;
                        }
                    }
                    else
                    {
                        if (this.dgvTable[columnIndex, rowIndex].Value.ToString() == "0")
                        {
                            this.dgvTable[columnIndex, rowIndex].Style.ForeColor = Color.Black;
                        }
                        else
                        {
                            this.dgvTable[columnIndex, rowIndex].Style.ForeColor = Color.Red;
                        }
                    }
                }
            }

            try
            {
                UInt32 rtn1 = 0;
                uint[] buf = new uint[1];
                // Reads the measuring flag from mailbox 633 for ring 0 or 634 for ring 1. A value
                // of 1 allows Disable and Reset, 0 allows Enable, any other value leaves the
                // buttons unchanged, and a failed read disables all three.
                if (ringType == 0)
                {
                    rtn1 = Motion.mAcm_DevReadMailBox(CurMotionDevice.Handle, 633, 0, 1, buf);
                }
                else
                {
                    rtn1 = Motion.mAcm_DevReadMailBox(CurMotionDevice.Handle, 634, 0, 1, buf);
                }
                if (rtn1 == 0)
                {
                    UInt32 value = 0;
                    value = buf[0];
                    if (value != 0)
                    {
                        if (value == 1)
                        {
                            EnableBtn.Enabled = false;
                            DisableBtn.Enabled = true;
                            ResetBtn.Enabled = true;
                        }
                    }
                    else
                    {
                        EnableBtn.Enabled = true;
                        DisableBtn.Enabled = false;
                        ResetBtn.Enabled = false;
                    }
                }
                else
                {
                    EnableBtn.Enabled = false;
                    DisableBtn.Enabled = false;
                    ResetBtn.Enabled = false;
                }
            }
            catch
            {
            }

            timer1.Enabled = true;

        }

        /// <summary>
        /// Writes 1 or 0 to mailbox 633 for ring 0 or 634 for ring 1, picking the ring from the
        /// combo text with ring 0 as the fallback. It then raises the global debug-mode event with
        /// the same value.
        /// </summary>
        private void MeasureEnable(bool enable)
        {
            ushort RingIndex = 0;
            string selectedItem = comboBox1.SelectedItem.ToString();
            switch (selectedItem)
            {
                case "Motion Ring":
                    RingIndex = 0;
                    break;
                case "IO Ring":
                    RingIndex = 1;
                    break;
                default:
                    RingIndex = 0;
                    break;
            }
            UInt32[] Setting = new UInt32[1];
            Setting[0] = Convert.ToUInt32(enable);

            if (RingIndex == 0)
            {
                Motion.mAcm_DevWriteMailBox(CurMotionDevice.Handle, 633, 0, 1, Setting);
            }
            else
            {
                Motion.mAcm_DevWriteMailBox(CurMotionDevice.Handle, 634, 0, 1, Setting);
            }
            GlobalVar.RaiseDebugModeEvent(enable);
        }

        /// <summary>
        /// Turns measuring on for the selected ring and clears its statistics so new values start
        /// from zero.
        /// </summary>
        private void EnableBtn_Click(object sender, EventArgs e)
        {
            EnableMonitoringCycleTime(true);
            reset_time_parameters();
        }

        /// <summary>
        /// Clears the labels first, because timer1_Tick stops updating them once EnableBtn is
        /// enabled again.
        /// </summary>
        private void DisableBtn_Click(object sender, EventArgs e)
        {
            labelCur.Text = "";
            labelMax.Text = "";
            labelMin.Text = "";
            labelAvg.Text = "";
            EnableMonitoringCycleTime(false);
        }

        /// <summary>
        /// The three buttons always show the opposite of the state just written: Enable is
        /// available only while measuring is off.
        /// </summary>
        private void EnableMonitoringCycleTime(bool Enable)
        {
            EnableBtn.Enabled = !Enable;
            DisableBtn.Enabled = Enable;
            ResetBtn.Enabled = Enable;
            MeasureEnable(Enable);
        }

        /// <summary>
        /// Writes 0 to mailbox 273 for ring 0 or 274 for ring 1, taking the ring from the combo
        /// text, and blanks the four statistics labels.
        /// </summary>
        private void reset_time_parameters()
        {
            ushort RingIndex = 0;
            string selectedItem = comboBox1.SelectedItem.ToString();
            switch (selectedItem)
            {
                case "Motion Ring":
                    RingIndex = 0;
                    break;
                case "IO Ring":
                    RingIndex = 1;
                    break;
                default:
                    RingIndex = 0;
                    break;
            }
            UInt32[] Setting = new UInt32[1];
            Setting[0] = 0;
            if (RingIndex == 0)
            {
                Motion.mAcm_DevWriteMailBox(CurMotionDevice.Handle, 273, 0, 1, Setting);
            }
            else
            {
                Motion.mAcm_DevWriteMailBox(CurMotionDevice.Handle, 274, 0, 1, Setting);
            }
            labelCur.Text = "";
            labelMax.Text = "";
            labelMin.Text = "";
            labelAvg.Text = "";
        }

        private void ResetBtn_Click(object sender, EventArgs e)
        {
            reset_time_parameters();
        }

        /// <summary>
        /// Records the first visible scrolling column in slvIndex and restarts the timer's
        /// countdown.
        /// </summary>
        private void dgvTable_Scroll(object sender, ScrollEventArgs e)
        {
            timer1.Enabled = false;
            DataGridView dataGridView = sender as DataGridView;
            Console.WriteLine("ColumnIndex:" + dataGridView.FirstDisplayedScrollingColumnIndex.ToString());
            this.slvIndex = dataGridView.FirstDisplayedScrollingColumnIndex;
            timer1.Enabled = true;
        }

        private void dgvTable_TabIndexChanged(object sender, EventArgs e)
        {
        }

        private void dgvTable_CellValidated(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Ctrl+Shift+P or Ctrl+Alt+P shows groupBox1, which holds the cycle-time buttons and
        /// labels. KeyPreview lets the form see these keys before the focused control.
        /// </summary>
        private void FormSlaveErrCnt_KeyDown(object sender, KeyEventArgs e)
        {
            Keys keys = e.KeyData;
            if (keys == (Keys.P | Keys.Shift | Keys.Control) || (keys == (Keys.P | Keys.Control | Keys.Alt)))
            {
                this.groupBox1.Visible = true;
            }
        }

        /// <summary>
        /// Opens the PDO information form modally and adds it to GlobalVar.SubForms.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            FrmPdoInformation frm = new FrmPdoInformation(CurMotionDevice, false, 0, 0);
            GlobalVar.SubForms.Add(frm);
            frm.ShowDialog();
        }

        /// <summary>
        /// Opens the settings dialog for the shown ring, seeded with the current poll text in
        /// seconds. On OK, the global interval is applied to timer1 and the text box. The dialog is
        /// disposed and nulled after each show, so the next click creates a fresh one.
        /// </summary>
        private void btn_ErrorCounterSettings_Click(object sender, EventArgs e)
        {
            if (this.ringType == RingType.MotionRing)
            {
                if (this.frmErrorCounterSetting_Motion == null || this.frmErrorCounterSetting_Motion.IsDisposed)
                {
                    this.frmErrorCounterSetting_Motion = new FormErrorCounterSetting(this.ringType, UInt32.Parse(this.ScanTimeTbox.Text));
                }
                if (!this.frmErrorCounterSetting_Motion.Visible)
                {
                    if (this.frmErrorCounterSetting_Motion.ShowDialog(this) == DialogResult.OK)
                    {
                        timer1.Interval = (Int32)GlobalVar.GetErrorCounterInterval * 1000;
                        this.ScanTimeTbox.Text = GlobalVar.GetErrorCounterInterval.ToString();
                    }
                    this.frmErrorCounterSetting_Motion.Dispose();
                    this.frmErrorCounterSetting_Motion = null;
                }
            }
            else
            {
                if (this.frmErrorCounterSetting_IO == null || this.frmErrorCounterSetting_IO.IsDisposed)
                {
                    this.frmErrorCounterSetting_IO = new FormErrorCounterSetting(this.ringType, UInt32.Parse(this.ScanTimeTbox.Text));
                }
                if (!this.frmErrorCounterSetting_IO.Visible)
                {
                    if (this.frmErrorCounterSetting_IO.ShowDialog(this) == DialogResult.OK)
                    {
                        timer1.Interval = (Int32)GlobalVar.GetErrorCounterInterval * 1000;
                        this.ScanTimeTbox.Text = GlobalVar.GetErrorCounterInterval.ToString();
                    }
                    this.frmErrorCounterSetting_IO.Dispose();
                    this.frmErrorCounterSetting_IO = null;
                }
            }
        }

        /// <summary>
        /// Toggles recording for the shown ring; a missing file name only shows a message. Starting
        /// resets the record index so the first snapshot carries the header, repaints the button
        /// text, and reads the ring at once. The first file write happens in ReadAndWrite on a
        /// later tick.
        /// </summary>
        private void btn_StartOrStopSaving_Click(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            if (this.ringType == RingType.MotionRing)
            {
                if (string.IsNullOrEmpty(GlobalVar.ToSaveFileFullName_Motion))
                {
                    MessageBox.Show("Please set the saved parameters first", "Contoso Common Motion Utility", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    timer1.Enabled = true;
                    return;
                }
                this.IsSaving_Motion = !this.IsSaving_Motion;
                if (this.IsSaving_Motion)
                {
                    this.btn_StartOrStopSaving.Text = "Stop Saving";
                    this.btn_StartOrStopSaving.Update();
                    this.RecorderedIndex_Motion = 0;
                    read_slave_regs(dataTable_Motion, RingType.MotionRing);
                }
                else
                {
                    this.btn_StartOrStopSaving.Text = "Start Saving";
                }
            }
            else
            {
                if (string.IsNullOrEmpty(GlobalVar.ToSaveFileFullName_IO))
                {
                    MessageBox.Show("Please set the saved parameters first", "Contoso Common Motion Utility", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    timer1.Enabled = true;
                    return;
                }

                this.IsSaving_IO = !this.IsSaving_IO;
                if (this.IsSaving_IO)
                {
                    this.btn_StartOrStopSaving.Text = "Stop Saving";
                    this.RecorderedIndex_IO = 0;
                    this.btn_StartOrStopSaving.Update();
                    read_slave_regs(dataTable_IO, RingType.IORing);
                }
                else
                {
                    this.btn_StartOrStopSaving.Text = "Start Saving";
                }
            }
            timer1.Enabled = true;
        }

        /// <summary>
        /// Closes normally, with the timer stopped, only when neither ring is recording. Otherwise
        /// it cancels the close, hides the form and brings Owner to the front, so Owner must be set
        /// whenever recording is on. ReadAndWrite closes the hidden form once both rings stop.
        /// </summary>
        private void FormSlaveErrCnt_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!this.IsSaving_Motion && !this.IsSaving_IO)
            {
                timer1.Enabled = false;
                return;
            }
            e.Cancel = true;
            this.Hide();
            this.Owner.BringToFront();
        }

        /// <summary>
        /// Applies the same colouring as read_slave_regs to whatever the grid holds when the form
        /// first appears.
        /// </summary>
        private void FormSlaveErrCnt_Shown(object sender, EventArgs e)
        {
            for (int rowIndex = 0; rowIndex < this.dgvTable.Rows.Count; rowIndex++)
            {
                for (int columnIndex = 2; columnIndex < this.dgvTable.Columns.Count; columnIndex++)
                {
                    if (rowIndex == 0)
                    {
                        if (this.dgvTable[columnIndex, rowIndex].Value.ToString() == "8")
                        {
                            this.dgvTable[columnIndex, rowIndex].Style.ForeColor = Color.Black;
                        }
                        else
                        {
                            this.dgvTable[columnIndex, rowIndex].Style.ForeColor = Color.Red;
                        }
                    }
                    else
                    {
                        if (this.dgvTable[columnIndex, rowIndex].Value.ToString() == "0")
                        {
                            this.dgvTable[columnIndex, rowIndex].Style.ForeColor = Color.Black;
                        }
                        else
                        {
                            this.dgvTable[columnIndex, rowIndex].Style.ForeColor = Color.Red;
                        }
                    }
                }
            }
        }

        private void dgvTable_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Lets the user choose which slave positions are polled on each ring, replacing the whole
        /// filter on OK. The poll period is then recomputed for the shown ring, so 6 polled slaves
        /// give 3 seconds and a 3000 ms interval.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            FormScanDevFilter ringForm = new FormScanDevFilter(CurMotionDevice, scanDevFilter);
            if (ringForm.ShowDialog() == DialogResult.OK)
            {
                this.scanDevFilter = ringForm.scanDevFilter;

                RingType gRingIndex = this.ringType;

                minScanTime = scanDevFilter[ringType].Count / 2f > 1f ? scanDevFilter[ringType].Count / 2f : 1f;

                ScanTimeTbox.Text = Math.Round(minScanTime).ToString();
                timer1.Interval = Convert.ToInt32(minScanTime) * 1000;
            }
        }

        private void dgvTable_DataError_1(object sender, DataGridViewDataErrorEventArgs e)
        {
        }
    }
}
