/*
 * Names the PDO entries the EtherCAT view can show, each with a Description holding its label and
 * object address. Also declares what a single-bit digital I/O control exposes: its WinForms
 * button, picture box and two check boxes, images for on and off, and its state and two flag
 * values.
 */
using Common_Motion_Utility.Properties;
using System.ComponentModel;
using System.Windows.Forms;

namespace Common_Motion_Utility.EtherCAT.View
{
    /// <summary>
    /// Each Description is a label, a comma, then an index:subindex address, a bare hex value for
    /// the dummies, or the word null for mapping bits. Spacing after the comma is not uniform, so
    /// code that splits these strings must trim.
    /// </summary>
    public enum PdoContentName
    {
        [Description("Control Word,0x6040:00")]
        ControlWord = 0,
        [Description("Mode of OP,0x6060:00")]
        ModeOfOP = 1,
        [Description("Dummy 1,0x0001")]
        Dummy1 = 2,
        [Description("Target Torque,0x6071:00")]
        TargetTorque = 3,
        [Description("Max Torque,0x6072:00")]
        MaxTorque = 4,
        [Description("Target Position,0x607A:00")]
        TargetPosition = 5,
        [Description("Max Motor Speed,0x6080:00")]
        MaxMotorSpeed = 6,
        [Description("Touch Probe,0x60B8:00")]
        TouchProbe = 7,
        [Description("Digital Outputs,0x60FE:01")]
        DigitalOutputs = 8,
        [Description("Target Velocity,0x60FF:00")]
        TargetVelocity = 9,
        [Description("Mapping bit 0, null")]
        MappingBit0 = 10,
        [Description("Mapping bit 1, null")]
        MappingBit1 = 11,
        [Description("RxPDO Mapping bit 0, null")]
        RxPdoMappingBit0 = 12,
        [Description("RxPDO Mapping bit 1, null")]
        RxPdoMappingBit1 = 13,
        [Description("RxPDO Mapping bit 2, null")]
        RxPdoMappingBit2 = 14,
        [Description("RxPDO Mapping bit 3, null")]
        RxPdoMappingBit3 = 15,
        /// <summary>
        /// From here the labels name values read back, such as error code, status word and actual
        /// values. Members 0 to 15 name commands and targets.
        /// </summary>
        [Description("Error Code,0x603F:00")]
        ErrorCode = 16,
        [Description("Status Word,0x6041:00")]
        StatusWord = 17,
        [Description("Mode Of OP Display,0x6061:00")]
        ModeOfOPDisplay = 18,
        [Description("Dummy 2,0x0002")]
        Dummy2 = 19,
        [Description("Position Actual Value,0x6064:00")]
        PositionActualValue = 20,
        [Description("Velocity Actual Value,0x606C:00")]
        VelocityActualValue = 21,
        [Description("Torque Actual Value,0x6077:00")]
        TorqueActualValue = 22,
        [Description("Touch Probe Status,0x60B9:00")]
        TouchProbeStatus = 23,
        [Description("Probe Pos1 Pos,0x60BA:00")]
        ProbePos1Pos = 24,
        [Description("Probe Pos1 Neg,0x60BB:00")]
        ProbePos1Neg = 25,
        [Description("Digital Inputs,0x60FD:00")]
        DigitalInputs = 26,
        /// <summary>
        /// No member has the value 27, so casting an int between 0 and 31 does not always land on a
        /// named member.
        /// </summary>
        [Description("TxPDO Mapping bit 0,null")]
        TxPdoMappingBit0 = 28,
        [Description("TxPDO Mapping bit 1,null")]
        TxPdoMappingBit1 = 29,
        [Description("TxPDO Mapping bit 2,null")]
        TxPdoMappingBit2 = 30,
        [Description("TxPDO Mapping bit 3,null")]
        TxPdoMappingBit3 = 31,
    }

    /// <summary>
    /// A control wraps one bit. Its Button, Pic, CbFsv and CbInv expose the underlying WinForms
    /// controls, while State, FsvEnabled and InvEnabled carry the bit and its two flags as
    /// booleans.
    /// </summary>
    public interface ICtrlBitDIO
    {
        Button Button { get; }
        PictureBox Pic { get; }
        CheckBox CbFsv { get; }
        CheckBox CbInv { get; }

        System.Drawing.Image OnImage { get; set; }
        System.Drawing.Image OffImage { get; set; }
        bool State { get; set; }
        bool FsvEnabled { get; set; }
        bool InvEnabled { get; set; }
    }
}
