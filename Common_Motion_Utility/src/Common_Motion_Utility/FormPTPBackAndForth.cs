/*
 * Runs a back-and-forth point-to-point motion test on every axis in GlobalVar.myAxis, with one
 * worker thread per axis. Form1_Load sizes the per-axis config array and thread array from
 * GlobalVar.deviceAxisCount, fills both grids with default values and enables the timer that shows
 * positions, axis state and finished cycles. btn_SetParams copies the edited grid values of
 * checked rows into BackAndForthConfig, and btn_PTPTest then starts a thread for each checked axis
 * that alternates positive and negative moves and counts cycles in that same struct array, which
 * the timer reads. Stop and form closing issue emergency stops and abort the threads.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Advantech.Motion;
using Advantech.MotionComponent;

namespace Common_Motion_Utility
{
    public partial class FormPTPBackAndForth : Form
    {
        /// <summary>
        /// Stored as uint in BackAndForth.InitialDir; 0 (Positive) means the first move of each
        /// cycle goes in the positive direction.
        /// </summary>
        public enum InitialDir : uint
        {
            Positive = 0,
            Negative,
        }
        /// <summary>
        /// Relative moves by the distance from the current position; Absolute moves to the distance
        /// as a target, so the negative phase goes to minus NegDistance.
        /// </summary>
        public enum MovementMode : uint
        {
            Relative = 0,
            Absolute,
        }

        /// <summary>
        /// Set only at the end of Form1_Load, after the grid rows exist, and cleared on closing;
        /// the timer and the check-all handler do nothing while it is false.
        /// </summary>
        private bool m_bInit;
        /// <summary>
        /// One slot per axis index; null means no test thread was started for that axis or it was
        /// stopped.
        /// </summary>
        System.Threading.Thread[] threadArray;
        /// <summary>
        /// The first seven fields are test parameters; PosDir, DoneTimes, IsWaiting and IsSuccess
        /// are run state written by the axis thread and read by the timer.
        /// </summary>
        struct BackAndForth
        {
            public double              PosDistance;
            public uint               PosWaitTime;
            public double              NegDistance;
            public uint               NegWaitTime;
            /// <summary>
            /// Number of full cycles to run; 0 makes the thread loop with no end until it is
            /// aborted.
            /// </summary>
            public uint                    Times;
            public uint              MovementMode;
            public uint                InitialDir;
            /// <summary>
            /// True when the next move and its wait are in the positive direction.
            /// </summary>
            public bool                    PosDir;
            public uint                  DoneTimes;
            /// <summary>
            /// False means the next ready pass issues a move; true means a move was issued and its
            /// wait phase is still due.
            /// </summary>
            public bool                  IsWaiting;
            /// <summary>
            /// Result of the last move command; a cycle is only counted when this is true.
            /// </summary>
            public bool                  IsSuccess;
        }

        /// <summary>
        /// Indexed by axis number, the same index used for grid rows, myAxis and threadArray.
        /// </summary>
        BackAndForth[] BackAndForthConfig;

        public FormPTPBackAndForth()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Both arrays must exist before InitDGV, which writes defaults into
            // BackAndForthConfig.
            BackAndForthConfig = new BackAndForth[GlobalVar.deviceAxisCount];
            threadArray = new System.Threading.Thread[GlobalVar.deviceAxisCount];

            // Clearing first keeps row index i equal to axis i when InitDGV adds rows.
            dgv_Config.Rows.Clear();
            dgv_PosState.Rows.Clear();

            InitDGV();
            timer1.Enabled = true;
            m_bInit = true;
        }

        #region UI

        /// <summary>
        /// init the DataGridView, dgv_Config, dgv_PosState.
        /// </summary>
        private void InitDGV()
        {
            // Nothing in this method sets bLoadSuccess to true, so every axis receives the
            // defaults below.
            bool bLoadSuccess = false;
            for (int i = 0; i < GlobalVar.deviceAxisCount; i++)
            {
                dgv_PosState.Rows.Add();
                // The state grid shows the axis label in cell 0 and the config grid in cell 1, for
                // example "2-Axis"; config cell 0 is the selection checkbox.
                dgv_PosState.Rows[i].Cells[0].Value = string.Format("{0:d}-Axis", i);

                dgv_Config.Rows.Add();
                dgv_Config.Rows[i].Cells[1].Value = string.Format("{0:d}-Axis", i);

                if (!bLoadSuccess)
                {
                    /// init the backandforthconfig to the default value.
                    BackAndForthConfig[i].PosDistance   = 10000;
                    BackAndForthConfig[i].PosWaitTime   = 1000;
                    BackAndForthConfig[i].NegDistance   = 10000;
                    BackAndForthConfig[i].NegWaitTime   = 1000;
                    BackAndForthConfig[i].Times         = 10;
                    BackAndForthConfig[i].PosDir        = true;
                    BackAndForthConfig[i].MovementMode  = (uint)MovementMode.Relative;
                    BackAndForthConfig[i].InitialDir    = (uint)InitialDir.Positive;
                }

                // InitialDir 0 (Positive) gives PosDir true, so the first move is positive; the
                // counters start from zero.
                BackAndForthConfig[i].PosDir = BackAndForthConfig[i].InitialDir == 0? true :false;
                BackAndForthConfig[i].DoneTimes = 0;
                BackAndForthConfig[i].IsWaiting = false;
                BackAndForthConfig[i].IsSuccess = true;

                // Config columns 2 to 8 hold PosDistance, PosWaitTime, NegDistance, NegWaitTime,
                // Times, initial direction and movement mode.
                dgv_Config.Rows[i].Cells[2].Value   = BackAndForthConfig[i].PosDistance;
                dgv_Config.Rows[i].Cells[3].Value   = BackAndForthConfig[i].PosWaitTime;
                dgv_Config.Rows[i].Cells[4].Value   = BackAndForthConfig[i].NegDistance;
                dgv_Config.Rows[i].Cells[5].Value   = BackAndForthConfig[i].NegWaitTime;
                dgv_Config.Rows[i].Cells[6].Value   = BackAndForthConfig[i].Times;
                
                // Cell 7 receives the enum name "Positive" or "Negative", the same text as the
                // combo items and the text btn_SetParams compares.
                if (BackAndForthConfig[i].PosDir)
                {
                    dgv_Config.Rows[i].Cells[7].Value = ((InitialDir)BackAndForthConfig[i].InitialDir).ToString();
                }
                else
                {
                    dgv_Config.Rows[i].Cells[7].Value = ((InitialDir)BackAndForthConfig[i].InitialDir).ToString();
                }

                // Cell 8 receives "Relative" or "Absolute", matching the combo items that
                // btn_SetParams compares.
                dgv_Config.Rows[i].Cells[8].Value = ((MovementMode)BackAndForthConfig[i].MovementMode).ToString();
            }

            dgv_Config.Columns[1].ReadOnly = true;
            dgv_PosState.Columns[1].ReadOnly = true;
        }

        /// <summary>
        /// Update the real-time position, state, done times of motion, with 10Hz.
        /// 每隔0.1秒更新显示轴的状态，目前位置，以及运动次数。
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // dPosition is reused for each axis: it first holds the command position for cell 1,
            // then the actual position for cell 2.
            double[] dPosition = new double[GlobalVar.deviceAxisCount];
            ushort[] usState = new ushort[GlobalVar.deviceAxisCount];

            // Ticks that come before Form1_Load finishes or after closing starts skip the reads,
            // since rows or axes may not be ready.
            if (m_bInit)
            {
                for (int i = 0; i < GlobalVar.deviceAxisCount; i++)
                {
                    GlobalVar.myAxis[i].GetCmdPosition(ref dPosition[i]);
                    dgv_PosState.Rows[i].Cells[1].Value = dPosition[i];

                    GlobalVar.myAxis[i].GetActualPosition(ref dPosition[i]);
                    dgv_PosState.Rows[i].Cells[2].Value = dPosition[i];
                    
                    GlobalVar.myAxis[i].GetState(ref usState[i]);
                    // Cell 3 shows the AxisState name of the raw state value and cell 4 the
                    // DoneTimes counter that the axis thread increments.
                    dgv_PosState.Rows[i].Cells[3].Value = ((AxisState)usState[i]).ToString();

                    dgv_PosState.Rows[i].Cells[4].Value = BackAndForthConfig[i].DoneTimes.ToString();
                }
            }
        }

        #endregion UI

        #region Motion Test

        /// <summary>
        /// The main motion test fuction, with multithread, for each axis.
        /// 线程函数，每个轴对应一个线程。
        /// </summary>
        private void BackAndForthThread(int i)
        {
            ushort usState = 0;

            // The loop ends once DoneTimes reaches Times, for example after 10 cycles, or never
            // when Times is 0; otherwise only Abort from Stop or closing ends it.
            while ((BackAndForthConfig[i].DoneTimes < BackAndForthConfig[i].Times) || (BackAndForthConfig[i].Times == 0))
            {
                // The checkbox is read on every pass, so unchecking a row pauses that axis without
                // ending its thread.
                if (Convert.ToBoolean(dgv_Config.Rows[i].Cells[0].Value))
                {
                    GlobalVar.myAxis[i].GetState(ref usState);
                    // Acting only in the ready state means a wait phase starts after the previous
                    // move has finished.
                    if (usState == (int)AxisState.STA_AX_READY)
                    {
                        # region

                        // Two-phase step: a ready pass with IsWaiting false issues the move and
                        // sets IsWaiting; the next ready pass runs the wait for that direction and
                        // flips PosDir.
                        if (!BackAndForthConfig[i].IsWaiting)
                        {
                            if (BackAndForthConfig[i].PosDir)
                            {
                                if (BackAndForthConfig[i].MovementMode == (uint)MovementMode.Relative)
                                {
                                    BackAndForthConfig[i].IsSuccess = (GlobalVar.myAxis[i].MoveRel(BackAndForthConfig[i].PosDistance) == (int)ErrorCode.SUCCESS);
                                }
                                else if (BackAndForthConfig[i].MovementMode == (uint)MovementMode.Absolute)
                                {
                                    BackAndForthConfig[i].IsSuccess = (GlobalVar.myAxis[i].MoveAbs(BackAndForthConfig[i].PosDistance) == (int)ErrorCode.SUCCESS);
                                }
                                System.Threading.Thread.Sleep(10);
                                BackAndForthConfig[i].IsWaiting = true;
                            }
                            else
                            {
                                if (BackAndForthConfig[i].MovementMode == (uint)MovementMode.Relative)
                                {
                                    BackAndForthConfig[i].IsSuccess = (GlobalVar.myAxis[i].MoveRel(BackAndForthConfig[i].NegDistance * -1) == (int)ErrorCode.SUCCESS);
                                }
                                else if (BackAndForthConfig[i].MovementMode == (uint)MovementMode.Absolute)
                                {
                                    // With defaults of 10000 in Absolute mode the axis travels
                                    // between positions 10000 and -10000; in Relative mode it
                                    // moves +10000 and then -10000.
                                    BackAndForthConfig[i].IsSuccess = (GlobalVar.myAxis[i].MoveAbs(BackAndForthConfig[i].NegDistance * -1) == (int)ErrorCode.SUCCESS);
                                }
                                System.Threading.Thread.Sleep(10);
                                BackAndForthConfig[i].IsWaiting = true;
                            }
                        }

                        # endregion

                        # region
                        else
                        {
                            // This wait belongs to the move just finished, so PosWaitTime follows
                            // the positive move and NegWaitTime the negative one.
                            if (BackAndForthConfig[i].PosDir)
                            {
                                if (BackAndForthConfig[i].PosWaitTime > 0)
                                {
                                    System.Threading.Thread.Sleep((int)BackAndForthConfig[i].PosWaitTime);
                                }
                                BackAndForthConfig[i].IsWaiting = false;
                                BackAndForthConfig[i].PosDir = false;
                                // A cycle is counted at the end of its second half: with a
                                // negative start, negative then positive is one cycle, so the
                                // count goes up after the positive wait.
                                if ((BackAndForthConfig[i].InitialDir == (uint)InitialDir.Negative) && BackAndForthConfig[i].IsSuccess)
                                {
                                    BackAndForthConfig[i].DoneTimes ++;
                                }
                            }
                            else
                            {
                                if (BackAndForthConfig[i].NegWaitTime > 0)
                                {
                                    System.Threading.Thread.Sleep((int)BackAndForthConfig[i].NegWaitTime);
                                }
                                BackAndForthConfig[i].IsWaiting = false;
                                BackAndForthConfig[i].PosDir = true;
                                // With a positive start and Times 10 the count rises after each
                                // negative wait, so the loop ends after 20 moves.
                                if ((BackAndForthConfig[i].InitialDir == (uint)InitialDir.Positive) && BackAndForthConfig[i].IsSuccess)
                                {
                                    BackAndForthConfig[i].DoneTimes ++;
                                }
                            }
                        }

                        # endregion
                    }
                }
            }
        }

        /// <summary>
        /// Multithread fuction, for each axis.
        /// 多线程，每个Axis一个线程
        /// </summary>
        /// <param name="ThreadID">Axis No.[0-n]</param>
        private void BackAndForthThreadAxis(object ThreadID)
        {
            // Thread.Start passes the axis index boxed as object; the cast back to int gives the
            // row and axis index.
            BackAndForthThread((int)ThreadID);
        }

        /// <summary>
        /// Only checked rows are read; unchecked axes keep their previous parameters.
        /// </summary>
        private void btn_SetParams_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < GlobalVar.deviceAxisCount; i++)
            {
                if (Convert.ToBoolean(dgv_Config.Rows[i].Cells[0].Value))
                {
                    // Convert throws on text that is not a number, and the uint conversions also
                    // throw on negative values.
                    BackAndForthConfig[i].PosDistance   = Convert.ToDouble(dgv_Config.Rows[i].Cells[2].Value);
                    BackAndForthConfig[i].PosWaitTime   = Convert.ToUInt32(dgv_Config.Rows[i].Cells[3].Value);
                    BackAndForthConfig[i].NegDistance   = Convert.ToDouble(dgv_Config.Rows[i].Cells[4].Value);
                    BackAndForthConfig[i].NegWaitTime   = Convert.ToUInt32(dgv_Config.Rows[i].Cells[5].Value);
                    BackAndForthConfig[i].Times         = Convert.ToUInt32(dgv_Config.Rows[i].Cells[6].Value);
                    
                    // Any text other than "Positive" selects Negative, and PosDir is set to match
                    // so the first move follows the chosen direction.
                    if (dgv_Config.Rows[i].Cells[7].Value.ToString() == "Positive")
                    {
                        BackAndForthConfig[i].InitialDir= (uint)InitialDir.Positive;
                        BackAndForthConfig[i].PosDir    = true;
                    }
                    else
                    {
                        BackAndForthConfig[i].InitialDir= (uint)InitialDir.Negative;
                        BackAndForthConfig[i].PosDir    = false;
                    }
                    
                    if (dgv_Config.Rows[i].Cells[8].Value.ToString() == "Relative")
                    {
                        BackAndForthConfig[i].MovementMode = (uint)MovementMode.Relative;
                    }
                    else
                    {
                        BackAndForthConfig[i].MovementMode = (uint)MovementMode.Absolute;
                    }

                    // Resetting the counters lets a new test start from zero; without this step a
                    // thread that already reached Times would exit at once.
                    BackAndForthConfig[i].DoneTimes = 0;
                    BackAndForthConfig[i].IsWaiting = false;
                    BackAndForthConfig[i].IsSuccess = true;
                }
            }
        }

        /// <summary>
        /// DoneTimes is not reset here, so rerunning a finished test without pressing btn_SetParams
        /// first ends the new thread immediately when Times is not 0.
        /// </summary>
        private void btn_PTPTest_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < GlobalVar.deviceAxisCount; i++)
            {
                if (Convert.ToBoolean(dgv_Config.Rows[i].Cells[0].Value))
                {
                    if (threadArray[i] != null)
                    {
                        // If any checked axis still has a running or sleeping thread, the whole
                        // handler returns, so checked axes after it are not started in that click.
                        if (threadArray[i].ThreadState == System.Threading.ThreadState.Running || threadArray[i].ThreadState == System.Threading.ThreadState.WaitSleepJoin)
                        {
                            return;
                        }
                    }

                    // A newly created thread is always Unstarted, so the check passes and Start
                    // hands over the axis index i.
                    threadArray[i] = new System.Threading.Thread(BackAndForthThreadAxis);
                    if (threadArray[i].ThreadState == System.Threading.ThreadState.Unstarted)
                    {
                        threadArray[i].Start(i);
                    }
                }
            }
        }

        #endregion Motion Test

        /// <summary>
        /// Sets both command and actual position to 0 on every axis, whether its row is checked or
        /// not.
        /// </summary>
        private void btn_ResetPosition_Click(object sender, EventArgs e)
        {
            double Position = 0;
            for (int i = 0; i < GlobalVar.deviceAxisCount; i++)
            {
                GlobalVar.myAxis[i].SetCmdPosition(Position);
                GlobalVar.myAxis[i].SetActualPosition(Position);
            }
        }

        /// <summary>
        /// Only axes currently in the error-stop state get ResetError; other axes are left alone.
        /// </summary>
        private void btn_ResetError_Click(object sender, EventArgs e)
        {
            ushort usState = 0;
            for (int i = 0; i < GlobalVar.deviceAxisCount; i++)
            {
                GlobalVar.myAxis[i].GetState(ref usState);
                if (usState == (int)AxisState.STA_AX_ERROR_STOP)
                {
                    GlobalVar.myAxis[i].ResetError();
                }
            }
        }

        /// <summary>
        /// Applies to checked rows only: the emergency stop halts the axis, then Abort ends its
        /// thread and the slot is cleared so a later test can start a new one.
        /// </summary>
        private void btn_Stop_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < GlobalVar.deviceAxisCount; i++)
            {
                if (Convert.ToBoolean(dgv_Config.Rows[i].Cells[0].Value))
                {
                    GlobalVar.myAxis[i].StopEmg();

                    if (threadArray[i] != null)
                    {
                        threadArray[i].Abort();
                        threadArray[i] = null;
                    }
                }
            }

        }

        /// <summary>
        /// Writes one INI section per axis, such as "AXIS 0 PTP Test Config", with direction and
        /// mode stored as their numbers; any exception makes the result false, and the run state
        /// fields are not saved.
        /// </summary>
        private bool SaveConfig(string SaveConfigPath)
        {
            IniFile MyFiles = new IniFile(SaveConfigPath);
            try
            {
                string Section = "";
                for (int i = 0; i < GlobalVar.deviceAxisCount; i++)
                {
                    Section = "AXIS " + i.ToString() + " PTP Test Config";
                    MyFiles.IniWriteValue(Section, "PosDistance",    BackAndForthConfig[i].PosDistance.ToString());
                    MyFiles.IniWriteValue(Section, "PosWaitTime",    BackAndForthConfig[i].PosWaitTime.ToString());
                    MyFiles.IniWriteValue(Section, "NegDistance",    BackAndForthConfig[i].NegDistance.ToString());
                    MyFiles.IniWriteValue(Section, "NegWaitTime",    BackAndForthConfig[i].NegWaitTime.ToString());
                    MyFiles.IniWriteValue(Section, "Times",          BackAndForthConfig[i].Times.ToString());
                    MyFiles.IniWriteValue(Section, "InitialDir",     BackAndForthConfig[i].InitialDir.ToString());
                    MyFiles.IniWriteValue(Section, "MovementMode",   BackAndForthConfig[i].MovementMode.ToString());
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The read defaults match the InitDGV defaults; an exception returns false with earlier
        /// axes already overwritten, and neither the grid nor PosDir is updated here.
        /// </summary>
        private bool LoadConfig(string OpenConfigPath)
        {
            IniFile MyFiles = new IniFile(OpenConfigPath);
            try
            {
                string Section = "";
                for (int i = 0; i < GlobalVar.deviceAxisCount; i++)
                {
                    Section = "AXIS " + i.ToString() + " PTP Test Config";
                    BackAndForthConfig[i].PosDistance   = Convert.ToDouble(MyFiles.IniReadValue(Section, "PosDistance",     "10000"));
                    BackAndForthConfig[i].PosWaitTime   = Convert.ToUInt32(MyFiles.IniReadValue(Section, "PosWaitTime",     "1000"));
                    BackAndForthConfig[i].NegDistance   = Convert.ToDouble(MyFiles.IniReadValue(Section, "NegDistance",     "10000"));
                    BackAndForthConfig[i].NegWaitTime   = Convert.ToUInt32(MyFiles.IniReadValue(Section, "NegWaitTime",     "1000"));
                    BackAndForthConfig[i].Times         = Convert.ToUInt32(MyFiles.IniReadValue(Section, "Times",           "10"));
                    BackAndForthConfig[i].InitialDir    = Convert.ToUInt32(MyFiles.IniReadValue(Section, "InitialDir",      "0"));
                    BackAndForthConfig[i].MovementMode  = Convert.ToUInt32(MyFiles.IniReadValue(Section, "MovementMode",    "0"));

                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The timer is stopped first so no tick reads the axes during shutdown; every axis is
        /// stopped, not only checked ones, and its thread aborted.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            timer1.Enabled = false;
            for (int i = 0; i < GlobalVar.deviceAxisCount; i++)
            {
                GlobalVar.myAxis[i].StopEmg();

                if (threadArray[i] != null)
                {
                    threadArray[i].Abort();
                    threadArray[i] = null;
                }
            }

            m_bInit = false;
        }

        /// <summary>
        /// The m_bInit guard skips changes made before the rows exist; the handler then sets or
        /// clears the selection cell of every row.
        /// </summary>
        private void cbx_CheckAllAxes_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_bInit)
                return;

            if (cbx_CheckAllAxes.Checked)
            {
                for (int i = 0; i < GlobalVar.deviceAxisCount; i++)
                {
                    dgv_Config.Rows[i].Cells[0].Value = true;
                }
            }
            else
            {
                for (int i = 0; i < GlobalVar.deviceAxisCount; i++)
                {
                    dgv_Config.Rows[i].Cells[0].Value = false;
                }
            }
        }
    }
}
