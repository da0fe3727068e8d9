/*
 * Exposes extra operations of a motion axis as thin pass-throughs to the static functions of
 * Advantech.Motion.Motion. Every method passes this axis's Handle as the first argument and
 * returns the library's uint status code unchanged, so any check on success is left to the caller.
 * The only state the methods share is that Handle. Ref parameters are filled in by the library
 * call itself and are not read or changed here.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using Advantech.Motion;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms.Design;
using System.CodeDom;

namespace Advantech.MotionComponent
{
	public partial class Axis : Component
	{
		public uint SimulateStart()
		{
			return Advantech.Motion.Motion.mAcm_AxSimStart(Handle);
		}

		public uint SimulateStop()
		{
			return Advantech.Motion.Motion.mAcm_AxSimStop(Handle);
		}

		public uint SetExtDrive(ushort ExtDrvMode)
		{
			return Advantech.Motion.Motion.mAcm_AxSetExtDrive(Handle, ExtDrvMode);
		}

		public uint SimStartSuspendAbs(double EndPoint)
		{
			return Advantech.Motion.Motion.mAcm_AxSimStartSuspendAbs(Handle, EndPoint);
		}

		public uint MoveImpose(double Position, double NewVel)
		{
			return Advantech.Motion.Motion.mAcm_AxMoveImpose(Handle, Position, NewVel);
		}

		public uint ResetLatch()
		{
			return Advantech.Motion.Motion.mAcm_AxResetLatch(Handle);
		}

		public uint GetLatchFlag(ref byte LatchFlag)
		{
			return Advantech.Motion.Motion.mAcm_AxGetLatchFlag(Handle, ref LatchFlag);
		}

		/// <summary>
		/// MasGroup is dereferenced to get its Handle before the call, so a null group throws
		/// NullReferenceException here and the library is never reached; the zero-vector array is
		/// forwarded without a length check.
		/// </summary>
		public uint TangentInGp(Group MasGroup, short[] ZeroVectorArray, byte WorkingPlane, short Direction)
		{
			return Advantech.Motion.Motion.mAcm_AxTangentInGp(Handle, MasGroup.Handle, ZeroVectorArray, WorkingPlane, Direction);
		}

		/// <summary>
		/// MasAxis is dereferenced the same way, so a null master throws before the call; offsets,
		/// scalings, the table ID and the reference source are passed through with no range check
		/// in this wrapper.
		/// </summary>
		public uint CamInAx(Axis MasAxis, double MasterOffset, double SlaveOffset, double MasterScaling, double SlaveScaling, uint CamTableID, uint RefSrc)
		{
			return Advantech.Motion.Motion.mAcm_AxCamInAx(Handle, MasAxis.Handle, MasterOffset, SlaveOffset, MasterScaling, SlaveScaling, CamTableID, RefSrc);
		}

		/// <summary>
		/// Numerator and Denominator are forwarded as separate ints rather than as a computed
		/// ratio, so no division or zero check happens here.
		/// </summary>
		public uint GearInAx(Axis MasAxis, int Numerator, int Denominator, uint RefSrc, uint Absolute)
		{
			return Advantech.Motion.Motion.mAcm_AxGearInAx(Handle, MasAxis.Handle, Numerator, Denominator, RefSrc, Absolute);
		}

		public uint GantryInAx(Axis MasAxis, short RefMasterSrc, short Direction)
		{
			return Advantech.Motion.Motion.mAcm_AxGantryInAx(Handle, MasAxis.Handle, RefMasterSrc, Direction);
		}

		public uint ChangeVelByRate(uint Rate)
		{
			return Advantech.Motion.Motion.mAcm_AxChangeVelByRate(Handle, Rate);
		}

		public uint PhaseAx(double Acc, double Dec, double PhaseSpeed, double PhaseDist)
		{
			return Advantech.Motion.Motion.mAcm_AxPhaseAx(Handle, Acc, Dec, PhaseSpeed, PhaseDist);
		}

		public uint ChangeVelEx(double NewVel, double NewAcc, double NewDec)
		{
			return Advantech.Motion.Motion.mAcm_AxChangeVelEx(Handle, NewVel, NewAcc, NewDec);
		}

		public uint StopDecEx(double NewDec)
		{
			return Advantech.Motion.Motion.mAcm_AxStopDecEx(Handle, NewDec);
		}

		public uint ChangeVelExByRate(uint Rate, double NewAcc, double NewDec)
		{
			return Advantech.Motion.Motion.mAcm_AxChangeVelExByRate(Handle, Rate, NewAcc, NewDec);
		}

		/// <summary>
		/// The array is passed as given, with no sizing here, and DataCnt is a ref argument, so
		/// after the call the caller's variable holds whatever count the library wrote.
		/// </summary>
		public uint ReadLatchBuffer(double[] LatchDataArray, ref uint DataCnt)
		{
			return Advantech.Motion.Motion.mAcm_AxReadLatchBuffer(Handle, LatchDataArray, ref DataCnt);
		}

		public uint ResetLatchBuffer()
		{
			return Advantech.Motion.Motion.mAcm_AxResetLatchBuffer(Handle);
		}

		/// <summary>
		/// Both counters are ref outputs that the library call fills in.
		/// </summary>
		public uint GetLatchBufferStatus(ref uint RemainCnt, ref uint SpaceCnt)
		{
			return Advantech.Motion.Motion.mAcm_AxGetLatchBufferStatus(Handle, ref RemainCnt, ref SpaceCnt);
		}

		public uint Jog(ushort Direction)
		{
			return Advantech.Motion.Motion.mAcm_AxJog(Handle, Direction);
		}

		/// <summary>
		/// Position is a ref output, so the caller's variable is overwritten by the call.
		/// </summary>
		public uint GetMachPosition(ref double Position)
		{
			return Advantech.Motion.Motion.mAcm_AxGetMachPosition(Handle, ref Position);
		}

		public uint MoveHome(uint homeMode, uint DirMode)
		{
			return Advantech.Motion.Motion.mAcm_AxMoveHome(Handle, homeMode, DirMode);
		}

		/// <summary>
		/// Unlike the double-valued position methods, this one takes an int, which is handed to the
		/// library unchanged.
		/// </summary>
		public uint SetCmdPosi_Pulse(int CmdPosition)
		{
			return Advantech.Motion.Motion.mAcm_AxSetCmdPosi_Pulse(Handle, CmdPosition);
		}

		public uint ResetPTData()
		{
			return Advantech.Motion.Motion.mAcm_AxResetPTData(Handle);
		}

		public uint StartPT(byte rNum)
		{
			return Advantech.Motion.Motion.mAcm_AxStartPT(Handle, rNum);
		}

		public uint AddPTData(double Pos, double Time)
		{
			return Advantech.Motion.Motion.mAcm_AxAddPTData(Handle, Pos, Time);
		}

		/// <summary>
		/// FreeBlock is a ref output that the library call fills in.
		/// </summary>
		public uint CheckPTBuffer(ref ushort FreeBlock)
		{
			return Advantech.Motion.Motion.mAcm_AxCheckPTBuffer(Handle, ref FreeBlock);
		}

		public uint ResetPVTTable()
		{
			return Advantech.Motion.Motion.mAcm_AxResetPVTTable(Handle);
		}

		/// <summary>
		/// Num is forwarded on its own and is never compared with the lengths of Pos, Vel or Time,
		/// so nothing here keeps the count and the arrays in step.
		/// </summary>
		public uint LoadPVTTable(double[] Pos, double[] Vel, double[] Time, uint Num)
		{
			return Advantech.Motion.Motion.mAcm_AxLoadPVTTable(Handle, Pos, Vel, Time, Num);
		}

		public uint StartPVT(byte rNum)
		{
			return Advantech.Motion.Motion.mAcm_AxStartPVT(Handle, rNum);
		}
	}
}
