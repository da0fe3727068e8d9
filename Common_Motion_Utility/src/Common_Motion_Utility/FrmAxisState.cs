/*
 * Shows a live grid of per-axis motion status and offers menu commands that act on every axis at
 * once. The constructor builds one column per AxisStatusInfo property and one row per axis from
 * GetDgvData. After that, each timer tick calls GetDgvData again, writes the fresh values into the
 * existing rows by fixed column index, and then recolours the state column. Boolean cells keep
 * plain true/false values and are drawn as lamp images only while formatting. All axis access goes
 * through the shared GlobalVar.myAxis array, bounded by GlobalVar.deviceAxisCount.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Common_Motion_Utility
{
    public partial class FrmAxisState : Form
    {
        /// <summary>
        /// Created and enabled inside InitializeComponent; each of its ticks runs the two refresh
        /// steps in timer1_Tick.
        /// </summary>
        public Timer timer1;
        public FrmAxisState()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because dgvState only exists after that call. Rows
            // are built here before any tick can reach RefreshDgvAxisData, which writes only into
            // rows that already exist.
            InitDgvControl();
        }

        private void collaDgvState_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
           
            #region DataGridViewImageCells created programmatically
            // Columns 3 to 13 are the eleven Boolean properties, from SVON to RST, in declaration
            // order. Only the displayed value is swapped for an image; the cell keeps its bool
            // value.
            if (e.ColumnIndex >= 3 && e.ColumnIndex <= 13)
            {
                if (dgvState.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
                {
                    return;
                }
                bool b = false;
                // The value's ToString gives "True" or "False", so it parses back to the bool. Any
                // other text leaves e.Value unchanged.
                if (Boolean.TryParse(dgvState.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString(), out b))
                {
                    if (b)
                    {
                        e.Value = Common_Motion_Utility.Properties.Resources.light_on;
                    }
                    else
                    {
                        e.Value = Common_Motion_Utility.Properties.Resources.light_off;
                    }
                }

            }
            #endregion
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            RefreshDgvAxisData();
            // The colouring step reads column 2 after it has been rewritten, so this order makes
            // the colour match the current state.
            RefreshAxisStatusInfo();
        }

        /// <summary>
        /// An empty handler still counts as handling the event, so the grid shows no default error
        /// dialog for bad cell values.
        /// </summary>
        private void collaDgvState_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        private void InitDgvControl()
        {
            try
            {
                // Column order follows the order GetProperties returns, and every hard-coded index
                // below relies on it: Id 0, Description 1, State 2, the Booleans 3 to 13, Command
                // 14, Feedback 15, CommandVel 16, RunError 17.
                foreach (PropertyInfo pi in typeof(AxisStatusInfo).GetProperties())
                {
                    dgvState.Columns.Add(new DataGridViewTextBoxColumn()
                    {
                        HeaderText = pi.Name,

                        ToolTipText = pi.Name,
                        ReadOnly = true,
                        SortMode = DataGridViewColumnSortMode.NotSortable,
                    });
                }
                this.dgvState.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                this.dgvState.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
                this.dgvState.ColumnHeadersDefaultCellStyle.Font = new Font("微软雅黑", 9F, FontStyle.Regular);
                this.dgvState.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(158, 158, 158);
                // A column-level Fill setting overrides the grid-wide AllCells mode set below, so
                // RunError takes up the remaining width and never drops below 85 pixels.
                this.dgvState.Columns[dgvState.ColumnCount - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                this.dgvState.Columns[dgvState.ColumnCount - 1].MinimumWidth = 85;
                this.dgvState.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
                this.dgvState.AllowUserToAddRows = false;
                this.dgvState.AllowUserToDeleteRows = false;
                this.dgvState.AllowUserToOrderColumns = false;
                this.dgvState.AllowUserToResizeColumns = false;
                this.dgvState.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
                this.dgvState.EnableHeadersVisualStyles = false;
                this.dgvState.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                //add rows
                
               
                List<AxisStatusInfo> dgvdata = GetDgvData();

                // The row count is fixed here. Later refreshes only overwrite these rows and never
                // add or remove any.
                for (int i = 0; i < dgvdata.Count; i++)
                {
                    DataGridViewRow row1 = new DataGridViewRow();
                    foreach (PropertyInfo pi in dgvdata[i].GetType().GetProperties())
                    {
                        // Boolean properties get image cells holding a bool, which CellFormatting
                        // turns into a lamp picture. Every other property gets a text cell.
                        if (pi.PropertyType.Name != "Boolean")
                        {
                            row1.Cells.Add(new DataGridViewTextBoxCell()
                            {
                                Value = pi.GetValue(dgvdata[i], null),
                            });
                        }
                        else
                        {
                            row1.Cells.Add(new DataGridViewImageCell()
                            {
                                Value = pi.GetValue(dgvdata[i], null),
                                Style = new DataGridViewCellStyle()
                                {
                                    Alignment = DataGridViewContentAlignment.MiddleCenter
                                }
                            });
                        }

                    }
                    dgvState.Rows.Add(row1);
                   
                 }//add rows
                // For any other language value, the headers keep the raw property names. The
                // Boolean columns keep their property names in every language.
                if (GlobalVar.Lan == "zh-CN")
                {

                    dgvState.Columns[0].HeaderText = "轴号";
                    dgvState.Columns[1].HeaderText = "描述";
                    dgvState.Columns[2].HeaderText = "状态";
                    dgvState.Columns[14].HeaderText = "命令位置";
                    dgvState.Columns[15].HeaderText = "运行位置";
                    dgvState.Columns[16].HeaderText = "运行速度";
                    dgvState.Columns[17].HeaderText = "运行错误";

                }
                else if (GlobalVar.Lan == "zh-TW")
                {

                    dgvState.Columns[0].HeaderText = "軸號";
                    dgvState.Columns[1].HeaderText = "描述";
                    dgvState.Columns[2].HeaderText = "狀態";
                    dgvState.Columns[14].HeaderText = "命令位置";
                    dgvState.Columns[15].HeaderText = "運行位置";
                    dgvState.Columns[16].HeaderText = "運行速度";
                    dgvState.Columns[17].HeaderText = "運行錯誤";


                }
            }
            catch (Exception)
            {
            }
        }

        private List<AxisStatusInfo> GetDgvData()
        {
            List<AxisStatusInfo> ls = new List<AxisStatusInfo>();
            try
            {
                // If any call throws, the catch returns only the axes read so far. For example, a
                // failure on axis 2 gives a two-item list.
                for (int i = 0; i < GlobalVar.deviceAxisCount; i++)
                {

                    ushort sts = 0;
                    double Command = 0;
                    double Feedback = 0;
                    double CommandVel = 0;
                    uint MotionIo = 0;
                    GlobalVar.myAxis[i].GetState(ref sts);
                    GlobalVar.myAxis[i].GetCmdPosition(ref Command);
                    GlobalVar.myAxis[i].GetActualPosition(ref Feedback);
                    GlobalVar.myAxis[i].GetCmdVelocity(ref CommandVel);
                    GlobalVar.myAxis[i].GetMotionIO(ref MotionIo);
                    uint LastErr = GlobalVar.myAxis[i].LastError;
                    Console.WriteLine(string.Format("Axis{0}_MotionIO={1}", i, MotionIo));
                    StringBuilder lastError = new StringBuilder("", 100);
                   Advantech.Motion.Motion.mAcm_GetErrorMessage(LastErr, lastError, 100);
                   // The numeric state is cast to the AxisState enum and its prefix is stripped,
                   // so STA_AX_ERROR_STOP becomes "ERROR_STOP". RefreshAxisStatusInfo compares
                   // against that shortened form.
                   string stsName = ((Advantech.Motion.AxisState)sts).ToString().Replace("STA_AX_", "");
                   AxisStatusInfo item = new AxisStatusInfo()
                    {
                        Id = string.Format("{0}", GlobalVar.myAxis[i].PhyID),
                        Description = string.Format("{0}-Axis({1})", GlobalVar.DeviceName,
                                                                                     GlobalVar.myAxis[i].PhyID),
                        State = stsName,
                        Command = Command,
                        Feedback = Feedback,
                        RunError = lastError.ToString().Trim()
                    };
                   item.CommandVel = CommandVel;
                   // Each flag reads one bit of the motion IO word. For example, MotionIo = 0x4002
                   // sets bit 14 and bit 1, so SVON and ALM are true and the rest are false.
                   item.SVON = ((MotionIo >> 14) & 0x01) > 0 ? true : false;
                   item.ELP = ((MotionIo >> 2) & 0x01) > 0 ? true : false;
                   item.ELN = ((MotionIo >> 3) & 0x01) > 0 ? true : false;
                   item.ORG = ((MotionIo >> 4) & 0x01) > 0 ? true : false;
                   item.ALM = ((MotionIo >> 1) & 0x01) > 0 ? true : false;
                   item.SELP = ((MotionIo >> 16) & 0x01) > 0 ? true : false;
                   item.SELN = ((MotionIo >> 17) & 0x01) > 0 ? true : false;
                   item.INP = ((MotionIo >> 13) & 0x01) > 0 ? true : false;
                   item.EMG = ((MotionIo >> 6) & 0x01) > 0 ? true : false;
                   item.ERC = ((MotionIo >> 8) & 0x01) > 0 ? true : false;
                   // RST is not read from the IO word; it is always shown as off.
                   item.RST = false;
                    ls.Add(item);
                }
            }
            catch (Exception)
            {
            }
            return ls;
        }

        private void RefreshDgvAxisData()
        {
            List<AxisStatusInfo> ls = GetDgvData();
            try
            {
                // Row i is assumed to be axis i, matching the order used when the rows were built.
                // If the list is longer than the grid, the out-of-range row throws and the catch
                // skips the rest of the update.
                for (int i = 0; i < ls.Count; i++)
                {
                        dgvState.Rows[i].Cells[0].Value = ls[i].Id;
                        dgvState.Rows[i].Cells[1].Value = ls[i].Description;
                        dgvState.Rows[i].Cells[2].Value = ls[i].State;
                        dgvState.Rows[i].Cells[3].Value = ls[i].SVON;
                        dgvState.Rows[i].Cells[4].Value = ls[i].ELP;
                        dgvState.Rows[i].Cells[5].Value = ls[i].ELN;
                        dgvState.Rows[i].Cells[6].Value = ls[i].ORG;
                        dgvState.Rows[i].Cells[7].Value = ls[i].ALM;
                        dgvState.Rows[i].Cells[8].Value = ls[i].SELP;
                        dgvState.Rows[i].Cells[9].Value = ls[i].SELN;
                        dgvState.Rows[i].Cells[10].Value = ls[i].INP;
                        dgvState.Rows[i].Cells[11].Value = ls[i].EMG;
                        dgvState.Rows[i].Cells[12].Value = ls[i].ERC;
                        dgvState.Rows[i].Cells[13].Value = ls[i].RST;
                        dgvState.Rows[i].Cells[14].Value = ls[i].Command;
                        dgvState.Rows[i].Cells[15].Value = ls[i].Feedback;
                        dgvState.Rows[i].Cells[16].Value = ls[i].CommandVel;
                        dgvState.Rows[i].Cells[17].Value = ls[i].RunError;

                } 

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 刷新数据方法
        /// </summary>
        private void RefreshAxisStatusInfo()
        {
            try
            {
                for (int i = 0; i < dgvState.RowCount; i++)
                {
                   
                    if (dgvState.Rows[i].Cells[2].Value!=null)
                    {
                        if (dgvState.Rows[i].Cells[2].Value.ToString() == "ERROR_STOP" || //错误停止
                            dgvState.Rows[i].Cells[2].Value.ToString() == "DISABLE")//轴无效
                        {
                            // Matches the prefix-stripped names that GetDgvData stores in column
                            // 2.
                            dgvState.Rows[i].Cells[2].Style.BackColor = Color.Red;
                        }
                        else
                        {
                            // The colour must be reset explicitly, because a cell style stays red
                            // after its axis leaves the error state.
                            dgvState.Rows[i].Cells[2].Style.BackColor = this.dgvState.DefaultCellStyle.BackColor;
                        }
                    }
                   
                }

            }
            catch (Exception)
            {
            }
        }


        #region Events
        /// <summary>
        /// 重置错误
        /// </summary>
        private void resetErrorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ushort sts = 0;
            for (int i = 0; i < GlobalVar.deviceAxisCount; i++)
            {
                GlobalVar.myAxis[i].GetState(ref sts);
                // Only axes currently in ERROR_STOP get ResetError; axes in other states are left
                // alone. The same sts variable is refilled by GetState for each axis.
                if (sts == (ushort)Advantech.Motion.AxisState.STA_AX_ERROR_STOP)
                {
                    GlobalVar.myAxis[i].ResetError();
                }
            }
        }
        /// <summary>
        /// 重置计数
        /// </summary>
        private void resetCountToolStripMenuItem_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < GlobalVar.deviceAxisCount; i++)
            {
                // Both the command and the actual position of every axis are set to 0, so the
                // Command and Feedback columns read 0 on the next tick.
                GlobalVar.myAxis[i].SetCmdPosition(0);
                GlobalVar.myAxis[i].SetActualPosition(0);
            }
        }
        /// <summary>
        /// 伺服开启
        /// </summary>
        private void servoOnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < GlobalVar.deviceAxisCount; i++)
            {
                // 1 is passed for on; the servo-off handler passes 0 to the same call.
                GlobalVar.myAxis[i].SetSvOn(1);
            }
        }
        /// <summary>
        /// 伺服关闭
        /// </summary>
        private void servoOffToolStripMenuItem_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < GlobalVar.deviceAxisCount; i++)
            {
                GlobalVar.myAxis[i].SetSvOn(0);
            }
        }
        #endregion
    }
}
