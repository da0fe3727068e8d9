/*
 * Builds and drives the operate window of a motion utility: it lays out per-port digital I/O
 * controls for the selected DAQ device, polls axes, the group and the DAQ device on a status
 * timer, and shuts the devices down when the window closes. The timer tick refreshes only the tab
 * that is currently shown, reading from axis1, group1, GlobalVar.myAxis and
 * GlobalVar.SelectedDAQDevice. Changing the axis combo swaps axis1 and resets the per-axis labels,
 * feature group boxes and speed fields that the tick and the config dialog then use. Closing stops
 * the timers first, then stops and closes the group, each axis and the device handles, setting the
 * shared fields to null.
 */
using Advantech.Motion;
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Text;
using Advantech.MotionComponent;
using Color = System.Drawing.Color;

namespace Common_Motion_Utility
{
    public partial class FormOperate : Form
    {
        /// <summary>
        /// Creates one DOControl per 8-channel port of the selected DAQ device, gives each the
        /// device handle and its zero-based port number, and stacks the controls vertically in
        /// pn_DOValue. The tabPage5 branch of the tick walks doControl with the same DOChanNum / 8
        /// bound.
        /// </summary>
        private void InitialDOChannel()
        {
            DOChanNum = GlobalVar.SelectedDAQDevice.FtDoMaxChan;
            // Integer division sets the port count: for example 36 channels give 4 controls and
            // the last 4 channels get none, while 0 to 7 channels give an empty array and no
            // controls.
            uint n_arrayNumToNeed = DOChanNum / 8;
            doControl = new DOControl[n_arrayNumToNeed];
            // Layout is suspended while the controls are added, so the panel arranges them once at
            // ResumeLayout instead of after every Add.
            pn_DOValue.SuspendLayout();

            for (uint Cnt = 0; Cnt < n_arrayNumToNeed; ++Cnt)
            {
                doControl[Cnt] = new DOControl();
                doControl[Cnt].Name = "doControl" + Cnt.ToString();
                doControl[Cnt].PortNo = (ushort)Cnt;
                doControl[Cnt].DeviceHandle = GlobalVar.SelectedDAQDevice.Handle;
                doControl[Cnt].Left = 0;
                // Each control sits one control height below the one before, e.g. port 2 gets Top
                // = 2 * Height; the Cnt == 0 branch yields the 0 that the formula would also give.
                if (Cnt == 0) doControl[Cnt].Top = 0;
                else doControl[Cnt].Top = ((int)Cnt) * doControl[Cnt].Height;
                pn_DOValue.Controls.Add(doControl[Cnt]);
            }
            pn_DOValue.ResumeLayout();
        }

        /// <summary>
        /// Input counterpart of InitialDOChannel: builds one DIControl per 8-channel port into
        /// diControl and pn_DIValue with the same integer division and stacking, and the tabPage4
        /// branch of the tick refreshes them.
        /// </summary>
        private void InitialDIChannel()
        {
            DIChanNum = GlobalVar.SelectedDAQDevice.FtDiMaxChan;
            uint n_arrayNumToNeed = DIChanNum / 8;
            diControl = new DIControl[n_arrayNumToNeed];
            pn_DIValue.SuspendLayout();

            for (uint Cnt = 0; Cnt < n_arrayNumToNeed; ++Cnt)
            {
                diControl[Cnt] = new DIControl();
                diControl[Cnt].Name = "diControl" + Cnt.ToString();
                diControl[Cnt].PortNo = (ushort)Cnt;
                diControl[Cnt].DeviceHandle = GlobalVar.SelectedDAQDevice.Handle;
                diControl[Cnt].Left = 0;
                if (Cnt == 0) diControl[Cnt].Top = 0;
                else diControl[Cnt].Top = ((int)Cnt) * diControl[Cnt].Height;
                pn_DIValue.Controls.Add(diControl[Cnt]);
            }
            pn_DIValue.ResumeLayout();
        }

        /// <summary>
        /// Polls hardware only for the selected tab and writes the values into that tab's controls,
        /// so hidden tabs keep stale values until they are shown again. The first tab reads axis1,
        /// the second reads every axis plus group1, the fourth and fifth refresh the DI or DO port
        /// controls and a status line, the sixth shows the DAQ error, and the third and GM-system
        /// tabs hand off to their child forms.
        /// </summary>
        private void StatusTimer_Tick(object sender, EventArgs e)
        {
            if (tabMainControl.SelectedTab == tabPage1)
            {
                double position = 0;
                double AxVelocity = 0;
                // One position variable serves both the command and the actual position, because
                // each Get call overwrites it before its value is shown.
                axis1.GetCmdPosition(ref position);
                txb_Command.Text = Convert.ToString(position);
                axis1.GetActualPosition(ref position);
                txb_Feedback.Text = Convert.ToString(position);
                axis1.GetCmdVelocity(ref AxVelocity);
                txb_CmdVelocity.Text = Convert.ToString(AxVelocity);
                double dCompareData = 0;
                // The button's LightGreen back color works as the on/off flag for compare-data
                // polling; any other color clears the text box.
                if (btnGetCmpData.BackColor == Color.LightGreen)
                {
                    axis1.GetCmpData(ref dCompareData);
                    txb_CurrentCmpData.Text = Convert.ToString(dCompareData);
                }
                else
                {
                    txb_CurrentCmpData.Text = "";
                }

                uint curErrorCode;
                AxisState ax_state = axis1.State;
                uint ret1;
                byte ret2 = 0;
                string strCurError = "";

                // A state that matches no case leaves txb_AxisState showing the previous tick's
                // text.
                switch (ax_state)
                {
                    case AxisState.STA_AX_CONTI_MOT:
                        txb_AxisState.Text = "Continuous Driving";
                        break;
                    case AxisState.STA_AX_DISABLE:
                        txb_AxisState.Text = "Disable";
                        break;
                    case AxisState.STA_AX_ERROR_STOP:
                        txb_AxisState.Text = "Error Stop";
                        break;
                    case AxisState.STA_AX_HOMING:
                        txb_AxisState.Text = "Homing";
                        break;
                    case AxisState.STA_AX_PTP_MOT:
                        txb_AxisState.Text = "PTP Driving";
                        break;
                    case AxisState.STA_AX_READY:
                        txb_AxisState.Text = "Ready";
                        break;
                    case AxisState.STA_AX_STOPPING:
                        txb_AxisState.Text = "Stopping";
                        break;
                    case AxisState.STA_AX_SYNC_MOT:
                        txb_AxisState.Text = "Synchronous Driving";
                        break;
                    case AxisState.STA_AX_EXT_JOG:
                        txb_AxisState.Text = "JOG moving";
                        break;
                    case AxisState.STA_AX_JOG_READY:
                        txb_AxisState.Text = "JOG ready";
                        break;
                    case AxisState.STA_AX_EXT_MPG:
                        txb_AxisState.Text = "MPG mode motion";
                        break;
                    case AxisState.AxisStatePause:
                        txb_AxisState.Text = "Paused";
                        break;
                    case AxisState.AxisStateBusy:
                        txb_AxisState.Text = "Busy";
                        break;
                    case AxisState.AxisStateWaitDiTrigger:
                        txb_AxisState.Text = "Wait for DI trigger";
                        break;
                    case AxisState.AxisStateDiTriggerPTP:
                        txb_AxisState.Text = "DI trigger PTP Driving";
                        break;
                    case AxisState.AxisStateDiTriggerActive:
                        txb_AxisState.Text = "DI trigger Continuous Driving";
                        break;
                }//switch (ax_state

                ret1 = 0;
                // The status word is scanned from bit 0 upward, and the first set bit among 0, 2,
                // 4 and 6 to 12 picks the status bar text before the loop stops, so lower bits
                // take priority. For example, a word with bits 8 and 10 both set shows
                // Accelerating. When none of those bits is set, the status bar keeps its old text.
                axis1.GetMotionStatus(ref ret1);
                for (int i = 0; i <= 12; ++i)
                {
                    //Bit1,3,5 are not in used, skip it.
                    if (i == 1 || i == 3 || i == 5)
                    {
                        continue;
                    }
                    if ((ret1 >> i & 0x01) == 0x01)
                    {
                        if (i == 0)
                            MotionStatusBar.Text = "Stop";
                        else if (i == 2)
                            MotionStatusBar.Text = "Wait ERC finished";
                        else if (i == 4)
                            MotionStatusBar.Text = "Correcting Backlash";
                        else if (i == 6)
                            MotionStatusBar.Text = "Feeding in return velocity = FA";
                        else if (i == 7)
                            MotionStatusBar.Text = "Feeding in StrVel speed = FL";
                        else if (i == 8)
                            MotionStatusBar.Text = "Accelerating";
                        else if (i == 9)
                            MotionStatusBar.Text = "Feeding in MaxVel speed = FH";
                        else if (i == 10)
                            MotionStatusBar.Text = "Decelerating";
                        else if (i == 11)
                            MotionStatusBar.Text = "Waiting for INP input";
                        else if (i == 12)
                            MotionStatusBar.Text = "Waiting DSP processing";
                        break;
                    }
                }
                ret1 = 0;
                axis1.GetMotionIO(ref ret1);
                // The I/O word is wrapped in a 32-bit BitArray so bit i drives LedArray[i]. Only
                // bits that changed since the last tick swap their LED image, and bit 14 also sets
                // the servo button caption: SVOFF when the bit is set, SVON when it is clear.
                BitArray ba1 = new BitArray(new int[] { (int)ret1 });
                for (int i = 0; i < LedArray.Length; ++i)
                {
                    // LastMotionIOArray must already hold at least LedArray.Length bits before the
                    // first tick, because it is compared here before it is replaced below.
                    if (ba1[i] != LastMotionIOArray[i])
                    {
                        if (ba1[i])
                        {
                            LedArray[i].Image = imageLEDList.Images[1];
                            if (i == 14)
                                btn_SVON.Text = "SVOFF";
                        }
                        else
                        {
                            LedArray[i].Image = imageLEDList.Images[0];
                            if (i == 14)
                                btn_SVON.Text = "SVON";
                        }
                    }
                }

                // This tick's bits become the baseline for the next tick's comparison.
                LastMotionIOArray = ba1;

                curErrorCode = axis1.LastError;
                strCurError = "";
                // A non-zero code is shown in lowercase hexadecimal with a 0x prefix, so 255 shows
                // as 0xff; zero shows as a plain 0.
                if (curErrorCode != 0x00)
                    txb_AxLastErrCde.Text = "0x" + Convert.ToString((Int64)curErrorCode, 16);
                else
                    txb_AxLastErrCde.Text = "0";

                // The message is read into a 100-character buffer. If the lookup fails, the
                // message box is cleared rather than left showing an older message.
                StringBuilder msg = new StringBuilder("", 100);
                if (Motion.mAcm_GetErrorMessage(curErrorCode, msg, 100))
                    strCurError = msg.ToString();
                txb_AxLastErrMsg.Text = strCurError;



                // Per-axis DI and DO bits are polled only while this group box is visible. One
                // particular return code from a bit read hides the box, which stops this polling
                // until cmbAxis_SelectedIndexChanged shows the box again.
                if (groupBox24.Visible)
                {
                    ret2 = 0x00;
                    // Bits 0 to 3 are read as the axis inputs and mapped onto the four DI picture
                    // boxes.
                    foreach (ushort i in Enumerable.Range(0, 4))
                    {

                        ret1 = axis1.DiGetBit(i, ref ret2);

                        if (ret1 == (uint)ErrorCode.SUCCESS)
                        {
                            PictureBox piBox;
                            switch (i)
                            {
                                case 0:
                                    piBox = this.pbox_AxisDI0;
                                    break;
                                case 1:
                                    piBox = this.pbox_AxisDI1;
                                    break;
                                case 2:
                                    piBox = this.pbox_AxisDI2;
                                    break;
                                case 3:
                                    piBox = this.pbox_AxisDI3;
                                    break;
                                default:
                                    return;
                            }
                            // For the two device types named here, a read value of 0 selects image
                            // 1; for all other devices a value of 1 selects it, so the displayed
                            // polarity is reversed between the two groups.
                            if (GlobalVar.SelectedMotionDevice.DeviceType == "PCI1240" || GlobalVar.SelectedMotionDevice.DeviceType == "PCI1220")
                            {
                                if (ret2 == 0x00) piBox.Image = imageDIList.Images[1];
                                else piBox.Image = imageDIList.Images[0];
                            }
                            else
                            {
                                if (ret2 == 0x01) piBox.Image = imageDIList.Images[1];
                                else piBox.Image = imageDIList.Images[0];
                            }
                        }
                        else if (ret1 == 2147483732)
                        {
                            // This specific return code hides the whole DI/DO box.
                            this.groupBox24.Visible = false;
                        }

                        //PreImplent for PCI-1245L
                        if (ret1 == 2147483657 && i == 1)
                        {
                            // When the read of input bit 1 returns this other code, only DI0 stays
                            // visible and it is relabelled LTC. cmbAxis_SelectedIndexChanged
                            // restores the labels on the next axis change.
                            lbl_DI1.Visible = false;
                            lbl_DI2.Visible = false;
                            lbl_DI3.Visible = false;

                            pbox_AxisDI1.Visible = false;
                            pbox_AxisDI2.Visible = false;
                            pbox_AxisDI3.Visible = false;
                            this.lbl_DI0.Text = "  LTC";
                            toolTip_Operate.SetToolTip(pbox_AxisDI0, "LTC");
                        }
                    }//foreach (ushort i in Enumerable.Range(0, 4)) 

                    ret2 = 0x00;
                    // Bits 4 to 7 are the axis outputs. For the PCI1220 device type the read uses
                    // data IDs 0 to 3 instead, while the picture boxes stay keyed by 4 to 7.
                    foreach (ushort i in Enumerable.Range(4, 4))
                    {
                        ushort dataID;
                        if (GlobalVar.DeviceType == "PCI1220") dataID = (ushort)(i - 4);
                        else dataID = i;

                        ret1 = axis1.DoGetBit(dataID, ref ret2);
                        if (ret1 == (uint)ErrorCode.SUCCESS)
                        {
                            PictureBox piBox;
                            switch (i)
                            {
                                case 4:
                                    piBox = this.pbox_AxisDO4;
                                    break;
                                case 5:
                                    piBox = this.pbox_AxisDO5;
                                    break;
                                case 6:
                                    piBox = this.pbox_AxisDO6;
                                    break;
                                case 7:
                                    piBox = this.pbox_AxisDO7;
                                    break;
                                default:
                                    return;
                            }

                            if (ret2 == 0x01)
                            {
                                piBox.Image = imageDOList.Images[1];
                                // Tag stores the value that was read, as a uint (1u or 0u),
                                // alongside the image.
                                piBox.Tag = 1u;
                            }
                            else
                            {
                                piBox.Image = imageDOList.Images[0];
                                piBox.Tag = 0u;
                                // Only the off state resets the border; the on state leaves the
                                // border as it was.
                                piBox.BorderStyle = BorderStyle.None;
                            }
                        }
                        else if (ret1 == 2147483732)
                        {
                            this.groupBox24.Visible = false;
                        }

                        //PreImplent for PCI-1245L
                        if (ret1 == 2147483657 && i == 4)
                        {
                            // When output bit 4 returns the same code as in the input loop, DO4 is
                            // hidden and DO5 to DO7 get short labels and tooltips until the next
                            // axis change.
                            lbl_DO4.Visible = false;
                            pbox_AxisDO4.Visible = false;
                            this.lbl_DO5.Text = "   RST";
                            this.lbl_DO6.Text = "   SVON";
                            this.lbl_DO7.Text = "  ERC";

                            toolTip_Operate.SetToolTip(pbox_AxisDO5, "RST");
                            toolTip_Operate.SetToolTip(pbox_AxisDO6, "SVON");
                            toolTip_Operate.SetToolTip(pbox_AxisDO7, "ERC");
                        }
                    }//foreach (ushort i in Enumerable.Range(4, 4)) 
                }//if (groupBox24.Visible) 
                // The event counters are indexed by physical axis ID, so they are shown only when
                // that ID is below the device axis count.
                if ((uint)axis1.PhyID < GlobalVar.deviceAxisCount)
                {
                    tbEventMotionDone.Text = Convert.ToString(m_AxDoneEvtCnt[(uint)axis1.PhyID]);
                    tbEventCompared.Text = Convert.ToString(m_AxCmpEvtCnt[(uint)axis1.PhyID]);
                    tbEventError.Text = Convert.ToString(m_AxErrorEvtCnt[(uint)axis1.PhyID]);
                    tbEventLatched.Text = Convert.ToString(m_AxLatchedEvtCnt[(uint)axis1.PhyID]);
                    tbEventLatchBufDone.Text = Convert.ToString(m_AxLatchBufDoneEvtCnt[(uint)axis1.PhyID]);
                    tbEventVHStart.Text = Convert.ToString(m_AxVHStartCnt[(uint)axis1.PhyID]);
                    tbEventVHEnd.Text = Convert.ToString(m_AxVHEndCnt[(uint)axis1.PhyID]);
                }
            }
            else if (tabMainControl.SelectedTab == tabPage2)
            {
                // The grid holds command positions in row 0 and actual positions in row 1, with
                // axis i in column i + 1, so it needs at least deviceAxisCount + 1 columns.
                double groPosition = 0;
                double gpPosition = 0;
                ushort gpState;

                for (int i = 0; i < (int)GlobalVar.deviceAxisCount; i++)
                {
                    GlobalVar.myAxis[i].GetCmdPosition(ref groPosition);
                    GlobalVar.myAxis[i].GetActualPosition(ref gpPosition);
                    dgv_Position.Rows[0].Cells[i + 1].Value = Convert.ToString(groPosition);
                    dgv_Position.Rows[1].Cells[i + 1].Value = Convert.ToString(gpPosition);
                }

                // gpState starts at 0 before the read. A value that matches no case leaves both
                // the state box and the status bar unchanged.
                gpState = 0;
                group1.GetState(ref gpState);
                switch (gpState)
                {
                    case GroupStateConstants.Moving:
                        txb_GroupState.Text = "Axis motion";
                        GroupStatusBar.Text = "Axis(Axes) in group is(are) executing single axis motion";
                        break;

                    case GroupStateConstants.Disable:
                        txb_GroupState.Text = "Disable";
                        GroupStatusBar.Text = "Group is disabled";
                        break;

                    case GroupStateConstants.ErrorStop:
                        txb_GroupState.Text = "Error Stop";
                        GroupStatusBar.Text = "Group stopped because of error";
                        break;

                    case GroupStateConstants.Driving:
                        txb_GroupState.Text = "Group interpolation motion";
                        GroupStatusBar.Text = "Group is executing interpolation motion";
                        break;

                    case GroupStateConstants.ContiInterpolation:
                        txb_GroupState.Text = "Group continuous interpolation motion";
                        GroupStatusBar.Text = "Group is executing continuous interpolation motion";
                        break;

                    case GroupStateConstants.Ready:
                        txb_GroupState.Text = "Ready";
                        GroupStatusBar.Text = "Group is ready and waiting for new command";
                        break;

                    case GroupStateConstants.Stopping:
                        txb_GroupState.Text = "Being stopped";
                        GroupStatusBar.Text = "Group is being stopped";
                        break;

                    case GroupStateConstants.Paused:
                        txb_GroupState.Text = "Paused";
                        GroupStatusBar.Text = "Group is paused";
                        break;

                    case GroupStateConstants.Busy:
                        txb_GroupState.Text = "Busy";
                        GroupStatusBar.Text = "Group is busy";
                        break;
                }

                // check group error
                uint curErrorCode = 0x00;
                curErrorCode = group1.LastError;
                if (curErrorCode != 0x00)
                    txb_GpLastErrCde.Text = "0x" + Convert.ToString((Int64)curErrorCode, 16);
                else
                    txb_GpLastErrCde.Text = "0";

                // This is the same lookup as on the axis tab: when it fails, the message box is
                // cleared.
                StringBuilder msg = new StringBuilder("", 100);
                bool bResult = Motion.mAcm_GetErrorMessage(curErrorCode, msg, 100);
                string strCurError = "";
                if (bResult)
                    strCurError = msg.ToString();
                txb_GpLastErrMsg.Text = strCurError;

                uint uCmdIndex = 0;
                uint uCmdCount = 0;
                uint uRemain = 0;
                uint uCmd = 0;

                // On success the current index and the counts are shown in decimal and the current
                // command by its PathCmd name. On failure only the command box is reset, to the
                // name of the default PathCmd, and the numeric boxes keep their last values.
                uint ret = group1.GetPathStatus(ref uCmdIndex, ref uCmd, ref uCmdCount, ref uRemain);
                if (ret == (uint)ErrorCode.SUCCESS)
                {
                    txb_CurIndex.Text = Convert.ToString(uCmdIndex, 10);
                    txb_FreeCnt.Text = Convert.ToString(uRemain, 10);
                    txb_Remain.Text = Convert.ToString(uCmdCount, 10);
                    txb_CurCmd.Text = ((PathCmd)uCmd).ToString();
                }
                else
                {
                    txb_CurCmd.Text = default(PathCmd).ToString();
                }
            }
            else if (tabMainControl.SelectedTab == tabPage3)
            {
                // a loaded configuration (LoadIniFile) is shown once on the open sync page
                if (GlobalVar.LoadSynForm)
                {
                    formSynMotion.ShowSynInfo();
                    GlobalVar.LoadSynForm = false;
                }
            }
            else if (tabMainControl.SelectedTab == tabPage4)
            {
                // The DI port controls are refreshed first, then the status bar is set. For the
                // PCI1245LIO device type the bar shows the IO link state instead of the last error
                // code.
                if (GlobalVar.SelectedDAQDevice != null)
                {
                    // This uses the same DIChanNum / 8 count that InitialDIChannel used to size
                    // diControl.
                    uint n_chNum = DIChanNum / 8;
                    for (uint i = 0; i < n_chNum; i++)
                    {
                        if (diControl[i] != null)
                        {
                            diControl[i].RefreshValue();
                        }
                    }
                    if (GlobalVar.DeviceType != "PCI1245LIO")
                    {
                        uint lastError = 0;
                        lastError = GlobalVar.SelectedDAQDevice.LastError;
                        string msg = "";
                        if (lastError != 0)
                        {
                            msg = "Error!  Error Code:0x" + Convert.ToString((Int64)lastError, 16);
                            StringBuilder sMsg = new StringBuilder("", 100);
                            if (Motion.mAcm_GetErrorMessage(lastError, sMsg, 100))
                            {
                                msg = msg + "   Error Message:" + sMsg.ToString();
                            }
                            DI_StatusBar.Text = msg;
                        }
                        else
                        {
                            DI_StatusBar.Text = "Ready!";
                        }
                    }
                    else
                    {
                        uint curErrorCode = 0;
                        // If GetIOLinkStatus itself does not return SUCCESS, the status bar keeps
                        // its previous text.
                        if (GlobalVar.SelectedDAQDevice.GetIOLinkStatus(ref curErrorCode) == (uint)ErrorCode.SUCCESS)
                        {
                            if (curErrorCode == 0)
                                DI_StatusBar.Text = "IO Link is succeed!";
                            else
                                DI_StatusBar.Text = "IO Link is failed!";
                        }
                    }
                }
            }
            else if (tabMainControl.SelectedTab == tabPage5)
            {
                if (GlobalVar.SelectedDAQDevice != null)
                {
                    // Same pattern as the DI tab, using DOChanNum / 8 and doControl.
                    uint n_chNum = DOChanNum / 8;
                    for (uint i = 0; i < n_chNum; i++)
                    {
                        if (doControl[i] != null)
                        {
                            doControl[i].RefreshValue();
                        }
                    }
                    if (GlobalVar.DeviceType != "PCI1245LIO")
                    {
                        uint lastError = 0;
                        lastError = GlobalVar.SelectedDAQDevice.LastError;
                        string msg = "";
                        if (lastError != 0)
                        {
                            msg = "Error!  Error Code:0x" + Convert.ToString((Int64)lastError, 16);
                            StringBuilder sMsg = new StringBuilder("", 100);
                            if (Motion.mAcm_GetErrorMessage(lastError, sMsg, 100))
                            {
                                msg = msg + "   Error Message:" + sMsg.ToString();
                            }
                            DO_StatusBar.Text = msg;
                        }
                        else
                        {
                            DO_StatusBar.Text = "Ready!";
                        }
                    }
                    else
                    {
                        uint curErrorCode = 0;
                        if (GlobalVar.SelectedDAQDevice.GetIOLinkStatus(ref curErrorCode) == (uint)ErrorCode.SUCCESS)
                        {
                            if (curErrorCode == 0)
                                DO_StatusBar.Text = "IO Link is succeeded!";
                            else
                                DO_StatusBar.Text = "IO Link is failed!";
                        }
                    }
                }
            }
            else if (tabMainControl.SelectedTab == tabPage6)
            {
                // This tab only reports the DAQ device's last error in the same format as the DI
                // and DO tabs.
                uint lastError = 0;
                lastError = GlobalVar.SelectedDAQDevice.LastError;
                string msg = "";
                if (lastError != 0)
                {
                    msg = "Error!  Error Code:0x" + Convert.ToString((Int64)lastError, 16);
                    StringBuilder sMsg = new StringBuilder("", 100);
                    bool ret = Motion.mAcm_GetErrorMessage(lastError, sMsg, 100);
                    if (ret)
                    {
                        msg = msg + "   Error Message:" + sMsg.ToString();
                    }
                    AI_StatusBar.Text = msg;
                }
                else
                {
                    AI_StatusBar.Text = "Ready!";
                }
            }
            else if (tabMainControl.SelectedTab == tpGMSystem && frmGmSystem != null)
            {
                // The GM-system tab passes the shared MotionStatusBar to its child form, and is
                // only polled while that form exists.
                frmGmSystem.TimerProcess(MotionStatusBar);
            }
        }

        /// <summary>
        /// Shuts down in a fixed order: timers off, child forms closed, the path unloaded, the
        /// group brought to rest and closed, each axis closed, and then the motion and DAQ device
        /// handles closed with their globals set to null. group1 is first set to the first entry of
        /// groups, so the group closed here is that one, whatever group1 held before.
        /// </summary>
        private void FrmOperate_FormClosing(object sender, FormClosingEventArgs e)
        {
            Logger.WriteConsoleLog("Close operate form");
            group1 = groups[0].gp;
            uint ret = 0;
            /*********************************
             *   1. Close axes and group (option) 
             *   2. Close device handle
             * *********************************/
            StatusTimerEnabled = false;
            // The timers are stopped before any handle is closed, since a tick arriving afterwards
            // would call into axes and devices that are being closed.
            AISampleTimer.Enabled = false;
            TangentInTimer.Enabled = false;

            if (formSynMotion != null)
            {
                formSynMotion.Close();
                formSynMotion = null;
            }
            if (frmGmSystem != null)
            {
                frmGmSystem.Close();
                frmGmSystem = null;
            }
            if (GlobalVar.frmScara != null)
            {
                GlobalVar.frmScara.Close();
            }
            if (GlobalVar.SelectedMotionDevice != null)
            {
                uint lastError = GlobalVar.SelectedMotionDevice.LastError;

                // The unload handler is called with a null sender and null args, so it must not
                // rely on either.
                buttonUnloadPath_Click(null, null);

                if (group1 == null || GlobalVar.myAxis == null)
                {
                    // With no group or no axis list, only the device handles are closed and
                    // disposed, and the method returns without touching any axis.
                    GlobalVar.SelectedMotionDevice.Close();
                    GlobalVar.SelectedMotionDevice.Dispose();
                    if (GlobalVar.SelectedDAQDevice != null)
                    {
                        GlobalVar.SelectedDAQDevice.Close();
                        GlobalVar.SelectedDAQDevice.Dispose();
                        GlobalVar.SelectedDAQDevice = null;
                    }
                    return;
                }

                //If axes in group number is greater than 1, check if immediate
                // stop is necessary.
                if (group1.AxesInGroup > 1)
                {
                    // Only multi-axis groups are brought to rest here. An error-stopped group is
                    // reset and a driving group gets an emergency stop. Each member axis is then
                    // reset if error-stopped, or decelerated if its state lies between HOMING and
                    // SYNC_MOT; that range test depends on the numeric order of the AxisState
                    // values.
                    ushort gpState = 0;
                    group1.GetState(ref gpState);
                    if (gpState == GroupStateConstants.ErrorStop)
                    {
                        group1.ResetError();
                    }
                    else if (gpState == GroupStateConstants.Driving)
                    {
                        group1.StopEmg();
                    }

                    foreach (Axis ax in group1.AxisList)
                    {
                        if (ax.State == AxisState.STA_AX_ERROR_STOP)
                        {
                            ax.ResetError();
                        }
                        else if (ax.State >= AxisState.STA_AX_HOMING && ax.State <= AxisState.STA_AX_SYNC_MOT)
                        {
                            ax.StopDec();
                        }
                    }
                }

                // close group if it is created
                if (group1.AxesInGroup != 0)
                {
                    // The group is closed and disposed only when it holds axes, and group1 is
                    // cleared either way.
                    ret = group1.Close();
                    group1.Dispose();
                }
                group1 = null;

                Logger.WriteConsoleLog("Servo off and close axis");
                // close each axis
                foreach (Axis ax in GlobalVar.myAxis)
                {
                    // Each axis is closed and disposed; axis1 and the global list are then cleared
                    // so later code cannot reach the disposed objects.
                    ret = ax.Close();
                    ax.Dispose();
                }
                axis1 = null;
                GlobalVar.myAxis = null;

                //close device by handle
                ret = GlobalVar.SelectedMotionDevice.Close();
                GlobalVar.SelectedMotionDevice = null;
                // Logs the return code of the device close.
                Logger.WriteConsoleLog("Deviced closed: " + ret.ToString());
            }
            if (GlobalVar.SelectedDAQDevice != null)
            {
                // The DAQ device is closed last, after the motion device.
                GlobalVar.SelectedDAQDevice.Close();
                GlobalVar.SelectedDAQDevice = null;
            }
        }

        /// <summary>
        /// Makes the chosen axis the one the first tab polls and operates, then rebuilds the
        /// per-axis UI. This covers the servo caption from I/O bit 14, compare and latch controls
        /// enabled from FtFunctionMap, the speed fields and I/O label colors, and DI/DO visibility
        /// and labels reset to their defaults. The reset undoes the hiding and relabelling the tick
        /// applies on certain return codes, and shows groupBox24 again so bit polling resumes.
        /// </summary>
        private void cmbAxis_SelectedIndexChanged(object sender, EventArgs e)
        {
            axis1 = GlobalVar.myAxis[cmb_Axis.SelectedIndex];
            uint ret1 = 0x00;
            axis1.GetMotionIO(ref ret1);
            if ((ret1 >> 14 & 0x01) == 0x01)
            {
                btn_SVON.Text = "SVOFF";
            }
            else
            {
                btn_SVON.Text = "SVON";
            }

            uint uFuncMap = axis1.FtFunctionMap;
            // Mask 0x1000 of FtFunctionMap gates the compare controls and mask 0x2000 gates the
            // latch controls; for example, a map of 0x3000 enables both, while 0x1000 enables only
            // compare.
            if ((uFuncMap & 0x1000u) == 0)
            {
                this.gbCompare.Enabled = false;
                this.lbEvtCompared.Enabled = false;
                this.tbEventCompared.Enabled = false;
            }
            else
            {
                this.gbCompare.Enabled = true;
                this.lbEvtCompared.Enabled = true;
                this.tbEventCompared.Enabled = true;
            }
            if ((uFuncMap & 0x2000u) == 0)
            {
                this.gbLatch.Enabled = false;
                this.lbEvtLatched.Enabled = false;
                this.tbEventLatched.Enabled = false;
                this.lbEvtLatchBufDone.Enabled = false;
                this.tbEventLatchBufDone.Enabled = false;
            }
            else
            {
                this.gbLatch.Enabled = true;
                this.lbEvtLatched.Enabled = true;
                this.tbEventLatched.Enabled = true;
                this.lbEvtLatchBufDone.Enabled = true;
                this.tbEventLatchBufDone.Enabled = true;
            }

            UpdateFormInfo(GlobalVar.myAxis[cmb_Axis.SelectedIndex]);

            //for pci1245 DIO-1012has no DIO signal on axis 3
            UpdatedIOText(axis1);
            // Index 3 for that device type passes false to ShowOrHideDIO, and every other
            // selection passes true; the DO4 label and box are made visible again just below in
            // both cases.
            if (GlobalVar.DeviceType == "PCI1245LIO" && cmb_Axis.SelectedIndex == 3)
            {
                ShowOrHideDIO(false);
            }
            else
            {
                ShowOrHideDIO(true);
            }

            // Restores the group box and the default labels and tooltips that the tick may have
            // hidden or renamed after a return code.
            groupBox24.Visible = true;
            lbl_DO4.Visible = true;
            pbox_AxisDO4.Visible = true;

            this.lbl_DO4.Text = "OUT4/CAMDO";
            this.lbl_DO5.Text = "OUT5/CMP";
            this.lbl_DO6.Text = "OUT6/SVON";
            this.lbl_DO7.Text = "OUT7/ERC";

            toolTip_Operate.SetToolTip(pbox_AxisDO6, this.lbl_DO6.Text);
            toolTip_Operate.SetToolTip(pbox_AxisDO7, this.lbl_DO7.Text);

            this.lbl_DI1.Visible = true;
            this.lbl_DI2.Visible = true;
            this.lbl_DI3.Visible = true;

            pbox_AxisDI1.Visible = true;
            pbox_AxisDI2.Visible = true;
            pbox_AxisDI3.Visible = true;

            this.lbl_DI0.Text = "IN1/LTC";
            toolTip_Operate.SetToolTip(pbox_AxisDI0, this.lbl_DI0.Text);
        }

        /// <summary>
        /// Applies one visibility to the DI2, DI3, DO4 and DO5 labels and picture boxes, leaving
        /// DI0, DI1, DO6 and DO7 as they are.
        /// </summary>
        private void ShowOrHideDIO(bool bVisible)
        {
            lbl_DI2.Visible = bVisible;
            lbl_DI3.Visible = bVisible;
            pbox_AxisDI2.Visible = bVisible;
            pbox_AxisDI3.Visible = bVisible;
            lbl_DO4.Visible = bVisible;
            lbl_DO5.Visible = bVisible;
            pbox_AxisDO4.Visible = bVisible;
            pbox_AxisDO5.Visible = bVisible;
        }

        /// <summary>
        /// Copies the axis speed settings into the text boxes through GlobalVar.DoubleToString. A
        /// Jerk of 0 selects the T-curve option and disables the jerk factor box, which keeps
        /// whatever text it held. Any other value selects S-curve and shows JerkFactor.
        /// </summary>
        private void UpdateFormInfo(Axis MyAxis)
        {
            string str;
            // Refresh the value when  changing the axis selection

            /*********************************
            * 1.Update Speed Pattern
            **********************************/
            str = GlobalVar.DoubleToString(MyAxis.VelLow);
            txb_VelLow.Text = str;
            str = GlobalVar.DoubleToString(MyAxis.VelHigh);
            txb_VelHigh.Text = str;
            str = GlobalVar.DoubleToString(MyAxis.Acc);
            txb_Acc.Text = str;
            str = GlobalVar.DoubleToString(MyAxis.Dec);
            txb_Dec.Text = str;

            if (MyAxis.Jerk == 0)
            {
                rdo_TCurve.Checked = true;
                tbxJerkFac.Enabled = false;
            }
            else
            {
                rdo_SCurve.Checked = true;
                tbxJerkFac.Enabled = true;
                tbxJerkFac.Text = GlobalVar.DoubleToString(MyAxis.JerkFactor);
            }
        }

        /// <summary>
        /// Refreshes the speed fields from the current axis1, which must already be set.
        /// </summary>
        public void UpdateSpeedPattern()
        {
            UpdateFormInfo(axis1);
        }

        /// <summary>
        /// Shows each I/O signal label in normal text color when its feature is enabled on the
        /// axis, and in grey otherwise. For the PCI1220 and PCI1240 device types the ELM, ELP, TRIG
        /// and CAMDO labels keep whatever color they already had.
        /// </summary>
        public void UpdatedIOText(Axis axis)
        {
            if (axis.AlarmEnable == AlarmEnable.ALM_EN)
                this.lbl_ALM.ForeColor = SystemColors.ControlText;
            else
                this.lbl_ALM.ForeColor = SystemColors.GrayText;

            // ERC is also greyed when its mode reads back as 0xffff.
            if (axis.ErcEnableMode == ERCModeEnable.ERC_ON_DISABLE || (int)axis.ErcEnableMode == 0xffff)
                this.lbl_ERC.ForeColor = SystemColors.GrayText;
            else
                this.lbl_ERC.ForeColor = SystemColors.ControlText;

            if (axis.SwMelEnable == SwLmtEnable.SLMT_EN)
                this.lbl_SLMTM.ForeColor = SystemColors.ControlText;
            else
                this.lbl_SLMTM.ForeColor = SystemColors.GrayText;

            if (axis.SwPelEnable == SwLmtEnable.SLMT_EN)
                this.lbl_SLMTP.ForeColor = SystemColors.ControlText;
            else
                this.lbl_SLMTP.ForeColor = SystemColors.GrayText;

            if (axis.InpEnable == InPositionEnable.INP_EN)
                this.lbl_INP.ForeColor = SystemColors.ControlText;
            else
                this.lbl_INP.ForeColor = SystemColors.GrayText;

            if (axis.LatchEnable == LatchEnable.LATCH_EN)
                this.lbl_Latch.ForeColor = SystemColors.ControlText;
            else
                this.lbl_Latch.ForeColor = SystemColors.GrayText;

            uint uValue = 0;
            // The torque label depends on a raw U32 property read by numeric ID. uValue starts at
            // 0, so the label stays grey unless the read yields exactly 1.
            Motion.mAcm_GetU32Property(axis.Handle, 726u, ref uValue);
            if (uValue == 1)
                this.lbl_Torque.ForeColor = SystemColors.ControlText;
            else
                this.lbl_Torque.ForeColor = SystemColors.GrayText;

            if (GlobalVar.DeviceType != "PCI1220" && GlobalVar.DeviceType != "PCI1240")
            {
                // When either hardware limit is enabled, each label follows its own flag;
                // otherwise both labels are grey.
                if (axis.MelEnable == HLmtEnable.HLMT_EN || axis.PelEnable == HLmtEnable.HLMT_EN)
                {
                    this.lbl_ELM.ForeColor = axis.MelEnable == HLmtEnable.HLMT_EN ? SystemColors.ControlText : SystemColors.GrayText;
                    this.lbl_ELP.ForeColor = axis.PelEnable == HLmtEnable.HLMT_EN ? SystemColors.ControlText : SystemColors.GrayText;
                }
                else
                {
                    this.lbl_ELM.ForeColor = SystemColors.GrayText;
                    this.lbl_ELP.ForeColor = SystemColors.GrayText;
                }

                if (axis.CompareEnable == CmpEnable.CMP_EN)
                    this.lbl_TRIG.ForeColor = SystemColors.ControlText;
                else
                    this.lbl_TRIG.ForeColor = SystemColors.GrayText;

                if (axis.CamDOEnable == CamDOEnable.CAM_DO_EN)
                    this.lbl_CAMDO.ForeColor = SystemColors.ControlText;
                else
                    this.lbl_CAMDO.ForeColor = SystemColors.GrayText;
            }
        }

        /// <summary>
        /// Opens the axis configuration dialog modally, then refreshes the speed fields and I/O
        /// label colors so any edits show at once. Any exception is swallowed, and a throw before
        /// the refresh skips it.
        /// </summary>
        private void btnAxisSetupView_Click(object sender, EventArgs e)
        {
            try
            {
                FormAxisConfig formAxisConf = new FormAxisConfig(axis1);
                formAxisConf.ShowDialog();
                UpdateSpeedPattern();
                UpdatedIOText(axis1);
            }
            catch (Exception)
            {
            }
        }

        private void btnAxisStatusView_Click(object sender, EventArgs e)
        {
            // The status window opens modelessly and is added to GlobalVar.SubForms.
            Form frmAxisStatus = new FormAxisInformation(axis1);
            GlobalVar.SubForms.Add(frmAxisStatus);
            frmAxisStatus.Show();
        }

        /// <summary>
        /// The caption acts as the state: SVON means this click sends 1 and flips the caption to
        /// SVOFF before the call. The tick and an axis change also set the caption from I/O bit 14,
        /// so it follows the hardware afterwards.
        /// </summary>
        private void btnSVON_Click(object sender, EventArgs e)
        {
            uint svonVal = 0;
            if (btn_SVON.Text == "SVON")
            {
                svonVal = 1;
                btn_SVON.Text = "SVOFF";
            }
            else
            {
                svonVal = 0;
                btn_SVON.Text = "SVON";
            }
            axis1.SetSvOn(svonVal);
        }
    }
}
