/*
 * Handles three jobs for the operate form: it polls a tangent-follow move until it ends, shows the
 * selected axis's speed values, and saves and restores settings through two ini files per device.
 * SaveIniFile first copies the controls into the shared GlobalVar.formDevInfo through
 * SaveFormInfo, then writes the device file and the form file. LoadIniFile reads both files back
 * and records what it loaded in the GlobalVar flags LoadOperateForm, LoadSynForm and
 * LoadDeviceInfo. UpdateFormParameters pushes a Form_Dev_Info back into the controls and rebuilds
 * group1 from the stored axis bitmask. Failures are caught and shown in message boxes instead of
 * being thrown to callers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Advantech.Motion;
using EthercatTool;
using System.Runtime.InteropServices;
namespace Common_Motion_Utility
{
    public partial class FormOperate : System.Windows.Forms.Form
    {
        #region Tangent In

        /// <summary>
        /// Each tick checks the axis at GlobalVar.TanAxisPhyID. A return to READY, or an ERROR_STOP
        /// after its message, disables the timer and clears IsTangentIn. Any other state leaves the
        /// timer running, so the next tick checks again.
        /// </summary>
        private void TangentInTimer_Tick(object sender, EventArgs e)
        {
            if (GlobalVar.myAxis[(int)GlobalVar.TanAxisPhyID].State != AxisState.STA_AX_READY)
            {
                if (GlobalVar.myAxis[(int)GlobalVar.TanAxisPhyID].State == AxisState.STA_AX_ERROR_STOP)
                {
                    this.TangentInTimer.Enabled = false;
                    GlobalVar.IsTangentIn = false;

                    // The axis's LastError is turned into text through mAcm_GetErrorMessage with a
                    // 100-character buffer; if that call reports the code as invalid, msg stays
                    // empty.
                    uint ErrCode = GlobalVar.myAxis[(int)GlobalVar.TanAxisPhyID].LastError;
                    StringBuilder ErrMessage = new StringBuilder("", 100);
                    bool bIsValid = Motion.mAcm_GetErrorMessage(ErrCode, ErrMessage, 100);
                    string msg = "";
                    if (bIsValid)
                    {
                        msg = ErrMessage.ToString();
                    }

                    // An empty msg, from an invalid code or an empty lookup, falls back to a fixed
                    // ERROR_STOP text.
                    if (msg != "")
                    {
                        MessageBox.Show("Tangent In Motion Error:" + msg, "Contoso Common Motion Utility", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                    else
                    {
                        MessageBox.Show("Tangent In Motion Error!\r\nThe Tangent Follow Axis's state is ERROR_STOP!", "Contoso Common Motion Utility", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
            }
            else
            {
                // READY means the tangent-in move has finished, so polling stops and the flag is
                // cleared without any message.
                this.TangentInTimer.Enabled = false;
                GlobalVar.IsTangentIn = false;
            }
        }
        #endregion

        /// <summary>
        /// SelectedIndex is used directly as the index into GlobalVar.myAxis, so the combo's items
        /// must follow the same order as myAxis.
        /// </summary>
        public void UpdateSpeedParameters()
        {
            // Returns with the text boxes unchanged when nothing is selected (SelectedIndex -1) or
            // the index is past the item list.
            if (cmb_Axis.SelectedIndex < 0 || cmb_Axis.SelectedIndex >= cmb_Axis.Items.Count)
            {
                return;
            }

            txb_VelHigh.Text = Convert.ToString(GlobalVar.myAxis[cmb_Axis.SelectedIndex].VelHigh);
            txb_VelLow.Text = Convert.ToString(GlobalVar.myAxis[cmb_Axis.SelectedIndex].VelLow);
            txb_Dec.Text = Convert.ToString(GlobalVar.myAxis[cmb_Axis.SelectedIndex].Dec);
            txb_Acc.Text = Convert.ToString(GlobalVar.myAxis[cmb_Axis.SelectedIndex].Acc);
            // The same axis object is passed on so its IO text is refreshed along with the speeds.
            UpdatedIOText(GlobalVar.myAxis[cmb_Axis.SelectedIndex]);
        }

        #region IniFile Operations

        // Save configure into inifile
        private void SaveIniFile()
        {
            // SaveFormInfo runs first so formDevInfo holds the current control values before it is
            // written. SaveFormInfo catches its own errors, so a bad text box shows its own
            // message and saving still goes on with the older values.
            try
            {
                //Save Form's Setting  
                SaveFormInfo(GlobalVar.formDevInfo);

                string iniFilePath = EthercatTool.GlobalVar.GetConfigDirectory();
                // DeviceNum is formatted as uppercase hex; for DeviceNum 255 the form file is
                // "FFF.ini" ("F" prefix plus "FF") and the device file is "FF.ini", both in the
                // config directory.
                string DllIniFile = iniFilePath + "\\F" + string.Format("{0:X}", GlobalVar.DeviceNum) + ".ini";
                string DevIniFile = iniFilePath + "\\" + string.Format("{0:X}", GlobalVar.DeviceNum) + ".ini";

                //Save Devcie's configure
                SaveDeviceInfoToInifile(DevIniFile, GlobalVar.deviceAxisCount);
                //Save Form's Info 
                GlobalVar.formDevInfo.WriteToIniFile(DllIniFile, GlobalVar.deviceAxisCount);

                uint iIPOTypeMap = GlobalVar.SelectedMotionDevice.IPOTypeMap;
                // Sync info goes into the same form file only when bit 16, 17 or 18 of IPOTypeMap
                // is set. For example, 0x20000 has bit 17 set, so it is written, while 0x8000 sets
                // none of the three, so it is not.
                if (((iIPOTypeMap >> 16) & 0x1) == 0x1 || ((iIPOTypeMap >> 17) & 0x1) == 0x1 || ((iIPOTypeMap >> 18) & 0x1) == 0x1)
                {
                    GlobalVar.formDevInfo.WriteSynInfoToIniFile(DllIniFile);
                }
            }
            catch (System.Exception ex)
            {
                // Catches errors from the path lookup and the two file writes; they are shown as
                // an information box.
                MessageBox.Show(ex.Message, "Contoso Common Motion Utility", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
        }

        // Read configure from inifile
        private void LoadIniFile()
        {
            // The form file and the device file are handled independently, and each missing file
            // sets its own load flags to false, so callers can tell which parts were restored.
            try
            {
                string iniFilePath = EthercatTool.GlobalVar.GetConfigDirectory();
                string DllIniFile = iniFilePath + "\\F" + string.Format("{0:X}", GlobalVar.DeviceNum) + ".ini";
                string DevIniFile = iniFilePath + "\\" + string.Format("{0:X}", GlobalVar.DeviceNum) + ".ini";

                if (System.IO.File.Exists(DllIniFile))
                {
                    // The bool returned by ReadFromIniFile becomes LoadOperateForm, telling later
                    // code whether the form settings are usable.
                    GlobalVar.LoadOperateForm = GlobalVar.formDevInfo.ReadFromIniFile(DllIniFile, GlobalVar.deviceAxisCount);

                    uint iIPOTypeMap = GlobalVar.SelectedMotionDevice.IPOTypeMap;

                    // Sync info is read back when one of bits 16, 17 or 18 of IPOTypeMap is set,
                    // as SaveIniFile writes it.
                    if (((iIPOTypeMap >> 16) & 0x1) == 0x1 || ((iIPOTypeMap >> 17) & 0x1) == 0x1 || ((iIPOTypeMap >> 18) & 0x1) == 0x1)
                    {
                        // LoadSynForm is set only here and in the missing-file branch. When the
                        // file exists but none of the three bits is set, LoadSynForm keeps
                        // whatever value it had.
                        GlobalVar.LoadSynForm = GlobalVar.formDevInfo.ReadSynInfoFromIniFile(DllIniFile);
                    }
                }
                else
                {
                    // With no form file, neither the operate settings nor the sync settings count
                    // as loaded.
                    GlobalVar.LoadOperateForm = false;
                    GlobalVar.LoadSynForm = false;

                }
                if (System.IO.File.Exists(DevIniFile))
                {
                    // When bLoadConfig is set, LoadNewPropertiesOrNot runs before the device file
                    // is read, and the read result becomes LoadDeviceInfo.
                    if (GlobalVar.bLoadConfig)
                    {
                        LoadNewPropertiesOrNot();
                        GlobalVar.LoadDeviceInfo = LoadDeviceInfoFromInifile(DevIniFile, GlobalVar.deviceAxisCount);
                    }
                    else
                    {
                        // When bLoadConfig is clear, only PCI1240 and PCI1220 read the device
                        // file, after a notice in the current language; for other device types
                        // LoadDeviceInfo is left unchanged.
                        if (GlobalVar.DeviceType == "PCI1240" || GlobalVar.DeviceType == "PCI1220")
                        {
                            string strTemp = "";
                            // Only en-GB, zh-CN and zh-TW fill strTemp; for any other Lan value
                            // the box is shown with empty text before the file is read.
                            if (GlobalVar.Lan == "en-GB")
                            {
                                strTemp = GlobalVar.DeviceType + " does not support load configuration from device.\r\n";
                                strTemp += "Tt will load last saved configuration if exists.\r\n";
                                strTemp += "Otherwise,property's value will be the current value of device.";
                            }
                            else if (GlobalVar.Lan == "zh-CN")
                            {
                                strTemp = GlobalVar.DeviceType + " 不支持导入卡片的设定值。\r\n";
                                strTemp += "如果存在配置文件,将导入上次离开时保存的配置；\r\n";
                                strTemp += "如果不存在配置文件,将为卡片的当前值。";
                            }
                            else if (GlobalVar.Lan == "zh-TW")
                            {
                                strTemp = GlobalVar.DeviceType + " 不支援導入卡片的設定值。\r\n";
                                strTemp += "如果存在設定檔,將導入上次離開時保存的配置；";
                                strTemp += "如果不存在設定檔,將為卡片的當前值。";
                            }
                            MessageBox.Show(strTemp, "Contoso Common Motion Utility", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                            GlobalVar.LoadDeviceInfo = LoadDeviceInfoFromInifile(DevIniFile, GlobalVar.deviceAxisCount);
                        }
                    }
                }
                else
                {
                    // No device file means no device properties were restored.
                    GlobalVar.LoadDeviceInfo = false;
                }
            }
            catch (System.Exception ex)
            {
                // Any exception from the path lookup, the existence checks or the reads ends up
                // here, and flags not yet assigned keep their earlier values.
                MessageBox.Show("Load IniFile Failed:" + ex.Message, "Contoso Common Motion Utility", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
        }
        #endregion

        #region Save/UpdateFormParameters

        //The following function is to Save Form's Setting 
        private void SaveFormInfo(Form_Dev_Info FormConfig)
        {
            try
            {
                //save form1
                if (tabMainControl.TabPages.Contains(tabPage1))
                {
                    FormConfig.FormAxInfo.OperateAxisPhyID = (uint)cmb_Axis.SelectedIndex;
                    FormConfig.FormAxInfo.PtpDistance = Convert.ToDouble(txb_Distance.Text);
                    // PCI1220 and PCI1240 skip NewPos and NewVel, so those stored values stay as
                    // they were.
                    if (!(GlobalVar.DeviceType == "PCI1220" || GlobalVar.DeviceType == "PCI1240"))
                    {
                        FormConfig.FormAxInfo.NewPos = Convert.ToDouble(txb_NewPos.Text);
                        FormConfig.FormAxInfo.NewVel = Convert.ToDouble(txb_NewVel.Text);
                    }

                    //for Home Mode
                    FormConfig.FormAxInfo.HomeMode = GlobalVar.HomeMode;


                    // When neither PtP nor continuous is checked, homing is assumed.
                    if (rdo_PtoPMove.Checked == true)
                        FormConfig.FormAxInfo.MotionMode = (uint)Operate_Mode.PtP_Mode;
                    else if (rdo_ContinueMove.Checked == true)
                        FormConfig.FormAxInfo.MotionMode = (uint)Operate_Mode.Cont_Mode;
                    else
                        FormConfig.FormAxInfo.MotionMode = (uint)Operate_Mode.Home_Mode;
                }

                //save form2
                if (tabMainControl.TabPages.Contains(tabPage2))
                {
                    FormConfig.FormGPInfo.AxesInGroup = group1.AxesInGroup;

                    // Each of the first deviceAxisCount rows of dgv_Ends must exist. Columns 1 to
                    // 3 hold the line end, arc center and arc end, and a null cell value converts
                    // to 0.
                    for (int i = 0; i < GlobalVar.deviceAxisCount; i++)
                    {
                        FormConfig.FormGPInfo.GpLineEndArray[i] = Convert.ToDouble(dgv_Ends.Rows[i].Cells[1].Value);
                        FormConfig.FormGPInfo.GpArcCenterArray[i] = Convert.ToDouble(dgv_Ends.Rows[i].Cells[2].Value);
                        FormConfig.FormGPInfo.GpArcEndArray[i] = Convert.ToDouble(dgv_Ends.Rows[i].Cells[3].Value);
                    }
                    if (rdo_GpAbsolute.Checked == true)
                        FormConfig.FormGPInfo.MovementMode = (uint)MovementMode_Mode.Absolute;
                    else
                        FormConfig.FormGPInfo.MovementMode = (uint)MovementMode_Mode.Relative;

                    // UpdateFormParameters reads this back by comparing it with 0: 0 selects
                    // rdo_CW and anything else selects rdo_CCW.
                    if (rdo_CW.Checked == true)
                        FormConfig.FormGPInfo.GpArcDirection = (uint)MovementMode_Mode.Absolute;
                    else
                        FormConfig.FormGPInfo.GpArcDirection = (uint)MovementMode_Mode.Relative;

                    // If none of the three interpolation buttons is checked, InterpolationMode
                    // keeps its previous value.
                    if (rdo_Line.Checked == true)
                        FormConfig.FormGPInfo.InterpolationMode = (uint)InterpolationMode_Mode.Interpolation_Mode_Line;
                    else if (rdo_Arc.Checked == true)
                        FormConfig.FormGPInfo.InterpolationMode = (uint)InterpolationMode_Mode.Interpolation_Mode_Arc;
                    else if (rdo_Spiral.Checked == true)
                        FormConfig.FormGPInfo.InterpolationMode = (uint)InterpolationMode_Mode.Interpolation_Mode_Spiral;
                    if (!(GlobalVar.DeviceType == "PCI1220" || GlobalVar.DeviceType == "PCI1240"))
                    {
                        // The group's SFEnable enum value is stored as an Int16; PCI1220 and
                        // PCI1240 skip it and the blending time.
                        FormConfig.FormGPInfo.SpeedForward = (Int16)group1.SFEnable;    // New feature
                        FormConfig.FormGPInfo.BlendingTime = Convert.ToUInt32(txb_blendTime.Text);
                    }
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Save Form Parameters Failed:" + ex.Message, "Contoso Common Motion Utility", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
        }

        //The following function is to Update the form Setting 
        private void UpdateFormParameters(Form_Dev_Info FormConfig)
        {
            // Everything is skipped unless the stored axis ID fits the device. With AxesCount 4,
            // IDs 0 to 3 pass (4 >= ID + 1) and ID 4 does not.
            try
            {
                if (GlobalVar.SelectedMotionDevice.AxesCount >= FormConfig.FormAxInfo.OperateAxisPhyID + 1)
                {
                    cmb_Axis.SelectedIndex = (int)FormConfig.FormAxInfo.OperateAxisPhyID;
                    txb_Distance.Text = FormConfig.FormAxInfo.PtpDistance.ToString();
                    txb_NewPos.Text = FormConfig.FormAxInfo.NewPos.ToString();
                    txb_NewVel.Text = FormConfig.FormAxInfo.NewVel.ToString();

                    // MotionMode is compared as text, so 0, 1 and 2 select PtP, continuous and
                    // homing; any other value leaves the radio buttons as they were.
                    switch (FormConfig.FormAxInfo.MotionMode.ToString())
                    {
                        case "0": rdo_PtoPMove.Checked = true; break;
                        case "1": rdo_ContinueMove.Checked = true; break;
                        case "2": rdo_Homing.Checked = true; break;
                    }
                    //for Home Mode
                    GlobalVar.HomeMode = FormConfig.FormAxInfo.HomeMode;


                    // The group speed boxes come from group1's current values, not from
                    // FormConfig.
                    txb_GpVelLow.Text = GlobalVar.DoubleToString(group1.VelLow);
                    txb_GpVelHigh.Text = GlobalVar.DoubleToString(group1.VelHigh);
                    txb_GpAcc.Text = GlobalVar.DoubleToString(group1.Acc);
                    txb_GpDec.Text = GlobalVar.DoubleToString(group1.Dec);

                    // A Jerk of 0 selects the T-curve button; any nonzero Jerk selects the S-curve
                    // button.
                    if (group1.Jerk == 0)
                        rdo_GpTCurve.Checked = true;
                    else
                        rdo_GpSCurve.Checked = true;

                    if (!(GlobalVar.DeviceType == "PCI1220" || GlobalVar.DeviceType == "PCI1240"))
                    {
                        if (group1.SFEnable == SFEnable.SF_EN)              // New feature
                            cbx_SpeedForward.Checked = true;
                        else
                            cbx_SpeedForward.Checked = false;

                        txb_blendTime.Text = FormConfig.FormGPInfo.BlendingTime.ToString();
                    }


                    // Bit i of AxesInGroup stands for axis i. For example, 0x5 adds axes 0 and 2
                    // and skips axis 1.
                    ulong ulTemplate = FormConfig.FormGPInfo.AxesInGroup;
                    bool bisMove = false;

                    for (int i = 0; i < GlobalVar.deviceAxisCount; i++)
                    {
                        if (((ulTemplate >> i) & 0x00000001) == 0x00000001)
                        {
                            // On devices with more than 4 axes, only the first grouped axis is
                            // checked: if its index is 4 or more, dgv_Position scrolls 500 pixels.
                            // bisMove stops the check after that.
                            if (GlobalVar.deviceAxisCount > 4 && !bisMove)
                            {
                                if (i >= 4)
                                {
                                    dgv_Position.HorizontalScrollingOffset = 500;
                                }
                                bisMove = true;
                            }

                            group1.AxisList.Add(GlobalVar.myAxis[i]);

                            // group1.Open is called again after each axis is added. A nonzero
                            // return shows the code in lowercase hex (255 shows as 0xff), takes
                            // that axis back out, and leaves the method. Axes added earlier stay
                            // in the group, and the end points and modes are not restored.
                            uint ret = group1.Open();
                            if (ret != 0)
                            {
                                StringBuilder ErrMessage = new StringBuilder("", 100);
                                bool bIsValid = Motion.mAcm_GetErrorMessage(ret, ErrMessage, 100);
                                string msg = "";
                                if (bIsValid)
                                {
                                    msg = ErrMessage.ToString();
                                }

                                MessageBox.Show("Add axis failed with Error Code[0x" + Convert.ToString((long)ret, 16) + "]:" + msg, "Contoso Common Motion Utility", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                group1.AxisList.Remove(GlobalVar.myAxis[i]);
                                return;
                            }
                            // rdo_Line still has its state from before this method here, because
                            // the interpolation mode is restored only after this loop; line mode
                            // whitens the line-end cell and greys the arc cells, other modes do
                            // the reverse.
                            cbx_Axes.SetItemCheckState(i, CheckState.Checked);
                            dgv_Ends.Rows[i].ReadOnly = false;
                            if (rdo_Line.Checked)
                            {
                                dgv_Ends.Rows[i].Cells[1].Style.BackColor = Color.White;
                                dgv_Ends.Rows[i].Cells[2].Style.BackColor = Color.LightGray;
                                dgv_Ends.Rows[i].Cells[3].Style.BackColor = Color.LightGray;
                            }
                            else
                            {
                                dgv_Ends.Rows[i].Cells[1].Style.BackColor = Color.LightGray;
                                dgv_Ends.Rows[i].Cells[2].Style.BackColor = Color.White;
                                dgv_Ends.Rows[i].Cells[3].Style.BackColor = Color.White;
                            }
                            // motionAxisCount is shared form state, so the group parameters are
                            // applied and speed-forward re-enabled only when this count reaches 1.
                            // If axes were already counted before this call, that step does not
                            // run.
                            motionAxisCount++;
                            if (motionAxisCount == 1)
                            {

                                btnSetParaMulti_Click(null, null);


                                if (cbx_SpeedForward.Checked == true)                   // New feature
                                {
                                    group1.SFEnable = SFEnable.SF_EN;
                                }
                            }
                        }
                    }

                    // End points are written after the group is rebuilt, and every row is
                    // overwritten, whether or not its axis is in the group.
                    for (int i = 0; i < GlobalVar.deviceAxisCount; i++)
                    {
                        dgv_Ends.Rows[i].Cells[1].Value = FormConfig.FormGPInfo.GpLineEndArray[i].ToString();
                        dgv_Ends.Rows[i].Cells[2].Value = FormConfig.FormGPInfo.GpArcCenterArray[i].ToString();
                        dgv_Ends.Rows[i].Cells[3].Value = FormConfig.FormGPInfo.GpArcEndArray[i].ToString();
                    }
                    if (FormConfig.FormGPInfo.MovementMode.ToString() == "0")
                        rdo_GpAbsolute.Checked = true;
                    else
                        rdo_GpRelative.Checked = true;


                    // A stored direction of 0 selects CW and any other value selects CCW, matching
                    // how SaveFormInfo stores it.
                    if (FormConfig.FormGPInfo.GpArcDirection == 0)
                        rdo_CW.Checked = true;
                    else
                        rdo_CCW.Checked = true;


                    switch (FormConfig.FormGPInfo.InterpolationMode.ToString())
                    {

                        case "0":
                            rdo_Line.Checked = true;
                            break;
                        case "1":
                            rdo_Arc.Checked = true;
                            // Arc mode also enables groupBox15; the line and spiral cases leave
                            // its Enabled state unchanged.
                            groupBox15.Enabled = true;
                            break;
                        case "2":
                            rdo_Spiral.Checked = true;
                            break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Shown for conversion or control errors. Settings applied before the failure stay
                // in place, including axes already added to group1.
                MessageBox.Show("Update Form Parameters Failed:" + ex.Message, "Contoso Common Motion Utility", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
        }
        #endregion
    }
}
