/*
 * Wraps one multi-axis motion group from the mAcm_ motion library as a designer component. The
 * group's axes live in an AxisList collection, and Open turns them into a device group: it opens
 * any closed axis, adds each one not yet in the group, then registers the group with the motion
 * device of the lowest-numbered member axis. Most group properties follow one pattern: when Handle
 * is non-zero they read or write the device and cache the value in a private field, and when
 * Handle is zero they only use that cache. The motion and path methods pass Handle and their
 * arguments straight to the matching library call and return its status code, so Open must have
 * succeeded before any of them is useful. Two Axis collection types follow: the one behind
 * AxisList, which keeps a back reference to its Group, and a plain typed list.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
namespace Advantech.MotionComponent
{
	/// <summary>
	/// Component for a group of axes. The designer lists it with MotionDone as its default event
	/// and AxisList as its default property.
	/// </summary>
	[DefaultEvent("MotionDone") , ToolboxBitmap(typeof(Group), "Resources.Group.bmp") , DefaultProperty("AxisList")]
	public class Group : Component
	{
		private GLItemCollection m_Items ;
		/// <summary>
		/// Native group handle. Zero means the group has not been created yet, and every property
		/// uses that to decide between the device and the cached fields. Open, AddAxis and
		/// ResetPath pass it by ref so the library can set it, and Close sets it back to zero.
		/// </summary>
		public System.IntPtr  Handle = System.IntPtr.Zero; 
		private uint m_GpGroupID = 0xffff;
		/// <summary>
		/// Bit mask of member axes, where bit n stands for the axis whose PhyID is n. Open, AddAxis
		/// and RemAxis keep it in step with AxisList, and the AxesInGroup getter overwrites it from
		/// the device whenever a handle exists.
		/// </summary>
		private ulong m_GpAxesInGroup = 0;
		private uint m_GpBldTime = 0;
		private uint m_GpSFEnable = 0;
		private uint m_GpRefPlane = 0;
		/// <summary>
		/// The cached speed values start at the same numbers their DefaultValue attributes give
		/// (1000, 8000, 50000, 50000 and 0), so a new component shows nothing to serialize.
		/// </summary>
		private double m_ParVelLow = 1000.0;
		private double m_ParVelHigh = 8000.0;
		private double m_ParAcc = 50000.0;
		private double m_ParDec = 50000.0;
		private double m_ParJerk = 0.0;
		private uint m_LastError = 0;
		private System.ComponentModel.IContainer components = null;

		public Group()
		{
			InitializeComponent();
			// The collection gets this group as its Parent. It is created after
			// InitializeComponent, so AxisList is never null once construction ends.
			m_Items = new GLItemCollection(this);
		}

		public Group(IContainer container)
		{
			// Adding itself to the designer's container first means the container disposes this
			// component along with the others it holds.
			container.Add(this);
			InitializeComponent();
			m_Items = new GLItemCollection(this);
		}

		#region properties form Device in GROUP
		[
			DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
			Editor(typeof(CollectionEditor),typeof(System.Drawing.Design.UITypeEditor)),
			Browsable(true),
			Description("Add/Remove axes to/from this group."),
			Category("System")			
		]
		public GLItemCollection AxisList
		{
			// Read-only property, but the designer edits the collection's contents in place, which
			// the Content serialization setting relies on.
			get{return m_Items;}
		}
		[
			Description("The ID of this group."),
			Category("System"),
			DefaultValue(typeof(uint),"0")
		]
		public object GroupID
		{
			get
			{
				// Returns null rather than a number when no group exists yet, so callers must
				// check for null before unboxing the uint.
				if(this.Handle!=System.IntPtr.Zero)
				{
					uint DataSize = sizeof(uint);
					Advantech.Motion.Motion.mAcm_GetProperty(this.Handle,(uint)Advantech.Motion.PropertyID.PAR_GpGroupID,ref m_GpGroupID,ref DataSize);
					return m_GpGroupID;
				}
				else
				{
					return null;
				}
			}
		}
	
		[
			Description("Get information about which axis(axes) is (are) in this group."),
			Category("System"),
			DefaultValue(typeof(ulong),"0")
		]
		public ulong AxesInGroup
		{
			get
			{
				uint DataArrayLow = 0;
				if(this.Handle!=System.IntPtr.Zero)
				{
					// The same 32-bit buffer and size are used for both reads. The Ex value is
					// read first because it becomes the upper half once it is shifted.
					uint DataSize = sizeof(uint);
					Advantech.Motion.Motion.mAcm_GetProperty(this.Handle,(uint)Advantech.Motion.PropertyID.CFG_GpAxesInGroupEx,ref DataArrayLow,ref DataSize);
					m_GpAxesInGroup = DataArrayLow;
			
						
					Advantech.Motion.Motion.mAcm_GetProperty(this.Handle,(uint)Advantech.Motion.PropertyID.CFG_GpAxesInGroup,ref DataArrayLow,ref DataSize);
					// Example: an Ex read of 0x1 and a base read of 0x3 give (0x1 << 32) | 0x3 =
					// 0x100000003, which marks bits 0, 1 and 32.
					m_GpAxesInGroup = (m_GpAxesInGroup << 32) | DataArrayLow;
				}
				
				// Without a handle this returns the mask that Open, AddAxis and RemAxis built up.
				// With a handle it returns the freshly read device value, and that value also
				// replaces the cache.
				return m_GpAxesInGroup;
			}
		}
	
		[
			Description("The axis count in this group."),
			Category("System"),
			DefaultValue(typeof(uint),"0")
		]
		public uint AxesCount
		{
			get
			{
				uint nCount = 0;
				// Counts the set bits across all 64 positions. For example, a mask of 0xB (binary
				// 1011) gives 3. AxesInGroup is evaluated on every pass, so with an open handle
				// each pass reads the device again.
				for(int i=0;i<64;i++)
				{
					if((this.AxesInGroup&((ulong)1<<i))>0)
					{
						nCount = nCount+1;
					}
				}
				return nCount;
			}
		}
		
		[
			Description("Sets the blending time when moving in blending mode."),
			Category("Path"),
			DefaultValue(typeof(uint),"0")
		]
		public uint BldTime
		{
			get
			{
				if(this.Handle!=System.IntPtr.Zero)
				{
					uint DataSize = sizeof(uint);
					// The status is checked only for ERR_NoDefine. On any other status the getter
					// still returns whatever is in m_GpBldTime after the call.
					uint u32Ret = Advantech.Motion.Motion.mAcm_GetProperty(this.Handle,(uint)Advantech.Motion.PropertyID.CFG_GpBldTime,ref m_GpBldTime,ref DataSize);
					if((uint)Advantech.Motion.ErrorCode.ERR_NoDefine == u32Ret)
					{
						// ERR_NoDefine from the device is reported as a blend time of 0 rather
						// than as the cached value.
						return 0;
					}
				}
				return m_GpBldTime;
			}
			set
			{
				// The cache is updated before the device call, so a value set while closed is kept
				// even though it is never sent to the device here.
				m_GpBldTime = value;
				if(this.Handle!=System.IntPtr.Zero)
				{	
					uint DataSize = sizeof(uint);
					uint ret = Advantech.Motion.Motion.mAcm_SetProperty(this.Handle,(uint)Advantech.Motion.PropertyID.CFG_GpBldTime,ref m_GpBldTime,DataSize);
					// Zero means success. ERR_NoDefine and ERR_FunctionNotSupport are silently
					// accepted. Any other code shows a modal error box and leaves the new value in
					// the cache.
					if(ret!=0&&ret!=(uint)Advantech.Motion.ErrorCode.ERR_NoDefine&&ret!=(uint)Advantech.Motion.ErrorCode.ERR_FunctionNotSupport)
					{
						// The code is printed as unpadded lowercase hex after a cast to int,
						// followed by its ErrorCode enum name. A code with no matching enum member
						// prints as a plain number.
						System.Windows.Forms.MessageBox.Show("Set BldTime="+m_GpBldTime.ToString()+" failed with Error Code[0x"+Convert.ToString((int)ret,16)+"]:"+((Advantech.Motion.ErrorCode)ret).ToString(),"Advantech Motion Component",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error,System.Windows.Forms.MessageBoxDefaultButton.Button1);
					}
				}
			}
		}
		
		[
			Description("Enables/Disables the speed forward function."),
			Category("Path")
		]
		public Advantech.Motion.SFEnable SFEnable
		{
			get
			{
				if(this.Handle!=System.IntPtr.Zero)
				{
					uint DataSize = sizeof(uint);
					uint u32Ret = Advantech.Motion.Motion.mAcm_GetProperty(this.Handle,(uint)Advantech.Motion.PropertyID.CFG_GpSFEnable,ref m_GpSFEnable,ref DataSize);
					if((uint)Advantech.Motion.ErrorCode.ERR_NoDefine == u32Ret)
					{
						// ERR_NoDefine maps to UInt16.MaxValue cast to SFEnable, which is not
						// SF_DIS. That makes ShouldSerializeSFEnable return true in this case.
						return (Advantech.Motion.SFEnable)UInt16.MaxValue;
					}
				}
				return (Advantech.Motion.SFEnable)m_GpSFEnable;
			}
			set
			{
				m_GpSFEnable = (uint)value;
				if(this.Handle!=System.IntPtr.Zero)
				{
					uint DataSize = sizeof(uint);
					uint ret = Advantech.Motion.Motion.mAcm_SetProperty(this.Handle,(uint)Advantech.Motion.PropertyID.CFG_GpSFEnable,ref m_GpSFEnable,DataSize);
					if(ret!=0&&ret!=(uint)Advantech.Motion.ErrorCode.ERR_NoDefine&&ret!=(uint)Advantech.Motion.ErrorCode.ERR_FunctionNotSupport)
					{
						System.Windows.Forms.MessageBox.Show("Set SFEnable="+m_GpSFEnable.ToString()+" failed with Error Code[0x"+Convert.ToString((int)ret,16)+"]:"+((Advantech.Motion.ErrorCode)ret).ToString(),"Advantech Motion Component",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error,System.Windows.Forms.MessageBoxDefaultButton.Button1);
					}
				}
			}
		}
		
		/// <summary>
		/// Designer reset hook found by name: the property grid's Reset command calls it, and it
		/// goes through the setter, so it also writes the device when a handle exists.
		/// </summary>
		public void ResetSFEnable()//重置返回値
		{
			SFEnable = Advantech.Motion.SFEnable.SF_DIS;
		}
		
		/// <summary>
		/// Designer hook found by name that decides whether SFEnable is written to the form code.
		/// It reads the live property, so with a handle the decision follows the device value, not
		/// the cache.
		/// </summary>
		public bool ShouldSerializeSFEnable()//是否序列化
		{
			if( this.SFEnable != Advantech.Motion.SFEnable.SF_DIS )
			{
				return true;
			}
			return false;
		}
		
		[
			Description("Sets the reference plane for spiral motion."),
			Category("Path")
		]
		public Advantech.Motion.RefPlane RefPlane
		{
			get
			{
				if(this.Handle!=System.IntPtr.Zero)
				{
					uint DataSize = sizeof(uint);
					uint u32Ret = Advantech.Motion.Motion.mAcm_GetProperty(this.Handle,(uint)Advantech.Motion.PropertyID.PAR_GpRefPlane,ref m_GpRefPlane,ref DataSize);
					if((uint)Advantech.Motion.ErrorCode.ERR_NoDefine == u32Ret)
					{
						// ERR_NoDefine is reported as X_Y_PLANE, which is also the reset value. So
						// an undefined plane is not serialized.
						return Advantech.Motion.RefPlane.X_Y_PLANE;
					}
				}
				return (Advantech.Motion.RefPlane)m_GpRefPlane;
			}
			set
			{
				m_GpRefPlane = (uint)value;
				if(this.Handle!=System.IntPtr.Zero)
				{
					uint DataSize = sizeof(uint);
					uint ret = Advantech.Motion.Motion.mAcm_SetProperty(this.Handle,(uint)Advantech.Motion.PropertyID.PAR_GpRefPlane,ref m_GpRefPlane,DataSize);
					if(ret!=0&&ret!=(uint)Advantech.Motion.ErrorCode.ERR_NoDefine&&ret!=(uint)Advantech.Motion.ErrorCode.ERR_FunctionNotSupport)
					{
						System.Windows.Forms.MessageBox.Show("Set RefPlane="+m_GpRefPlane.ToString()+" failed with Error Code[0x"+Convert.ToString((int)ret,16)+"]:"+((Advantech.Motion.ErrorCode)ret).ToString(),"Advantech Motion Component",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error,System.Windows.Forms.MessageBoxDefaultButton.Button1);
					}
				}
			}
		}
		
		/// <summary>
		/// Reset hook for RefPlane. The setter pushes X_Y_PLANE to the device when a handle exists.
		/// </summary>
		public void ResetRefPlane()//重置返回值
		{
			RefPlane = Advantech.Motion.RefPlane.X_Y_PLANE;
		}
		
		/// <summary>
		/// Serializes RefPlane only when it differs from X_Y_PLANE, the same value the reset hook
		/// restores.
		/// </summary>
		public bool ShouldSerializeRefPlane()//是否序列化
		{
			if( this.RefPlane != Advantech.Motion.RefPlane.X_Y_PLANE )
			{
				return true;
			}
			return false;
		}
		
		[
			Description("Sets/Gets the low velocity (start velocity) of this group(Unit:PPU/s)."),
            Category("Speed Pattern"),
			DefaultValue(typeof(double),"1000")
		]
		public double VelLow
		{
			get
			{
				if(this.Handle!=System.IntPtr.Zero)
				{
					// The double-valued properties pass an 8-byte size. Unlike BldTime, they
					// ignore the read status and return whatever the cache holds after the call.
					uint DataSize = sizeof(double);
					Advantech.Motion.Motion.mAcm_GetProperty(this.Handle,(uint)Advantech.Motion.PropertyID.PAR_GpVelLow,ref m_ParVelLow,ref DataSize);
				}

				return m_ParVelLow;
			}
			set
			{
				// Same store-then-push pattern as the other setters, with the same error filter
				// and message box.
				m_ParVelLow = value;
				if(this.Handle!=System.IntPtr.Zero)
				{
					uint DataSize = sizeof(double);
					uint ret = Advantech.Motion.Motion.mAcm_SetProperty(this.Handle,(uint)Advantech.Motion.PropertyID.PAR_GpVelLow,ref m_ParVelLow,DataSize);
					if(ret!=0&&ret!=(uint)Advantech.Motion.ErrorCode.ERR_NoDefine&&ret!=(uint)Advantech.Motion.ErrorCode.ERR_FunctionNotSupport)
					{
						System.Windows.Forms.MessageBox.Show("Set VelLow="+m_ParVelLow.ToString()+" failed with Error Code[0x"+Convert.ToString((int)ret,16)+"]:"+((Advantech.Motion.ErrorCode)ret).ToString(),"Advantech Motion Component",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error,System.Windows.Forms.MessageBoxDefaultButton.Button1);
					}
				}
			}
		}
		[
			Description("Sets/Gets the high velocity (driving velocity) of this group(Unit:PPU/s)."),
            Category("Speed Pattern"),
			DefaultValue(typeof(double),"8000")
		]
		public double VelHigh
		{
			get
			{
				if(this.Handle!=System.IntPtr.Zero)
				{
					uint DataSize = sizeof(double);
					Advantech.Motion.Motion.mAcm_GetProperty(this.Handle,(uint)Advantech.Motion.PropertyID.PAR_GpVelHigh,ref m_ParVelHigh,ref DataSize);
				}

				return m_ParVelHigh;
			}
			set
			{
				// VelHigh follows the VelLow pattern exactly: it reads into the cache when open
				// and pushes the cache on set.
				m_ParVelHigh = value;
				if(this.Handle!=System.IntPtr.Zero)
				{
					uint DataSize = sizeof(double);
					uint ret = Advantech.Motion.Motion.mAcm_SetProperty(this.Handle,(uint)Advantech.Motion.PropertyID.PAR_GpVelHigh,ref m_ParVelHigh,DataSize);
					if(ret!=0&&ret!=(uint)Advantech.Motion.ErrorCode.ERR_NoDefine&&ret!=(uint)Advantech.Motion.ErrorCode.ERR_FunctionNotSupport)
					{
						System.Windows.Forms.MessageBox.Show("Set VelHigh="+m_ParVelHigh.ToString()+" failed with Error Code[0x"+Convert.ToString((int)ret,16)+"]:"+((Advantech.Motion.ErrorCode)ret).ToString(),"Advantech Motion Component",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error,System.Windows.Forms.MessageBoxDefaultButton.Button1);
					}
				}
			}
		}
		[
			Description("Sets/Gets the acceleration of this group(Unit:PPU/s2)."),
            Category("Speed Pattern"),
			DefaultValue(typeof(double),"50000")
		]
		public double Acc
		{
			get
			{
				if(this.Handle!=System.IntPtr.Zero)
				{
					uint DataSize = sizeof(double);
					Advantech.Motion.Motion.mAcm_GetProperty(this.Handle,(uint)Advantech.Motion.PropertyID.PAR_GpAcc,ref m_ParAcc,ref DataSize);
				}

				return m_ParAcc;
			}
			set
			{
				// Acc uses the same pattern. The value is stored even when the device rejects it.
				m_ParAcc = value;
				if(this.Handle!=System.IntPtr.Zero)
				{
					uint DataSize = sizeof(double);
					uint ret = Advantech.Motion.Motion.mAcm_SetProperty(this.Handle,(uint)Advantech.Motion.PropertyID.PAR_GpAcc,ref m_ParAcc,DataSize);
					if(ret!=0&&ret!=(uint)Advantech.Motion.ErrorCode.ERR_NoDefine&&ret!=(uint)Advantech.Motion.ErrorCode.ERR_FunctionNotSupport)
					{
						System.Windows.Forms.MessageBox.Show("Set Acc="+m_ParAcc.ToString()+" failed with Error Code[0x"+Convert.ToString((int)ret,16)+"]:"+((Advantech.Motion.ErrorCode)ret).ToString(),"Advantech Motion Component",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error,System.Windows.Forms.MessageBoxDefaultButton.Button1);
					}
				}
			}
		}
		[
			Description("Sets/Gets the deceleration of this group(Unit:PPU/s2)."),
            Category("Speed Pattern"),
			DefaultValue(typeof(double),"50000")
		]
		public double Dec
		{
			get
			{
				if(this.Handle!=System.IntPtr.Zero)
				{
					uint DataSize = sizeof(double);
					Advantech.Motion.Motion.mAcm_GetProperty(this.Handle,(uint)Advantech.Motion.PropertyID.PAR_GpDec,ref m_ParDec,ref DataSize);
				}
				return m_ParDec;
			}
			set
			{
				// Dec uses the same pattern as Acc.
				m_ParDec = value;
				if(this.Handle!=System.IntPtr.Zero)
				{
					uint DataSize = sizeof(double);
					uint ret = Advantech.Motion.Motion.mAcm_SetProperty(this.Handle,(uint)Advantech.Motion.PropertyID.PAR_GpDec,ref m_ParDec,DataSize);
					if(ret!=0&&ret!=(uint)Advantech.Motion.ErrorCode.ERR_NoDefine&&ret!=(uint)Advantech.Motion.ErrorCode.ERR_FunctionNotSupport)
					{
						System.Windows.Forms.MessageBox.Show("Set Dec="+m_ParDec.ToString()+" failed with Error Code[0x"+Convert.ToString((int)ret,16)+"]:"+((Advantech.Motion.ErrorCode)ret).ToString(),"Advantech Motion Component",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error,System.Windows.Forms.MessageBoxDefaultButton.Button1);
					}
				}
			}
		}
		[
			Description("Sets/Gets the type of velocity profile:0(t-curve) /1(s-curve)."),
            Category("Speed Pattern"),
			DefaultValue(typeof(double),"0")
		]
		public double Jerk
		{
			get
			{
				if(this.Handle!=System.IntPtr.Zero)
				{
					uint DataSize = sizeof(double);
					Advantech.Motion.Motion.mAcm_GetProperty(this.Handle,(uint)Advantech.Motion.PropertyID.PAR_GpJerk,ref m_ParJerk,ref DataSize);
				}
				return m_ParJerk;
			}
			set
			{
				// Jerk is a double sent with an 8-byte size, even though its description speaks of
				// values 0 and 1.
				m_ParJerk = value;
				if(this.Handle!=System.IntPtr.Zero)
				{
					uint DataSize = sizeof(double);
					uint ret = Advantech.Motion.Motion.mAcm_SetProperty(this.Handle,(uint)Advantech.Motion.PropertyID.PAR_GpJerk,ref m_ParJerk,DataSize);
					if(ret!=0&&ret!=(uint)Advantech.Motion.ErrorCode.ERR_NoDefine&&ret!=(uint)Advantech.Motion.ErrorCode.ERR_FunctionNotSupport)
					{
						System.Windows.Forms.MessageBox.Show("Set Jerk="+m_ParJerk.ToString()+" failed with Error Code[0x"+Convert.ToString((int)ret,16)+"]:"+((Advantech.Motion.ErrorCode)ret).ToString(),"Advantech Motion Component",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error,System.Windows.Forms.MessageBoxDefaultButton.Button1);
					}
				}
			}
		}
		[
			Description("The last error of this group."),
			Category("System")
		]
		public uint LastError
		{
			get
			{
				if(this.Handle != System.IntPtr.Zero)
				{
					// The latest library error is stored in m_LastError, but without a handle the
					// getter returns 0 rather than that stored value.
					this.m_LastError = Advantech.Motion.Motion.mAcm_GetLastError(this.Handle);
					return m_LastError;
				}
				else
				{
					return 0;
				}
			}
		}
		#endregion
		#region Methods form Device in GROUP
		/// <summary>
		/// Builds the device group from AxisList in list order. It returns the first non-zero
		/// status from opening an axis or adding it, and a failure midway leaves the axes added so
		/// far in the group and in the mask. On success it returns 0.
		/// </summary>
		public uint Open()
		{
			uint u32Result;
			ulong nMap4AxesInGp = 0;//标记AxisList中的各组元素加到Group中成功或失败的

			foreach(Advantech.MotionComponent.Axis element in m_Items)
			{
				// Axes that already have a handle are not opened again, so calling Open a second
				// time only adds axes whose bit is still clear.
				if(element.Handle == System.IntPtr.Zero)
				{
					u32Result = element.Open();
					if(u32Result != 0)
						return u32Result;
				}
				//如果该Bit位为0，则该Bit代表的轴不在Group中
				if(((this.m_GpAxesInGroup>>(int)element.PhyID)&0x1)==0)
				{
					// Handle is passed by ref so the library can fill it in when the group is
					// first created by this call.
					u32Result = Advantech.Motion.Motion.mAcm_GpAddAxis(ref this.Handle,element.Handle);
					if(u32Result!=0)
						return u32Result;

					//最后m_GpAxesInGroup中的各位应该与AxisList中的轴对应
					this.m_GpAxesInGroup  =  this.m_GpAxesInGroup  +  (ulong)(System.Math.Pow(2,(uint)element.PhyID));
				}
			}

			// Snapshot of the finished mask, used to pick which axis registers the group.
			nMap4AxesInGp = m_GpAxesInGroup;

			int nInGroupAxisID=0;
			// Finds the lowest set bit. For example, axes with PhyID 2 and 5 give the mask 0x24,
			// and the loop stops at 2. An empty mask runs to 64, no axis matches, and no
			// registration happens.
			for(;nInGroupAxisID<64;nInGroupAxisID++)
			{
				if((nMap4AxesInGp&((ulong)1<<nInGroupAxisID)) > 0)
					break;
			}
			foreach(Advantech.MotionComponent.Axis element in m_Items)
			{
				if(nInGroupAxisID == (int)element.PhyID)
				{
					// Only the axis whose PhyID equals the lowest bit registers the group with its
					// MotionDevice, so the group is registered once and not once per axis.
					element.MotionDevice.RegisterGroup(this);
					break;
				}
			}
			return 0;
		}

		// Close the current Group
		public uint Close()
		{
			// Handle goes by ref so the library can clear it. The state below changes only when
			// the close succeeds.
			uint u32Result = Advantech.Motion.Motion.mAcm_GpClose(ref Handle);
			if(u32Result==0)
			{
				// On success the axis list and the mask are emptied along with the handle, so a
				// later Open starts from an empty group unless axes are added again.
				m_Items.Clear();
				m_GpAxesInGroup = 0;
				Handle = System.IntPtr.Zero;
			}
			return u32Result;
		}

		public uint ResetError()
		{
			uint u32Result;
			// Each axis is reset first, in list order, and the first failure returns at once
			// without resetting the group itself.
			foreach(object element in this.AxisList)
			{
				u32Result = ((Axis)element).ResetError();
				if(u32Result!=0)
				{
					return u32Result;
				}
			}
			// The group-level reset runs only after every member axis has reset without error.
			u32Result = Advantech.Motion.Motion.mAcm_GpResetError(this.Handle);
			if(u32Result!=0)
			{
				return u32Result;
			}
			return 0;
		}

		/* 获得Group状态 */
		public uint GetState(ref ushort GpState)
		{
			/* 调用ACM库得到Group当前状态 */
			return Advantech.Motion.Motion.mAcm_GpGetState(Handle , ref GpState);
		}

		/* 停止组运动，用当前的JERK开始减速停止 */
		/* 如果JERK =0，使用T曲线控制将减速停止组运动，返回速度为VEL = 0 */
		/* 如果JERK >0，使用S曲线控制将减速停止组运动，返回速度为VEL = 0 */
		public uint StopDec()
		{
			/* 调用ACM库停止Group运动 */
			return Advantech.Motion.Motion.mAcm_GpStopDec (Handle);
		}

		/* 停止组运动，用EMG减速度立即停止组运动 */
		public uint StopEmg()
		{
			/* 调用ACM库停止Group运动 */
			return Advantech.Motion.Motion.mAcm_GpStopEmg (Handle);
		}

		/* 组线性插补，相对坐标位置 */
		/* 注意ArraySize 须等于该组轴的个数,每个鉴相应的数据对应组中第i个轴 */
		public uint MoveLinearRel(double[] DistanceArray , ref uint ArrayElements)//输入数组
		{
			/* 调用ACM库线性插补 */
			return Advantech.Motion.Motion.mAcm_GpMoveLinearRel (Handle , DistanceArray , ref ArrayElements);
		}

		/* 组线性插补，绝对坐标位置 */
		/* 注意ArraySize 须等于该组轴的个数,每个鉴相应的数据对应组中第i个轴 */
		public uint MoveLinearAbs(double[] PositionArray , ref uint ArrayElements)
		{
			/* 调用ACM库线性插补 */
			return Advantech.Motion.Motion.mAcm_GpMoveLinearAbs (Handle , PositionArray , ref ArrayElements);
		}

		/* 组圆弧插补，相对坐标位置 */
		/* 输入参数: 圆心坐标和圆弧终点坐标都是相对坐标，均相对于圆弧的起点， */
		/* Direction为顺时针CW或逆时针CCW */
		/* 注意ArraySize 须等于该组轴的个数,每个鉴相应的数据对应组中第i个轴 */
		public uint MoveCircularRel(double[] CenterArray , double[] EndArray , ref uint ArrayElements , short Direction)
		{
			// Passes the arguments straight to the library and returns its status unchanged. The
			// arrays are indexed by position within the group, and ArrayElements is passed by ref
			// so the library can report back through it.
			return Advantech.Motion.Motion.mAcm_GpMoveCircularRel (Handle , CenterArray , EndArray , ref ArrayElements , Direction);
		}

		/* 组速度曲线圆弧插补，绝对坐标位置 */
		/* 注意ArraySize 须等于该组轴的个数,每个鉴相应的数据对应组中第i个轴 */
		public uint MoveCircularAbs(double[] CenterArray , double[] EndArray , ref uint ArrayElements , short Direction)
		{
			return Advantech.Motion.Motion.mAcm_GpMoveCircularAbs (Handle , CenterArray , EndArray , ref ArrayElements , Direction);
		}

		/* 组速度曲线圆弧插补，相对坐标位置，三点确定一个圆 */
		/* 输入参数: 圆弧参考位置和圆弧终点坐标都是相对坐标，均相对于圆弧的起点， */
		/* Direction为顺时针CW或逆时针CCW */
		/* 注意ArraySize 须等于该组轴的个数,每个鉴相应的数据对应组中第i个轴 */
		public uint MoveCircularRel_3P(double[] RefArray , double[] EndArray , ref uint ArrayElements , short Direction)
		{
			return Advantech.Motion.Motion.mAcm_GpMoveCircularRel_3P (Handle , RefArray , EndArray , ref ArrayElements , Direction);
		}

		/* 组速度曲线圆弧插补，绝对坐标位置，三点确定一个圆 */
		/* 输入参数: 圆弧参考点和圆弧终点坐标都是绝对坐标 */
		/* Direction为顺时针CW或逆时针CCW */
		/* 注意ArraySize 须等于该组轴的个数,每个鉴相应的数据对应组中第i个轴 */
		public uint MoveCircularAbs_3P(double[] RefArray , double[] EndArray , ref uint ArrayElements , short Direction)
		{
			return Advantech.Motion.Motion.mAcm_GpMoveCircularAbs_3P (Handle , RefArray , EndArray , ref ArrayElements , Direction);
		}

		/* 任意2D~4D线性插补，相对坐标位置 */
		/* 注意ArraySize 须等于该组轴的个数,每个鉴相应的数据对应组中第i个轴 */
		public uint MoveDirectRel(double[] DistanceArray , ref uint ArrayElements)
		{
			/* 调用ACM库线性插补 */
			return Advantech.Motion.Motion.mAcm_GpMoveDirectRel (Handle , DistanceArray , ref ArrayElements);
		}

		/* 任意2D~4D线性插补，绝对坐标位置 */
		/* 注意ArraySize 须等于该组轴的个数,每个鉴相应的数据对应组中第i个轴 */
		public uint MoveDirectAbs(double[] PositionArray , ref uint ArrayElements)
		{
			/* 调用ACM库线性插补 */
			return Advantech.Motion.Motion.mAcm_GpMoveDirectAbs (Handle , PositionArray , ref ArrayElements);
		}

		/* 任意几轴同步线性插补，相对坐标位置 */
		/* 注意ArraySize 须等于该组轴的个数,每个鉴相应的数据对应组中第i个轴 */
		public uint MoveSyncRel(double[] DistanceArray , ref uint ArrayElements)
		{
			/* 调用ACM库线性插补 */
			return Advantech.Motion.Motion.mAcm_GpMoveSyncRel (Handle , DistanceArray , ref ArrayElements);
		}

		/* 任意几轴同步线性插补，绝对坐标位置 */
		/* 注意ArraySize 须等于该组轴的个数,每个鉴相应的数据对应组中第i个轴 */
		public uint MoveSyncAbs(double[] PositionArray , ref uint ArrayElements)
		{
			return Advantech.Motion.Motion.mAcm_GpMoveSyncAbs (Handle , PositionArray , ref ArrayElements);
		}

		/* 添加数据到组路径缓存 */
		/* MoveCmd : 运动功能，包括1P, 2P, 3P, ARC */
		/* MoveMode : 运动模式，包括 绝对和相对两种方式*/
		/* FH : 起始速度 */
		/* FL : 加速速度 */
		/* EndPoint_DataArray: 1P时，用户应该提供1组数据给Library， */
		/*                     2P时，用户应该提供2组数据给Library， */
		/*                     以此类推，3P,4P分别为3,4组数据，ARC 1组。 */
		/* CenPoint_DataArray:ARC运动时用的圆心坐标*/
		public uint AddPath(ushort MoveCmd , ushort MoveMode , double FH , double FL , double[] EndPoint_DataArray , double[] CenPoint_DataArray , ref uint ArrayElements)
		{
			// Adds one segment to the device's path buffer. Nothing moves until a path move is
			// started, and the buffer is cleared through ResetPath.
			return Advantech.Motion.Motion.mAcm_GpAddPath (Handle , MoveCmd , MoveMode , FH , FL , EndPoint_DataArray , CenPoint_DataArray , ref ArrayElements);
		}

		/* 添加一个组停顿信息到组路径缓存 */
		public uint AddPathDwell(double DelayTime , byte EnableAuxOutput)
		{
			// Queues a dwell as its own path entry, using the same path buffer as AddPath.
			return Advantech.Motion.Motion.mAcm_GpAddPathDwell (Handle , DelayTime, EnableAuxOutput);
		}

		/* 重置组路径缓存 */
		/* 在启动组路径运动前必须先执行重置命令 */
		public uint ResetPath()
		{
			// Unlike the other path calls, this one passes Handle by ref, so the library may
			// update the group handle.
			return Advantech.Motion.Motion.mAcm_GpResetPath (ref Handle);
		}

		/* 读取组路径 */
		/* 返回路径的总个数(包括数据点和暂停时间) TotalCount */
		/* 并且返回在RAM中地址PathHandle */
		/* 注意: 在电脑再次装载(Loading)和卸载(UnLoading)之前，				 */
		/* 不能将MODE.ini中的运动轴改变*/
		public uint LoadPath(string FilePath , ref System.IntPtr PathHandle , ref uint TotalCount)
		{
			// The library allocates the loaded path and returns it through PathHandle. The caller
			// owns that handle and hands it to MovePath or MoveSelPath, and finally to UnloadPath.
			return Advantech.Motion.Motion.mAcm_GpLoadPath (Handle , FilePath , ref PathHandle , ref TotalCount);
		}

		/* 释放组路径使用内存 */
		/* 如果组路径卸载(UnLoading)或者要重新装载(Loading)一个组路径，都应先用此函数释放内存 */
		public uint UnloadPath(ref System.IntPtr PathHandle)
		{
			// PathHandle is passed by ref so the library can clear the caller's copy once the path
			// memory is released.
			return Advantech.Motion.Motion.mAcm_GpUnloadPath (Handle , ref PathHandle);
		}

		/* 组路径插补 */
		/* 组路径必须在进行插补运动前首先装载，然后重置 */
		public uint MovePath(System.IntPtr PathHandle)
		{
			// Starts a path previously returned by LoadPath. The group handle and the path handle
			// are separate values.
			return Advantech.Motion.Motion.mAcm_GpMovePath (Handle , PathHandle);
		}

		/* 获得组路径缓存状态 */
		/* 包括当前运动索引，当前命令功能，当前命令缓存中的数据点个数，空闲数据缓存个数 */
		public uint GetPathStatus(ref uint CurIndex , ref uint CurCmdFunc , ref uint RemainCount , ref uint FreeSpaceCount)
		{
			// All four counters come back through ref parameters, and the return value is only the
			// status code.
			return Advantech.Motion.Motion.mAcm_GpGetPathStatus (Handle , ref CurIndex , ref CurCmdFunc , ref RemainCount , ref FreeSpaceCount);
		}

		/* 速度菜单，T/S曲线运动过程中的速度变化 */
		/* 将当前速度变为新速度 */
		/* NewVelocity要小于等于VelHigh，建议大于VelLow，否则可能在变速过程中停止运动*/
		public uint ChangeVel(double NewVelocity)
		{
			// Changes the speed of the running move.
			return Advantech.Motion.Motion.mAcm_GpChangeVel (Handle , NewVelocity);
		}

		/* 停止组运动，用NewDec指定的减速度立即停止组运动 */
		public uint StopDecEx(double NewDec)
		{
			// Unlike StopDec, this takes the deceleration as an argument instead of using the
			// group's Dec property.
			return Advantech.Motion.Motion.mAcm_GpStopDecEx (Handle , NewDec);
		}

		/* 获得MotionIO状态 */
		public uint GetMotionIO(UInt32[] MotionIOArray , UInt32 ArrayLength)
		{
			// The array must hold at least one slot per axis in AxisList. Otherwise a fixed error
			// code is returned and nothing is written.
			if(ArrayLength < AxisList.Count)
			{
				return 0x8000004E;
			}
			uint u32Result;
			uint OutDataElements = 0;
			foreach(object element in AxisList)
			{
				// Slots are filled in AxisList order, so slot i belongs to AxisList[i]. A failing
				// axis stops the loop, and the slots before it have already been written.
				u32Result = ((Axis)element).GetMotionIO(ref MotionIOArray[OutDataElements]);
				if(u32Result!=0)
				{
					return u32Result;
				}
				OutDataElements++;
			}
			return 0;
		}

		/* 添加轴AxisObject加入组中 */
		public uint AddAxis(Axis AxisObject)
		{
			/* 调用ACM库添加轴加入组中 */
			uint u32Result = Advantech.Motion.Motion.mAcm_GpAddAxis(ref Handle, AxisObject.Handle);
			if(u32Result == 0)
			{
				// The mask and AxisList change only after the library accepts the axis. A failed
				// add leaves both untouched.
				m_GpAxesInGroup = m_GpAxesInGroup + (ulong)(System.Math.Pow(2,(uint)AxisObject.PhyID));
				AxisList.Add(AxisObject);
			}
			return u32Result;
		}

		//从组中删除轴AxisObject
		public uint RemAxis(Axis AxisObject)
		{
			// Handle is passed by value here, while AddAxis passes it by ref.
			uint u32Result = Advantech.Motion.Motion.mAcm_GpRemAxis(Handle, AxisObject.Handle);
			if(u32Result == 0)
			{
				// Clears bit PhyID by subtracting 2 to the power PhyID, after which the axis is
				// removed from AxisList.
				m_GpAxesInGroup = m_GpAxesInGroup - (ulong)(System.Math.Pow(2,(uint)AxisObject.PhyID));
				AxisList.Remove(AxisObject);
			}
			return u32Result;
		}

		/* 执行组路径中从StartIndex到EndIndex的部分，Repeat为重复次数 */
		public uint MoveSelPath(System.IntPtr PathHandle , uint StartIndex , uint EndIndex , byte Repeat)
		{
			// Runs path entries StartIndex through EndIndex of a loaded path, Repeat times.
			return Advantech.Motion.Motion.mAcm_GpMoveSelPath (Handle , PathHandle , StartIndex , EndIndex , Repeat);
		}
		
		/* 取得路径内容在特定Index值 */
		public uint GetPathIndexStatus(uint Index , ref ushort CmdFunc , ref ushort MoveMode , ref double FH , ref double FL , double[] EndPoint_DataArray , double[] CenPoint_DataArray , ref uint ArrayElements)
		{
			// EndPoint_DataArray and CenPoint_DataArray must be allocated by the caller, because
			// the library fills them in and reports the count through ArrayElements.
			return Advantech.Motion.Motion.mAcm_GpGetPathIndexStatus (Handle , Index , ref CmdFunc , ref MoveMode , ref FH , ref FL , EndPoint_DataArray , CenPoint_DataArray , ref ArrayElements);
		}

		/* 螺旋运动，相对坐标位置 */
		/* 注意ArraySize 须等于该组合中轴的个数,每个轴相应的数据对应组中第i个轴 */
		public uint MoveHelixRel(double[] CenterArray , double[] EndArray , ref uint ArrayElements, short Direction)
		{
			return Advantech.Motion.Motion.mAcm_GpMoveHelixRel (Handle , CenterArray , EndArray , ref ArrayElements , Direction);
		}

		/* 螺旋运动，绝对坐标位置 */
		/* 注意ArraySize 须等于该组合中轴的个数,每个轴相应的数据对应组中第i个轴 */
		public uint MoveHelixAbs(double[] CenterArray , double[] EndArray , ref uint ArrayElements , short Direction)
		{
			return Advantech.Motion.Motion.mAcm_GpMoveHelixAbs (Handle , CenterArray , EndArray , ref ArrayElements , Direction);
		}

		/* 三点螺旋运动，相对坐标位置 */
		/* 注意ArraySize 须等于该组合中轴的个数,每个轴相应的数据对应组中第i个轴 */
		public uint MoveHelixRel_3P(double[] RefArray , double[] EndArray , ref uint ArrayElements, short Direction)
		{
			return Advantech.Motion.Motion.mAcm_GpMoveHelixRel_3P (Handle , RefArray , EndArray , ref ArrayElements , Direction);
		}

		/* 三点螺旋运动，绝对坐标位置 */
		/* 注意ArraySize 须等于该组合中轴的个数,每个轴相应的数据对应组中第i个轴 */
		public uint MoveHelixAbs_3P(double[] RefArray , double[] EndArray , ref uint ArrayElements , short Direction)
		{
			return Advantech.Motion.Motion.mAcm_GpMoveHelixAbs_3P (Handle , RefArray , EndArray , ref ArrayElements , Direction);
		}

		/* 获得当前速度 */
		public uint GetCmdVel(ref double CmdVel)
		{
			// The current command velocity comes back through CmdVel, and the return value is only
			// the status.
			return Advantech.Motion.Motion.mAcm_GpGetCmdVel (Handle , ref CmdVel);
		}
		
		/* 组速度曲线圆弧插补，相对坐标位置 */
		/* 输入参数: CenterArray中保存的是圆心相对位置坐标*/
		/* Direction为顺时针CW或逆时针CCW */
		/* 注意ArraySize 须等于该组轴的个数,每个鉴相应的数据对应组中第i个轴 */
		public uint MoveCircularRel_Angle(double[] CenterArray , ushort Degree, ref uint ArrayElements , short Direction)
		{
			// Degree is a ushort here, while the Arc _Angle variants below take a double.
			return Advantech.Motion.Motion.mAcm_GpMoveCircularRel_Angle (Handle , CenterArray , Degree , ref ArrayElements , Direction);
		}

		/* 组速度曲线圆弧插补，绝对坐标位置 */
		/* 注意ArraySize 须等于该组轴的个数,每个鉴相应的数据对应组中第i个轴 */
		public uint MoveCircularAbs_Angle(double[] CenterArray , ushort Degree , ref uint ArrayElements , short Direction)
		{
			return Advantech.Motion.Motion.mAcm_GpMoveCircularAbs_Angle (Handle , CenterArray , Degree , ref ArrayElements , Direction);
		}
		
		/* 组速度曲线弧线插补，相对坐标位置 */
		/* 输入参数: CenterArray中保存的是圆心相对位置坐标*/
		/* Direction为顺时针CW或逆时针CCW */
		/* 注意ArraySize 须等于该组轴的个数,每个鉴相应的数据对应组中第i个轴 */
		public uint MoveArcRel_Angle(double[] CenterArray , double Degree, ref uint ArrayElements , short Direction)
		{
			return Advantech.Motion.Motion.mAcm_GpMoveArcRel_Angle (Handle , CenterArray , Degree , ref ArrayElements , Direction);
		}

		/* 组速度曲线弧线插补，绝对坐标位置 */
		/* 注意ArraySize 须等于该组轴的个数,每个鉴相应的数据对应组中第i个轴 */
		public uint MoveArcAbs_Angle(double[] CenterArray , double Degree , ref uint ArrayElements , short Direction)
		{
			return Advantech.Motion.Motion.mAcm_GpMoveArcAbs_Angle (Handle , CenterArray , Degree , ref ArrayElements , Direction);
		}
		
		/* 继续组路径运动 */
		/* 只能用于PAUSE状态， REMAIN状态只能调用MoveSelPath才有效 */
		public uint ResumeMotion()
		{
			// Resumes a path that PauseMotion paused.
			return Advantech.Motion.Motion.mAcm_GpResumeMotion(Handle);
		}

		/* 暂停组路径运动 */
		public uint PauseMotion()
		{
			return Advantech.Motion.Motion.mAcm_GpPauseMotion(Handle);
		}
		
		/* 按照速比继续/暂停组运动 */
		public uint ChangeVelByRate(uint Rate)
		{
			// Rate is forwarded unchanged, and this wrapper does no range checking.
			return Advantech.Motion.Motion.mAcm_GpChangeVelByRate (Handle , Rate);
		}
		
		/* 螺旋运动，相对坐标位置,角度制 */
		/* 注意ArraySize 须等于该组合中轴的个数 */
		public uint MoveHelixRel_Angle(double[] CenterArray , double[] EndArray , ref uint ArrayElements, short Direction)
		{
			return Advantech.Motion.Motion.mAcm_GpMoveHelixRel_Angle (Handle , CenterArray , EndArray , ref ArrayElements , Direction);
		}
		
		/* 螺旋运动，绝对坐标位置，角度制 */
		/* 注意ArraySize 须等于该组合中轴的个数 */
		public uint MoveHelixAbs_Angle(double[] CenterArray , double[] EndArray , ref uint ArrayElements , short Direction)
		{
			return Advantech.Motion.Motion.mAcm_GpMoveHelixAbs_Angle (Handle , CenterArray , EndArray , ref ArrayElements , Direction);
		}
		
		/* 组速度曲线圆弧插补，绝对坐标位置,最后确定空间位置 */
		/* 输入参数: CenterArray中保存的是圆心绝对位置坐标*/
		/* Direction为顺时针CW或逆时针CCW */
		/* 注意ArraySize 须等于该组轴的个数,每个鉴相应的数据对应组中第i个轴 */
		public uint Move3DArcAbs(double[] CenterArray , double[] EndArray , ref uint ArrayElements , short Direction)
		{
			// The 3D arc variants take a center and an end point. The _V variants below take a
			// normal vector and an angle instead.
			return Advantech.Motion.Motion.mAcm_GpMove3DArcAbs(Handle , CenterArray , EndArray , ref ArrayElements , Direction);
		}
				
		/* 组速度曲线圆弧插补，相对坐标位置,最后确定空间位置 */
		/* 输入参数: CenterArray中保存的是圆心相对位置坐标*/
		/* Direction为顺时针CW或逆时针CCW */
		/* 注意ArraySize 须等于该组轴的个数,每个鉴相应的数据对应组中第i个轴 */
		public uint Move3DArcRel (double[] CenterArray , double[] EndArray , ref uint ArrayElements , short Direction)
		{
			return Advantech.Motion.Motion.mAcm_GpMove3DArcRel(Handle , CenterArray , EndArray , ref ArrayElements , Direction);
		}
		
		//直接用矢量作为法线方向                        
		/* 组速度曲线圆弧插补，绝对坐标位置,矢量确定最后确定空间位置 */
		/* 输入参数: CenterArray中保存的是圆心绝对位置坐标，NormalVectorArray是法向量 */
		/* Direction为顺时针CW或逆时针CCW */
		/* 注意ArraySize 须等于该组轴的个数,每个鉴相应的数据对应组中第i个轴*/
		public uint Move3DArcAbs_V(double[] CenterArray , double[] NormalVectorArray , double Degree , ref uint ArrayElements , short Direction)
		{
			// The sweep angle comes from Degree, and NormalVectorArray sets the plane of the arc.
			return Advantech.Motion.Motion.mAcm_GpMove3DArcAbs_V(Handle , CenterArray , NormalVectorArray , Degree , ref ArrayElements , Direction);
		}
		
		/* 组速度曲线圆弧插补，相对坐标位置,矢量确定最后确定空间位置 */
		/* 输入参数: CenterArray中保存的是圆心相对位置坐标，NormalVectorArray是法向量 */
		/* Direction为顺时针CW或逆时针CCW */
		/* 注意ArraySize 须等于该组轴的个数,每个鉴相应的数据对应组中第i个轴*/
		public uint Move3DArcRel_V(double[] CenterArray , double[] NormalVectorArray  , double Degree , ref uint ArrayElements , short Direction)
		{
			return Advantech.Motion.Motion.mAcm_GpMove3DArcRel_V(Handle , CenterArray , NormalVectorArray , Degree , ref ArrayElements , Direction);
		}
		
		#endregion
	
		#region Events form Device in GROUP
		/// <summary>
		/// Raised only through OnMotionDone, which is internal, so only code in this assembly can
		/// fire it.
		/// </summary>
		public event GroupMotionDoneEventHandler MotionDone;
		internal virtual void OnMotionDone(GroupMotionDoneEventArgs e)
		{
			// With no handlers attached, the event is skipped and nothing is raised.
			if(MotionDone != null)
				MotionDone(this,e);
		}
		
		public event GroupVelHighEndEventHandler VelHighEnd;
		/// <summary>
		/// Same null-guarded pattern, raised from inside the assembly.
		/// </summary>
		internal virtual void OnVelHighEnd(GroupVelHighEndEventArgs e)
		{
			if(VelHighEnd != null)
				VelHighEnd(this,e);
		}
		
		public event GroupVelHighStartEventHandler VelHighStart;
		/// <summary>
		/// Same pattern as the other two events.
		/// </summary>
		internal virtual void OnVelHighStart(GroupVelHighStartEventArgs e)
		{
			if(VelHighStart != null)
				VelHighStart(this,e);
		}
		#endregion
	
		#region Component Designer generated code
		/// <summary>
		/// Standard component disposal: the inner container is disposed only on the explicit
		/// dispose path. The native group is not closed here, which is Close's job.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}

			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Creates the container used by Dispose.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion
	}

	#region GLItemCollection
	/// <summary>
	/// Axis list behind Group.AxisList. It is edited by the designer's collection editor and read
	/// by Group.Open, ResetError and GetMotionIO.
	/// </summary>
	public class GLItemCollection : System.Collections.CollectionBase
	{
		/// <summary>
		/// Back reference to the owning Group, set by the constructor.
		/// </summary>
		private Group m_Parent;
		/// <summary>
		/// Plain flag. Nothing in this collection reads it besides the property.
		/// </summary>
		private bool m_bSuspendEvents;
		
		public GLItemCollection( Group newParent )
		{
			// Goes through the Parent setter, which only stores the value.
			Parent = newParent;
		}

		[ 
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
			Browsable(false),
			Description("Axis list information.")
		]
		public bool SuspendEvents
		{
			get
			{
				return m_bSuspendEvents;
			}
			set 
			{
				m_bSuspendEvents = value;
			}
		}

		[ 
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
			Browsable(false),
			Description("Parent")
		]
		public Group Parent
		{
			get
			{
				return m_Parent;
			}
			set
			{
				m_Parent = value;
			}
		}

		[ 
			DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), 
			Browsable(true),			
			Description("Item Collection")
		]
		public Axis this[ int nItemIndex ]
		{
			get
			{
				// Items are cast to Axis, so an element stored as another type makes the indexer
				// throw.
				return (Axis)List[nItemIndex];
			}
			set
			{
				List[nItemIndex] = value;
			}
		}
		public void AddRange( Axis[] items )
		{
			// Locks the list's SyncRoot for the whole batch. Add itself takes no lock, so only
			// other code that also locks SyncRoot is held off.
			lock( List.SyncRoot )
			{
				for( int nCount = 0; nCount < items.Length; nCount ++ )
					Add( items[ nCount ] );
			}
		}

		public int Add( Axis item )
		{
			// Add is Insert with index -1, so it always appends.
			return Insert( -1,item);
		}

		public int Insert( int nIndex, Axis item )
		{
			// A negative index appends and returns the new item's position. Otherwise the item is
			// inserted at nIndex and nIndex itself is returned, for example Insert(0, a) returns
			// 0.
			if (nIndex < 0)
				nIndex = List.Add( item );
			else
				List.Insert(nIndex, item );
			return nIndex;
		}

		public void Remove( int nItemIndex )
		{
			// Out-of-range indexes are silently ignored instead of throwing.
			if (nItemIndex >= Count || nItemIndex < 0)
				return;	
			List.RemoveAt( nItemIndex );
		}

		public void Remove( Axis item )
		{
			// Goes through CollectionBase's IList.Remove, which throws an ArgumentException when
			// the item is not in the list.
			List.Remove(item);
		}
	
		public int FindItemIndex( Axis item )
		{
			// Compares items with == on Axis and returns the first match, or -1 if there is none.
			// For example, an item at position 2 returns 2.
			for(int i=0;i<Count;i++)
			{
				if(item == this[i])
					return i;
			}
			return -1;
		}
	}
	#endregion

	/// <summary>
	/// Typed Axis list with no parent link. Every member forwards directly to CollectionBase's
	/// List.
	/// </summary>
	public class AxisCollection : System.Collections.CollectionBase
	{
		public Axis this[int index]
		{
			get
			{
				return (Axis)(List[index]);
			}
			set
			{
				List[index] = value;
			}
		}

		public int Add(Axis AddedAxis)
		{
			// Returns the index at which the axis was appended.
			return List.Add(AddedAxis);
		}

		public  bool Contains(Advantech.MotionComponent.Axis SpecfiedAxis)
		{
			return List.Contains(SpecfiedAxis);
		}

		public  int IndexOf(Advantech.MotionComponent.Axis SpecfiedAxis)
		{
			return List.IndexOf(SpecfiedAxis);
		}

		public  void Insert(int index,Advantech.MotionComponent.Axis SpecfiedAxis)
		{
			List.Insert(index, SpecfiedAxis);
		}

		public void Remove(Advantech.MotionComponent.Axis SpecfiedAxis)
		{
			List.Remove(SpecfiedAxis);
		}
	}
}
