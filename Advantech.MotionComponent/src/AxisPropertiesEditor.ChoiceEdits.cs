/*
 * Applies a choice picked in the floating combo box of the axis property grid to the Axis being
 * edited, then refreshes the grid. The single handler reads the label in column 0 of the current
 * row and uses it to pick the matching Axis property. It converts the selection, writes it through
 * that property's TypeDescriptor entry, and puts the value read back from m_Axis into the cell. It
 * then shows or hides the pulse-output picture panel, based on the same row label and on cmb_Temp.
 * The grid's current cell and m_Axis are shared with the rest of the form, so the handler needs a
 * current cell whenever the combo box changes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Advantech.Motion;
using Advantech.MotionComponent;
namespace Advantech.MotionComponent
{
	public partial class AxisPropertiesEditor : System.Windows.Forms.Form, IMessageFilter
	{
		/// <summary>
		/// Runs on every change of the combo's selected index, including changes made by code that
		/// fills or presets the list, so the grid's current cell must already be the row being
		/// edited. Each switch branch reads the choice from sender, but the picture block at the
		/// end reads cmb_Temp, so the picture follows cmb_Temp's selection.
		/// </summary>
		void cmb_Temp_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The raw combo text goes into the cell first. Rows matched by the switch overwrite it
			// with the value read back from m_Axis. Rows that fall to default keep this text as
			// their only update.
			this.dataGridView1.CurrentCell.Value = ((System.Windows.Forms.ComboBox)sender).Text;
			// Dispatch uses the display label in the first column, compared exactly and
			// case-sensitively, not the property name. Many labels differ from the property they
			// drive: "HLMT React", for example, drives ElReact. If the label cell holds null,
			// ToString throws before any case runs.
			switch (dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells[0].Value.ToString())
			{
				// Every branch follows one pattern: find the named property in TypeDescriptor's
				// property collection for Axis, set it on m_Axis through that descriptor, then
				// read the property back into the cell. The grid therefore shows what the setter
				// kept, not what was picked. The name string must match an Axis property exactly;
				// otherwise the lookup returns null and the SetValue call throws.
				case "UseDesignValue":
					// UseDesignValue is the only boolean row. Convert.ToBoolean accepts a bool
					// item or a string such as "True" or "False", and turns a null item into
					// false. The cell then shows the bool that m_Axis holds.
					TypeDescriptor.GetProperties(typeof(Axis))["UseDesignValue"].SetValue(this.m_Axis, Convert.ToBoolean(((System.Windows.Forms.ComboBox)sender).SelectedItem) );
					this.dataGridView1.CurrentCell.Value = this.m_Axis.UseDesignValue;
					break;
				case "PhyID":
					// The physical ID comes from the item's position in the list, not from the
					// item itself. Picking the third entry gives SelectedIndex 2, which becomes
					// Int16 2 and then (AxID)2. The list must therefore be ordered by AxID value
					// starting at zero, because the enum cast does no range check.
					TypeDescriptor.GetProperties(typeof(Axis))["PhyID"].SetValue(this.m_Axis, (AxID)Convert.ToInt16(((System.Windows.Forms.ComboBox)sender).SelectedIndex));
					// The cast to uint makes the cell show the numeric ID rather than the enum
					// member name.
					this.dataGridView1.CurrentCell.Value = (uint)this.m_Axis.PhyID;
					break;
				case "Pulse In Mode":
					// From here on, most rows unbox SelectedItem directly to the property's enum
					// type. The combo must hold boxed values of exactly that enum. A string or a
					// different enum type in the list raises InvalidCastException, and a null item
					// raises NullReferenceException.
					TypeDescriptor.GetProperties(typeof(Axis))["PulseInMode"].SetValue(this.m_Axis, (PulseInMode)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.PulseInMode;
					break;
				case "Pulse In Logic":
					TypeDescriptor.GetProperties(typeof(Axis))["PulseInLogic"].SetValue(this.m_Axis, (PulseInLogic)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.PulseInLogic;
					break;
				case "Pulse In Source":
					TypeDescriptor.GetProperties(typeof(Axis))["PulseInSource"].SetValue(this.m_Axis, (PulseInSource)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.PulseInSource;
					break;
				case "Pulse In Max Frequency":
					TypeDescriptor.GetProperties(typeof(Axis))["PulseInMaxFreq"].SetValue(this.m_Axis, (PulseInMaxFreq)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.PulseInMaxFreq;
					break;
				case "Pulse Out Mode":
					// Pulse Out Mode is the only row whose choice also drives the picture handled
					// after the switch. Its value is stored here like the others before the
					// picture is chosen.
					TypeDescriptor.GetProperties(typeof(Axis))["PulseOutMode"].SetValue(this.m_Axis, (PulseOutMode)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.PulseOutMode;
					break;
				case "Alarm Logic":
					TypeDescriptor.GetProperties(typeof(Axis))["AlarmLogic"].SetValue(this.m_Axis, (AlarmLogic)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.AlarmLogic;
					break;
				case "Alarm Enable":
					TypeDescriptor.GetProperties(typeof(Axis))["AlarmEnable"].SetValue(this.m_Axis, (Advantech.Motion.AlarmEnable)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.AlarmEnable;
					break;
				case "Alarm Comm Err Enable":
					// The descriptor name and the read-back both use AlarmCommErrorEnable, the
					// property's name, while the row label is shorter.
					TypeDescriptor.GetProperties(typeof(Axis))["AlarmCommErrorEnable"].SetValue(this.m_Axis, (Advantech.Motion.AlarmEnable)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					// The read-back is cast to AlarmEnable, the same type the setter was given, so
					// the cell holds an AlarmEnable value.
					this.dataGridView1.CurrentCell.Value = (Advantech.Motion.AlarmEnable)this.m_Axis.AlarmCommErrorEnable;
					break;
				case "Alarm React":
					TypeDescriptor.GetProperties(typeof(Axis))["AlarmReact"].SetValue(this.m_Axis, (Advantech.Motion.AlarmReact)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.AlarmReact;
					break;
				case "IN1 Stop Logic":
					// The IN1, IN2, IN4 and IN5 rows each cast to their own Logic, Enable and
					// React enum types. A combo list filled for one input fails the unboxing when
					// used for another input.
					TypeDescriptor.GetProperties(typeof(Axis))["IN1StopLogic"].SetValue(this.m_Axis, (IN1StopLogic)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.IN1StopLogic;
					break;
				case "IN1 Stop Enable":
					TypeDescriptor.GetProperties(typeof(Axis))["IN1StopEnable"].SetValue(this.m_Axis, (IN1StopEnable)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.IN1StopEnable;
					break;
				case "IN1 Stop React":
					TypeDescriptor.GetProperties(typeof(Axis))["IN1StopReact"].SetValue(this.m_Axis, (IN1StopReact)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.IN1StopReact;
					break;
				case "IN2 Stop Logic":
					TypeDescriptor.GetProperties(typeof(Axis))["IN2StopLogic"].SetValue(this.m_Axis, (IN2StopLogic)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.IN2StopLogic;
					break;
				case "IN2 Stop Enable":
					TypeDescriptor.GetProperties(typeof(Axis))["IN2StopEnable"].SetValue(this.m_Axis, (IN2StopEnable)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.IN2StopEnable;
					break;
				case "IN2 Stop React":
					TypeDescriptor.GetProperties(typeof(Axis))["IN2StopReact"].SetValue(this.m_Axis, (IN2StopReact)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.IN2StopReact;
					break;
				case "IN4 Stop Logic":
					TypeDescriptor.GetProperties(typeof(Axis))["IN4StopLogic"].SetValue(this.m_Axis, (IN4StopLogic)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.IN4StopLogic;
					break;
				case "IN4 Stop Enable":
					TypeDescriptor.GetProperties(typeof(Axis))["IN4StopEnable"].SetValue(this.m_Axis, (IN4StopEnable)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.IN4StopEnable;
					break;
				case "IN4 Stop React":
					TypeDescriptor.GetProperties(typeof(Axis))["IN4StopReact"].SetValue(this.m_Axis, (IN4StopReact)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.IN4StopReact;
					break;
				case "IN5 Stop Logic":
					TypeDescriptor.GetProperties(typeof(Axis))["IN5StopLogic"].SetValue(this.m_Axis, (IN5StopLogic)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.IN5StopLogic;
					break;
				case "IN5 Stop Enable":
					TypeDescriptor.GetProperties(typeof(Axis))["IN5StopEnable"].SetValue(this.m_Axis, (IN5StopEnable)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.IN5StopEnable;
					break;
				case "IN5 Stop React":
					TypeDescriptor.GetProperties(typeof(Axis))["IN5StopReact"].SetValue(this.m_Axis, (IN5StopReact)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.IN5StopReact;
					break;
				case "Inp Enable":
					// The Inp rows cast to InPositionEnable and InPositionLogic, while the
					// properties they set are named InpEnable and InpLogic. The descriptor string
					// must keep the property spelling.
					TypeDescriptor.GetProperties(typeof(Axis))["InpEnable"].SetValue(this.m_Axis, (InPositionEnable)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.InpEnable;
					break;
				case "Inp Logic":
					TypeDescriptor.GetProperties(typeof(Axis))["InpLogic"].SetValue(this.m_Axis, (InPositionLogic)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.InpLogic;
					break;
				case "Erc Logic":
					// The Erc rows pair ERC-prefixed enum types with Erc-prefixed property names.
					// Both spellings must stay as they are for the cast and the descriptor lookup
					// to succeed.
					TypeDescriptor.GetProperties(typeof(Axis))["ErcLogic"].SetValue(this.m_Axis, (ERCLogic)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.ErcLogic;
					break;
				case "Erc On Time":
					TypeDescriptor.GetProperties(typeof(Axis))["ErcOnTime"].SetValue(this.m_Axis, (ERCOnTime)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.ErcOnTime;
					break;
				case "Erc Off Time":
					TypeDescriptor.GetProperties(typeof(Axis))["ErcOffTime"].SetValue(this.m_Axis, (ERCOffTime)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.ErcOffTime;
					break;
				case "Erc Enable Mode":
					TypeDescriptor.GetProperties(typeof(Axis))["ErcEnableMode"].SetValue(this.m_Axis, (ERCModeEnable)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.ErcEnableMode;
					break;
				case "Rst Logic":
					// Rst Logic has a single row, with no Enable or React rows beside it.
					TypeDescriptor.GetProperties(typeof(Axis))["RstLogic"].SetValue(this.m_Axis, (RstLogic)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.RstLogic;
					break;
				case "Sd Enable":
					// The Sd rows cast to SD-prefixed enum types and write the Sd-prefixed
					// properties of the same suffix.
					TypeDescriptor.GetProperties(typeof(Axis))["SdEnable"].SetValue(this.m_Axis, (SDEnable)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.SdEnable;
					break;
				case "Sd Logic":
					TypeDescriptor.GetProperties(typeof(Axis))["SdLogic"].SetValue(this.m_Axis, (SDLogic)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.SdLogic;
					break;
				case "Sd React":
					TypeDescriptor.GetProperties(typeof(Axis))["SdReact"].SetValue(this.m_Axis, (SDReact)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.SdReact;
					break;
				case "Sd Latch":
					TypeDescriptor.GetProperties(typeof(Axis))["SdLatch"].SetValue(this.m_Axis, (SDLatch)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.SdLatch;
					break;

				case "HLMT React":
					// The HLMT labels write El-, Pel- and Mel-prefixed properties. The plain label
					// drives the El property, "+" drives Pel, and "-" drives Mel.
					TypeDescriptor.GetProperties(typeof(Axis))["ElReact"].SetValue(this.m_Axis, (HLmtReact)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.ElReact;
					break;
				case "HLMT Logic":
					TypeDescriptor.GetProperties(typeof(Axis))["ElLogic"].SetValue(this.m_Axis, (HLmtLogic)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.ElLogic;
					break;
				case "HLMT Enable":
					TypeDescriptor.GetProperties(typeof(Axis))["ElEnable"].SetValue(this.m_Axis, (HLmtEnable)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.ElEnable;
					break;
				case "HLMT+ Enable":
					// The "+" and "-" enable rows reuse HLmtEnable, the same enum as the plain
					// HLMT Enable row, so one list of HLmtEnable values can serve all three.
					TypeDescriptor.GetProperties(typeof(Axis))["PelEnable"].SetValue(this.m_Axis, (HLmtEnable)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.PelEnable;
					break;
				case "HLMT- Enable":
					TypeDescriptor.GetProperties(typeof(Axis))["MelEnable"].SetValue(this.m_Axis, (HLmtEnable)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.MelEnable;
					break;
				case "HLMT- Tolerance Enable":
					// Both tolerance rows share HLmtToleranceEnable. The "-" label sets
					// MelToleranceEnable and the "+" label sets PelToleranceEnable.
					TypeDescriptor.GetProperties(typeof(Axis))["MelToleranceEnable"].SetValue(this.m_Axis, (HLmtToleranceEnable)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.MelToleranceEnable;
					break;
				case "HLMT+ Tolerance Enable":
					TypeDescriptor.GetProperties(typeof(Axis))["PelToleranceEnable"].SetValue(this.m_Axis, (HLmtToleranceEnable)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.PelToleranceEnable;
					break;
				case "SLMT Mel Enable":
					// The SLMT labels write Sw-prefixed properties and share the SwLmt enum types
					// between the Mel and Pel sides.
					TypeDescriptor.GetProperties(typeof(Axis))["SwMelEnable"].SetValue(this.m_Axis, (SwLmtEnable)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.SwMelEnable;
					break;
				case "SLMT Pel Enable":
					TypeDescriptor.GetProperties(typeof(Axis))["SwPelEnable"].SetValue(this.m_Axis, (SwLmtEnable)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.SwPelEnable;
					break;
				case "SLMTP React":
					// "SLMTP React" sets SwPelReact and "SLMTN React" sets SwMelReact, so P pairs
					// with Pel and N with Mel.
					TypeDescriptor.GetProperties(typeof(Axis))["SwPelReact"].SetValue(this.m_Axis, (SwLmtReact)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.SwPelReact;
					break;
				case "SLMTN React":
					TypeDescriptor.GetProperties(typeof(Axis))["SwMelReact"].SetValue(this.m_Axis, (SwLmtReact)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.SwMelReact;
					break;
				case "SLMT- Tolerance Enable":
					TypeDescriptor.GetProperties(typeof(Axis))["SwMelToleranceEnable"].SetValue(this.m_Axis, (SwLmtToleranceEnable)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.SwMelToleranceEnable;
					break;
				case "SLMT+ Tolerance Enable":
					TypeDescriptor.GetProperties(typeof(Axis))["SwPelToleranceEnable"].SetValue(this.m_Axis, (SwLmtToleranceEnable)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.SwPelToleranceEnable;
					break;
				case "Home Ex Switch Mode":
					// The home rows each write one property. The ORG and EZ labels map to the
					// OrgLogic, OrgReact and EzLogic properties.
					TypeDescriptor.GetProperties(typeof(Axis))["HomeExSwitchMode"].SetValue(this.m_Axis, (HomeExSwitchMode)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.HomeExSwitchMode;
					break;
				case "ORG Logic":
					TypeDescriptor.GetProperties(typeof(Axis))["OrgLogic"].SetValue(this.m_Axis, (ORGLogic)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.OrgLogic;
					break;
				case "ORG React":
					TypeDescriptor.GetProperties(typeof(Axis))["OrgReact"].SetValue(this.m_Axis, (ORGReact)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.OrgReact;
					break;
				case "EZ Logic":
					TypeDescriptor.GetProperties(typeof(Axis))["EzLogic"].SetValue(this.m_Axis, (EZLogic)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.EzLogic;
					break;
				case "Home Reset Enable":
					// The "Home Reset Enable" row casts to HomeReset, not to a type named after
					// the property HomeResetEnable.
					TypeDescriptor.GetProperties(typeof(Axis))["HomeResetEnable"].SetValue(this.m_Axis, (HomeReset)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.HomeResetEnable;
					break;
				case "Backlash Enable":
					TypeDescriptor.GetProperties(typeof(Axis))["BacklashEnable"].SetValue(this.m_Axis, (BacklashEnable)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.BacklashEnable;
					break;
				case "Vibration Enable":
					// "Vibration Enable" casts to VIBRAEnable, a type name that does not follow
					// the label or the property.
					TypeDescriptor.GetProperties(typeof(Axis))["VibrationEnable"].SetValue(this.m_Axis, (VIBRAEnable)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.VibrationEnable;
					break;
				case "Ext Master Src":
					// The Ext rows each set one property of the same name, using an enum type of
					// that name.
					TypeDescriptor.GetProperties(typeof(Axis))["ExtMasterSrc"].SetValue(this.m_Axis, (ExtMasterSrc)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.ExtMasterSrc;
					break;
				case "Ext Sel Enable":
					TypeDescriptor.GetProperties(typeof(Axis))["ExtSelEnable"].SetValue(this.m_Axis, (ExtSelEnable)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.ExtSelEnable;
					break;
				case "Ext Pulse In Mode":
					TypeDescriptor.GetProperties(typeof(Axis))["ExtPulseInMode"].SetValue(this.m_Axis, (ExtPulseInMode)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.ExtPulseInMode;
					break;
				case "AuxOut Enable":
					TypeDescriptor.GetProperties(typeof(Axis))["AuxOutEnable"].SetValue(this.m_Axis, (AuxOutEnable)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.AuxOutEnable;
					break;
				case "GenDo Enable":
					TypeDescriptor.GetProperties(typeof(Axis))["GenDoEnable"].SetValue(this.m_Axis, (GenDoEnable)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.GenDoEnable;
					break;
				case "Compare Source":
					// The Compare rows cast to Cmp-prefixed enum types and write Compare-prefixed
					// properties.
					TypeDescriptor.GetProperties(typeof(Axis))["CompareSource"].SetValue(this.m_Axis, (CmpSource)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.CompareSource;
					break;
				case "Compare Method":
					TypeDescriptor.GetProperties(typeof(Axis))["CompareMethod"].SetValue(this.m_Axis, (CmpMethod)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.CompareMethod;
					break;
				case "Compare Pulse Mode":
					TypeDescriptor.GetProperties(typeof(Axis))["ComparePulseMode"].SetValue(this.m_Axis, (CmpPulseMode)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.ComparePulseMode;
					break;
				case "Compare Pulse Logic":
					TypeDescriptor.GetProperties(typeof(Axis))["ComparePulseLogic"].SetValue(this.m_Axis, (CmpPulseLogic)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.ComparePulseLogic;
					break;
				case "Compare Pulse Width":
					TypeDescriptor.GetProperties(typeof(Axis))["ComparePulseWidth"].SetValue(this.m_Axis, (CmpPulseWidth)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.ComparePulseWidth;
					break;
				case "Compare Pulse Width Ex":
					// ComparePulseWidthEx is set with the CmpPulseWidth type, the same as the
					// Compare Pulse Width row. The read-back is cast to CmpPulseWidth so the cell
					// holds that enum type and not the property's own type.
					TypeDescriptor.GetProperties(typeof(Axis))["ComparePulseWidthEx"].SetValue(this.m_Axis, (CmpPulseWidth)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = (Advantech.Motion.CmpPulseWidth)this.m_Axis.ComparePulseWidthEx;
					break;
				case "Compare Enable":
					TypeDescriptor.GetProperties(typeof(Axis))["CompareEnable"].SetValue(this.m_Axis, (Advantech.Motion.CmpEnable)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.CompareEnable;
					break;
				case "Latch Enable":
					// The Latch rows cast SelectedIndex, an int, to the enum instead of unboxing
					// the item. The list position becomes the enum value: entry 0 gives value 0,
					// entry 2 gives value 2. The items' own types do not matter here. With no
					// selection the index is -1, and that value is passed on unchecked.
					TypeDescriptor.GetProperties(typeof(Axis))["LatchEnable"].SetValue(this.m_Axis, (Advantech.Motion.LatchEnable)((System.Windows.Forms.ComboBox)sender).SelectedIndex);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.LatchEnable;
					break;
				case "Latch Logic":
					TypeDescriptor.GetProperties(typeof(Axis))["LatchLogic"].SetValue(this.m_Axis, (LatchLogic)((System.Windows.Forms.ComboBox)sender).SelectedIndex);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.LatchLogic;
					break;
				case "Latch Buf Enable":
					// The Latch Buf rows follow the same index-to-enum rule, so each of their
					// lists must be ordered by enum value from zero.
					TypeDescriptor.GetProperties(typeof(Axis))["LatchBufEnable"].SetValue(this.m_Axis, (LatchBufEnable)((System.Windows.Forms.ComboBox)sender).SelectedIndex);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.LatchBufEnable;
					break;
				case "Latch Buf Source":
					TypeDescriptor.GetProperties(typeof(Axis))["LatchBufSource"].SetValue(this.m_Axis, (LatchBufSource)((System.Windows.Forms.ComboBox)sender).SelectedIndex);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.LatchBufSource;
					break;
				case "Latch Buf AxisID":
					TypeDescriptor.GetProperties(typeof(Axis))["LatchBufAxisID"].SetValue(this.m_Axis, (LatchBufAxisID)((System.Windows.Forms.ComboBox)sender).SelectedIndex);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.LatchBufAxisID;
					break;
				case "Latch Buf Edge":
					TypeDescriptor.GetProperties(typeof(Axis))["LatchBufEdge"].SetValue(this.m_Axis, (LatchBufEdge)((System.Windows.Forms.ComboBox)sender).SelectedIndex);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.LatchBufEdge;
					break;
				case "CamDO Enable":
					// The CamDO rows return to unboxing SelectedItem, so their lists must again
					// hold values of the exact enum type.
					TypeDescriptor.GetProperties(typeof(Axis))["CamDOEnable"].SetValue(this.m_Axis, (CamDOEnable)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.CamDOEnable;
					break;
				case "CamDO Logic":
					TypeDescriptor.GetProperties(typeof(Axis))["CamDOLogic"].SetValue(this.m_Axis, (CamDOLogic)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.CamDOLogic;
					break;
				case "CamDO Compare Source":
					// The CamDO labels use full words, but the properties are abbreviated:
					// "Compare Source" sets CamDOCmpSrc and "Direction" sets CamDODir.
					TypeDescriptor.GetProperties(typeof(Axis))["CamDOCmpSrc"].SetValue(this.m_Axis, (CamDOCmpSrc)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.CamDOCmpSrc;
					break;
				case "CamDO Mode":
					TypeDescriptor.GetProperties(typeof(Axis))["CamDOMode"].SetValue(this.m_Axis, (CamDOMode)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.CamDOMode;
					break;
				case "CamDO Direction":
					TypeDescriptor.GetProperties(typeof(Axis))["CamDODir"].SetValue(this.m_Axis, (CamDODir)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.CamDODir;
					break;
				case "Simulate Start Source":
					// Simulate Start Source writes SimStartSource, using an enum type of that
					// name.
					TypeDescriptor.GetProperties(typeof(Axis))["SimStartSource"].SetValue(this.m_Axis, (SimStartSource)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.SimStartSource;
					break;
				case "ALM Filter Time":
					// All eight filter-time rows share DIFilterTime, so one list of DIFilterTime
					// values works for each. Only the label prefix chooses the property; "LMT+"
					// and "LMT-", for example, map to LMTPFilterTime and LMTNFilterTime.
					TypeDescriptor.GetProperties(typeof(Axis))["ALMFilterTime"].SetValue(this.m_Axis, (DIFilterTime)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.ALMFilterTime;
					break;
				case "LMT+ Filter Time":
					TypeDescriptor.GetProperties(typeof(Axis))["LMTPFilterTime"].SetValue(this.m_Axis, (DIFilterTime)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.LMTPFilterTime;
					break;
				case "LMT- Filter Time":
					TypeDescriptor.GetProperties(typeof(Axis))["LMTNFilterTime"].SetValue(this.m_Axis, (DIFilterTime)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.LMTNFilterTime;
					break;
				case "IN1 Filter Time":
					TypeDescriptor.GetProperties(typeof(Axis))["IN1FilterTime"].SetValue(this.m_Axis, (DIFilterTime)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.IN1FilterTime;
					break;
				case "IN2 Filter Time":
					TypeDescriptor.GetProperties(typeof(Axis))["IN2FilterTime"].SetValue(this.m_Axis, (DIFilterTime)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.IN2FilterTime;
					break;
				case "ORG Filter Time":
					TypeDescriptor.GetProperties(typeof(Axis))["ORGFilterTime"].SetValue(this.m_Axis, (DIFilterTime)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.ORGFilterTime;
					break;
				case "IN4 Filter Time":
					TypeDescriptor.GetProperties(typeof(Axis))["IN4FilterTime"].SetValue(this.m_Axis, (DIFilterTime)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.IN4FilterTime;
					break;
				case "IN5 Filter Time":
					TypeDescriptor.GetProperties(typeof(Axis))["IN5FilterTime"].SetValue(this.m_Axis, (DIFilterTime)((System.Windows.Forms.ComboBox)sender).SelectedItem);
					this.dataGridView1.CurrentCell.Value = this.m_Axis.IN5FilterTime;
					break;
				// An unmatched label changes nothing on m_Axis, raises no error, and leaves only
				// the raw text written into the cell at the top.
				default:
					break;
			}
			// The label is read again after the switch, and only the Pulse Out Mode row can show
			// the picture panel. For a row labeled "Alarm Logic", control goes to the else branch,
			// which hides the panel.
			if (this.dataGridView1.Rows[this.dataGridView1.CurrentCell.RowIndex].Cells[0].Value.ToString() == "Pulse Out Mode")
			{
				// A "NOT_SUPPORT" entry in the Pulse Out Mode list hides the picture instead of
				// selecting an image for it.
				if (this.cmb_Temp.Text != "NOT_SUPPORT")
				{
					// Height 110 opens the panel. The image is chosen by combo position:
					// SelectedIndex 1 shows image 1. imageList_Pic must therefore hold one image
					// per list entry in the same order, and an index outside its count throws.
					this.pnlPageControl.Height = 110;
					this.pictureBox1.Image = this.imageList_Pic.Images[this.cmb_Temp.SelectedIndex];
				}
				else
				{
					// Clearing the image and setting the height to 0 collapses the panel while the
					// selected mode has no picture.
					this.pictureBox1.Image = null;
					this.pnlPageControl.Height = 0;
				}
			}
			else
			{
				// Editing any other row also clears and collapses the panel, so a picture shown
				// for an earlier Pulse Out Mode edit does not stay on screen.
				this.pictureBox1.Image = null;
				this.pnlPageControl.Height = 0;
			}
			
		}
	}
}
