/*
 * Wraps one native motion-library robot handle as a designer component. Robot holds the handle in
 * RbHandle, caches a set of motion parameters, and provides thin forwarding methods for state,
 * positions, moves, paths, jog and stops. Obtaining the handle is left to derived classes through
 * the abstract Open. While RbHandle is zero, each parameter property reads and writes only its
 * private field, so values can be edited in the designer with no hardware. Once the handle is
 * nonzero, each getter re-reads the device and each setter pushes the value to it, showing a
 * message box when the write fails. The action methods pass RbHandle straight to the library and
 * return its uint status code to the caller.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using Advantech.Motion;

namespace Advantech.MotionComponent
{
    using Motion = Advantech.Motion.Motion;

    /// <summary>
    /// Robot,vs2005
    /// </summary>
    [DefaultProperty("MotionDevice")]
    public abstract class Robot : System.ComponentModel.Component
    {
        #region Robot Runtime Handle
        /// <summary>
        /// Native robot handle, where IntPtr.Zero means not opened. Every property tests it to
        /// choose between the device and the cached field, and every action method passes it
        /// unchanged, so nothing reaches a robot until a derived Open has filled it.
        /// </summary>
        public IntPtr RbHandle = System.IntPtr.Zero;
        #endregion

        #region Private Var
        /// <summary>
        /// Status of the most recent SetProperty call made by a setter. It is kept only long enough
        /// to compare it with ErrorCode.SUCCESS and to format it into the error message.
        /// </summary>
        private uint Result;

        /// <summary>
        /// Axis collection whose Parent is set to this robot when either constructor runs.
        /// </summary>
        private RbItemCollection m_Items;

        /// <summary>
        /// Designer container created by InitializeComponent and disposed in Dispose(bool).
        /// </summary>
        private System.ComponentModel.IContainer components;

        [Description("Add/Remove axes to/froom this robot.")]
        [Category("System")]
        [Browsable(true)]
        [Editor(typeof(System.ComponentModel.Design.CollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        private MotionDevice m_MotionDevice;

        #region Path Setting Related

        /// <summary>
        /// Each backing field holds the last value set, or the last value read from the device
        /// while the handle was open.
        /// </summary>
        private uint m_SFEnable;
        private double m_Jerk;
        private uint m_RefPlane;


        #endregion

        #region Speed Pattern Related
        #region Default value
        /// <summary>
        /// These start values equal the DefaultValue attributes on VelLow, VelHigh, Acc and Dec
        /// (1000, 8000, 50000, 50000), so the designer treats an untouched robot as unchanged and
        /// does not serialize them.
        /// </summary>
        private double m_VelLow = 1000;
        private double m_VelHigh = 8000;
        private double m_Acc = 50000;
        private double m_Dec = 50000;
        #endregion
        #endregion

        #region Application

        private uint m_CSys;
        private uint m_JogAxis;
        #endregion
        #region System
        /// <summary>
        /// Refreshed by the LastError getter each time it is read with an open handle.
        /// </summary>
        private uint m_LastError;
        #endregion
        #endregion

        #region Constructor

        /// <summary>
        /// Used when the robot is created in code, or by a designer without a container. It builds
        /// the component container first and then the axis collection.
        /// </summary>
        public Robot()
        {
            InitializeComponent();

            m_Items = new RbItemCollection(this);
        }

        /// <summary>
        /// Adding this robot to the container makes the container dispose it together with its
        /// other components. A null container throws before any field is initialized.
        /// </summary>
        public Robot(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);

            InitializeComponent();

            m_Items = new RbItemCollection(this);
        }


        #endregion
        #region Property

        #region System

        /// <summary>
        /// Device the robot is opened on: SCARA.Open reads its Handle and registers with it. The
        /// setter only stores the reference, so changing it does not affect an RbHandle that is
        /// already open.
        /// </summary>
        [Description("The motion device of this robot."), Category("System")]
        public MotionDevice MotionDevice
        {
            get { return m_MotionDevice; }
            set { m_MotionDevice = value; }
        }



        #endregion
        #region  Path Setting Related

        /// <summary>
        /// Shows the pattern used by every parameter property in this class. With RbHandle zero,
        /// get and set touch only m_SFEnable. With a handle, get re-reads the device property into
        /// the field and set writes the field to the device.
        /// </summary>
        [Category("Path"), Description("Enables/Disables the speed forward function.")]
        [DefaultValue(typeof(uint), "0")]
        public uint SFEnable
        {
            get
            {
                if (this.RbHandle != IntPtr.Zero)
                {
                    // The buffer size is the byte size of the value type: 4 for the uint
                    // properties and 8 for the double ones. Changing a property's type needs a
                    // matching change here.
                    uint pBufferSize = 4;
                    // The field is passed by reference as the read buffer and returned after the
                    // call, whatever status the read produced.
                    Motion.mAcm_GetProperty(this.RbHandle, (uint)PropertyID.PAR_RbSFEnable, ref m_SFEnable, ref pBufferSize);
                    return m_SFEnable;
                }
                else
                    return m_SFEnable;
            }
            set
            {
                // The field is assigned before the device write. The new value is therefore kept
                // while the handle is closed, and it stays in the field even if the write is
                // rejected, until the next get with an open handle reads the device again.
                m_SFEnable = value;
                if (this.RbHandle != IntPtr.Zero)
                {
                    uint pBufferSize = 4;
                    // The field itself, passed by reference, is the data buffer for the write.
                    Result = Motion.mAcm_SetProperty(this.RbHandle, (uint)PropertyID.PAR_RbSFEnable, ref m_SFEnable, pBufferSize);

                    if (Result != (uint)ErrorCode.SUCCESS)
                    {
                        // A failure is shown to the user rather than thrown, so the setter still
                        // returns normally. Convert.ToString(Result, 16) gives lowercase hex: a
                        // status of 255 appears as "0xff" in the text.
                        MessageBox.Show(
                            "Set SFEnable Failed With Error Code:0x" + Convert.ToString(Result, 16),
                            "Advantech Motion Component",
                             MessageBoxButtons.OK,
                             MessageBoxIcon.Error
                             );
                    }
                }
            }
        }

        /// <summary>
        /// Held as a double even though its description names only 0 and 1. Any value is cached and
        /// sent to PAR_RbJerk as it is, with no range check here.
        /// </summary>
        [Category("Speed Pattern"), Description("Sets/Gets the type of velocity profile:0(t-curve) /1(s-curve)."), DefaultValue(typeof(double), "0")]
        public double Jerk
        {
            get
            {
                if (this.RbHandle != IntPtr.Zero)
                {
                    uint pBufferSize = 8;
                    Motion.mAcm_GetProperty(this.RbHandle, (uint)PropertyID.PAR_RbJerk, ref m_Jerk, ref pBufferSize);
                    return m_Jerk;
                }
                else
                    return m_Jerk;
            }
            set
            {
                m_Jerk = value;
                if (this.RbHandle != IntPtr.Zero)
                {
                    uint pBufferSize = 8;
                    Result = Motion.mAcm_SetProperty(this.RbHandle, (uint)PropertyID.PAR_RbJerk, ref m_Jerk, pBufferSize);

                    if (Result != (uint)ErrorCode.SUCCESS)
                    {
                        MessageBox.Show(
                            "Set Jerk Failed With Error Code:0x" + Convert.ToString(Result, 16),
                            "Advantech Motion Component",
                             MessageBoxButtons.OK,
                             MessageBoxIcon.Error
                             );
                    }
                }
            }
        }

        /// <summary>
        /// There is no range check: any uint is cached and sent to PAR_RbRefPlaneSel. Whether a
        /// value outside 0 to 2 is accepted is left to the device, and a rejected write shows the
        /// error box.
        /// </summary>
        [Category("Path"), Description("Sets/Gets the RefPlane(0:XY,1:YZ,2:XZ)")]
        [DefaultValue(typeof(uint), "0")]
        public uint RefPlane
        {
            get
            {
                if (this.RbHandle != IntPtr.Zero)
                {
                    uint pBufferSize = 4;
                    Motion.mAcm_GetProperty(this.RbHandle, (uint)PropertyID.PAR_RbRefPlaneSel, ref m_RefPlane, ref pBufferSize);
                    return m_RefPlane;
                }
                else
                    return m_RefPlane;
            }
            set
            {
                m_RefPlane = value;
                if (this.RbHandle != IntPtr.Zero)
                {
                    uint pBufferSize = 4;
                    Result = Motion.mAcm_SetProperty
                        (this.RbHandle, (uint)PropertyID.PAR_RbRefPlaneSel, ref m_RefPlane, pBufferSize);

                    if (Result != (uint)ErrorCode.SUCCESS)
                    {
                        MessageBox.Show(
                            "Set RefPlane Failed With Error Code:0x" + Convert.ToString(Result, 16),
                            "Advantech Motion Component",
                             MessageBoxButtons.OK,
                             MessageBoxIcon.Error
                             );
                    }
                }
            }
        }

        #endregion
        #region Speed Pattern Related

        /// <summary>
        /// Start velocity, sent as PAR_RbVs. Nothing here compares it with VelHigh, so keeping the
        /// two in a sensible order is left to the caller and the device.
        /// </summary>
        [Category("Speed Pattern"), Description("Sets/Gets the low velocity (start velocity) of this robot(Unit:PPU/s)."), DefaultValue(typeof(double), "1000")]
        public double VelLow
        {
            get
            {
                if (this.RbHandle != IntPtr.Zero)
                {
                    uint pBufferSize = 8;
                    Motion.mAcm_GetProperty(this.RbHandle, (uint)PropertyID.PAR_RbVs, ref m_VelLow, ref pBufferSize);
                    return m_VelLow;
                }
                else
                    return m_VelLow;
            }
            set
            {
                m_VelLow = value;
                if (this.RbHandle != IntPtr.Zero)
                {
                    uint pBufferSize = 8;
                    Result = Motion.mAcm_SetProperty
                        (this.RbHandle, (uint)PropertyID.PAR_RbVs, ref m_VelLow, pBufferSize);

                    if (Result != (uint)ErrorCode.SUCCESS)
                    {
                        MessageBox.Show(
                            "Set VelLow Failed With Error Code:0x" + Convert.ToString(Result, 16),
                            "Advantech Motion Component",
                             MessageBoxButtons.OK,
                             MessageBoxIcon.Error
                             );
                    }
                }
            }
        }

        /// <summary>
        /// Driving velocity, sent as PAR_RbMaxVelocity. ChangeVel and ChangeVelByRate do not touch
        /// m_VelHigh, so this cached value changes only through this setter or a read with an open
        /// handle.
        /// </summary>
        [Category("Speed Pattern"), Description("Sets/Gets the high velocity (driving velocity) of this robot(Unit:PPU/s)."), DefaultValue(typeof(double), "8000")]
        public double VelHigh
        {
            get
            {
                if (this.RbHandle != IntPtr.Zero)
                {
                    uint pBufferSize = 8;
                    Motion.mAcm_GetProperty(this.RbHandle, (uint)PropertyID.PAR_RbMaxVelocity, ref m_VelHigh, ref pBufferSize);
                    return m_VelHigh;
                }
                else
                    return m_VelHigh;
            }
            set
            {
                m_VelHigh = value;
                if (this.RbHandle != IntPtr.Zero)
                {
                    uint pBufferSize = 8;
                    Result = Motion.mAcm_SetProperty
                        (this.RbHandle, (uint)PropertyID.PAR_RbMaxVelocity, ref m_VelHigh, pBufferSize);

                    if (Result != (uint)ErrorCode.SUCCESS)
                    {
                        MessageBox.Show(
                            "Set VelHigh Failed With Error Code:0x" + Convert.ToString(Result, 16),
                            "Advantech Motion Component",
                             MessageBoxButtons.OK,
                             MessageBoxIcon.Error
                             );
                    }
                }
            }
        }

        /// <summary>
        /// Acceleration as an 8-byte double written to PAR_RbMaxAccelaration, following the same
        /// cache-then-device order as the other setters.
        /// </summary>
        [Category("Speed Pattern"), Description("Sets/Gets the acceleration of this robot(Unit:PPU/s2)."), DefaultValue(typeof(double), "50000")]
        public double Acc
        {
            get
            {
                if (this.RbHandle != IntPtr.Zero)
                {
                    uint pBufferSize = 8;
                    Motion.mAcm_GetProperty(this.RbHandle, (uint)PropertyID.PAR_RbMaxAccelaration, ref m_Acc, ref pBufferSize);
                    return m_Acc;
                }
                else
                    return m_Acc;
            }
            set
            {
                m_Acc = value;
                if (this.RbHandle != IntPtr.Zero)
                {
                    uint pBufferSize = 8;
                    Result = Motion.mAcm_SetProperty
                        (this.RbHandle, (uint)PropertyID.PAR_RbMaxAccelaration, ref m_Acc, pBufferSize);

                    if (Result != (uint)ErrorCode.SUCCESS)
                    {
                        MessageBox.Show(
                            "Set Acc Failed With Error Code:0x" + Convert.ToString(Result, 16),
                            "Advantech Motion Component",
                             MessageBoxButtons.OK,
                             MessageBoxIcon.Error
                             );
                    }
                }
            }
        }

        /// <summary>
        /// Deceleration as an 8-byte double written to PAR_RbMaxDecelaration. It is independent of
        /// Acc; neither setter reads the other.
        /// </summary>
        [Category("Speed Pattern"), Description("Sets/Gets the deceleration of this robot(Unit:PPU/s2)."), DefaultValue(typeof(double), "50000")]
        public double Dec
        {
            get
            {
                if (this.RbHandle != IntPtr.Zero)
                {
                    uint pBufferSize = 8;
                    Motion.mAcm_GetProperty(this.RbHandle, (uint)PropertyID.PAR_RbMaxDecelaration, ref m_Dec, ref pBufferSize);
                    return m_Dec;
                }
                else
                    return m_Dec;
            }
            set
            {
                m_Dec = value;
                if (this.RbHandle != IntPtr.Zero)
                {
                    uint pBufferSize = 8;
                    Result = Motion.mAcm_SetProperty
                        (this.RbHandle, (uint)PropertyID.PAR_RbMaxDecelaration, ref m_Dec, pBufferSize);

                    if (Result != (uint)ErrorCode.SUCCESS)
                    {
                        MessageBox.Show(
                            "Set Dec Failed With Error Code:0x" + Convert.ToString(Result, 16),
                            "Advantech Motion Component",
                             MessageBoxButtons.OK,
                             MessageBoxIcon.Error
                             );
                    }
                }
            }
        }

        #endregion
        #region Application
        /// <summary>
        /// Coordinate-system selector, cached and sent unchanged to PAR_RbCoordinate as a 4-byte
        /// uint.
        /// </summary>
        [Category("Application"), Description("Selects the coordinate system for Robot."), DefaultValue(typeof(uint), "0")]
        public uint CSys
        {
            get
            {
                if (this.RbHandle != IntPtr.Zero)
                {
                    uint pBufferSize = 4;
                    Motion.mAcm_GetProperty(this.RbHandle, (uint)PropertyID.PAR_RbCoordinate, ref m_CSys, ref pBufferSize);
                    return m_CSys;
                }
                else
                    return m_CSys;
            }
            set
            {
                m_CSys = value;
                if (this.RbHandle != IntPtr.Zero)
                {
                    uint pBufferSize = 4;
                    Result = Motion.mAcm_SetProperty
                        (this.RbHandle, (uint)PropertyID.PAR_RbCoordinate, ref m_CSys, pBufferSize);

                    if (Result != (uint)ErrorCode.SUCCESS)
                    {
                        MessageBox.Show(
                            "Set CSys  Failed With Error Code:0x" + Convert.ToString(Result, 16),
                            "Advantech Motion Component",
                             MessageBoxButtons.OK,
                             MessageBoxIcon.Error
                             );
                    }
                }
            }
        }

        /// <summary>
        /// Jog takes only a direction, and this property stores the axis selection in
        /// PAR_RbJogAxis. Set it while the handle is open so the device holds it before jogging.
        /// </summary>
        [Category("Application"), Description("Selects the current operating axis in JOG motion for Robot."), DefaultValue(typeof(uint), "0")]
        public uint JogAxis
        {
            get
            {
                if (this.RbHandle != IntPtr.Zero)
                {
                    uint pBufferSize = 4;
                    Motion.mAcm_GetProperty(this.RbHandle, (uint)PropertyID.PAR_RbJogAxis, ref m_JogAxis, ref pBufferSize);
                    return m_JogAxis;
                }
                else
                    return m_JogAxis;
            }
            set
            {
                m_JogAxis = value;
                if (this.RbHandle != IntPtr.Zero)
                {
                    uint pBufferSize = 4;
                    Result = Motion.mAcm_SetProperty
                        (this.RbHandle, (uint)PropertyID.PAR_RbJogAxis, ref m_JogAxis, pBufferSize);

                    if (Result != (uint)ErrorCode.SUCCESS)
                    {
                        MessageBox.Show(
                            "Set CurrentAxis  Failed With Error Code:0x" + Convert.ToString(Result, 16),
                            "Advantech Motion Component",
                             MessageBoxButtons.OK,
                             MessageBoxIcon.Error
                             );
                    }
                }
            }
        }




        #endregion
        #region System
        /// <summary>
        /// Read-only. With no handle it returns ErrorCode.SUCCESS instead of m_LastError, so a code
        /// cached during an earlier open session is not reported once RbHandle is zero.
        /// </summary>
        [Description("The last error of this robot."), Category("System")]
        public uint LastError
        {
            get
            {
                if (this.RbHandle != IntPtr.Zero)
                {
                    // Each read with an open handle queries the device again and overwrites the
                    // cached code.
                    m_LastError = Motion.mAcm_GetLastError(this.RbHandle);
                    return m_LastError;
                }
                else
                    return (uint)ErrorCode.SUCCESS;
            }
        }



        #endregion
        #endregion
        #region Robot Open/Close/Reset

        /// <summary>
        /// Derived classes obtain RbHandle here. SCARA opens it on MotionDevice and returns the
        /// library status.
        /// </summary>
        public abstract uint Open();

        /// <summary>
        /// RbHandle is passed by reference, so the call can change the stored handle. The
        /// properties then behave according to whatever value it leaves there.
        /// </summary>
        public uint Close()
        {
            return Motion.mAcm_RbClose(ref this.RbHandle);
        }

        /// <summary>
        /// Like every action method below, this forwards RbHandle without testing it and returns
        /// the library's status code unchanged. None of them throws or shows a message on failure.
        /// </summary>
        public uint ResetError()
        {
            return Motion.mAcm_RbResetError(this.RbHandle);
        }
        #endregion
        #region Robot Get Position
        /// <summary>
        /// The state value comes back through the ref parameter; the return value is only the
        /// status.
        /// </summary>
        public uint GetState(ref ushort RbState)
        {
            return Motion.mAcm_RbGetState(this.RbHandle, ref RbState);
        }

        /// <summary>
        /// PositionArray and its element count are passed as given. ArrayElement is not compared
        /// with PositionArray.Length here, so the caller must keep the two consistent.
        /// </summary>
        public uint SetActPosition(double[] PositionArray, uint ArrayElement)
        {
            return Motion.mAcm_RbSetActPosition(this.RbHandle, PositionArray, ArrayElement);
        }
        public uint GetCmdPosition(double[] PositionArray, uint ArrayElement)
        {
            return Motion.mAcm_RbGetCmdPosition(this.RbHandle, PositionArray, ArrayElement);
        }

        public uint GetActualPosition(double[] PositionArray, uint ArrayElement)
        {
            return Motion.mAcm_RbGetActualPosition(this.RbHandle, PositionArray, ArrayElement);
        }

        /// <summary>
        /// ArmID selects the arm, and CurPosi is a caller-allocated array that receives the
        /// positions.
        /// </summary>
        public uint GetArmCmdPosition(ushort ArmID, double[] CurPosi)
        {
            return Motion.mAcm_RbGetArmCmdPosition(this.RbHandle, ArmID, CurPosi);
        }

        public uint GetArmActualPosition(ushort ArmID, double[] CurPosi)            
        {
            return Motion.mAcm_RbGetArmActualPosition(this.RbHandle, ArmID, CurPosi);
        }
        #endregion
        #region Robot Move
        /// <summary>
        /// ArrayElement is taken by reference, so the caller's count variable can be changed by the
        /// call. Read it again afterwards rather than relying on the value passed in.
        /// </summary>
        public uint MoveRel(double[] PosArray, ref uint ArrayElement)
        {
            return Motion.mAcm_RbMoveRel(this.RbHandle, PosArray, ref ArrayElement);
        }

        public uint MoveAbs(double[] PosArray, ref uint ArrayElement)
        {
            return Motion.mAcm_RbMoveAbs(this.RbHandle, PosArray, ref ArrayElement);
        }

        #endregion

        #region Scara Motion
        /// <summary>
        /// Scara move variants, forwarded the same way as MoveRel and MoveAbs, including the
        /// by-reference element count.
        /// </summary>
        public uint MoveDirectRel(double[] PositionArray, ref uint ArrayElement)
        {
            return Motion.mAcm_RbMoveDirectRel(this.RbHandle, PositionArray, ref ArrayElement);
        }

        public uint MoveDirectAbs(double[] PositionArray, ref uint ArrayElement)
        {
            return Motion.mAcm_RbMoveDirectAbs(this.RbHandle, PositionArray, ref ArrayElement);
        }
        public uint MoveLineRel(double[] PositionArray, ref uint ArrayElement)
        {
            return Motion.mAcm_RbMoveLineRel(this.RbHandle, PositionArray, ref ArrayElement);
        }

        public uint MoveLineAbs(double[] PositionArray, ref uint ArrayElement)
        {
            return Motion.mAcm_RbMoveLineAbs(this.RbHandle, PositionArray, ref ArrayElement);
        }

        /// <summary>
        /// Arc moves pass a centre array, an end array, the shared element count and Direction to
        /// the library as given. The Rel and Abs forms differ only in the function they call.
        /// </summary>
        public uint MoveArcRel(double[] CenPosArray, double[] EndPositionArray, ref uint pArrayElements, short Direction)
        {
            return Motion.mAcm_RbMoveArcRel(this.RbHandle, CenPosArray, EndPositionArray, ref pArrayElements, Direction);
        }

        public uint MoveArcAbs(double[] CenPosArray, double[] EndPositionArray, ref uint pArrayElements, short Direction)
        {
            return Motion.mAcm_RbMoveArcAbs(this.RbHandle, CenPosArray, EndPositionArray, ref pArrayElements, Direction);
        }

        /// <summary>
        /// The _3P forms take RefPosArray in place of the centre array; the rest of the argument
        /// list is unchanged.
        /// </summary>
        public uint MoveArcRel_3P(double[] RefPosArray, double[] EndPositionArray, ref uint pArrayElements, short Direction)
        {
            return Motion.mAcm_RbMoveArcRel_3P(this.RbHandle, RefPosArray, EndPositionArray, ref pArrayElements, Direction);
        }

        public uint MoveArcAbs_3P(double[] RefPosArray, double[] EndPositionArray, ref uint pArrayElements, short Direction)
        {
            return Motion.mAcm_RbMoveArcAbs_3P(this.RbHandle, RefPosArray, EndPositionArray, ref pArrayElements, Direction);
        }
        #endregion

        #region Stop
        /// <summary>
        /// StopDec and StopEmg differ only in which library stop function they call. Both return
        /// its status without changing any cached field.
        /// </summary>
        public uint StopDec()
        {
            return Motion.mAcm_RbStopDec(this.RbHandle);
        }

        public uint StopEmg()
        {
            return Motion.mAcm_RbStopEmg(this.RbHandle);
        }
        #endregion

        #region Robot Path Method

        /// <summary>
        /// Adds one path entry. MoveCmd, MoveMode, FH, FL and the end and centre arrays go through
        /// unchanged, and ArrayElements is passed by reference.
        /// </summary>
        public uint AddPath(ushort MoveCmd, ushort MoveMode, double FH, double FL,
        double[] EndPoint_DataArray, double[] CenPoint_DataArray, ref uint ArrayElements)
        {
            return Motion.mAcm_RbAddPath(this.RbHandle, MoveCmd, MoveMode, FH, FL, EndPoint_DataArray, CenPoint_DataArray, ref ArrayElements);
        }



        /// <summary>
        /// Unlike the other path calls, this passes RbHandle by reference, as Close does.
        /// </summary>
        public uint ResetPath()
        {
            return Motion.mAcm_RbResetPath(ref this.RbHandle);
        }


        /// <summary>
        /// All four outputs are written through ref parameters; only the status is returned.
        /// </summary>
        public uint GetPathStatus(ref uint CurIndex, ref uint CurCmdFunc, ref uint RemainCount, ref uint FreeSpaceCount)
        {
            return Motion.mAcm_RbGetPathStatus(this.RbHandle, ref CurIndex, ref CurCmdFunc, ref RemainCount, ref FreeSpaceCount);
        }

        /// <summary>
        /// PathHandle is passed through as an opaque IntPtr; this class does not store or check it.
        /// </summary>
        public uint MovePath(IntPtr PathHandle)
        {
            return Motion.mAcm_RbMovePath(this.RbHandle, PathHandle);
        }
        #endregion
        #region Robot Path New API
        #region Move Path

        /// <summary>
        /// ChangeVel takes a new speed as a double and ChangeVelByRate takes a uint rate. Neither
        /// updates m_VelHigh.
        /// </summary>
        public uint ChangeVel(double NewVelocity)
        {
            return Motion.mAcm_RbChangeVel(this.RbHandle, NewVelocity);
        }

        public uint ChangeVelByRate(uint Rate)
        {
            return Motion.mAcm_RbChangeVelByRate(this.RbHandle, Rate);
        }

        public uint GetCmdVel(ref double CmdVel)
        {
            return Motion.mAcm_RbGetCmdVel(this.RbHandle, ref CmdVel);
        }

        /// <summary>
        /// PauseMotion and ResumeMotion keep no local state, so this class does not track whether
        /// motion is paused.
        /// </summary>
        public uint PauseMotion()
        {
            return Motion.mAcm_RbPauseMotion(this.RbHandle);
        }

        public uint ResumeMotion()
        {
            return Motion.mAcm_RbResumeMotion(this.RbHandle);
        }
        #endregion

        /// <summary>
        /// PathHandle and TotalCount come back by reference. MoveSelPath and UnloadPath take that
        /// same handle, and UnloadPath takes it by reference so the call can change the caller's
        /// variable.
        /// </summary>
        public uint LoadPath(String FilePath, ref IntPtr PathHandle, ref uint TotalCount)
        {
            return Motion.mAcm_RbLoadPath(this.RbHandle, FilePath, ref PathHandle, ref TotalCount);
        }

        /// <summary>
        /// StartIndex, EndIndex and Repeat are forwarded as given. Repeat is a byte, so only values
        /// from 0 to 255 can be passed.
        /// </summary>
        public uint MoveSelPath(IntPtr PathHandle, uint StartIndex, uint EndIndex, byte Repeat)
        {
            return Motion.mAcm_RbMoveSelPath(this.RbHandle, PathHandle, StartIndex, EndIndex, Repeat);
        }
        public uint UnloadPath(ref IntPtr PathHandle)
        {
            return Motion.mAcm_RbUnloadPath(this.RbHandle, ref PathHandle);
        }

        /// <summary>
        /// Reads back the stored path entry at Index. The scalar fields come back through ref
        /// parameters, and the points go into the caller's arrays with their count in
        /// ArrayElements.
        /// </summary>
        public uint GetPathIndexStatus(uint Index, ref ushort CmdFunc, ref ushort MoveMode, ref double FH, ref double FL,
            double[] EndPoint_DataArray, double[] CenPoint_DataArray, ref uint ArrayElements)
        {
            return Motion.mAcm_RbGetPathIndexStatus(this.RbHandle, Index, ref CmdFunc, ref MoveMode, ref FH, ref FL, EndPoint_DataArray, CenPoint_DataArray, ref ArrayElements);
        }

        #endregion
        /// <summary>
        /// Only a direction is passed; the axis is the one held by JogAxis.
        /// </summary>
        public uint Jog(ushort Direction)
        {

            return Motion.mAcm_RbJog(this.RbHandle, Direction);

        }

        /// <summary>
        /// ExtDrvMode is forwarded unchanged, with no cached copy kept.
        /// </summary>
        public uint SetExtDrive(ushort ExtDrvMode)
        {
            return Motion.mAcm_RbSetExtDrive(this.RbHandle, ExtDrvMode);
        }

        /// <summary>
        /// JointPosition goes in, and WorldPosition must be allocated by the caller to receive the
        /// result.
        /// </summary>
        public uint GetWorldPosFromJoint(double[] JointPosition, double[] WorldPosition)
        {
            return Motion.mAcm_RbGetWorldPosFromJoint(this.RbHandle, JointPosition, WorldPosition);
        }

        #region Dispose(bool disposing)
        /// <summary>
        /// Only the component container is disposed here. RbHandle is released by Close, not by
        /// this method.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Runs first in both constructors, so components exists before m_Items is built.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
