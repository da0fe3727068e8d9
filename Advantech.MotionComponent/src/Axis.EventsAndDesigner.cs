using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using Advantech.Motion;
using Microsoft.Win32;
using Advantech.MotionComponent;
using System.Threading;
using System.Runtime.InteropServices;
using System.Text;

namespace Advantech.MotionComponent
{
	/// <summary>
	/// Summary description for Axis.
	/// </summary>
	public partial class Axis: System.ComponentModel.Component
	{
        /// <summary>
        /// It sets PCI-7432 compare data output to DO.
        /// </summary>
        /// <param name="DOValue">DO value.</param>
        /// <returns>Error Code.</returns>
        public uint SetCmpDO(uint DOValue)
        {
            // Returns the driver's error code as it comes. No failure is turned into an exception
            // here, so callers must check the result.
            return Advantech.Motion.Motion.mAcm_AxSetCmpDO(Handle, DOValue);
        }

		/// <summary>
		/// It sets particular selected digital-output port of the module(s) via (ushort)DO port, (byte)DO value.
		/// </summary>
		/// <param name="DOPort">DO port.</param>
		/// <param name="ByteData">Byte(8-bit) value.</param>
		/// <returns>Error Code.</returns>
        public uint DoSetByte(ushort DOPort, byte ByteData)
		{
			return Advantech.Motion.Motion.mAcm_AxDoSetByte(Handle, DOPort, ByteData);
		}

		/// <summary>
		/// It reads particular selected digital-output port value of the module(s) via (ushort)DO port ,(byte)DO value parameters,
		/// and outputs the read-back value.
		/// </summary>
		/// <param name="DOPort">DO port.</param>
		/// <param name="ByteData"> Byte(8-bit) value.</param>
		/// <returns>Error Code.</returns>
        public uint DoGetByte(ushort DOPort, ref byte ByteData)
		{
			// The read-back byte is written into ByteData. Check the returned code before using
			// it.
			return Advantech.Motion.Motion.mAcm_AxDoGetByte(Handle, DOPort, ref ByteData);
		}

		/// <summary>
		/// It gets digital-input value from the module(s) via wUdPort and outputs the read-back value.
		/// </summary>
		/// <param name="DiPort">DI port.</param>
		/// <param name="ByteData"> Byte(8-bit) DI value.</param>
		/// <returns>Error Code.</returns>
        public uint DiGetByte(ushort DiPort, ref byte ByteData)
		{
			// Same contract as DoGetByte: use ByteData only after checking the returned code.
			return Advantech.Motion.Motion.mAcm_AxDiGetByte(Handle, DiPort, ref ByteData);
		}

        /// <summary>
        /// 当协调测量资料个数的完成功能被触发时，这事件被触发。
		/// This event is triggered when the function of latching buffer event is triggered
        /// </summary>
        public event LatchBufDoneEventHandler LatchBufDone;

		/// <summary>
		/// Internal virtual, so only code in this assembly can raise the event or override how it
		/// is raised.
		/// </summary>
		internal virtual void OnLatchBufDone(LatchBufDoneEventArgs e)
		{
			// Handlers run synchronously on the thread that raises the event, in subscription
			// order. The null check skips the call when nobody is subscribed. The other On methods
			// below follow the same rules.
			if (LatchBufDone != null)
				LatchBufDone(this,e);
		}

        /// <summary>
        /// Raised through OnErrorStop; its args carry the command position reported with the stop.
        /// </summary>
        public event ErrorStopEventHandler ErrorStop;

		internal virtual void OnErrorStop(ErrorStopEventArgs e)
		{
			if (ErrorStop != null)
				ErrorStop(this,e);
		}

        /// <summary>
        /// Specify an event that is triggered when the function of latch completes.
        /// </summary>
        public event PositionLatchEventHandler PositionLatch;

        internal virtual void OnPositionLatch(PositionLatchEventArgs e)
		{
			if (PositionLatch != null)
				PositionLatch(this,e);
		}

        /// <summary>
        /// Specify an event that is triggered when the motion reaches the valid constant velocity period during the motion.
        /// </summary>
        public event VelHighEndEventHandler VelHighEnd;

        internal virtual void OnVelHighEnd(VelHighEndEventArgs e)
		{
			if (VelHighEnd != null)
				VelHighEnd(this,e);
		}


        /// <summary>
        /// Specify an event that is triggered at the beginning of a motion profile while it reaches the constant velocity section.
        /// </summary>
        public event VelHighStartEventHandler VelHighStart;

        internal virtual void OnVelHighStart(VelHighStartEventArgs e)
		{
			if (VelHighStart != null)
				VelHighStart(this,e);
		}


        /// <summary>
        /// Specify an event that is triggered when a position compare function completes
        /// </summary>
        public event PositionCompareEventHandler PositionCompare;

        internal virtual void OnPositionCompare(PositionCompareEventArgs e)
		{
			if (PositionCompare != null)
				PositionCompare(this,e);
		}

        //Specify an event that is triggered when a motion function completes (and returns steady ) during the destination position arrives.
        public event MotionDoneEventHandler MotionDone;

        internal virtual void OnMotionDone(MotionDoneEventArgs e)
		{
			if (MotionDone != null)
				MotionDone(this,e);
		}
		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Other managed objects are released only on the disposing path. When reached from a
			// finalizer they may already have been collected.
			if( disposing )
			{
				// components is created only in InitializeComponent, so it can still be null here.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

        /// <summary>
        /// Ini file operation
        /// </summary>
        public class IniFile
        {
            public string path;

            [DllImport("kernel32")]
            private static extern long WritePrivateProfileString(string section,
                string key, string val, string filepath);
            [DllImport("kernel32")]
            private static extern int GetPrivateProfileString(string section,
                     string key, string def, StringBuilder retVal,
                int size, string filepath);

            /// <summary>
            /// Construct function
            /// </summary>
            /// <param name="INIPath">ini file path</param>
            public IniFile(string INIPath)
            {
                // If the path has no directory part, Windows looks for the file in the Windows
                // directory, not the working directory, so pass a full path. The field stays
                // public and writable, and each read or write uses whatever it holds at that
                // moment.
                path = INIPath;
            }
            /// <summary>
            /// Write ini file
            /// </summary>
            /// <param name="Section">Section</param>
            /// <param name="Key">Key</param>
            /// <param name="Value">Value</param>
            public void IniWriteValue(string Section, string Key, string Value)
            {
                // A null Value deletes the key, and a null Key deletes the whole section.
                WritePrivateProfileString(Section, Key, Value, this.path);
            }
            /// <summary>
            /// Read ini file
            /// </summary>
            /// <param name="Section">Section</param>
            /// <param name="Key">Key</param>
            /// <returns>Return Value</returns>
            public string IniReadValue(string Section, string Key)
            {
                StringBuilder temp = new StringBuilder(255);
                // A value longer than the 255-character buffer comes back cut short. A missing
                // section or key returns the default passed here, so an absent key and a key
                // stored with no value read the same.
                int i = GetPrivateProfileString(Section, Key, "", temp,
                                                255, this.path);
                return temp.ToString();
            }
        }

		#endregion

        /// <summary>
        /// Value type: assigning or passing it copies every field, so a change made to a copy never
        /// reaches the original.
        /// </summary>
        private struct DesignValue
        {
            public uint PPU;
            public double CfgMaxVel;
            public double CfgMaxAcc;
            public double CfgMaxDec;
            public double CfgMaxJerk;
            public double VelLow;
            public double VelHigh;
            public double Acc;
            public double Dec;
            public double Jerk;
            //ACM_ConfigAxis
            public PulseInMode PulseInMode;
            public PulseInLogic PulseInLogic;
            public PulseInSource PulseInSource;
            public PulseInMaxFreq PulseInMaxFreq;
            public PulseOutMode PulseOutMode;
            public AlarmReact AlarmReact;
            public AlarmLogic AlarmLogic;
            public AlarmEnable AlarmEnable;
            public AlarmEnable AlarmCommErrorEnable;
            public InPositionEnable InpEnable;
            public InPositionLogic InpLogic;
            public ERCLogic ErcLogic;
            public ERCModeEnable ErcEnableMode;
            public ERCOnTime ErcOnTime;
            public ERCOffTime ErcOffTime;
            public RstLogic RstLogic;
            public SDLogic SdLogic;
            public SDEnable SdEnable;
            public SDReact SdReact;
            public SDLatch SdLatch;
            public HLmtEnable ElEnable;
            public HLmtEnable PelEnable;
            public HLmtEnable MelEnable;
            public HLmtLogic ElLogic;
            public HLmtReact ElReact;
            public HLmtToleranceEnable PelToleranceEnable;
            public double PelToleranceValue;
            public HLmtToleranceEnable MelToleranceEnable;
            public double MelToleranceValue;
            public SwLmtEnable SwMelEnable;
            public SwLmtReact SwMelReact;
            public double SwMelValue;
            public SwLmtEnable SwPelEnable;
            public SwLmtReact SwPelReact;
            public double SwPelValue;
            public SwLmtToleranceEnable SwPelToleranceEnable;
            public double SwPelToleranceValue;
            public SwLmtToleranceEnable SwMelToleranceEnable;
            public double SwMelToleranceValue;
            public double JerkFactor;
            public double HomeCrossDistance;
            public uint HomeAdjustTime;
            public HomeExSwitchMode HomeExSwitchMode;
            public ORGLogic OrgLogic;
            public ORGReact OrgReact;
            public EZLogic EzLogic;
            public HomeReset HomeResetEnable;
            public double HomeOffsetDistance;
            public double HomeOffsetVel;
            public BacklashEnable BacklashEnable;
            public double BacklashVel;
            public uint BacklashPulses;
            public VIBRAEnable VibrationEnable;
            public uint VibrationReverseTime;
            public uint VibrationForwardTime;
            public ExtMasterSrc ExtMasterSrc;
            public uint ExtPulseNum;
            public ExtSelEnable ExtSelEnable;
            /// <summary>
            /// Typed as object, unlike its neighbours. A copy of the struct shares the object this
            /// field refers to instead of duplicating it.
            /// </summary>
            public object ExtPresetNum;
            public ExtPulseInMode ExtPulseInMode;
            public AuxOutEnable AuxOutEnable;
            public uint AuxOutTime;
            public GenDoEnable GenDoEnable;
            public CmpSource CompareSource;
            public CmpMethod CompareMethod;
            public CmpPulseMode ComparePulseMode;
            public CmpPulseLogic ComparePulseLogic;
            public CmpPulseWidth ComparePulseWidth;
            public uint ComparePulseWidthEx;
            public uint MultiCmpDeviation;
            public CmpEnable CompareEnable;
            public LatchLogic LatchLogic;
            public LatchEnable LatchEnable;
            public LatchBufEnable LatchBufEnable;
            public double LatchBufMinDist;
            public uint LatchBufEventNum;
            public LatchBufSource LatchBufSource;
            public LatchBufAxisID LatchBufAxisID;
            public LatchBufEdge LatchBufEdge;
            public CamDOEnable CamDOEnable;
            public CamDOLogic CamDOLogic;
            public double CamDOLoLimit;
            public double CamDOHiLimit;
            public CamDOMode CamDOMode;
            public CamDODir CamDODir;
            public CamDOCmpSrc CamDOCmpSrc;
            public uint ModuleRange;
            public SimStartSource SimStartSource;
            public IN1StopEnable IN1StopEnable;
            public IN1StopReact IN1StopReact;
            public IN1StopLogic IN1StopLogic;
            public IN2StopEnable IN2StopEnable;
            public IN2StopReact IN2StopReact;
            public IN2StopLogic IN2StopLogic;
            public IN4StopEnable IN4StopEnable;
            public IN4StopReact IN4StopReact;
            public IN4StopLogic IN4StopLogic;
            public IN5StopEnable IN5StopEnable;
            public IN5StopReact IN5StopReact;
            public IN5StopLogic IN5StopLogic;
            public DIFilterTime ALMFilterTime;
            public DIFilterTime LMTPFilterTime;
            public DIFilterTime LMTNFilterTime;
            public DIFilterTime IN1FilterTime;
            public DIFilterTime IN2FilterTime;
            public DIFilterTime ORGFilterTime;
            public DIFilterTime IN4FilterTime;
            public DIFilterTime IN5FilterTime;
            public double KillDec;
            public double GantryMaxDiffValue;
            public uint PPUDenominator;
            //ACM_ConfigAxisEx
            public PulseOutReverse PulseOutReverse;
            public uint JogVLTime;
            public double JogVelLow;
            public double JogVelHigh;
            public double JogAcc;
            public double JogDec;
            public double JogJerk;
            public double HomeVelLow;
            public double HomeVelHigh;
            public double HomeAcc;
            public double HomeDec;
            public double HomeJerk;

            public double MaxErrorCnt;
            public HLmtLogic PelLogic;
            public HLmtLogic MelLogic;
            public SvOnLogic SvOnLogic;
        }

	}



		/// <summary>
		/// 位置锁存触发事件的数据包
		/// </summary>
	public class PositionLatchEventArgs : EventArgs
	{
		/// <summary>
		/// Internal, so handlers outside this assembly reach the axis only through the sender
		/// argument.
		/// </summary>
		internal Axis Ax;
		private double m_LatchData;
        /// <summary>
        /// The axis and data are stored as given. Nothing here checks that the axis is non-null or
        /// matches the sender.
        /// </summary>
        public PositionLatchEventArgs(Axis PositionLatch, double LatchData)
		{
			Ax = PositionLatch;
			m_LatchData = LatchData;
		}

        /// <summary>
        /// Updates position latch data
        /// </summary>
        public double LatchData
        {
            get { return m_LatchData; }
        }
	}

		/// <summary>
		/// 高速运行开始和结束触发事件的数据包
		/// </summary>	
	public class VelHighEndEventArgs : EventArgs
	{
		internal Axis Ax;
        public VelHighEndEventArgs(Axis VHEndAx)
		{
			Ax = VHEndAx;
		}
	}

	public class VelHighStartEventArgs : EventArgs
	{
        internal Axis Ax;
        private double m_VelHigh;
        public VelHighStartEventArgs(Axis VHStartAx, double VelHigh)
        {
            Ax = VHStartAx;
            m_VelHigh = VelHigh;
        }
        /// <summary>
        /// VelHigh
        /// </summary>
        public double VelHigh
        {
            get { return m_VelHigh; }
        }
    }

        /// <summary>
        /// 等间距位置比较触发事件的数据包
        /// </summary>	
    public class PositionCompareEventArgs : EventArgs
    {
        internal Axis Ax;
        private uint m_CurIndex;
        private uint m_RemainCount;
        private double m_CompareData;

        /// <summary>
        /// PositionCompareEventArgs
        /// </summary>
        public PositionCompareEventArgs(Axis CmpAx, uint CurIndex, uint RemainCount, double CompareData)
        {
            Ax = CmpAx;
            m_CurIndex = CurIndex;
            m_RemainCount = RemainCount;
            m_CompareData = CompareData;
        }
        /// <summary>
        /// CurIndex
        /// </summary>
        public uint CurIndex
        {
            get { return m_CurIndex; }

        }
        /// <summary>
        /// RemainCount
        /// </summary>
        public uint RemainCount
        {
            get { return m_RemainCount; }
        }

        /// <summary>
        /// CompareData
        /// </summary>
        public double CompareData
        {
            get { return m_CompareData; }
        }
	}
	
	
	public class MotionDoneEventArgs : EventArgs
	{
        internal Axis Ax;
        /// <summary>
        /// Raw status word kept as given; no bits are decoded here.
        /// </summary>
        private uint m_MotionIOStatus;
        public MotionDoneEventArgs(Axis DoneAx, uint MotionIOStatus)
        {
            Ax = DoneAx;
            m_MotionIOStatus = MotionIOStatus;
        }
        /// <summary>
        /// MotionIOStatus of type uint
        /// </summary>
        public uint MotionIOStatus
        {
            get { return m_MotionIOStatus; }
        }
    }

	public class ErrorStopEventArgs : EventArgs
	{
        internal Axis Ax;
        /// <summary>
        /// Holds the command position handed in when the error stop is raised; the property keeps
        /// the same spelling.
        /// </summary>
        private double m_CmdPostion;
        public ErrorStopEventArgs(Axis ErrorStopAx, double CmdPostion)
        {
            Ax = ErrorStopAx;
            m_CmdPostion = CmdPostion;
        }
        /// <summary>
        /// CmdPostion of type double
        /// </summary>
        public double CmdPostion
        {
            get { return m_CmdPostion; }
        }
    }

    /// <summary>
    ///  Specify an event that is triggered when the per-set amount of position latch data has been collected.
    /// </summary>
    public class LatchBufDoneEventArgs : EventArgs
    {
        internal Axis Ax;
        public LatchBufDoneEventArgs(Axis LatchBufDoneAx)
        {
            Ax = LatchBufDoneAx;
        }

    }

    /// <summary>
    /// Summary description for AxisDesigner .
    /// </summary>
    public class AxisDesigner : ComponentDesigner
    {
        private void OnEditAxisProperties(object sender, EventArgs e)
        {
            // The cast throws InvalidCastException if this designer is attached to a component
            // that is not an Axis.
            AxisPropertiesEditor Axisproerties = new AxisPropertiesEditor((Axis)this.Component);
            Axisproerties.ShowDialog();
            // A form shown with ShowDialog is hidden, not disposed, when it closes, so it has to
            // be disposed here.
            Axisproerties.Dispose();
        }
        public AxisDesigner()
        {

            string cultureName = System.Threading.Thread.CurrentThread.CurrentUICulture.ToString();
            DesignerVerb Propertyverb;
            // The culture name must match exactly. Any other culture, including other Chinese
            // cultures such as zh-HK, gets the English verb text. The text is fixed when the
            // designer is built and does not follow later culture changes.
            if (cultureName == "zh-CN")
            {
                Propertyverb = new DesignerVerb("轴属性编辑", new EventHandler(OnEditAxisProperties));
            }
            else if (cultureName == "zh-TW")
            {
                Propertyverb = new DesignerVerb("軸屬性編輯", new EventHandler(OnEditAxisProperties));
            }
            else
            {
                Propertyverb = new DesignerVerb("AxisPropertiesEditor", new EventHandler(OnEditAxisProperties));
            }

            // Registering the verb is what makes the editor command appear in the component's
            // designer menu.
            Verbs.Add(Propertyverb);
        }
	}
}
