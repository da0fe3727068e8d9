/*
 * Holds the saved state of the main window's axis, group and sync pages and moves it to and from
 * an INI file. Axis and group settings are written and read together, while sync settings have
 * their own pair of methods and section. Values are stored as text with ToString and read back
 * with Convert, both under the current culture. The readers return false instead of throwing,
 * which callers can treat as no saved state.
 */
using System;

namespace Common_Motion_Utility
{
    public enum Operate_Mode : uint
    {
        PtP_Mode = 0,
        Cont_Mode = 1,
        Home_Mode = 2
    }

    public enum MovementMode_Mode : uint
    {
        Absolute = 0,
        Relative = 1
    }

    public enum InterpolationMode_Mode : uint
    {
        Interpolation_Mode_Line = 0,
        Interpolation_Mode_Arc = 1,
        Interpolation_Mode_Spiral = 2
    }

    /// <summary>
    /// What the main window's tabs showed when it last closed, kept per card in the file
    /// F{DeviceNum:X}.ini (sections "Form Axis Info", "Form Group Info", "Form Sync Info").
    /// </summary>
    public class Form_Dev_Info
    {
        public class AxInfo
        {
            public uint OperateAxisPhyID;
            public double PtpDistance = 1000;
            public double NewPos, NewVel;
            public uint HomeMode;
            public uint MotionMode;
        }

        public class GPInfo
        {
            public ulong AxesInGroup;
            /// <summary>
            /// Each array holds 64 entries whatever the card; only the first AxesCount entries are
            /// saved and loaded.
            /// </summary>
            public double[] GpLineEndArray = new double[64];
            public double[] GpArcCenterArray = new double[64];
            public double[] GpArcEndArray = new double[64];
            public uint MovementMode, GpArcDirection, InterpolationMode;
            public Int16 SpeedForward;
            public uint BlendingTime;
        }

        public class SynInfo
        {
            /// <summary>
            /// The defaults pick axis 0 as master and axis 1 as slave with a 1/1 ratio, so fresh
            /// settings already name two different axes.
            /// </summary>
            public uint MasterAxis, SlaveAxis = 1;
            public int Numerator = 1, Denominator = 1;
        }

        public AxInfo FormAxInfo = new AxInfo();
        public GPInfo FormGPInfo = new GPInfo();
        public SynInfo FormSynInfo = new SynInfo();

        /// <summary>
        /// Writes only the axis and group sections; sync settings go through WriteSynInfoToIniFile.
        /// AxesCount above 64 runs past the arrays and throws, since nothing here catches it.
        /// </summary>
        public void WriteToIniFile(string filename, uint AxesCount)
        {
            IniFile ini = new IniFile(filename);
            string sec = "Form Axis Info";
            ini.IniWriteValue(sec, "OperateAxisPhyID", FormAxInfo.OperateAxisPhyID.ToString());
            ini.IniWriteValue(sec, "PtpDistance", FormAxInfo.PtpDistance.ToString());
            ini.IniWriteValue(sec, "NewPos", FormAxInfo.NewPos.ToString());
            ini.IniWriteValue(sec, "NewVel", FormAxInfo.NewVel.ToString());
            ini.IniWriteValue(sec, "HomeMode", FormAxInfo.HomeMode.ToString());
            ini.IniWriteValue(sec, "MotionMode", FormAxInfo.MotionMode.ToString());
            sec = "Form Group Info";
            ini.IniWriteValue(sec, "AxesInGroup", FormGPInfo.AxesInGroup.ToString());
            // Keys are numbered per axis, for example LineEnd0, ArcCenter0 and ArcEnd0 for axis 0.
            for (int i = 0; i < AxesCount; i++)
            {
                ini.IniWriteValue(sec, "LineEnd" + i, FormGPInfo.GpLineEndArray[i].ToString());
                ini.IniWriteValue(sec, "ArcCenter" + i, FormGPInfo.GpArcCenterArray[i].ToString());
                ini.IniWriteValue(sec, "ArcEnd" + i, FormGPInfo.GpArcEndArray[i].ToString());
            }
            ini.IniWriteValue(sec, "MovementMode", FormGPInfo.MovementMode.ToString());
            ini.IniWriteValue(sec, "ArcDirection", FormGPInfo.GpArcDirection.ToString());
            ini.IniWriteValue(sec, "InterpolationMode", FormGPInfo.InterpolationMode.ToString());
            ini.IniWriteValue(sec, "SpeedForward", FormGPInfo.SpeedForward.ToString());
            ini.IniWriteValue(sec, "BlendingTime", FormGPInfo.BlendingTime.ToString());
        }

        /// <summary>False when the file holds no axis section or a value does not parse.</summary>
        public bool ReadFromIniFile(string filename, uint AxesCount)
        {
            try
            {
                IniFile ini = new IniFile(filename);
                string sec = "Form Axis Info";
                // An empty OperateAxisPhyID value counts as no saved state, and no field is
                // changed.
                if (ini.IniReadValue(sec, "OperateAxisPhyID") == "") return false;
                // Axis keys have no default, so an empty or malformed value throws in Convert and
                // ends in false. Fields assigned before that point keep their new values.
                FormAxInfo.OperateAxisPhyID = Convert.ToUInt32(ini.IniReadValue(sec, "OperateAxisPhyID"));
                FormAxInfo.PtpDistance = Convert.ToDouble(ini.IniReadValue(sec, "PtpDistance"));
                FormAxInfo.NewPos = Convert.ToDouble(ini.IniReadValue(sec, "NewPos"));
                FormAxInfo.NewVel = Convert.ToDouble(ini.IniReadValue(sec, "NewVel"));
                FormAxInfo.HomeMode = Convert.ToUInt32(ini.IniReadValue(sec, "HomeMode"));
                FormAxInfo.MotionMode = Convert.ToUInt32(ini.IniReadValue(sec, "MotionMode"));
                sec = "Form Group Info";
                // Group keys default to "0", so a file with only the axis section still loads,
                // with zeros for the group.
                FormGPInfo.AxesInGroup = Convert.ToUInt64(ini.IniReadValue(sec, "AxesInGroup", "0"));
                for (int i = 0; i < AxesCount; i++)
                {
                    FormGPInfo.GpLineEndArray[i] = Convert.ToDouble(ini.IniReadValue(sec, "LineEnd" + i, "0"));
                    FormGPInfo.GpArcCenterArray[i] = Convert.ToDouble(ini.IniReadValue(sec, "ArcCenter" + i, "0"));
                    FormGPInfo.GpArcEndArray[i] = Convert.ToDouble(ini.IniReadValue(sec, "ArcEnd" + i, "0"));
                }
                FormGPInfo.MovementMode = Convert.ToUInt32(ini.IniReadValue(sec, "MovementMode", "0"));
                FormGPInfo.GpArcDirection = Convert.ToUInt32(ini.IniReadValue(sec, "ArcDirection", "0"));
                FormGPInfo.InterpolationMode = Convert.ToUInt32(ini.IniReadValue(sec, "InterpolationMode", "0"));
                // A value outside the Int16 range throws OverflowException and ends in false.
                FormGPInfo.SpeedForward = Convert.ToInt16(ini.IniReadValue(sec, "SpeedForward", "0"));
                FormGPInfo.BlendingTime = Convert.ToUInt32(ini.IniReadValue(sec, "BlendingTime", "0"));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void WriteSynInfoToIniFile(string filename)
        {
            IniFile ini = new IniFile(filename);
            string sec = "Form Sync Info";
            ini.IniWriteValue(sec, "MasterAxis", FormSynInfo.MasterAxis.ToString());
            ini.IniWriteValue(sec, "SlaveAxis", FormSynInfo.SlaveAxis.ToString());
            ini.IniWriteValue(sec, "Numerator", FormSynInfo.Numerator.ToString());
            ini.IniWriteValue(sec, "Denominator", FormSynInfo.Denominator.ToString());
        }

        public bool ReadSynInfoFromIniFile(string filename)
        {
            try
            {
                IniFile ini = new IniFile(filename);
                string sec = "Form Sync Info";
                // As in the axis section, an empty MasterAxis counts as nothing saved, and the
                // sync settings keep their current values.
                if (ini.IniReadValue(sec, "MasterAxis") == "") return false;
                // A malformed value throws and returns false, possibly after earlier fields were
                // already set.
                FormSynInfo.MasterAxis = Convert.ToUInt32(ini.IniReadValue(sec, "MasterAxis"));
                FormSynInfo.SlaveAxis = Convert.ToUInt32(ini.IniReadValue(sec, "SlaveAxis"));
                FormSynInfo.Numerator = Convert.ToInt32(ini.IniReadValue(sec, "Numerator"));
                FormSynInfo.Denominator = Convert.ToInt32(ini.IniReadValue(sec, "Denominator"));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
