/*
 * Shows device-level EtherCAT details and lets the user read and change three device settings
 * stored in mailbox entries 0x281, 0x282 and 0x283 of GlobalVar.SelectedMotionDevice. Initialize
 * fills the version labels and per-master rows once, then reads the three entries to set up the
 * auto-recovery checkbox and the two timing text boxes. The cached autoRecovery flag is updated
 * whenever entry 0x281 is read or written. EnableEvent uses that flag to decide whether device
 * events are enabled and whether a thread-pool loop polls them. That loop and the UI thread share
 * logEvent and the LogEventInfo buffer, and the UI side drains the buffer into tbxEventInvoke.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using Advantech.EtherCAT;
using Advantech.Motion;

namespace Common_Motion_Utility.EtherCAT.View
{
	public partial class PageDeviceInfo : UserControl , IOperatePage
	{
		/// <summary>
		/// Backing store for the DeviceInfo property; assigned once, by the first successful
		/// Initialize.
		/// </summary>
		private DeviceInfo info = null;
        /// <summary>
        /// The single error-counter window opened by btnDumpAllSlv_Click; it is reused until it is
        /// disposed.
        /// </summary>
        private FormSlaveErrCnt errCntList = null;
        /// <summary>
        /// Cached copy of entry 0x281. It is true only when the device holds exactly 1, and
        /// EnableEvent reads it instead of querying the device.
        /// </summary>
        private bool autoRecovery=false;
        /// <summary>
        /// Keeps the polling loop in LogAutoRecoveryEvent running; it is written from both the UI
        /// thread and the pool thread.
        /// </summary>
        private bool logEvent = false;
        /// <summary>
        /// Event lines produced by the pool thread and drained by the UI thread, always under a
        /// lock on this list.
        /// </summary>
        private List<string> LogEventInfo = new List<string>();
		public PageDeviceInfo()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Ignores tags that are not IECATNodeTag carrying a DeviceInfo. The read of AutoRecovery
        /// must come before EnableEvent, because that read is what sets the cached flag EnableEvent
        /// depends on.
        /// </summary>
        public virtual void Initialize(IDeviceNodeTag devTag)
		{
			if (!(devTag is IECATNodeTag))
				return;

			var ctag = devTag as IECATNodeTag;

			if (!(ctag.DeviceInfo is DeviceInfo))
				return;
            // Only the first call fills the labels and master rows; later calls just refresh the
            // three settings.
            if (DeviceInfo == null)
                DeviceInfo = ctag.DeviceInfo as DeviceInfo;

            // For the result 0x80005002 the checkbox is disabled rather than checked or unchecked;
            // any other nonzero value, including other error codes, counts as enabled.
            if (AutoRecovery == 0x80005002)
            {
                this.cb_AutoRecovery.Enabled = false;
            }
            else if (AutoRecovery == 0)
                this.cb_AutoRecovery.Checked = false;
            else
            {
                // Setting Checked raises cb_AutoRecovery_CheckedChanged, which reads the device
                // again; with a nonzero value neither of its branches writes anything.
                this.cb_AutoRecovery.Checked = true;
                this.btnEventEnable.Visible = true;
                EnableEvent();
            }

            // For 0x80005002 the box shows "X" and its edit button is disabled, so that value is
            // never written back.
            if (WaitStableTime == 0x80005002)
            {
                this.txb_WaitStableTime.Text = "X";
                this.btn_EditWaitTime.Enabled = false;
            }
            else
                this.txb_WaitStableTime.Text = WaitStableTime.ToString();

            if (RecoveryFail == 0x80005002)
            {
                this.txb_WaitRecoveryTimeout.Text = "X";
                this.btn_EditRecTimeout.Enabled = false;
            }
            else
                this.txb_WaitRecoveryTimeout.Text = RecoveryFail.ToString();
		}

        public virtual void LeavePage()
		{

		}

        /// <summary>
        /// Reads or writes entry 0x281. The getter returns the stored value on success, but returns
        /// the non-success status code itself on a failed read, and uint.MaxValue if an exception
        /// is thrown.
        /// </summary>
        public uint AutoRecovery
        {
            get
            {
                try
                {
                    uint AutoRecoveryEnable = 0;
                    uint[] lpEntries = new uint[1];
                    AutoRecoveryEnable = Motion.mAcm_DevReadMailBox(GlobalVar.SelectedMotionDevice.Handle, 0x281, 0, 1, lpEntries);
                    if (AutoRecoveryEnable != (uint)ErrorCode.SUCCESS)
                        return AutoRecoveryEnable;
                    // Only a stored value of 1 turns the cached flag on; for example, a value of 2
                    // leaves it false.
                    autoRecovery = lpEntries[0] == 1 ? true : false;
                    return lpEntries[0];
                }
                catch (Exception)
                {
                    return uint.MaxValue;
                }
            }
            // Any failure, including a non-success status, ends in the empty catch, so the setter
            // never throws. On a failure, autoRecovery and the event state are left unchanged.
            set
            {
                try
                {
                    UInt32 AutoRecoveryEnable = 0;
                    uint[] lpEntries = new uint[1];
                    lpEntries[0] = value;
                    AutoRecoveryEnable = Motion.mAcm_DevWriteMailBox(GlobalVar.SelectedMotionDevice.Handle, 0x281, 0, 1, lpEntries);
                    if (AutoRecoveryEnable != (uint)ErrorCode.SUCCESS)
                        throw new Exception(GlobalVar.GetErrorMessage(AutoRecoveryEnable));
                    autoRecovery = lpEntries[0] == 1 ? true : false;
                    // Re-applies the event mask so that event polling follows the newly written
                    // value.
                    EnableEvent();
                }
                catch (Exception)
                {

                }
            }
        }
        /// <summary>
        /// Entry 0x282, with the same return rules as AutoRecovery: a failed read yields the status
        /// code, and an exception yields uint.MaxValue.
        /// </summary>
        public uint WaitStableTime
        {
            get
            {
                try
                {
                    uint WaitTimeout = 0;
                    uint[] lpEntries = new uint[1];
                    WaitTimeout = Motion.mAcm_DevReadMailBox(GlobalVar.SelectedMotionDevice.Handle, 0x282, 0, 1, lpEntries);
                    if (WaitTimeout != (uint)ErrorCode.SUCCESS)
                        return WaitTimeout;
                    return lpEntries[0];
                }
                catch (Exception)
                {
                    return uint.MaxValue;
                }
            }
            // Write failures are swallowed, so the text box can show a value the device did not
            // accept.
            set
            {
                try
                {
                    UInt32 WaitTimeout = 0;
                    uint[] lpEntries = new uint[1];
                    lpEntries[0] = value;
                    WaitTimeout = Motion.mAcm_DevWriteMailBox(GlobalVar.SelectedMotionDevice.Handle, 0x282, 0, 1, lpEntries);
                    if (WaitTimeout != (uint)ErrorCode.SUCCESS)
                        throw new Exception(GlobalVar.GetErrorMessage(WaitTimeout));
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// Entry 0x283, with the same read and write rules as WaitStableTime.
        /// </summary>
        public uint RecoveryFail
        {
            get
            {
                try
                {
                    uint TimeFail_Timeout = 0;
                    uint[] lpEntries = new uint[1];
                    TimeFail_Timeout = Motion.mAcm_DevReadMailBox(GlobalVar.SelectedMotionDevice.Handle, 0x283, 0, 1, lpEntries);
                    if (TimeFail_Timeout != (uint)ErrorCode.SUCCESS)
                        return TimeFail_Timeout;
                    return lpEntries[0];
                }
                catch (Exception)
                {
                    return uint.MaxValue;
                }
            }
            set
            {
                try
                {
                    UInt32 TimeFail_Timeout = 0;
                    uint[] lpEntries = new uint[1];
                    lpEntries[0] = value;
                    TimeFail_Timeout = Motion.mAcm_DevWriteMailBox(GlobalVar.SelectedMotionDevice.Handle, 0x283, 0, 1, lpEntries);
                    if (TimeFail_Timeout != (uint)ErrorCode.SUCCESS)
                        throw new Exception(GlobalVar.GetErrorMessage(TimeFail_Timeout));
                }
                catch (Exception)
                {
                }
            }
        }
		/// <summary>
		/// The setter fills the labels mostly from GlobalVar rather than from the assigned value;
		/// only ResetMasterInfo uses info. Layout is suspended for the duration so the many label
		/// updates cause one relayout.
		/// </summary>
		private DeviceInfo DeviceInfo
		{
			get{ return info; }
			set
			{
				this.SuspendLayout();
				info = value;
				
				this.textDeviceName.Text = GlobalVar.DeviceName;
                this.textFirmware.Text = GlobalVar.FirmVersion.ToString();
                this.textFpga.Text = GlobalVar.SelectedMotionDevice.CPLD1Version;

                string targetFullPath;
                // Maps device types to file names by prefix. For example, "PCIE1203..." gives
                // System32\drivers\PCIE1203s.sys; an unmatched type T gives Ts.sys. "PCIE1203"
                // does not match the "PCI1203" prefix.
                if (GlobalVar.DeviceType.StartsWith("PCI1203"))
                    targetFullPath = Environment.SystemDirectory + @"\drivers\" + @"PCI1203s.sys";
                else if (GlobalVar.DeviceType.StartsWith("PCIE1203"))
                    targetFullPath = Environment.SystemDirectory + @"\drivers\" + @"PCIE1203s.sys";
                else if (GlobalVar.DeviceType.StartsWith("PCM26R1EC"))
                    targetFullPath = Environment.SystemDirectory + @"\drivers\" + @"PCM26R1ECs.sys";
                else if (GlobalVar.DeviceType.StartsWith("AMAX357"))
                    targetFullPath = Environment.SystemDirectory + @"\drivers\" + @"AMAX357s.sys";
                else
                    targetFullPath = Environment.SystemDirectory + @"\drivers\" + GlobalVar.DeviceType + @"s.sys";
                // FileVersionInfo.GetVersionInfo throws FileNotFoundException if the file is
                // absent, and nothing here catches it.
                this.textKernelDriver.Text = FileVersionInfo.GetVersionInfo(targetFullPath).FileVersion;

                // The user-mode DLL uses the same prefix mapping, but is looked up directly under
                // System32 without the "s" suffix.
                if (GlobalVar.DeviceType.StartsWith("PCI1203"))
                    targetFullPath = Environment.SystemDirectory + @"\" + @"PCI1203.dll";
                else if (GlobalVar.DeviceType.StartsWith("PCIE1203"))
                    targetFullPath = Environment.SystemDirectory + @"\" + @"PCIE1203.dll";
                else if (GlobalVar.DeviceType.StartsWith("PCM26R1EC"))
                    targetFullPath = Environment.SystemDirectory + @"\" + @"PCM26R1EC.dll";
                else if (GlobalVar.DeviceType.StartsWith("AMAX357"))
                    targetFullPath = Environment.SystemDirectory + @"\" + @"AMAX357.dll";
                else
                    targetFullPath = Environment.SystemDirectory + @"\" + GlobalVar.DeviceType + @".dll";
                this.textUserDriver.Text = FileVersionInfo.GetVersionInfo(targetFullPath).FileVersion;

				this.ResetMasterInfo();

				this.ResumeLayout();
			}
		}

		/// <summary>
		/// Rebuilds masterLayout with one CtrlMasterInfo per master, in list order. Each row is
		/// given an absolute height equal to that control's height; for 2 masters, RowCount is 3
		/// and the last row has no style.
		/// </summary>
		private void ResetMasterInfo()
		{
			this.masterLayout.Controls.Clear();
			this.masterLayout.RowCount = this.info.Masters.Count + 1;
			this.masterLayout.RowStyles.Clear();

			CtrlMasterInfo masterview;

			int r = 0;
			foreach( MasterInfo m in info.Masters)
			{
				masterview = new CtrlMasterInfo(m);
				this.masterLayout.Controls.Add(masterview, 0, r);
				this.masterLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, masterview.Size.Height));
				r++;
			}
		}

		/// <summary>
		/// The checkbox ends up showing the value read back from DevLogMsg rather than the clicked
		/// state.
		/// </summary>
		private void cbLogMsg_CheckedChanged(object sender, EventArgs e)
		{
			GlobalVar.SelectedMotionDevice.DevLogMsg = cbLogMsg.Checked;
			
			cbLogMsg.Checked = GlobalVar.SelectedMotionDevice .DevLogMsg;
		}

        /// <summary>
        /// Creates the window only when none exists or the previous one was disposed. It is
        /// registered in GlobalVar.SubForms and shown with this page as owner.
        /// </summary>
        private void btnDumpAllSlv_Click(object sender, EventArgs e)
        {
            try
            {
                if (errCntList == null || errCntList.IsDisposed)
                {
                    errCntList = new FormSlaveErrCnt(null, "");
                    GlobalVar.SubForms.Add(errCntList);
                    errCntList.Initialize();
                }

                if (!errCntList.Visible)
                    errCntList.Show(this);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Sorry. This MDevice cannot create error counter graph.", 
                    "Common Motion Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.WriteConsoleLog("Error" + ex.StackTrace);
                // Drops the failed window from SubForms and forgets it, so the next click tries to
                // create it again.
                if (errCntList != null && !errCntList.IsDisposed)
                {
                    GlobalVar.SubForms.Remove(errCntList);
                    errCntList = null;
                }
            }

        }

        /// <summary>
        /// Compares against a fresh device read, so a write happens only when the box and the
        /// device disagree. Checking with the device at 0 writes 1; unchecking with the device at 1
        /// writes 0 and hides and clears the event log. Any other device value triggers no write.
        /// </summary>
        private void cb_AutoRecovery_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cb_AutoRecovery.Checked && AutoRecovery == 0)
            {
                AutoRecovery = 1;
                this.btnEventEnable.Visible = true;
            }
            if (!this.cb_AutoRecovery.Checked && AutoRecovery == 1)
            {
                AutoRecovery = 0;
                this.btnEventEnable.Visible = false;
                // The text must match the string button1_Click compares against, or the toggle
                // starts in the wrong state.
                this.btnEventEnable.Text = "Event Log Check";
                this.tbxEventInvoke.Visible = false;
                this.tbxEventInvoke.Clear();
            }
        }

        /// <summary>
        /// Non-numeric or out-of-range text is ignored and nothing is written.
        /// </summary>
        private void btn_EditWaitTime_Click(object sender, EventArgs e)
        {
            uint waitValue;
            if (uint.TryParse(this.txb_WaitStableTime.Text, out waitValue))
                WaitStableTime = waitValue;
        }

        private void btn_EditRecTimeout_Click(object sender, EventArgs e)
        {
            uint failValue;
            if (uint.TryParse(this.txb_WaitRecoveryTimeout.Text, out failValue))
                RecoveryFail = failValue;
        }

        /// <summary>
        /// An empty box or one holding "0" is replaced with "1", and the key is then left
        /// unfiltered. Any other key is passed to OnlyEnterPlusIntAndZero.
        /// </summary>
        private void txb_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if ((sender as TextBox).Text == "")
                {
                    (sender as TextBox).Text = "1";
                }
                else if ((sender as TextBox).Text == "0")
                {
                    (sender as TextBox).Text = "1";
                }
                else
                {
                    EthercatTool.GlobalVar.OnlyEnterPlusIntAndZero(sender, e);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Toggles the event log view by comparing the button text. Hiding the log also clears it.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (this.btnEventEnable.Text == "Event Log Check")
            {
                this.btnEventEnable.Text = "Event Log Hide&Clear";
                this.tbxEventInvoke.Visible = true;
            }
            else
            {
                this.btnEventEnable.Text = "Event Log Check";
                this.tbxEventInvoke.Visible = false;
                this.tbxEventInvoke.Clear();
            }
        }

        /// <summary>
        /// With auto-recovery on, the mask is 0xFC (bits 2 through 7); otherwise it is 0, which
        /// disables these events. A polling thread is started only on a successful enable and only
        /// if one is not already running, so repeated calls do not start duplicate loops.
        /// </summary>
        private void EnableEvent()
        {
            uint enableState = 0;
            if (autoRecovery)
            {
                enableState |= 0x04; // EVE_DEV_MODE_CHANGE
                enableState |= 0x08; // EVE_DEV_IO_MODE_CHANGE
                enableState |= 0x10; // EVE_DEV_COMM_RECOVERY
                enableState |= 0x20; // EVE_DEV_IO_COMM_RECOVERY
                enableState |= 0x40; // EVE_DEV_RECOVERY_FAIL
                enableState |= 0x80; // EVE_DEV_IO_RECOVERY_FAIL
            }
            uint advRet = Motion.mAcm_DevEnableEvent(GlobalVar.SelectedMotionDevice.Handle, enableState);
            if (autoRecovery && advRet == (uint)ErrorCode.SUCCESS)
            {
                if (!logEvent)
                {
                    logEvent = true;
                    ThreadPool.QueueUserWorkItem(LogAutoRecoveryEvent);
                }
            }
            else
            {
                // Clearing the flag ends the pool thread's loop after its current pass.
                logEvent = false;
            }
        }

        /// <summary>
        /// Runs on a pool thread until logEvent is cleared. Each pass waits for an event with a
        /// timeout of 1000, records lines only when the event word differs from the previous one,
        /// posts a drain of the buffer to the UI thread, and then sleeps for 1000 ms.
        /// </summary>
        private void LogAutoRecoveryEvent(Object state)
        {
            try
            {
                LogEventInfo.Clear();
                uint isEvent = 0;
                uint oldEvent = 0;
                string dateAndTime = "";
                while (logEvent)
                {
                    if (Motion.mAcm_DevCheckEvent(GlobalVar.SelectedMotionDevice.Handle, ref isEvent, 1000) == (uint)ErrorCode.SUCCESS)
                    {
                        if (isEvent != oldEvent)
                        {
                            dateAndTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff");
                            lock (LogEventInfo)
                            {
                            // Each set bit adds one line. For example, isEvent 0x14 has bits 2 and
                            // 4 set and produces a MODE_CHANGE line and a COMM_RECOVERY line with
                            // the same timestamp.
                            if (((isEvent >> 2) & 0x1) == 1)
                                LogEventInfo.Add(dateAndTime + " Event Invoke: EVE_DEV_MODE_CHANGE " + Environment.NewLine);
                            if (((isEvent >> 3) & 0x1) == 1)
                                LogEventInfo.Add(dateAndTime + " Event Invoke: EVE_DEV_IO_MODE_CHANGE " + Environment.NewLine);
                            if (((isEvent >> 4) & 0x1) == 1)
                                LogEventInfo.Add(dateAndTime + " Event Invoke: EVE_DEV_COMM_RECOVERY " + Environment.NewLine);
                            if (((isEvent >> 5) & 0x1) == 1)
                                LogEventInfo.Add(dateAndTime + " Event Invoke: EVE_DEV_IO_COMM_RECOVERY " + Environment.NewLine);
                            if (((isEvent >> 6) & 0x1) == 1)
                                LogEventInfo.Add(dateAndTime + " Event Invoke: EVE_DEV_RECOVERY_FAIL " + Environment.NewLine);
                            if (((isEvent >> 7) & 0x1) == 1)
                                LogEventInfo.Add(dateAndTime + " Event Invoke: EVE_DEV_IO_RECOVERY_FAIL " + Environment.NewLine);
                            }
                        }
                        oldEvent = isEvent;
                    }
                    // BeginInvoke marshals the text box update to the UI thread. The drain is
                    // posted even when no new lines were added.
                    this.BeginInvoke(new Action(() =>
                    {
                        lock (LogEventInfo)
                        {
                            foreach (string temp in LogEventInfo)
                                this.tbxEventInvoke.AppendText(temp);
                            LogEventInfo.Clear();
                        }
                    }));
                    Thread.Sleep(1000);
                }
            }
            catch (Exception)
            {
                // Any exception stops the loop; a later successful EnableEvent can start a new
                // one.
                logEvent = false;
            }
        }
	}
    
}
