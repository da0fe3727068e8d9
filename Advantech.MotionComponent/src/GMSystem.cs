/*
 * Wraps a native G-code motion system handle in a designer-visible component. Status getters query
 * the library through the handle when it is nonzero, and otherwise return a cached value or zero.
 * Parameter setters store a local copy and, when a handle exists, push the value to the library;
 * the value is recorded in designValue only if that push succeeds or if no handle exists. Open
 * gets the handle from MotionDevice's handle and then replays designValue through the same
 * setters, so values set in the designer before Open reach the device. Close releases the handle
 * and detaches the graph view. Most other methods forward straight to Motion with the current
 * handle.
 */
using System;
namespace Advantech.MotionComponent
{
    using Advantech.Motion;

    [System.Drawing.ToolboxBitmapAttribute(typeof(GMSystem), "Resources.GMSystem.bmp")]
    [System.ComponentModel.DefaultPropertyAttribute("MotionDevice")]
    public class GMSystem : System.ComponentModel.Component
    {
        /// <summary>
        /// Zero means the system is not open; every status and parameter accessor tests this before
        /// calling the library. Open fills it by ref, and Close resets it to Zero only when the
        /// library close succeeds.
        /// </summary>
        private nint m_GMSHandle = System.IntPtr.Zero;
        [System.ComponentModel.CategoryAttribute("System")]
        [System.ComponentModel.DescriptionAttribute("GMSystem's Handle")]
        public System.IntPtr GMSHandle { get { return this.m_GMSHandle; } }

        /// <summary>
        /// When this is null, Open returns its preset error code without calling the library. When
        /// Open succeeds, the same device is also handed to GCodeGraphView.
        /// </summary>
        private MotionDevice m_MotionDevice;
        [System.ComponentModel.CategoryAttribute("System")]
        [System.ComponentModel.DescriptionAttribute("Must be set before operation")]
        public MotionDevice MotionDevice { get { return m_MotionDevice; } set { m_MotionDevice = value; } }

        /// <summary>
        /// Optional: Open assigns MotionDevice to it after a successful open, and Close sets its
        /// MotionDevice back to null.
        /// </summary>
        private GCodeGraphView m_GCodeGraphView;
        [System.ComponentModel.CategoryAttribute("System")]
        [System.ComponentModel.DescriptionAttribute("Set/Get the GCodeGraphView for GMSystem")]
        public GCodeGraphView GCodeGraphView { get { return m_GCodeGraphView; } set { m_GCodeGraphView = value; } }

        private double m_CurrentFeedRate = 0.0;
        /// <summary>
        /// The library writes the current command into this builder with capacity 999.
        /// CurrentCommand returns this same instance, so the next read overwrites text that a
        /// caller still holds.
        /// </summary>
        private System.Text.StringBuilder m_CurrentCmd = new System.Text.StringBuilder("", 999);
        private uint m_CurrentRow = 0;

        /// <summary>
        /// While closed this returns 0.0 and leaves m_CurrentFeedRate untouched; while open it
        /// returns whatever the library call wrote into the field.
        /// </summary>
        [System.ComponentModel.CategoryAttribute("Status")]
        [System.ComponentModel.DescriptionAttribute("The current feedrate of GMSystem")]
        [System.ComponentModel.DefaultValue(typeof(double), "0")]
        public double CurrentFeedRate { get { if (this.GMSHandle != IntPtr.Zero) { Motion.mAcm_GmGetCurrentFeedRate(this.GMSHandle, ref m_CurrentFeedRate); return m_CurrentFeedRate; } return 0.0; } }

        /// <summary>
        /// Same pattern as CurrentFeedRate: 0 while closed, otherwise the row the library writes
        /// into m_CurrentRow.
        /// </summary>
        [System.ComponentModel.CategoryAttribute("Status")]
        [System.ComponentModel.DescriptionAttribute("The current row of GMSystem")]
        [System.ComponentModel.DefaultValue(typeof(UInt32), "0")]
        public uint CurrentRow { get { if (this.GMSHandle != IntPtr.Zero) { Motion.mAcm_GmGetCurrentRow(this.GMSHandle, ref m_CurrentRow); return m_CurrentRow; } return 0; } }

        /// <summary>
        /// While closed this returns the shared builder unchanged, which is empty before the first
        /// successful read.
        /// </summary>
        [System.ComponentModel.CategoryAttribute("Status")]
        [System.ComponentModel.DescriptionAttribute("The current row of GMSystem")]
        [System.ComponentModel.DefaultValue(typeof(System.Text.StringBuilder), "")]
        public System.Text.StringBuilder CurrentCommand
        {
            get
            {
                if (this.GMSHandle != IntPtr.Zero)
                {
                    // Length is passed by ref, so the second call receives whatever value the
                    // first call left in it.
                    UInt32 Length = 0;
                    Motion.mAcm_GmGetCurrentCommand(this.GMSHandle, m_CurrentCmd, ref Length);
                    Motion.mAcm_GmGetCurrentCommand(this.GMSHandle, m_CurrentCmd, ref Length);//多呼叫1次讀2次 才能讀出最新的G code
                }
                return m_CurrentCmd;
            }
        }

        private GMSState m_State;
        [System.ComponentModel.CategoryAttribute("Status")]
        [System.ComponentModel.DescriptionAttribute("The current state of GMSystem")]
        [System.ComponentModel.DefaultValue(typeof(GMSState), "0")]
        public GMSState State
        {
            // While closed this returns the last state read, which is the zero GMSState before any
            // read. The cast from uint to the enum does no range check, so unknown library values
            // come through as plain numbers.
            get
            {
                if (this.GMSHandle != IntPtr.Zero)
                {
                    UInt32 state = 0;
                    Motion.mAcm_GmGetState(this.GMSHandle, ref state);
                    m_State = (GMSState)state;
                }
                return m_State;
            }
        }

        /// <summary>
        /// Worked case for the pattern shared by every parameter setter: with a handle open,
        /// setting 0.5 when the library rejects it leaves m_FeedRateRatio at 0.5 but
        /// designValue.FeedRateRatio at 1.0. The next Open therefore replays 1.0, and the getter
        /// overwrites the 0.5 with the library's own value.
        /// </summary>
        private double m_FeedRateRatio = 1.0;
        [System.ComponentModel.CategoryAttribute("Parameters")]
        [System.ComponentModel.DescriptionAttribute("Set/Get the FeedRateRatio for GMSystem")]
        [System.ComponentModel.DefaultValue(typeof(Double), "1")]
        public double FeedRateRatio { get { if (this.GMSHandle != IntPtr.Zero) Motion.mAcm_GmGetFeedRateRatio(this.GMSHandle, ref m_FeedRateRatio); return m_FeedRateRatio; } set { m_FeedRateRatio = value; if (this.GMSHandle != IntPtr.Zero) { result = Motion.mAcm_GmSetFeedRateRatio(this.GMSHandle, m_FeedRateRatio); if (result == (uint)ErrorCode.SUCCESS) designValue.FeedRateRatio = value; } else designValue.FeedRateRatio = value; } }

        private double m_FeedRate = -1.0;
        [System.ComponentModel.CategoryAttribute("Parameters")]
        [System.ComponentModel.DescriptionAttribute("Set/Get the FeedRate for GMSystem")]
        [System.ComponentModel.DefaultValue(typeof(Double), "-1")]
        public double FeedRate { get { if (this.GMSHandle != IntPtr.Zero) Motion.mAcm_GmGetFeedRate(this.GMSHandle, ref m_FeedRate); return m_FeedRate; } set { m_FeedRate = value; if (this.GMSHandle != IntPtr.Zero) { result = Motion.mAcm_GmSetFeedRate(this.GMSHandle, m_FeedRate); if (result == (uint)ErrorCode.SUCCESS) designValue.FeedRate = value; } else designValue.FeedRate = value; } }

        private double m_FastFeedRate = -1.0;
        [System.ComponentModel.CategoryAttribute("Parameters")]
        [System.ComponentModel.DescriptionAttribute("Set/Get the FastFeedRate for GMSystem")]
        [System.ComponentModel.DefaultValue(typeof(Double), "-1")]
        public double FastFeedRate { get { if (this.GMSHandle != IntPtr.Zero) Motion.mAcm_GmGetFastFeedRate(this.GMSHandle, ref m_FastFeedRate); return m_FastFeedRate; } set { m_FastFeedRate = value; if (this.GMSHandle != IntPtr.Zero) { result = Motion.mAcm_GmSetFastFeedRate(this.GMSHandle, m_FastFeedRate); if (result == (uint)ErrorCode.SUCCESS) designValue.FastFeedRate = value; } else designValue.FastFeedRate = value; } }

        /// <summary>
        /// The 3600 here matches the initial designValue.ModuleRange, so Open sends 3600 unless the
        /// property was changed.
        /// </summary>
        private uint m_ModuleRange = 3600;
        [System.ComponentModel.CategoryAttribute("Parameters")]
        [System.ComponentModel.DescriptionAttribute("Set/Get the ModuleRange for GMSystem")]
        [System.ComponentModel.DefaultValue(typeof(UInt32), "3600")]
        public uint ModuleRange { get { if (this.GMSHandle != IntPtr.Zero) Motion.mAcm_GmGetModuleRange(this.GMSHandle, ref m_ModuleRange); return m_ModuleRange; } set { m_ModuleRange = value; if (this.GMSHandle != IntPtr.Zero) { result = Motion.mAcm_GmSetModuleRange(this.GMSHandle, m_ModuleRange); if (result == (uint)ErrorCode.SUCCESS) designValue.ModuleRange = value; } else designValue.ModuleRange = value; } }

        /// <summary>
        /// Values that Open pushes to a new handle. The struct starts with FeedRateRatio 1.0 and
        /// ModuleRange 3600, other fields zero, and changes only through the setters. The initial
        /// values of m_FeedRate and m_FastFeedRate (-1) are not copied into it, so those are
        /// replayed as 0 if never set.
        /// </summary>
        struct DesignValue
        {
            public double FeedRateRatio;
            public double FeedRate;
            public double FastFeedRate;
            public UInt32 ModuleRange;
            public PauseType OptionPause;
            public SkipType OptionSkip;
        }
        DesignValue designValue = new DesignValue { FeedRateRatio = 1.0, ModuleRange = 3600 };
        /// <summary>
        /// Shared by all parameter setters and holds only the latest library return code. Callers
        /// never see it, so a failed push shows up only as designValue staying unchanged.
        /// </summary>
        private uint result = 0;

        private PauseType m_OptionPause;
        [System.ComponentModel.CategoryAttribute("Parameters")]
        [System.ComponentModel.DescriptionAttribute("Set/Get the OptionPause for GMSystem")]
        [System.ComponentModel.DefaultValue(typeof(PauseType), "0")]
        public PauseType OptionPause
        {
            get
            {
                if (this.GMSHandle != IntPtr.Zero)
                {
                    UInt32 pause = 0;
                    Motion.mAcm_GmGetOptionPause(this.GMSHandle, ref pause);
                    m_OptionPause = (PauseType)pause;
                }
                return m_OptionPause;
            }
            // The enum is cast to UInt32 for the library call; designValue follows the same
            // success-or-closed rule as the numeric setters.
            set
            {
                m_OptionPause = value;
                if (this.GMSHandle != IntPtr.Zero)
                {
                    result = Motion.mAcm_GmSetOptionPause(this.GMSHandle, (UInt32)m_OptionPause);
                    if (result == (uint)ErrorCode.SUCCESS)
                        designValue.OptionPause = value;
                }
                else
                    designValue.OptionPause = value;
            }
        }

        private SkipType m_OptionSkip;
        [System.ComponentModel.CategoryAttribute("Parameters")]
        [System.ComponentModel.DescriptionAttribute("Set/Get the OptionSkip for GMSystem")]
        [System.ComponentModel.DefaultValue(typeof(SkipType), "0")]
        public SkipType OptionSkip
        {
            get
            {
                if (this.GMSHandle != IntPtr.Zero)
                {
                    UInt32 skip = 0;
                    Motion.mAcm_GmGetOptionSkip(this.GMSHandle, ref skip);
                    m_OptionSkip = (SkipType)skip;
                }
                return m_OptionSkip;
            }
            // Mirrors OptionPause: the local field always takes the value, and designValue takes
            // it only on success or while closed.
            set
            {
                m_OptionSkip = value;
                if (this.GMSHandle != IntPtr.Zero)
                {
                    result = Motion.mAcm_GmSetOptionSkip(this.GMSHandle, (UInt32)m_OptionSkip);
                    if (result == (uint)ErrorCode.SUCCESS)
                        designValue.OptionSkip = value;
                }
                else
                    designValue.OptionSkip = value;
            }
        }

        /// <summary>
        /// The return value is the library's open result, or the preset code when MotionDevice is
        /// null. The return codes of the parameter replays are not folded in, so Open can report
        /// success even if a replayed value was rejected.
        /// </summary>
        public UInt32 Open()
        {
            // This fixed non-success code is returned unchanged when MotionDevice is null.
            UInt32 Ret = 0x80000048;
            if (this.MotionDevice != null)
            {
                Ret = Motion.mAcm_GmOpen(this.MotionDevice.Handle, ref this.m_GMSHandle);
                if (Ret == (UInt32)ErrorCode.SUCCESS)
                {
                    if (this.GCodeGraphView != null) this.GCodeGraphView.MotionDevice = this.MotionDevice;
                    // The handle is now nonzero, so each setter forwards its stored design value
                    // to the library. Parameters set before Open take effect here, in this order.
                    this.FeedRateRatio = this.designValue.FeedRateRatio;
                    this.FeedRate = this.designValue.FeedRate;
                    this.FastFeedRate = this.designValue.FastFeedRate;
                    this.ModuleRange = this.designValue.ModuleRange;
                    this.OptionPause = this.designValue.OptionPause;
                    this.OptionSkip = this.designValue.OptionSkip;
                }
            }
            return Ret;
        }
        public UInt32 Close()
        {
            // Closing an already closed system makes no library call and reports success.
            UInt32 Ret = (UInt32)ErrorCode.SUCCESS;
            if (this.GMSHandle != IntPtr.Zero)
            {
                // The graph view is detached before the library close, even if that close then
                // fails. On failure the handle is kept, so Close can be called again.
                if (this.GCodeGraphView != null) this.GCodeGraphView.MotionDevice = null;
                Ret = Motion.mAcm_GmClose(this.m_GMSHandle);
                if (Ret == (UInt32)ErrorCode.SUCCESS) this.m_GMSHandle = IntPtr.Zero;
            }
            return Ret;
        }
        /// <summary>
        /// Like the other instance wrappers, this passes GMSHandle as is, including Zero before
        /// Open. ErrorRow is passed by ref for the library to fill.
        /// </summary>
        public UInt32 LoadJob(System.String JobFilePath, ref UInt32 ErrorRow)
        {
            return Motion.mAcm_GmLoadJob(this.GMSHandle, JobFilePath, ref ErrorRow);
        }
        public UInt32 UploadJob(System.Text.StringBuilder GCodeBuffer, ref UInt32 GCodeLength)
        {
            return Motion.mAcm_GmUploadJob(this.GMSHandle, GCodeBuffer, ref GCodeLength);
        }
        public UInt32 ResetJob()
        {
            return Motion.mAcm_GmResetJob(this.GMSHandle);
        }
        public UInt32 Command(System.String InputCmd)
        {
            return Motion.mAcm_GmCommand(this.GMSHandle, InputCmd);
        }
        /// <summary>
        /// Start, Stop, Pause, Resume, Single and ResetError each send a fixed two-letter string
        /// (XQ, ST, PS, RE, SL, RS) through Command. They return mAcm_GmCommand's code unchanged.
        /// </summary>
        public UInt32 Start()
        {
            return this.Command("XQ");
        }
        public UInt32 Stop()
        {
            return this.Command("ST");
        }
        public UInt32 Pause()
        {
            return this.Command("PS");
        }
        public UInt32 Resume()
        {
            return this.Command("RE");
        }
        public UInt32 Single()
        {
            return this.Command("SL");
        }
        public UInt32 ResetError()
        {
            return this.Command("RS");
        }
        public UInt32 RemoveAxisFromSystem(UInt32 uAxisId)
        {
            return Motion.mAcm_GmRemoveAxisFromSystem(this.GMSHandle, uAxisId);
        }
        public UInt32 SetToolLengthOffset(UInt32 HValue, double ToolLengthOffset)
        {
            return Motion.mAcm_GmSetToolLengthOffset(this.GMSHandle, HValue, ToolLengthOffset);
        }
        /// <summary>
        /// The caller allocates the array; the length is passed by ref alongside it.
        /// GetCompensationRadius and GetMacroArray follow the same convention.
        /// </summary>
        public uint GetToolLengthOffset(HToToolLengthOffset[] pToolLengthOffset, ref uint pTLOArrayLength)
        {
            return Motion.mAcm_GmGetToolLengthOffset(GMSHandle, pToolLengthOffset, ref pTLOArrayLength);
        }
        public UInt32 SetCompensationRadius(UInt32 DValue, double Radius)
        {
            return Motion.mAcm_GmSetCompensationRadius(this.GMSHandle, DValue, Radius);
        }
        public uint GetCompensationRadius(HToToolRadiusOffset[] pToolRadiusOffset, ref uint pCRArrayLength)
        {
            return Motion.mAcm_GmGetCompensationRadius(GMSHandle, pToolRadiusOffset, ref pCRArrayLength);
        }
        public UInt32 SetMacro(UInt32 uMacroCmd, System.String MacroCmdContent)
        {
            return Motion.mAcm_GmSetMacro(this.GMSHandle, uMacroCmd, MacroCmdContent);
        }
        public uint GetMacro(uint uMacroCmd, System.Text.StringBuilder MacroCmdContent, ref uint pMarcoCmdContentLength)
        {
            return Motion.mAcm_GmGetMacro(GMSHandle, uMacroCmd, MacroCmdContent, ref pMarcoCmdContentLength);
        }
        public uint GetMacroArray(nint[] pMacroArray, ref uint pMacroArrayLength)
        {
            return Motion.mAcm_GmGetMacroArray(GMSHandle, pMacroArray, ref pMacroArrayLength);
        }
        /// <summary>
        /// The delegate goes to native code and this class keeps no reference to it. The caller
        /// must keep it alive for as long as the library may invoke it, or the garbage collector
        /// can reclaim it.
        /// </summary>
        public UInt32 SetPreCustomFunction(ptrCustomFunctionCallback pCallBack)
        {
            return Motion.mAcm_GmSetPreCustomFunction(this.GMSHandle, pCallBack);
        }
        public uint SetPreMotionCustomFunctionKauto(ptrMotionCustomFunctionCallback pCallback)
        {
            return Motion.mAcm_GmSetPreMotionCustomFunctionKauto(GMSHandle, pCallback);
        }
        public UInt32 SetFinalCustomFunction(ptrCustomFunctionCallback pCallBack)
        {
            return Motion.mAcm_GmSetFinalCustomFunction(this.GMSHandle, pCallBack);
        }
        public UInt32 AddBreakPoint(UInt32 uBreakPoint)
        {
            return Motion.mAcm_GmAddBreakPoint(this.GMSHandle, uBreakPoint);
        }
        public UInt32 RemoveBreakPoint(UInt32 uBreakPoint)
        {
            return Motion.mAcm_GmRemoveBreakPoint(this.GMSHandle, uBreakPoint);
        }
        public UInt32 ClearBreakPoint()
        {
            return Motion.mAcm_GmClearBreakPoint(this.GMSHandle);
        }
        public UInt32 GetPattern(UInt32 GmsPatternId, ref UInt32 Buffer, ref UInt32 BufferLength)
        {
            return Motion.mAcm_GmGetPattern(this.GMSHandle, GmsPatternId, ref Buffer, ref BufferLength);
        }
        public UInt32 GetError(ref UInt32 ErrorCode, ref UInt32 LastError)
        {
            return Motion.mAcm_GmGetError(this.GMSHandle, ref ErrorCode, ref LastError);
        }
        public UInt32 SetFastFeedRateRatio(UInt32 uAxis, Double FastFeedRateRatio)
        {
            return Motion.mAcm_GmSetFastFeedRateRatio(this.GMSHandle, uAxis, FastFeedRateRatio);
        }
        public UInt32 GetFastFeedRateRatio(UInt32 uAxis, ref Double FastFeedRateRatio)
        {
            return Motion.mAcm_GmGetFastFeedRateRatio(this.GMSHandle, uAxis, ref FastFeedRateRatio);
        }
        public UInt32 GetErrorMessage(System.Text.StringBuilder ErrorMessage, ref UInt32 MessageLength)
        {
            return Motion.mAcm_GmGetErrorMessage(this.GMSHandle, ErrorMessage, ref MessageLength);
        }
        /// <summary>
        /// The four DXF conversion methods are static and take no handle, so they work without
        /// MotionDevice or Open.
        /// </summary>
        public static UInt32 DxfToGCodeFileEx(System.String DxfFilePath, Double DxfProportion, UInt32 Ellipse_Cut_Min_Angel, UInt32 Spline_Cut_Step, System.String GCodeFilePath, ref UInt32 Length)
        {
            return Motion.mAcm_GmDxfToGCodeFileEx(DxfFilePath, DxfProportion, Ellipse_Cut_Min_Angel, Spline_Cut_Step, GCodeFilePath, ref Length);
        }
        public static UInt32 DxfToGCodeTextEx(System.String DxfFilePath, Double DxfProportion, UInt32 Ellipse_Cut_Min_Angel, UInt32 Spline_Cut_Step, System.Text.StringBuilder GCodeBuffer, ref UInt32 Length)
        {
            return Motion.mAcm_GmDxfToGCodeTextEx(DxfFilePath, DxfProportion, Ellipse_Cut_Min_Angel, Spline_Cut_Step, GCodeBuffer, ref Length);
        }
        public static UInt32 DxfToGCodeFile(System.String DxfFilePath, Double DxfProportion, System.String GCodeFilePath, ref UInt32 Length)
        {
            return Motion.mAcm_GmDxfToGCodeFile(DxfFilePath, DxfProportion, GCodeFilePath, ref Length);
        }
        public static UInt32 DxfToGCodeText(System.String DxfFilePath, Double DxfProportion, System.Text.StringBuilder GCodeBuffer, ref UInt32 Length)
        {
            return Motion.mAcm_GmDxfToGCodeText(DxfFilePath, DxfProportion, GCodeBuffer, ref Length);
        }
        /// <summary>
        /// PointArray is passed straight through; this wrapper does not check its length. GetPoint
        /// passes an array in the same way.
        /// </summary>
        public UInt32 SetPoint(UInt32 PointID, Double[] PointArray)
        {
            return Motion.mAcm_GmSetPoint(this.GMSHandle, PointID, PointArray);
        }
        public UInt32 GetPoint(UInt32 PointID, Double[] PointArray)
        {
            return Motion.mAcm_GmGetPoint(this.GMSHandle, PointID, PointArray);
        }
        public UInt32 LoadPoint(System.String FilePath)
        {
            return Motion.mAcm_GmLoadPoint(this.GMSHandle, FilePath);
        }
        public UInt32 SavePoint(System.String FilePath)
        {
            return Motion.mAcm_GmSavePoint(this.GMSHandle, FilePath);
        }
        public UInt32 ResetPoint()
        {
            return Motion.mAcm_GmResetPoint(this.GMSHandle);
        }

        #region 建構子
        /// <summary>
        /// 建構式，建立GMSystem的物件
        /// </summary>
        public GMSystem()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 建構式，建立GMSystem的物件
        /// </summary>
        /// <param name="container"></param>
        public GMSystem(System.ComponentModel.IContainer container)
        {
            // Adding to the container first means disposing the container also disposes this
            // component. A null container throws NullReferenceException here.
            container.Add(this);
            InitializeComponent();
        }
        #endregion

        #region Component Designer generated code
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. Close is not called, so the native
            // handle is released only through Close.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
