/*
 * Simulates a G-code program row by row to build a two-axis preview path. GetPath resets the modal
 * state and calls NotedNWord to map N labels to rows. Each row is then cleaned and parsed into the
 * shared gmcBlock by GetTextLine. Its unit, work-offset and distance-mode changes are applied, and
 * SetMotionToBe and FindEnds pick the motion and target. AddPath draws the move on the two chosen
 * axes, and ProgramJump picks the next row. All these methods share CurrentLocation (work
 * coordinates), OriginOffset and AxisEnds (machine coordinates), so they depend on GetPath's call
 * order.
 */
using System;
using System.Text.RegularExpressions;
using ScintillaNET;
using Advantech.Motion;

namespace LorveNex
{
	/// <summary>
	/// Summary description for GmcSystem.
	/// </summary>
	internal class GmcSystem
	{
		/// <summary>
		/// Each setting is a single bool. For example, LengthUnits == true means millimetres and
		/// DistanceMode == true means absolute.
		/// </summary>
		public const bool UNITS_MM			 =	true;
		public const bool UNITS_INCHES		 =	false;
		public const bool MODE_NONCONTINUE	 =	true;
		public const bool MODE_CONTINUE		 =	false;
		public const bool MODE_ABSOLUTE		 =	true;
		public const bool MODE_INCREMENTAL	 =	false;
		/// <summary>
		/// This equals 1/25.4, so converting to inches and back returns the same value up to
		/// floating-point error.
		/// </summary>
		private const double INCH_PER_MM	 =  0.03937007874015748;
		private const double MM_PER_INCH	 =  25.4;
		/// <summary>
		/// This is the exclusive upper bound on label numbers accepted by NotedNWord and
		/// GetJumpNum, and also the size of the label table.
		/// </summary>
		public const int JOB_MAX_ROW		 =  9999;
		/// <summary>
		/// These are the capacities of the repeat table (MCodeGroup[1] value 97) and the return
		/// stack (98/99). Running out of either ends the preview.
		/// </summary>
		public const int LOOP_NUM_BUF        =  99;
		public const int STACK_NUM_BUF       =  99;
		
		private	int		CurrentRow          = 0;
		private	bool	LengthUnits;
		/// <summary>
		/// Position of each axis in the active work coordinate system. Adding OriginOffset gives
		/// the machine position used for drawing.
		/// </summary>
		public	double[] CurrentLocation;
		/// <summary>
		/// Offset of the active work origin, copied from Parameters whenever that origin is
		/// selected or redefined.
		/// </summary>
		private	double[] OriginOffset;
		/// <summary>
		/// Target of the current block in machine coordinates. FindEnds fills it and AddPath reads
		/// it.
		/// </summary>
		private	double[] AxisEnds;//for logging axis end
		/// <summary>
		/// Intermediate point recorded by a G28 move and reused as the via point of a G29 move.
		/// </summary>
		private	double[] G28Location;//for logging reference axis pos

		/// <summary>
		/// Active work origin slot, 1 to 6, where G54 maps to 1.
		/// </summary>
		private int		OriginIndex;

		private	bool	DistanceMode;
		/// <summary>
		/// Motion code chosen for the current block, or -1 when the block draws nothing.
		/// </summary>
		private int		MotionToBe;
		/// <summary>
		/// Modal motion code carried between blocks. It is reused when a block has axis words but
		/// no new motion code.
		/// </summary>
		private	int		MotionMode;

		private	GmcBlock gmcBlock;

		private	string  CurrentText;
		/// <summary>
		/// Work-offset table: slot Index (1-6), axis i is stored at 5201 + Index*20 + i. So slot 1
		/// starts at 5221 and slot 6 at 5321.
		/// </summary>
		private	double[] Parameters = new double[5400];
		/// <summary>
		/// Maps a label number to its row index, or -1 where no row carries that label.
		/// </summary>
		private int[]	NWordToRow;     //to accelerate N word search
		/// <summary>
		/// Marks rows whose backward jump has already been taken once. A second pass ends the
		/// preview instead of looping forever.
		/// </summary>
		private	bool[]	JumpedRow;		//Flog of jump row have been done once. for break infinite jump loop
		/// <summary>
		/// Each entry holds [row of the repeat command, remaining repetitions]. A row of -1 marks a
		/// free entry.
		/// </summary>
		private int		[,] LoopBuf;    //for G97
		/// <summary>
		/// Holds return rows for subprogram calls. StackTopper counts the entries pushed.
		/// </summary>
		private int    [] StackBuf;
		private int     StackTopper;//for G98 G99

		private uint RefPlane;//for G26 G27 G28 G29

		private uint AXIS_NUM = 6;

		/// <summary>
		/// All per-axis arrays are sized from AxesNum, so the axis indexes passed to GetPath must
		/// be below it.
		/// </summary>
		public GmcSystem(uint AxesNum)
		{
			gmcBlock = new GmcBlock(AxesNum);

			AXIS_NUM = AxesNum;

			NWordToRow = new int[ JOB_MAX_ROW ];
			JumpedRow  = new bool[ JOB_MAX_ROW ];
			LoopBuf    = new int [ LOOP_NUM_BUF, 2 ];
			StackBuf   = new int [ STACK_NUM_BUF ];

			CurrentLocation        = new double[ AXIS_NUM ];
			OriginOffset           = new double[ AXIS_NUM ];
			AxisEnds               = new double[ AXIS_NUM ];
			G28Location            = new double[ AXIS_NUM ];
			StackTopper            = 0;

		}
		/// <summary>
		/// Lines is the whole program, and AbscissaAxis and OrdinateAxis choose which two axes are
		/// projected into Path. The loop ends when the rows run out or ProgramJump returns -1.
		/// </summary>
		public void GetPath( string[] Lines, GmcPathList Path,int AbscissaAxis,int OrdinateAxis)
		{
			CurrentRow = 0;
			LengthUnits = UNITS_MM;
			StackTopper = 0;
			
			for( int i = 0; i < AXIS_NUM; i++ )
			{
				// 5221 + i is slot 1's entry (5201 + 1*20 + i), so only the first work offset is
				// cleared here. The other slots keep their values in Parameters.
				Parameters[ 5221 + i ] = 0;
				OriginOffset[ i ]   = 0;
			}
			for( int i = 0; i < LOOP_NUM_BUF; i++ )
			{
				LoopBuf[ i, 0 ] = -1;
				LoopBuf[ i, 1 ] = -1;
			}

			OriginIndex = 1;
			DistanceMode = MODE_ABSOLUTE;
			MotionMode = ( (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G1 );

			// Labels are indexed before the walk so that forward jumps can be resolved.
			this.NotedNWord( Lines );
			CurrentRow = 0;

			while( CurrentRow < Lines.Length )
			{
				// Blank and comment-only rows, and rows whose parse result is -1, advance directly
				// without calling ProgramJump.
				if ( GetTextLine( Lines[ CurrentRow ] ) == -1 )
				{
					CurrentRow++;
					continue;
				}
			
				//LengthUnits
				if ( gmcBlock.GCodeGroup[ 6 ] == ( (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G20 ) )
					SetLengthUnits( UNITS_INCHES );
				else if ( gmcBlock.GCodeGroup[ 6 ] == ( (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G21 ) )
					SetLengthUnits( UNITS_MM );

				//Select Coordinate
				if ( gmcBlock.GCodeGroup[ 6 ] >= ( (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G54 ) 
					&& gmcBlock.GCodeGroup[ 6 ] <= ( (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G59 ) )
					SelectCoordinate( gmcBlock.GCodeGroup[ 6 ] );

				//Distance Mode
				if ( gmcBlock.GCodeGroup[ 3 ] == ( (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G90 ) )
					SetDistanceMode( MODE_ABSOLUTE );
				else if ( gmcBlock.GCodeGroup[ 3 ] == ( (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G91 ) )
					SetDistanceMode( MODE_INCREMENTAL );

				//Coordinate 
				if ( gmcBlock.GCodeGroup[ 0 ] == ( (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G10 ) 
					&& gmcBlock.PWordFlog )
					SetCoordinate( gmcBlock.PWord, gmcBlock.AxisFlog, gmcBlock.AxisWord );
				else if ( gmcBlock.GCodeGroup[ 0 ] == ( (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G92 ) )
					SetAbsoluteCoordinate( gmcBlock.AxisFlog, gmcBlock.AxisWord );

				// This runs after the unit, origin and G92 changes, so targets are computed in the
				// updated frame. A G10 or G92 block without a group-1 code yields -1 and draws
				// nothing.
				SetMotionToBe( gmcBlock.GCodeGroup,  gmcBlock.AxisFlog );
				
				if(MotionToBe != -1)
				{
					FindEnds( gmcBlock.GCodeGroup, gmcBlock.AxisFlog, gmcBlock.AxisWord );
					AddPath( Path, AbscissaAxis, OrdinateAxis );
				}
				// The next row may be forward or backward; -1 ends the walk.
				CurrentRow = ProgramJump();
				if( CurrentRow == -1 )
					break;
			}
		
		}

		/// <summary>
		/// Only a label at the very start of the cleaned line counts. A later duplicate label
		/// overwrites the earlier one, and labels of 9999 or more are ignored. Example: row 4 "n
		/// 120 g1 x5" becomes "N120G1X5", so NWordToRow[120] = 4.
		/// </summary>
		public void NotedNWord( string[] Lines )
		{
			int		NNum;

			// Reallocated so that a program longer than JOB_MAX_ROW rows still has a flag for
			// every row.
			JumpedRow = new bool[ System.Math.Max( JOB_MAX_ROW, Lines.Length ) ];

			for( int i = 0; i < JOB_MAX_ROW; i++ )
			{
				NWordToRow[ i ]	= -1;
				JumpedRow[ i ] = false;
			}

			for( int i = 0; i < Lines.Length; i++ )
			{
				CurrentText = Lines[ i ].ToUpper();

				CurrentText = CurrentText.Replace( "\r", "" );
				CurrentText = CurrentText.Replace( "\t", "" );
				CurrentText = CurrentText.Replace( " ", "" );

				Regex r = new Regex("^N[0-9]*");
				Match m = r.Match(CurrentText);
				if(m.Success)
				{
					NNum = System.Convert.ToInt32( m.ToString().Substring(1) );
					if( NNum < JOB_MAX_ROW )
						NWordToRow[ NNum ]	= i;
				}
			}
		}

		/// <summary>
		/// Leaves the cleaned uppercase text in CurrentText, which GetJumpNum later reads for the
		/// same row. Example: "g1 x10 ; feed" becomes "G1X10".
		/// </summary>
		public int GetTextLine( string Line )
		{
			gmcBlock.clear();

			CurrentText = Line.ToUpper();

			int Index = CurrentText.IndexOf( ';' );
			if( Index != -1 )
				CurrentText = CurrentText.Remove( Index );

			CurrentText = CurrentText.Replace( "\r", "" );
			CurrentText = CurrentText.Replace( "\t", "" );
			CurrentText = CurrentText.Replace( " ", "" );

			int Ret = -1;
			if( CurrentText.Length > 0)
				return ( gmcBlock.parse( CurrentText ) );
			

			return Ret;
		}

		/// <summary>
		/// The stored position and offset are rescaled only when the unit actually changes, so each
		/// point keeps its physical place. For example, 25.4 mm becomes 1 inch. Repeating G21 while
		/// already in millimetres changes nothing.
		/// </summary>
		public void SetLengthUnits( bool bUnits )
		{
			if( ( bUnits == UNITS_INCHES  )
				&& ( LengthUnits == UNITS_MM ) )
			{
				for( int i = 0; i < AXIS_NUM; i++ )
				{
					CurrentLocation[ i ] *= INCH_PER_MM;
					OriginOffset[ i ]   *= INCH_PER_MM;
				}
			}
			else if( ( bUnits == UNITS_MM  )
				&& ( LengthUnits == UNITS_INCHES ) )
			{
				for( int i = 0; i < AXIS_NUM; i++ )
				{
					CurrentLocation[ i ] *= MM_PER_INCH;
					OriginOffset[ i ]   *= MM_PER_INCH;
				}
			}
			LengthUnits = bUnits;
		}

		public void SelectCoordinate( int CoordinateNum )
		{
			// G54 maps to Index 1, and values outside 1..6 are ignored.
			int Index = CoordinateNum - ( (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G54 ) + 1;

			if( Index >= 1 && Index <= 6
				&& OriginIndex != Index )
			{
				OriginIndex = Index;

				// This keeps the machine position fixed while changing frames. Example:
				// CurrentLocation 10 with old offset 5 is machine 15; with a new offset of 20 it
				// becomes -5.
				for( uint i = 0; i < AXIS_NUM; i++ )
				{
					CurrentLocation[i] += OriginOffset[i];
					OriginOffset[i]     = Parameters[ 5201 + Index*20 +i ];
					CurrentLocation[i] -= OriginOffset[i];
				}
			}
		}

		public void SetPathMode( bool bPathMode )
		{
			//not used now
		}

		public void SetDistanceMode( bool bDistanceMode )
		{
			DistanceMode = bDistanceMode;
		}

		/// <summary>
		/// CoordinateNum comes from the block's P word and is mapped the same way as in
		/// SelectCoordinate. Only flagged axes are stored. If the edited slot is active, the frame
		/// is recomputed immediately so the machine position stays unchanged.
		/// </summary>
		public void SetCoordinate( int CoordinateNum, bool[] AxisFlog, double[] AxisVaule )
		{
			int Index = CoordinateNum - ( (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G54 ) + 1;

			if( Index >= 1 && Index <= 6 )
			{
				for( uint i = 0; i < AXIS_NUM; i++ )
				{
					if( AxisFlog[ i ] )
						Parameters[ 5201 + Index * 20 + i ] = AxisVaule[ i ];

					if( OriginIndex == Index )
					{
						CurrentLocation[ i ] += OriginOffset[ i ];
						OriginOffset[ i ]     = Parameters[ 5201 + Index * 20 + i ];
						CurrentLocation[ i ] -= OriginOffset[ i ];
					}
				}
			}
		}
		/// <summary>
		/// Redefines the current position on flagged axes without touching OriginOffset, so later
		/// targets shift by the difference.
		/// </summary>
		public void SetAbsoluteCoordinate( bool[] AxisFlog, double[] AxisVaule )
		{
			for( uint i = 0; i < AXIS_NUM; i++ )
			{
				if( AxisFlog[ i ] )
					CurrentLocation[ i ] = AxisVaule[ i ];				
			}			
		}

		/// <summary>
		/// An explicit group-1 code always wins. Otherwise, axis words on any of the first four
		/// axes continue the modal motion, except in G10/G92 blocks. After G27 the move is drawn
		/// dashed as CMD_START, after G28/G29 it becomes G1, and a group-10 SSPND code replaces the
		/// modal code.
		/// </summary>
		public void SetMotionToBe( int[] GCodeGroup, bool[] AxisFlog )
		{
			if( GCodeGroup[ 1 ] != -1 )
				MotionToBe = GCodeGroup[ 1 ];
			else if( AxisFlog[ 0 ] || AxisFlog[ 1 ]
				|| AxisFlog[ 2 ] || AxisFlog[ 3 ] )
			{
				if( GCodeGroup[ 0 ] != ( (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G10 ) 
					&& GCodeGroup[ 0 ] != ( (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G92 ) )
				{
					if( MotionMode == ( (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G27 ) )
					{
						MotionToBe = ( (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_START );
					}
					else if( MotionMode == ( (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G28 ) 
						|| MotionMode == ( (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G29 ) )
					{
						MotionToBe = ( (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G1 );
					}
					else if( GCodeGroup[ 10 ] == ( (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_SSPND ) )
					{
						MotionToBe = GCodeGroup[ 10 ];
					}
					else
						MotionToBe = MotionMode;
				}
				else 
					MotionToBe = -1;
			}
			else 
				MotionToBe = -1;
		}

		/// <summary>
		/// Produces machine-coordinate targets; unflagged axes stay at the current machine
		/// position. Example with current 10, offset 5 and word 3: incremental gives 3 + 10 + 5 =
		/// 18, absolute gives 3 + 5 = 8, and G53 gives 3.
		/// </summary>
		public void FindEnds( int[] GCodeGroup, bool[] AxisFlog, double[] AxisVaule )
		{
			if( gmcBlock.GCodeGroup[0] == ( (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G53 ) )
			{
				for( int i = 0; i < AXIS_NUM; i++ )
				{
					AxisEnds[i] =  AxisFlog[ i ] ? AxisVaule[ i ] : CurrentLocation[i] + OriginOffset[i];
				}
			}
				
			else if( DistanceMode )
			{
				for( int i = 0; i < AXIS_NUM; i++ )
				{
					AxisEnds[i] =  AxisFlog[ i ] ? AxisVaule[i] + OriginOffset[i] : CurrentLocation[i] + OriginOffset[i];
				}
			}
			else if( !DistanceMode )
			{
				for( int i = 0; i < AXIS_NUM; i++ )
				{
					AxisEnds[i] =  AxisFlog[ i ] ? AxisVaule[i] + CurrentLocation[i] + OriginOffset[i] : CurrentLocation[i] + OriginOffset[i];
				}
			}
		}

		/// <summary>
		/// Draws from the current machine position to AxisEnds on the two chosen axes. It then
		/// stores AxisEnds as the new position and the chosen code as the modal motion, even when
		/// nothing was drawn.
		/// </summary>
		public void AddPath( GmcPathList Path, int AbscissaAxis, int OrdinateAxis )
		{
			switch( ( (_ADVANTECH_GMCODE_CMD_CODE)MotionToBe ) )
			{
				case (_ADVANTECH_GMCODE_CMD_CODE.CMD_START):
					Path.AddDashLine( (float)CurrentLocation[AbscissaAxis] + (float)OriginOffset[AbscissaAxis],
						(float)CurrentLocation[OrdinateAxis] + (float)OriginOffset[OrdinateAxis],
						(float)AxisEnds[AbscissaAxis], (float)AxisEnds[OrdinateAxis] );
					break;

				case (_ADVANTECH_GMCODE_CMD_CODE.CMD_G1):
					Path.AddLine( (float)CurrentLocation[AbscissaAxis] + (float)OriginOffset[AbscissaAxis],
						(float)CurrentLocation[OrdinateAxis] + (float)OriginOffset[OrdinateAxis],
						(float)AxisEnds[AbscissaAxis], (float)AxisEnds[OrdinateAxis] );
					break;

				case (_ADVANTECH_GMCODE_CMD_CODE.CMD_G2):
				case (_ADVANTECH_GMCODE_CMD_CODE.CMD_G3):
					// An axis counts as moving if the block has either an end word or a centre
					// word for it.
					bool AbscissaAxisMove = (gmcBlock.AxisFlog[AbscissaAxis]) || (gmcBlock.ArcAxisFlog [AbscissaAxis]); 
					bool OrdinateAxisMove = (gmcBlock.AxisFlog[OrdinateAxis]) || (gmcBlock.ArcAxisFlog [OrdinateAxis]); 

					if( AbscissaAxisMove | OrdinateAxisMove )
					{
						System.Drawing.RectangleF rectf = new System.Drawing.RectangleF();
						float startAngle =0,sweepAngle = 0;
						System.Drawing.PointF MaxPoint = new System.Drawing.Point();
						System.Drawing.PointF MinPoint = new System.Drawing.Point();
						GetCenter( MotionToBe, AbscissaAxis, OrdinateAxis, gmcBlock.RWordFlog, gmcBlock.RWord, 
							ref rectf, ref startAngle, ref sweepAngle, ref MaxPoint, ref MinPoint );
 						
						// When only one plotted axis moves, the arc is drawn as a straight line
						// across its extent on that axis, using the bounds from GetCenter.
						if(AbscissaAxisMove & OrdinateAxisMove)
							Path.AddArc( rectf, startAngle, sweepAngle, MaxPoint, MinPoint );
						else if(AbscissaAxisMove)
							Path.AddLine( (float)MaxPoint.X, 
								(float)CurrentLocation[OrdinateAxis] + (float)OriginOffset[OrdinateAxis],
								(float)MinPoint.X, 
								(float)AxisEnds[OrdinateAxis] );
						else if(OrdinateAxisMove)
							Path.AddLine( (float)CurrentLocation[AbscissaAxis] + (float)OriginOffset[AbscissaAxis],
								(float)MaxPoint.Y,
								(float)AxisEnds[AbscissaAxis],
								(float)MinPoint.Y );
					}

					break;
				case (_ADVANTECH_GMCODE_CMD_CODE.CMD_G27):
					Path.AddDashLine( (float)CurrentLocation[AbscissaAxis] + (float)OriginOffset[AbscissaAxis],
						(float)CurrentLocation[OrdinateAxis] + (float)OriginOffset[OrdinateAxis],
						(float)AxisEnds[AbscissaAxis], (float)AxisEnds[OrdinateAxis] );
					break;
				case (_ADVANTECH_GMCODE_CMD_CODE.CMD_G28):
					Path.AddLine( (float)CurrentLocation[AbscissaAxis] + (float)OriginOffset[AbscissaAxis],
						(float)CurrentLocation[OrdinateAxis] + (float)OriginOffset[OrdinateAxis],
						(float)AxisEnds[AbscissaAxis], (float)AxisEnds[OrdinateAxis] );

					// Flagged axes go to machine zero after the intermediate point, and that point
					// is saved for G29. Unflagged axes stay where they were.
					for( int i = 0; i < AXIS_NUM; i++ )
					{
						if( gmcBlock.AxisFlog[i] == true )
						{
							G28Location[i] = AxisEnds[i];
							AxisEnds[i] = 0;
						}
						else
						{
							G28Location[i] = G28Location[i];
							AxisEnds[i] = CurrentLocation[i] + OriginOffset[i];
						}
					}
					Path.AddLine( (float)G28Location[AbscissaAxis],
						(float)G28Location[OrdinateAxis],
						(float)AxisEnds[AbscissaAxis], (float)AxisEnds[OrdinateAxis] );
					break;
				// The move goes to the saved G28 point first, then on to the block's target.
				case (_ADVANTECH_GMCODE_CMD_CODE.CMD_G29):
					Path.AddLine( (float)CurrentLocation[AbscissaAxis] + (float)OriginOffset[AbscissaAxis], (float)CurrentLocation[OrdinateAxis] + (float)OriginOffset[OrdinateAxis],
						(float)G28Location[AbscissaAxis], (float)G28Location[OrdinateAxis] );
					Path.AddLine( (float)G28Location[AbscissaAxis], (float)G28Location[OrdinateAxis],
						(float)AxisEnds[AbscissaAxis], (float)AxisEnds[OrdinateAxis] );
					break;
				case (_ADVANTECH_GMCODE_CMD_CODE.CMD_SSPND):
					Path.AddLine( (float)CurrentLocation[AbscissaAxis] + (float)OriginOffset[AbscissaAxis] ,
						(float)CurrentLocation[OrdinateAxis] + (float)OriginOffset[OrdinateAxis],
						(float)AxisEnds[AbscissaAxis], (float)AxisEnds[OrdinateAxis] );
					break;
				default:
					break;
			}

			// Converts back to work coordinates so that later offset changes shift the stored
			// position correctly.
			for( int i = 0; i < AXIS_NUM; i++ )
			{				
				CurrentLocation[i] =  AxisEnds[i] - OriginOffset[i];
			}
			MotionMode = MotionToBe;
		}

		/// <summary>
		/// Finds the arc centre from either a radius (Flog) or centre words. It returns the
		/// bounding square, the start angle and the signed sweep in degrees, plus the arc's maximum
		/// and minimum corner points. MotionToBe values 2 and 3 select the two turning directions.
		/// </summary>
		public void GetCenter( int MotionToBe, int AbscissaAxis, int OrdinateAxis, bool Flog, double Radius,
			ref System.Drawing.RectangleF rectf, ref float startAngle, ref float sweepAngle,
			ref System.Drawing.PointF MaxPoint, ref System.Drawing.PointF MinPoint )
		{
			double IArcCenter = 0;
			double JArcCenter = 0;
			double Start_X = CurrentLocation[AbscissaAxis] + OriginOffset[AbscissaAxis];
			double End_X   = AxisEnds[AbscissaAxis];
			double Start_Y = CurrentLocation[OrdinateAxis] + OriginOffset[OrdinateAxis];
			double End_Y   = AxisEnds[OrdinateAxis];

			if( Flog )
			{
				double Rabs = System.Math.Abs( Radius );
				double X0 = ( End_X + Start_X ) / 2;
				double Y0 = ( End_Y + Start_Y ) / 2;

				double HalfChord = System.Math.Sqrt( ( X0-End_X ) * ( X0-End_X ) + ( Y0-End_Y ) * ( Y0-End_Y ) );
				// Clamps the ratio so the Asin call below gets at most 1 when the chord is a
				// diameter or rounding pushes it just past 1.
				if(  (HalfChord / Rabs) > 0.999999999999 )
					HalfChord = Rabs;
		
				double ArcOrientation = 0;
				// The centre lies on the chord's perpendicular bisector. Value 2 with positive R,
				// or value 3 with negative R, puts it at -90° from the chord direction; the other
				// combinations put it at +90°.
				if( (MotionToBe == 2 && Radius > 0 ) || (MotionToBe == 3 && Radius < 0 ) )
					ArcOrientation = System.Math.Atan2( End_Y - Start_Y, End_X - Start_X ) - System.Math.PI/2;
				else 
					ArcOrientation = System.Math.Atan2( End_Y - Start_Y, End_X - Start_X ) + System.Math.PI/2;

				// The distance from the chord midpoint to the centre is sqrt(R² - h²). Example:
				// start (0,0), end (6,0), R 5, value 2 gives h 3, distance 4, orientation -90° and
				// centre (3,-4).
				double CenterAngle = System.Math.Asin( HalfChord / Rabs );
				double DistanceCenter = Rabs * System.Math.Cos( CenterAngle );

				IArcCenter = X0 + DistanceCenter * System.Math.Cos( ArcOrientation );
				JArcCenter = Y0 + DistanceCenter * System.Math.Sin( ArcOrientation );
			}
			else if( DistanceMode )
			{
				// In absolute mode the centre words are work-coordinate positions; in incremental
				// mode they are relative to the start point.
				IArcCenter = gmcBlock.ArcAxisWord[AbscissaAxis] + OriginOffset[AbscissaAxis];
				JArcCenter = gmcBlock.ArcAxisWord[OrdinateAxis] + OriginOffset[OrdinateAxis];
			}
			else if( !DistanceMode )
			{
				IArcCenter = gmcBlock.ArcAxisWord[AbscissaAxis] + OriginOffset[AbscissaAxis] + CurrentLocation[AbscissaAxis];
				JArcCenter = gmcBlock.ArcAxisWord[OrdinateAxis] + OriginOffset[OrdinateAxis] + CurrentLocation[OrdinateAxis];
			}

			// The radius is measured from the centre to the start point, so the end point is not
			// forced onto the circle.
			double radius = System.Math.Sqrt( System.Math.Abs( ( IArcCenter - Start_X ) * ( IArcCenter - Start_X ) +
				( JArcCenter - Start_Y ) * ( JArcCenter - Start_Y ) ) );

			//Find the Rectangle of the Arc.
			rectf.X = (float)( IArcCenter - radius );
			rectf.Y = (float)( JArcCenter - radius );

			//Find the start and sweep angle of Arc.
			startAngle = ( float )(180/System.Math.PI)*( (float)System.Math.Atan2
				( Start_Y - JArcCenter, Start_X - IArcCenter ) );
			float ArcEndAngle = ( float )(180/System.Math.PI) * ( (float)System.Math.Atan2
				( End_Y - JArcCenter, End_X - IArcCenter ) );

			rectf.Width  = (float)( 2 * radius );
			rectf.Height = (float)( 2 * radius );

			// The sweep sign is forced from the turning direction, mirrored when the axes are
			// passed in descending order. Equal start and end angles give a full ±360 circle.
			// Example: start 90°, end 0°, value 3 with ascending axes turns -90 into 270.
			sweepAngle   = ArcEndAngle - startAngle;

			if( AbscissaAxis < OrdinateAxis )
			{
				if( MotionToBe == 2 && sweepAngle >=0 )
					sweepAngle = sweepAngle - 360;
				else if( MotionToBe == 3 && sweepAngle <=0 )
					sweepAngle = sweepAngle + 360;
			}
			else
			{
				if( MotionToBe == 3 && sweepAngle >=0 )
					sweepAngle = sweepAngle - 360;
				else if( MotionToBe == 2 && sweepAngle <=0 )
					sweepAngle = sweepAngle + 360;
			}

			float TempStartAnlge = startAngle;

			// With the start normalised to 0..360, start + sweep leaving 0..360 means the arc
			// crosses 0°, so the box edge is the extreme; otherwise the endpoints set it. Each
			// later step subtracts 90 to test 90°, 180° and 270° the same way. Example: start 350,
			// sweep 20 gives 370, so maximum X is the right edge.
			if( TempStartAnlge < 0 )
				TempStartAnlge += 360;

			// IF Mas_x
			if( TempStartAnlge + sweepAngle > 360 || TempStartAnlge + sweepAngle < 0 )
				MaxPoint.X = rectf.X + rectf.Width;
			else			
				MaxPoint.X = (float)System.Math.Max( Start_X ,End_X );

			// IF Mas_y
			TempStartAnlge -= 90;
			if( TempStartAnlge < 0 )
				TempStartAnlge += 360;
			if( TempStartAnlge + sweepAngle > 360 || TempStartAnlge + sweepAngle < 0 )
				MaxPoint.Y = rectf.Y + rectf.Height;
			else			
				MaxPoint.Y = (float)System.Math.Max( Start_Y ,End_Y );

			// IF Min_x
			TempStartAnlge -= 90;
			if( TempStartAnlge < 0 )
				TempStartAnlge += 360;
			if( TempStartAnlge + sweepAngle > 360 || TempStartAnlge + sweepAngle < 0 )
				MinPoint.X = rectf.X;
			else			
				MinPoint.X = (float)System.Math.Min( Start_X ,End_X );

			// IF Min_Y
			TempStartAnlge -= 90;
			if( TempStartAnlge < 0 )
				TempStartAnlge += 360;
			if( TempStartAnlge + sweepAngle > 360 || TempStartAnlge + sweepAngle < 0 )
				MinPoint.Y = rectf.Y;
			else			
				MinPoint.Y = (float)System.Math.Min( Start_Y ,End_Y );

		}

		/// <summary>
		/// Defaults to the next row, and an end-of-program M code gives -1. For MCodeGroup[1], the
		/// absolute jump goes to the labelled row, 97 repeats a jump a counted number of times, 98
		/// pushes the return row and jumps, and 99 pops it. A label with no matching row yields -1
		/// and ends the walk.
		/// </summary>
		public int ProgramJump()
		{
			int RowToNext = CurrentRow + 1;
			int JumpNum;
			if( gmcBlock.MCodeGroup[0] == ((int)_ADVANTECH_GMCODE_CMD_CODE.CMD_EOP) ||
				gmcBlock.MCodeGroup[0] == ((int)_ADVANTECH_GMCODE_CMD_CODE.CMD_EOF_ACT_AS_BOP ))
				RowToNext = -1;

			switch( gmcBlock.MCodeGroup[1] )
			{
				case ( (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_JMP_ABS ) :
					JumpNum = GetJumpNum();
					if( JumpNum != -1 )
					{
						RowToNext = NWordToRow[ JumpNum ];
						// A backward jump from a given row is taken only once; the second time
						// ends the walk.
						if( RowToNext < CurrentRow )
						{
							if(JumpedRow[ CurrentRow ]) 
								RowToNext = -1;
							else 
								JumpedRow[ CurrentRow ] = true;
						}
					}	
					break;

				case 97:
					JumpNum = GetJumpNum();
					if( JumpNum != -1 )
					{					
						// The repeat count comes from the fourth centre word and defaults to 1. A
						// count of 0 simply continues to the next row.
						if( gmcBlock.ArcAxisFlog[ 3 ] == false )
							gmcBlock.ArcAxisWord[ 3 ] = 1;

						if( gmcBlock.ArcAxisWord[ 3 ] == 0 )
						{
							RowToNext = CurrentRow + 1;
							break;
						}

						int NullLoopIndex = -1;
						int i = 0;
						// Example with count 3: visit 1 stores 3 and jumps, and visits 2 and 3
						// decrement to 2 and 1 and jump. Visit 4 reaches 0, frees the entry and
						// continues, so there are three jumps in all.
						for( ; i < LOOP_NUM_BUF; i++ )
						{
							if( LoopBuf[ i, 0 ] == CurrentRow )
							{
								LoopBuf[ i, 1 ] --;
								if( LoopBuf[ i, 1 ] != 0 )
									RowToNext = NWordToRow[ JumpNum ];
								else
								{
									LoopBuf[ i, 0 ] = -1;
									RowToNext = CurrentRow + 1;
								}
								break;
							}
							else if (NullLoopIndex == -1 && LoopBuf[ i, 0 ] == -1 )
								NullLoopIndex = i;
						}
						if( i >= LOOP_NUM_BUF )
						{
							// No matching entry and no free one means all 99 entries are busy,
							// which ends the walk.
							if( NullLoopIndex == -1 )
								RowToNext = -1;
							else
							{
								LoopBuf[ NullLoopIndex, 0 ] = CurrentRow;
								LoopBuf[ NullLoopIndex, 1 ] = System.Convert.ToInt32( gmcBlock.ArcAxisWord[3] );
								RowToNext = NWordToRow[ JumpNum ];
							}
						}
					}
					break;
	
				case 98:
					JumpNum = GetJumpNum();
					if( JumpNum != -1 )
					{
						// A stack already holding 99 returns ends the walk instead of pushing.
						if( StackTopper >= STACK_NUM_BUF )
							RowToNext = -1;
						else
						{
							StackBuf[ StackTopper++ ] = CurrentRow + 1;
							RowToNext = NWordToRow[ JumpNum ];
						}
					}
					break;

				case 99:
					
					// A return with an empty stack just continues to the next row.
					if( StackTopper > 0 )
						RowToNext = StackBuf[ --StackTopper ]; 
					break;
			}

			return RowToNext;
		}

		/// <summary>
		/// The search starts after the first character of CurrentText, so a leading row label is
		/// skipped and the target label is found. Example: "N10M98N20" gives 20, and labels of 9999
		/// or more give -1.
		/// </summary>
		public int GetJumpNum()
		{
			int JumpNum = -1;
		
			Regex r = new Regex("N[0-9]*");

			Match m = r.Match( CurrentText.Substring( 1 ) );

			if(m.Success)
			{
				JumpNum = System.Convert.ToInt32( m.ToString().Substring(1) );

				if( JumpNum >= JOB_MAX_ROW )
					JumpNum = -1;
			}

			return JumpNum;
		}

	}
}
