/*
 * Keeps an axis configuration table, DT, in step with an Axis object. Selecting a tree node or
 * assigning Axis clears DT, sets IsDTInit and calls InitSelectNodeProperties, and row changes are
 * ignored while IsDTInit is set. Once the flag is false again, each edited row raises
 * DT_RowChanged. That handler picks the axis property from the name in column 0 and takes the new
 * value from column 1 for numbers, or from the shared cmb_Temp combo box for enumerated settings.
 * The combo handler writes its text into the grid's current cell and shows a pulse-output diagram
 * for the "Pulse Out Mode" row.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

namespace Advantech.MotionComponent
{
    public partial class axisSetupView : UserControl
   {
      /// <summary>
      /// Resets the grid for the current tree selection. IsDTInit is set before anything is added,
      /// so rows filled in here are not written back to the axis.
      /// </summary>
      private void InitDT()
      {
         DT.Clear();
         IsDTInit = true;
         // With no tree nodes there is no group to show, so DT stays empty while IsDTInit is still
         // left set.
         if (treeView1.Nodes.Count == 0)
         {
            return;
         }
         // This call runs with DT empty and IsDTInit set, so any rows it adds are not pushed to
         // the axis.
         InitSelectNodeProperties();
      }

      private void DT_RowChanged(object sender, System.Data.DataRowChangeEventArgs e)
      {
         // While the table is being rebuilt, every added row raises this event, and this flag
         // stops those rows from being written back to the axis.
         if (IsDTInit) { return; }
         // Without an axis, without a motion device, or with a zero Handle, the edit stays in the
         // table only and nothing is sent to the axis.
         if (m_Axis == null) return;
         if (m_Axis.MotionDevice == null) { return; }
         if (m_Axis.Handle == (IntPtr)0) { return; }
         try
         {
            // Convert.ToString turns a DBNull name into an empty string, which falls to the
            // default case and changes nothing. Names must match the text in column 0 exactly,
            // including case and spaces.
            switch (Convert.ToString(e.Row.ItemArray[0]))
            {
               case "PhyID":
                  // The physical ID is read as a 16-bit number and cast to AxID. Text such as
                  // "70000" exceeds UInt16, so Convert throws OverflowException and the catch
                  // below reports it.
                  m_Axis.PhyID = (Advantech.Motion.AxID)Convert.ToUInt16(e.Row.ItemArray[1]);
                  break;
               case "PPU":
                  // Unsigned settings reject negative text. For example, "-5" makes
                  // Convert.ToUInt32 throw OverflowException, so PPU is not assigned and the error
                  // is shown.
                  m_Axis.PPU = Convert.ToUInt32(e.Row.ItemArray[1]);
                  break;
               case "PPU Denominator":
                  m_Axis.PPUDenominator = Convert.ToUInt32(e.Row.ItemArray[1]);
                  break;
               case "Module Range":
                  m_Axis.ModuleRange = Convert.ToUInt32(e.Row.ItemArray[1]);
                  break;
               case "Max Velocity":
                  m_Axis.CfgMaxVel = Convert.ToDouble(e.Row.ItemArray[1]);
                  break;
               case "Max Acc":
                  m_Axis.CfgMaxAcc = Convert.ToDouble(e.Row.ItemArray[1]);
                  break;
               case "Max Dec":
                  m_Axis.CfgMaxDec = Convert.ToDouble(e.Row.ItemArray[1]);
                  break;
               case "Max Jerk":
                  m_Axis.CfgMaxJerk = Convert.ToDouble(e.Row.ItemArray[1]);
                  break;
               case "Vel High":
                  m_Axis.VelHigh = Convert.ToDouble(e.Row.ItemArray[1]);
                  break;
               case "Vel Low":
                  m_Axis.VelLow = Convert.ToDouble(e.Row.ItemArray[1]);
                  break;
               case "Acc":
                  m_Axis.Acc = Convert.ToDouble(e.Row.ItemArray[1]);
                  break;
               case "Dec":
                  m_Axis.Dec = Convert.ToDouble(e.Row.ItemArray[1]);
                  break;
               case "Jerk":
                  m_Axis.Jerk = Convert.ToDouble(e.Row.ItemArray[1]);
                  break;
               case "JerkFactor":
                  m_Axis.JerkFactor = Convert.ToDouble(e.Row.ItemArray[1]);
                  break;
               case "Kill Dec":
                  m_Axis.KillDec = Convert.ToDouble(e.Row.ItemArray[1]);
                  break;
               #region PulseInOut
               case "Pulse In Mode":
                  // From here most settings come from cmb_Temp rather than column 1. For example,
                  // picking the third combo item (SelectedIndex 2) stores enum value 2.
                  m_Axis.PulseInMode = (Advantech.Motion.PulseInMode)(cmb_Temp.SelectedIndex);
                  break;
               case "Pulse In Logic":
                  m_Axis.PulseInLogic = (Advantech.Motion.PulseInLogic)(cmb_Temp.SelectedIndex);
                  break;
               case "Pulse In Source":
                  m_Axis.PulseInSource = (Advantech.Motion.PulseInSource)(cmb_Temp.SelectedIndex);
                  break;
               case "Pulse In Max Frequency":
                  m_Axis.PulseInMaxFreq = (Advantech.Motion.PulseInMaxFreq)(cmb_Temp.SelectedIndex);
                  break;
               case "Pulse Out Mode":
                  // Pulse Out Mode is the one combo row turned into a single bit. Index 0 gives 1
                  // and index 2 gives 1 << 2 = 4, so the enum values are taken to be powers of two
                  // in combo order.
                  m_Axis.PulseOutMode = (Advantech.Motion.PulseOutMode)(1 << cmb_Temp.SelectedIndex);
                  break;
               case "Pulse Out Reverse":
                  m_Axis.PulseOutReverse = (Advantech.Motion.PulseOutReverse)(cmb_Temp.SelectedIndex);
                  break;

               case "Alarm Logic":
                  m_Axis.AlarmLogic = (Advantech.Motion.AlarmLogic)(cmb_Temp.SelectedIndex);
                  break;
               case "Alarm Enable":
                  m_Axis.AlarmEnable = (Advantech.Motion.AlarmEnable)(cmb_Temp.SelectedIndex);
                  break;
               case "Alarm React":
                  m_Axis.AlarmReact = (Advantech.Motion.AlarmReact)(cmb_Temp.SelectedIndex);
                  break;
               case "Alarm Comm Err Enable":
                  m_Axis.AlarmCommErrorEnable = (Advantech.Motion.AlarmEnable)(cmb_Temp.SelectedIndex);
                  break;

               case "IN1 Stop Logic":
                  m_Axis.IN1StopLogic = (Advantech.Motion.IN1StopLogic)(cmb_Temp.SelectedIndex);
                  break;
               case "IN1 Stop Enable":
                  m_Axis.IN1StopEnable = (Advantech.Motion.IN1StopEnable)(cmb_Temp.SelectedIndex);
                  break;
               case "IN1 Stop React":
                  m_Axis.IN1StopReact = (Advantech.Motion.IN1StopReact)(cmb_Temp.SelectedIndex);
                  break;

               case "IN2 Stop Logic":
                  m_Axis.IN2StopLogic = (Advantech.Motion.IN2StopLogic)(cmb_Temp.SelectedIndex);
                  break;
               case "IN2 Stop Enable":
                  m_Axis.IN2StopEnable = (Advantech.Motion.IN2StopEnable)(cmb_Temp.SelectedIndex);
                  break;
               case "IN2 Stop React":
                  m_Axis.IN2StopReact = (Advantech.Motion.IN2StopReact)(cmb_Temp.SelectedIndex);
                  break;

               case "IN4 Stop Logic":
                  m_Axis.IN4StopLogic = (Advantech.Motion.IN4StopLogic)(cmb_Temp.SelectedIndex);
                  break;
               case "IN4 Stop Enable":
                  m_Axis.IN4StopEnable = (Advantech.Motion.IN4StopEnable)(cmb_Temp.SelectedIndex);
                  break;
               case "IN4 Stop React":
                  m_Axis.IN4StopReact = (Advantech.Motion.IN4StopReact)(cmb_Temp.SelectedIndex);
                  break;

               case "IN5 Stop Logic":
                  m_Axis.IN5StopLogic = (Advantech.Motion.IN5StopLogic)(cmb_Temp.SelectedIndex);
                  break;
               case "IN5 Stop Enable":
                  m_Axis.IN5StopEnable = (Advantech.Motion.IN5StopEnable)(cmb_Temp.SelectedIndex);
                  break;
               case "IN5 Stop React":
                  m_Axis.IN5StopReact = (Advantech.Motion.IN5StopReact)(cmb_Temp.SelectedIndex);
                  break;

               case "Inp Enable":
                  m_Axis.InpEnable = (Advantech.Motion.InPositionEnable)(cmb_Temp.SelectedIndex);
                  break;
               case "Inp Logic":
                  m_Axis.InpLogic = (Advantech.Motion.InPositionLogic)(cmb_Temp.SelectedIndex);
                  break;

               case "Erc Logic":
                  m_Axis.ErcLogic = (Advantech.Motion.ERCLogic)(cmb_Temp.SelectedIndex);
                  break;
               case "Erc On Time":
                  m_Axis.ErcOnTime = (Advantech.Motion.ERCOnTime)(cmb_Temp.SelectedIndex);
                  break;
               case "Erc Off Time":
                  m_Axis.ErcOffTime = (Advantech.Motion.ERCOffTime)(cmb_Temp.SelectedIndex);
                  break;
               case "Erc Enable Mode":
                  // ERC enable mode is matched on the combo's text rather than its index, so item
                  // order does not matter here. Text that matches none of the names leaves
                  // ErcEnableMode unchanged.
                  switch (cmb_Temp.Text)
                  {
                     case "ERC_ON_DISABLE":
                        m_Axis.ErcEnableMode = global::Advantech.Motion.ERCModeEnable.ERC_ON_DISABLE;
                        break;
                     case "ERC_ON_HOME":
                        m_Axis.ErcEnableMode = global::Advantech.Motion.ERCModeEnable.ERC_ON_HOME;
                        break;
                     case "ERC_ON_MIO":
                        m_Axis.ErcEnableMode = global::Advantech.Motion.ERCModeEnable.ERC_ON_MIO;
                        break;
                     case "ERC_ON_HOME_MIO":
                        m_Axis.ErcEnableMode = global::Advantech.Motion.ERCModeEnable.ERC_ON_HOME_MIO;
                        break;
                     case "NOT_SUPPORT":
                        m_Axis.ErcEnableMode = global::Advantech.Motion.ERCModeEnable.NOT_SUPPORT;
                        break;
                     default:
                        break;
                  }
                  break;
               case "Rst Logic":
                  m_Axis.RstLogic = (Advantech.Motion.RstLogic)(cmb_Temp.SelectedIndex);
                  break;
               case "Sd Enable":
                  m_Axis.SdEnable = (Advantech.Motion.SDEnable)(cmb_Temp.SelectedIndex);
                  break;
               case "Sd Logic":
                  m_Axis.SdLogic = (Advantech.Motion.SDLogic)(cmb_Temp.SelectedIndex);
                  break;
               case "Sd React":
                  m_Axis.SdReact = (Advantech.Motion.SDReact)(cmb_Temp.SelectedIndex);
                  break;
               case "Sd Latch":
                  m_Axis.SdLatch = (Advantech.Motion.SDLatch)(cmb_Temp.SelectedIndex);
                  break;

               case "HLMT React":
                  m_Axis.ElReact = (Advantech.Motion.HLmtReact)(cmb_Temp.SelectedIndex);
                  break;
               // Changing the common hard-limit logic also refreshes the HLMT+ and HLMT- rows. If
               // either row's text differs, writing it raises RowChanged again on this same
               // handler. That nested call takes the HLMT+ Logic or HLMT- Logic case, which reads
               // cmb_Temp.SelectedIndex, still the index just picked for HLMT Logic.
               case "HLMT Logic":
                  m_Axis.ElLogic = (Advantech.Motion.HLmtLogic)(cmb_Temp.SelectedIndex);
                  this.UpdatePelLogic();
                  this.UpdateMelLogic();
                  break;
               // A one-sided logic change refreshes the common HLMT Logic row from m_Axis.ElLogic,
               // read after the new side value has been assigned.
               case "HLMT+ Logic":
                  m_Axis.PelLogic = (Advantech.Motion.HLmtLogic)(cmb_Temp.SelectedIndex);
                  this.UpdateElLogic();
                  break;
               case "HLMT- Logic":
                  m_Axis.MelLogic = (Advantech.Motion.HLmtLogic)(cmb_Temp.SelectedIndex);
                  this.UpdateElLogic();
                  break;
               case "HLMT Enable":
                  m_Axis.ElEnable = (Advantech.Motion.HLmtEnable)(cmb_Temp.SelectedIndex);
                  break;
               case "HLMT+ Enable":
                  m_Axis.PelEnable = (Advantech.Motion.HLmtEnable)(cmb_Temp.SelectedIndex);
                  break;
               case "HLMT- Enable":
                  m_Axis.MelEnable = (Advantech.Motion.HLmtEnable)(cmb_Temp.SelectedIndex);
                  break;
               case "HLMT- Tolerance Enable":
                  m_Axis.MelToleranceEnable = (Advantech.Motion.HLmtToleranceEnable)(cmb_Temp.SelectedIndex);
                  break;
               case "HLMT+ Tolerance Enable":
                  m_Axis.PelToleranceEnable = (Advantech.Motion.HLmtToleranceEnable)(cmb_Temp.SelectedIndex);
                  break;
               case "HLMT- Tolerance Value":
                  m_Axis.MelToleranceValue = Convert.ToDouble(e.Row.ItemArray[1]);
                  break;
               case "HLMT+ Tolerance Value":
                  m_Axis.PelToleranceValue = Convert.ToDouble(e.Row.ItemArray[1]);
                  break;

               case "SLMT Mel Enable":
                  m_Axis.SwMelEnable = (Advantech.Motion.SwLmtEnable)(cmb_Temp.SelectedIndex);
                  break;
               case "SLMT Pel Enable":
                  m_Axis.SwPelEnable = (Advantech.Motion.SwLmtEnable)(cmb_Temp.SelectedIndex);
                  break;
               case "SLMTP React":
                  m_Axis.SwPelReact = (Advantech.Motion.SwLmtReact)(cmb_Temp.SelectedIndex);
                  break;
               case "SLMTN React":
                  m_Axis.SwMelReact = (Advantech.Motion.SwLmtReact)(cmb_Temp.SelectedIndex);
                  break;
               case "SLMTP Value":
                  m_Axis.SwPelValue = Convert.ToDouble(e.Row.ItemArray[1]);
                  break;
               case "SLMTN Value":
                  m_Axis.SwMelValue = Convert.ToDouble(e.Row.ItemArray[1]);
                  break;
               case "SLMT- Tolerance Enable":
                  m_Axis.SwMelToleranceEnable = (Advantech.Motion.SwLmtToleranceEnable)(cmb_Temp.SelectedIndex);
                  break;
               case "SLMT+ Tolerance Enable":
                  m_Axis.SwPelToleranceEnable = (Advantech.Motion.SwLmtToleranceEnable)(cmb_Temp.SelectedIndex);
                  break;
               case "SLMT- Tolerance Value":
                  m_Axis.SwMelToleranceValue = Convert.ToDouble(e.Row.ItemArray[1]);
                  break;
               case "SLMT+ Tolerance Value":
                  m_Axis.SwPelToleranceValue = Convert.ToDouble(e.Row.ItemArray[1]);
                  break;

               case "Home Cross Distance":
                  m_Axis.HomeCrossDistance = Convert.ToDouble(e.Row.ItemArray[1]);
                  break;
               case "Home Adjust Time":
                  m_Axis.HomeAdjustTime = Convert.ToUInt32(e.Row.ItemArray[1]);
                  break;
               case "Home Ex Switch Mode":
                  m_Axis.HomeExSwitchMode = (Advantech.Motion.HomeExSwitchMode)cmb_Temp.SelectedIndex;
                  break;
               case "ORG Logic":
                  m_Axis.OrgLogic = (Advantech.Motion.ORGLogic)(cmb_Temp.SelectedIndex);
                  break;
               case "ORG React":
                  m_Axis.OrgReact = (Advantech.Motion.ORGReact)(cmb_Temp.SelectedIndex);
                  break;
               case "EZ Logic":
                  m_Axis.EzLogic = (Advantech.Motion.EZLogic)(cmb_Temp.SelectedIndex);
                  break;
               case "Home Reset Enable":
                  m_Axis.HomeResetEnable = (Advantech.Motion.HomeReset)(cmb_Temp.SelectedIndex);
                  break;
               case "Home Offset Distance":
                  m_Axis.HomeOffsetDistance = Convert.ToDouble(e.Row.ItemArray[1]);
                  break;
               case "Home Offset Velocity":
                  m_Axis.HomeOffsetVel = Convert.ToDouble(e.Row.ItemArray[1]);
                  break;

               case "Backlash Enable":
                  m_Axis.BacklashEnable = (Advantech.Motion.BacklashEnable)(cmb_Temp.SelectedIndex);
                  break;
               case "Backlash Pulses":
                  m_Axis.BacklashPulses = Convert.ToUInt32(e.Row.ItemArray[1]);
                  break;
               case "Backlash Velocity":
                  m_Axis.BacklashVel = Convert.ToDouble(e.Row.ItemArray[1]);
                  break;

               case "Vibration Enable":
                  m_Axis.VibrationEnable = (Advantech.Motion.VIBRAEnable)(cmb_Temp.SelectedIndex);
                  break;
               case "Vibration Reverse Time":
                  m_Axis.VibrationReverseTime = Convert.ToUInt32(e.Row.ItemArray[1]);
                  break;
               case "Vibration Forward Time":
                  m_Axis.VibrationForwardTime = Convert.ToUInt32(e.Row.ItemArray[1]);
                  break;

               case "Ext Master Src":
                  m_Axis.ExtMasterSrc = (Advantech.Motion.ExtMasterSrc)cmb_Temp.SelectedIndex;
                  break;
               case "Ext Sel Enable":
                  m_Axis.ExtSelEnable = (Advantech.Motion.ExtSelEnable)cmb_Temp.SelectedIndex;
                  break;
               case "Ext Pulse In Mode":
                  m_Axis.ExtPulseInMode = (Advantech.Motion.ExtPulseInMode)cmb_Temp.SelectedIndex;
                  break;
               case "Ext Pulse Num":
                  m_Axis.ExtPulseNum = Convert.ToUInt32(e.Row.ItemArray[1]);
                  break;
               case "Ext Preset Num":
                  m_Axis.ExtPresetNum = Convert.ToUInt32(e.Row.ItemArray[1]);
                  break;
               case "AuxOut Enable":
                  m_Axis.AuxOutEnable = (Advantech.Motion.AuxOutEnable)cmb_Temp.SelectedIndex;
                  break;
               case "AuxOut Time":
                  m_Axis.AuxOutTime = Convert.ToUInt32(e.Row.ItemArray[1]);
                  break;
               case "GenDo Enable":
                  m_Axis.GenDoEnable = (Advantech.Motion.GenDoEnable)cmb_Temp.SelectedIndex;
                  break;

               case "Compare Source":
                  m_Axis.CompareSource = (Advantech.Motion.CmpSource)cmb_Temp.SelectedIndex;
                  break;
               case "Compare Method":
                  m_Axis.CompareMethod = (Advantech.Motion.CmpMethod)cmb_Temp.SelectedIndex;
                  break;
               case "Compare Pulse Mode":
                  m_Axis.ComparePulseMode = (Advantech.Motion.CmpPulseMode)cmb_Temp.SelectedIndex;
                  break;
               case "Compare Pulse Logic":
                  m_Axis.ComparePulseLogic = (Advantech.Motion.CmpPulseLogic)cmb_Temp.SelectedIndex;
                  break;
               case "Compare Pulse Width":
                  m_Axis.ComparePulseWidth = (Advantech.Motion.CmpPulseWidth)cmb_Temp.SelectedIndex;
                  break;
               case "Compare Pulse Width Ex":
                  m_Axis.ComparePulseWidthEx = Convert.ToUInt32(e.Row.ItemArray[1]);
                  break;
               case "Compare Enable":
                  m_Axis.CompareEnable = (Advantech.Motion.CmpEnable)cmb_Temp.SelectedIndex;
                  break;

               case "Latch Enable":
                  m_Axis.LatchEnable = (Advantech.Motion.LatchEnable)cmb_Temp.SelectedIndex;
                  break;
               case "Latch Logic":
                  m_Axis.LatchLogic = (Advantech.Motion.LatchLogic)cmb_Temp.SelectedIndex;
                  break;

               case "Latch Buf Enable":
                  m_Axis.LatchBufEnable = (Advantech.Motion.LatchBufEnable)cmb_Temp.SelectedIndex;
                  break;
               case "Latch Buf Min Dist":
                  // Here any exception from converting or assigning is dropped. Text that is not a
                  // number leaves LatchBufMinDist unassigned, and no message box appears for this
                  // row.
                  try
                  {
                     m_Axis.LatchBufMinDist = Convert.ToDouble(e.Row.ItemArray[1]);
                  }
                  catch (Exception) { }
                  break;
               case "Latch Buf Event Num":
                  m_Axis.LatchBufEventNum = Convert.ToUInt32(e.Row.ItemArray[1]);
                  break;
               case "Latch Buf Source":
                  m_Axis.LatchBufSource = (Advantech.Motion.LatchBufSource)cmb_Temp.SelectedIndex;
                  break;
               case "Latch Buf AxisID":
                  m_Axis.LatchBufAxisID = (Advantech.Motion.LatchBufAxisID)cmb_Temp.SelectedIndex;
                  break;
               case "Latch Buf Edge":
                  m_Axis.LatchBufEdge = (Advantech.Motion.LatchBufEdge)cmb_Temp.SelectedIndex;
                  break;

               case "CamDO Enable":
                  m_Axis.CamDOEnable = (Advantech.Motion.CamDOEnable)cmb_Temp.SelectedIndex;
                  break;
               case "CamDO Logic":
                  m_Axis.CamDOLogic = (Advantech.Motion.CamDOLogic)cmb_Temp.SelectedIndex;
                  break;
               case "CamDO Compare Source":
                  m_Axis.CamDOCmpSrc = (Advantech.Motion.CamDOCmpSrc)cmb_Temp.SelectedIndex;
                  break;
               case "CamDO Mode":
                  m_Axis.CamDOMode = (Advantech.Motion.CamDOMode)cmb_Temp.SelectedIndex;
                  break;
               case "CamDO Direction":
                  m_Axis.CamDODir = (Advantech.Motion.CamDODir)cmb_Temp.SelectedIndex;
                  break;
               case "CamDO Low Limit":
                  m_Axis.CamDOLoLimit = Convert.ToDouble(e.Row.ItemArray[1]);
                  break;
               case "CamDO High Limit":
                  m_Axis.CamDOHiLimit = Convert.ToDouble(e.Row.ItemArray[1]);
                  break;

               case "Simulate Start Source":
                  // Like Erc Enable Mode, this is matched on text. The TRIGP and STOP names run
                  // from AX0 to AX7, and text outside the listed names leaves SimStartSource
                  // unchanged.
                  switch (cmb_Temp.Text)
                  {
                     case "SIM_DISABLE":
                        m_Axis.SimStartSource = global::Advantech.Motion.SimStartSource.SIM_DISABLE;
                        break;
                     case "SIM_ON_START":
                        m_Axis.SimStartSource = global::Advantech.Motion.SimStartSource.SIM_ON_START;
                        break;
                     case "SIM_TRIGP_AX0":
                        m_Axis.SimStartSource = global::Advantech.Motion.SimStartSource.SIM_TRIGP_AX0;
                        break;
                     case "SIM_TRIGP_AX1":
                        m_Axis.SimStartSource = global::Advantech.Motion.SimStartSource.SIM_TRIGP_AX1;
                        break;
                     case "SIM_TRIGP_AX2":
                        m_Axis.SimStartSource = global::Advantech.Motion.SimStartSource.SIM_TRIGP_AX2;
                        break;
                     case "SIM_TRIGP_AX3":
                        m_Axis.SimStartSource = global::Advantech.Motion.SimStartSource.SIM_TRIGP_AX3;
                        break;
                     case "SIM_TRIGP_AX4":
                        m_Axis.SimStartSource = global::Advantech.Motion.SimStartSource.SIM_TRIGP_AX4;
                        break;
                     case "SIM_TRIGP_AX5":
                        m_Axis.SimStartSource = global::Advantech.Motion.SimStartSource.SIM_TRIGP_AX5;
                        break;
                     case "SIM_TRIGP_AX6":
                        m_Axis.SimStartSource = global::Advantech.Motion.SimStartSource.SIM_TRIGP_AX6;
                        break;
                     case "SIM_TRIGP_AX7":
                        m_Axis.SimStartSource = global::Advantech.Motion.SimStartSource.SIM_TRIGP_AX7;
                        break;
                     case "SIM_STOP_AX0":
                        m_Axis.SimStartSource = global::Advantech.Motion.SimStartSource.SIM_STOP_AX0;
                        break;
                     case "SIM_STOP_AX1":
                        m_Axis.SimStartSource = global::Advantech.Motion.SimStartSource.SIM_STOP_AX1;
                        break;
                     case "SIM_STOP_AX2":
                        m_Axis.SimStartSource = global::Advantech.Motion.SimStartSource.SIM_STOP_AX2;
                        break;
                     case "SIM_STOP_AX3":
                        m_Axis.SimStartSource = global::Advantech.Motion.SimStartSource.SIM_STOP_AX3;
                        break;
                     case "SIM_STOP_AX4":
                        m_Axis.SimStartSource = global::Advantech.Motion.SimStartSource.SIM_STOP_AX4;
                        break;
                     case "SIM_STOP_AX5":
                        m_Axis.SimStartSource = global::Advantech.Motion.SimStartSource.SIM_STOP_AX5;
                        break;
                     case "SIM_STOP_AX6":
                        m_Axis.SimStartSource = global::Advantech.Motion.SimStartSource.SIM_STOP_AX6;
                        break;
                     case "SIM_STOP_AX7":
                        m_Axis.SimStartSource = global::Advantech.Motion.SimStartSource.SIM_STOP_AX7;
                        break;
                     case "NOT_SUPPORT":
                        m_Axis.SimStartSource = global::Advantech.Motion.SimStartSource.NOT_SUPPORT;
                        break;
                     default:
                        break;
                  }
                  break;
               #endregion
               #region DI Filter
               // Each digital-input filter row casts its combo index to the same DIFilterTime
               // enum, so index 1 means the same filter time on every one of these rows.
               case "ALM Filter Time":
                  m_Axis.ALMFilterTime = (Advantech.Motion.DIFilterTime)cmb_Temp.SelectedIndex;
                  break;
               case "LMT+ Filter Time":
                  m_Axis.LMTPFilterTime = (Advantech.Motion.DIFilterTime)cmb_Temp.SelectedIndex;
                  break;
               case "LMT- Filter Time":
                  m_Axis.LMTNFilterTime = (Advantech.Motion.DIFilterTime)cmb_Temp.SelectedIndex;
                  break;
               case "IN1 Filter Time":
                  m_Axis.IN1FilterTime = (Advantech.Motion.DIFilterTime)cmb_Temp.SelectedIndex;
                  break;
               case "IN2 Filter Time":
                  m_Axis.IN2FilterTime = (Advantech.Motion.DIFilterTime)cmb_Temp.SelectedIndex;
                  break;
               case "ORG Filter Time":
                  m_Axis.ORGFilterTime = (Advantech.Motion.DIFilterTime)cmb_Temp.SelectedIndex;
                  break;
               case "IN4 Filter Time":
                  m_Axis.IN4FilterTime = (Advantech.Motion.DIFilterTime)cmb_Temp.SelectedIndex;
                  break;
               case "IN5 Filter Time":
                  m_Axis.IN5FilterTime = (Advantech.Motion.DIFilterTime)cmb_Temp.SelectedIndex;
                  break;
               #endregion

               #region JogCurve&HomeingCurve
               case "Jog VLTime":
                  m_Axis.JogVLTime = Convert.ToUInt32(e.Row.ItemArray[1]);
                  break;
               case "Jog Vel Low":
                  m_Axis.JogVelLow = Convert.ToDouble(e.Row.ItemArray[1]);
                  break;
               case "Jog Vel High":
                  m_Axis.JogVelHigh = Convert.ToDouble(e.Row.ItemArray[1]);
                  break;
               case "Jog Acc":
                  m_Axis.JogAcc = Convert.ToDouble(e.Row.ItemArray[1]);
                  break;
               case "Jog Dec":
                  m_Axis.JogDec = Convert.ToDouble(e.Row.ItemArray[1]);
                  break;
               case "Jog Jerk":
                  m_Axis.JogJerk = Convert.ToDouble(e.Row.ItemArray[1]);
                  break;
               case "Home Vel Low":
                  m_Axis.HomeVelLow = Convert.ToDouble(e.Row.ItemArray[1]);
                  break;
               case "Home Vel High":
                  m_Axis.HomeVelHigh = Convert.ToDouble(e.Row.ItemArray[1]);
                  break;
               case "Home Acc":
                  m_Axis.HomeAcc = Convert.ToDouble(e.Row.ItemArray[1]);
                  break;
               case "Home Dec":
                  m_Axis.HomeDec = Convert.ToDouble(e.Row.ItemArray[1]);
                  break;
               case "Home Jerk":
                  m_Axis.HomeJerk = Convert.ToDouble(e.Row.ItemArray[1]);
                  break;
               #endregion

               case "Max Error Count":
                  m_Axis.MaxErrorCnt = Convert.ToDouble(e.Row.ItemArray[1]);
                  break;
               case "SvOn Logic":
                  m_Axis.SvOnLogic = (Advantech.Motion.SvOnLogic)(cmb_Temp.SelectedIndex);
                  break;
               // Any other name leaves the axis untouched without an error.
               default:
                  break;
            }
         }
         catch (Exception ex)
         {
            // Shows the full exception text and returns. The table row already holds the new text
            // at this point, so the grid and the axis can disagree after a failed edit.
            MessageBox.Show(ex.ToString(), "AdvantechMotion", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
         }
      }

      /// <summary>
      /// Brings the HLMT Logic row in line with m_Axis.ElLogic, scanning DT from the top and
      /// stopping at the first row with that name. Writing only when the text differs means no
      /// RowChanged is raised when nothing changed, which ends the chain of updates started by a
      /// logic edit.
      /// </summary>
      private void UpdateElLogic()
      {
         for (int i = 0; i < this.DT.Rows.Count; i++)
         {
            if (this.DT.Rows[i][0].ToString() == "HLMT Logic")
            {
               if (this.DT.Rows[i][1].ToString() != this.m_Axis.ElLogic.ToString())
               {
                  this.DT.Rows[i][1] = this.m_Axis.ElLogic;
               }
               break;
            }
         }
      }
      /// <summary>
      /// Runs the same search for the HLMT+ Logic row, filling it from m_Axis.PelLogic after the
      /// common logic has been changed.
      /// </summary>
      private void UpdatePelLogic()
      {
         for (int i = 0; i < this.DT.Rows.Count; i++)
         {
            if (this.DT.Rows[i][0].ToString() == "HLMT+ Logic")
            {
               if (this.DT.Rows[i][1].ToString() != this.m_Axis.PelLogic.ToString())
               {
                  this.DT.Rows[i][1] = this.m_Axis.PelLogic;
               }
               break;
            }
         }
      }
      /// <summary>
      /// Searches for the HLMT- Logic row and writes m_Axis.MelLogic into it, stopping at the first
      /// row with that name.
      /// </summary>
      private void UpdateMelLogic()
      {
         for (int i = 0; i < this.DT.Rows.Count; i++)
         {
            if (this.DT.Rows[i][0].ToString() == "HLMT- Logic")
            {
               if (this.DT.Rows[i][1].ToString() != this.m_Axis.PelLogic.ToString())
               {
                  this.DT.Rows[i][1] = this.m_Axis.MelLogic;
               }
               break;
            }
         }
      }

      /// <summary>
      /// Setting the axis refills the grid of the selected group from it.
      /// </summary>
      [Description("This AxisSetupView belongs to which axis.")]
      [Category("System")]
      public Axis Axis
      {
         get { return m_Axis; }
         // Assigning an axis reruns the tree selection handler for the current node, so the grid
         // is rebuilt from the new axis. With no node selected, the grid keeps its old rows until
         // a node is picked. Null is accepted, and DT_RowChanged then ignores edits.
         set { m_Axis = value; if (treeView1.SelectedNode != null) treeView1_AfterSelect(treeView1, new TreeViewEventArgs(treeView1.SelectedNode)); }
      }

      /// <summary>
      /// Rebuilds the grid for the node just selected. The combo editor is hidden and the picture
      /// panel collapsed first, so neither carries over from a row edited in the previous group.
      /// </summary>
      private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
      {
         DT.Clear();
         // The flag is set before the refill, so rows added by InitSelectNodeProperties are not
         // written to the axis.
         IsDTInit = true;
         cmb_Temp.Visible = false;
         panel1.Height = 0;
         InitSelectNodeProperties();
         // The index comes from treeView1.SelectedNode rather than e.Node, which is the same node
         // when called from the Axis setter. TreeNode.Index is the node's position among its
         // siblings, not across the whole tree.
         SelectedNodeIndex = treeView1.SelectedNode.Index;
      }

      /// <summary>
      /// Shows or hides the pulse-output diagram under the grid. The image comes from one of two
      /// image lists, chosen by the axis' current PulseOutReverse setting. ImageIndex is the combo
      /// index of the chosen pulse mode, so both lists are expected to follow the combo's item
      /// order.
      /// </summary>
      private void ShowPulseOutPic(bool ShowPic, int ImageIndex)
      {
         if (ShowPic)
         {
            // A height of 110 opens the panel that holds the picture, and height 0 below hides it
            // again.
            panel1.Height = 110;
            // PulseOutReverse is read from m_Axis, so this needs an axis to be set. The diagram
            // follows the reverse setting already stored on the axis, not one still being edited.
            if (m_Axis.PulseOutReverse != Advantech.Motion.PulseOutReverse.REVERSE_ENABLE)
            {
               // An index outside the list keeps whatever image was shown before, even though the
               // panel still opens.
               if (ImageIndex >= 0 && ImageIndex < imageList_Pic.Images.Count)
               {
                  pictureBox1.Image = imageList_Pic.Images[ImageIndex];
               }
            }
            else
            {
               if (ImageIndex >= 0 && ImageIndex < imageList_PulseOutReverse.Images.Count)
               {
                  pictureBox1.Image = imageList_PulseOutReverse.Images[ImageIndex];
               }
            }

         }
         else
         {
            pictureBox1.Image = null;
            panel1.Height = 0;

         }
      }

      /// <summary>
      /// Runs when the user picks an item in the floating combo editor, writing the chosen text
      /// into the grid's current cell. For enumerated rows, DT_RowChanged takes the value from this
      /// combo's SelectedIndex, not from that text.
      /// </summary>
      private void cmb_Temp_SelectedIndexChanged(object sender, EventArgs e)
      {
         // CurrentCell is used without a null check, so this handler relies on a cell being
         // current while the combo is in use.
         dataGridView1.CurrentCell.Value = ((ComboBox)sender).Text;

         // Only the Pulse Out Mode row has a diagram, and picking a value for any other row clears
         // the picture and collapses the panel.
         if (dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells[0].Value.ToString() == "Pulse Out Mode")
         {
            // The NOT_SUPPORT entry hides the diagram. Every other mode shows the picture at the
            // same index as its combo item, so the third item shows image 2.
            if (cmb_Temp.Text != "NOT_SUPPORT")
            {
               ShowPulseOutPic(true, cmb_Temp.SelectedIndex);
            }
            else
            {
               ShowPulseOutPic(false, cmb_Temp.SelectedIndex);
            }
         }
         else
         {
            this.pictureBox1.Image = null;
            panel1.Height = 0;
         }
      }

      private void dataGridView1_CurrentCellChanged(object sender, EventArgs e)
      {
      }

      /// <summary>
      /// Gives each value cell a hint built from the setting name in column 0 of its row, for
      /// example "Click here,you can set axis' PPU" for the PPU row. RowIndex &gt;= 0 leaves out
      /// the header row, and += appends to any text already set for the cell.
      /// </summary>
      private void dataGridView1_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
      {
         if (e.ColumnIndex == 1 && e.RowIndex >= 0)
         {
            e.ToolTipText += "Click here,you can set axis' " + this.dataGridView1[0, e.RowIndex].Value.ToString();
         }
      }
   }
}
