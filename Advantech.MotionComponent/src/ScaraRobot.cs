/*
 * Adds SCARA-specific parameters to Robot: three arm lengths and a hand mode. It also implements
 * Open and exposes motion events with their argument classes. The added properties follow Robot's
 * cache-or-device pattern, keyed by SCARA property IDs. Open obtains RbHandle from MotionDevice
 * and, only on success, registers the robot with that device. The internal On methods raise
 * MotionDone, VelHighStart and VelHighEnd for code inside the assembly.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Advantech.Motion;

namespace Advantech.MotionComponent
{
    using Motion = Advantech.Motion.Motion;

    /// <summary>
    /// Scara,vs2005
    /// </summary>
    [ToolboxBitmap(typeof(SCARA),"Resources.SCARA.bmp")]


    public class SCARA : Robot
    {
        #region Private Var

        /// <summary>
        /// SCARA's own status field, separate from Robot's private Result. The setters and Open
        /// write it, and Open returns it.
        /// </summary>
        private uint Result;

        /// <summary>
        /// A second container, separate from the one Robot creates. Each class disposes its own in
        /// its Dispose override.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region  Arm Propertys
        /// <summary>
        /// The defaults of 300 match the DefaultValue(300.00) attributes on the three length
        /// properties.
        /// </summary>
        private double m_LengthArm1 = 300;
        private double m_LengthArm2 = 300;
        private double m_LengthArm3 = 300;
        #endregion

        #region Mode

        /// <summary>
        /// Cached hand mode; its default of 0 matches the DefaultValue on HandMode.
        /// </summary>
        private uint m_HandMode;

        #endregion
        /// <summary>
        /// Private and distinct from Robot.InitializeComponent, which has already run through the
        /// base constructor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }


        #endregion
        #region Constructor

        /// <summary>
        /// Chains implicitly to Robot(), so the base container and axis collection exist before
        /// this body runs.
        /// </summary>
        public SCARA()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Also chains to the parameterless Robot(), not Robot(container), so the container
        /// registration is done here instead.
        /// </summary>
        public SCARA(System.ComponentModel.IContainer container)
        {
            container.Add(this);

            InitializeComponent();
        }


        #endregion

        #region Arm Length Related

        /// <summary>
        /// With a closed handle only m_LengthArm1 is used. With an open handle, PAR_RbLengthArm1 is
        /// read or written through an 8-byte buffer.
        /// </summary>
        [DefaultValue(300.00)]
        [Category("Arm Length"), Description("Set/get length of arm1")]
        public double LengthArm1
        {
            get
            {
                if (this.RbHandle != IntPtr.Zero)
                {
                    uint pBufferSize = 8;//pBufferSize must be 4 except the position type.
                    uint ret;

                    ret = Motion.mAcm_GetProperty(this.RbHandle, (uint)PropertyID.PAR_RbLengthArm1, ref m_LengthArm1, ref pBufferSize);
                    return m_LengthArm1;
                }
                else
                    return m_LengthArm1;
            }
            set
            {
                // The value is stored before the write, so it survives while the handle is closed
                // and stays in the field even if the device rejects it.
                m_LengthArm1 = value;

                if (this.RbHandle != IntPtr.Zero)
                {
                    uint pBufferSize = 8;//pBufferSize must be 4 except the position type.

                    Result = Motion.mAcm_SetProperty
                        (this.RbHandle, (uint)PropertyID.PAR_RbLengthArm1, ref m_LengthArm1, pBufferSize);

                    if (Result != (uint)ErrorCode.SUCCESS)
                    {
                        MessageBox.Show(
                            "Set LengthArm1 Failed With Error Code:0x" + Convert.ToString(Result, 16),
                            "Advantech Motion Component",
                             MessageBoxButtons.OK,
                             MessageBoxIcon.Error
                             );
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as LengthArm1, using PAR_RbLengthArm2 and m_LengthArm2.
        /// </summary>
        [DefaultValue(300.00)]
        [Category("Arm Length"), Description("Set/get length of arm2")]
        public double LengthArm2
        {
            get
            {
                if (this.RbHandle != IntPtr.Zero)
                {
                    uint pBufferSize = 8;//pBufferSize must be 4 except the position type.
                    uint ret;

                    ret = Motion.mAcm_GetProperty(this.RbHandle, (uint)PropertyID.PAR_RbLengthArm2, ref m_LengthArm2, ref pBufferSize);
                    return m_LengthArm2;
                }
                else
                    return m_LengthArm2;
            }
            set
            {
                m_LengthArm2 = value;

                if (this.RbHandle != IntPtr.Zero)
                {
                    uint pBufferSize = 8;//pBufferSize must be 4 except the position type.

                    Result = Motion.mAcm_SetProperty
                        (this.RbHandle, (uint)PropertyID.PAR_RbLengthArm2, ref m_LengthArm2, pBufferSize);

                    if (Result != (uint)ErrorCode.SUCCESS)
                    {
                        MessageBox.Show(
                            "Set LengthArm2 Failed With Error Code:0x" + Convert.ToString(Result, 16),
                            "Advantech Motion Component",
                             MessageBoxButtons.OK,
                             MessageBoxIcon.Error
                             );
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern again, using PAR_RbLengthArm3 and m_LengthArm3.
        /// </summary>
        [DefaultValue(300.00)]
        [Category("Arm Length"), Description("Set/get length of arm3")]
        public double LengthArm3
        {
            get
            {
                if (this.RbHandle != IntPtr.Zero)
                {
                    uint pBufferSize = 8;//pBufferSize must be 4 except the position type.
                    uint ret;

                    ret = Motion.mAcm_GetProperty(this.RbHandle, (uint)PropertyID.PAR_RbLengthArm3, ref m_LengthArm3, ref pBufferSize);
                    return m_LengthArm3;
                }
                else
                    return m_LengthArm3;
            }
            set
            {
                m_LengthArm3 = value;

                if (this.RbHandle != IntPtr.Zero)
                {
                    uint pBufferSize = 8;//pBufferSize must be 4 except the position type.

                    Result = Motion.mAcm_SetProperty
                        (this.RbHandle, (uint)PropertyID.PAR_RbLengthArm3, ref m_LengthArm3, pBufferSize);

                    if (Result != (uint)ErrorCode.SUCCESS)
                    {
                        MessageBox.Show(
                            "Set LengthArm2 Failed With Error Code:0x" + Convert.ToString(Result, 16),
                            "Advantech Motion Component",
                             MessageBoxButtons.OK,
                             MessageBoxIcon.Error
                             );
                    }
                }
            }
        }

        #endregion

        #region Hand Mode Related

        /// <summary>
        /// A uint, so the buffer is 4 bytes. Any value is cached and sent with no range check.
        /// </summary>
        [DefaultValue(typeof(uint), "0")]
        [Category("Mode"), Description("Set/get hand mode")]
        public uint HandMode
        {
            get
            {
                if (this.RbHandle != IntPtr.Zero)
                {
                    uint pBufferSize = 4;//pBufferSize must be 4 except the position type.
                    uint ret;

                    ret = Motion.mAcm_GetProperty(this.RbHandle, (uint)PropertyID.PAR_RbHandMode, ref m_HandMode, ref pBufferSize);
                    return m_HandMode;
                }
                else
                    return m_HandMode;
            }
            set
            {
                m_HandMode = value;

                if (this.RbHandle != IntPtr.Zero)
                {
                    uint pBufferSize = 4;//pBufferSize must be 4 except the position type.

                    Result = Motion.mAcm_SetProperty
                        (this.RbHandle, (uint)PropertyID.PAR_RbHandMode, ref m_HandMode, pBufferSize);

                    if (Result != (uint)ErrorCode.SUCCESS)
                    {
                        MessageBox.Show(
                            "Set HandMode Failed With Error Code:0x" + Convert.ToString(Result, 16),
                            "Advantech Motion Component",
                             MessageBoxButtons.OK,
                             MessageBoxIcon.Error
                             );
                    }
                }
            }
        }

        #endregion

        #region Robot Open/Close/Reset

        /// <summary>
        /// Does nothing if RbHandle is already nonzero. A second Open therefore neither reopens nor
        /// re-registers, and it returns the Result left by the last setter or Open call.
        /// </summary>
        public override uint Open()
        {
            if (this.RbHandle == System.IntPtr.Zero)
            {
                // MotionDevice must be assigned before Open; a null MotionDevice throws
                // NullReferenceException here.
                Result = Motion.mAcm_RbOpen(MotionDevice.Handle, ref this.RbHandle);

                if (Result == (uint)ErrorCode.SUCCESS)
                {
                    // Registration follows only a successful open, so after a failure the device
                    // holds no reference to this robot.
                    this.MotionDevice.RegisterScara(this);
                }
            }

            return Result;
        }

        #endregion

        #region Motion Events
        /// <summary>
        /// Raised only through OnMotionDone, which is internal, so code outside the assembly can
        /// subscribe but cannot raise it.
        /// </summary>
        public event ScaraMotionDoneEventHandler MotionDone;

        internal virtual void OnMotionDone(ScaraMotionDoneEventArgs e)
        {
            // The delegate is copied to a local before the null test, so a handler removed between
            // the test and the call cannot turn the call into a null invocation.
            ScaraMotionDoneEventHandler MotionDone = this.MotionDone;
            if (MotionDone != null) MotionDone(this, e);
        }

        /// <summary>
        /// Same raise pattern as MotionDone; the arguments carry only the source robot.
        /// </summary>
        public event ScaraVelHighEndEventHandler VelHighEnd;

        internal virtual void OnVelHighEnd(ScaraVelHighEndEventArgs e)
        {
            ScaraVelHighEndEventHandler VelHighEnd = this.VelHighEnd;
            if (VelHighEnd != null) VelHighEnd(this, e);
        }

        /// <summary>
        /// Same raise pattern; the arguments carry a velocity value supplied by whoever raises it.
        /// </summary>
        public event ScaraVelHighStartEventHandler VelHighStart;

        internal virtual void OnVelHighStart(ScaraVelHighStartEventArgs e)
        {
            ScaraVelHighStartEventHandler VelHighStart = this.VelHighStart;
            if (VelHighStart != null) VelHighStart(this, e);
        }
        #endregion

        #region Dispose(bool disposing)
        /// <summary>
        /// Disposes SCARA's container, then Robot.Dispose disposes the base container.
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

    }

    #region MotionDone
    /// <summary>
    /// Holds the sending SCARA in the internal Sr field and returns MotionIOStatus exactly as it
    /// was passed in.
    /// </summary>
    public class ScaraMotionDoneEventArgs : EventArgs
    {
        internal SCARA Sr;
        private uint m_MotionIOStatus;

        public ScaraMotionDoneEventArgs(SCARA Scara, uint MotionIOStatus)
        {
            this.Sr = Scara;
            this.m_MotionIOStatus = MotionIOStatus;
        }


        public uint MotionIOStatus
        {
            get
            {
                return this.m_MotionIOStatus;
            }
        }
    }
    #endregion

    #region VelHighStart

    /// <summary>
    /// VelHigh here is the value given to the constructor, not a read of the SCARA.VelHigh
    /// property.
    /// </summary>
    public class ScaraVelHighStartEventArgs : EventArgs
    {
        internal SCARA Sr;
        private double m_SrVelHigh;

        public ScaraVelHighStartEventArgs(SCARA VHStartSr, double SrVelHigh)
        {
            this.Sr = VHStartSr;
            this.m_SrVelHigh = SrVelHigh;
        }

        public double VelHigh
        {
            get
            {
                return this.m_SrVelHigh;
            }
        }

    }
    #endregion

    #region VelHighEnd
    /// <summary>
    /// Holds only the source robot, in an internal field that code outside the assembly cannot
    /// read.
    /// </summary>
    public class ScaraVelHighEndEventArgs : EventArgs
    {
        internal SCARA Sr;

        public ScaraVelHighEndEventArgs(SCARA VHEndSr)
        {
            this.Sr = VHEndSr;
        }
    }
#endregion
}
