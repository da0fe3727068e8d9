/*
 * Dialog that sets up error-counter recording for one ring: output folder, CSV file name with an
 * optional timestamp prefix, read interval and stop-on-error flag. The constructor fixes the ring
 * and the minimum interval. Load fills the controls, and the change handlers keep the file-name
 * preview and the estimated recording time current. GlobalVar is written only when OK is clicked,
 * into the settings of the chosen ring.
 */
using System;
using System.Windows.Forms;

namespace Common_Motion_Utility.EtherCAT.View
{
    public partial class FormErrorCounterSetting : Form
    {
        private RingType RingType = RingType.MotionRing;
        private uint Interval = 0;
        /// <summary>
        /// Timestamp used as the file-name prefix. It is taken at load and again each time the date
        /// option is checked.
        /// </summary>
        private string recodedTime = string.Empty;
        private string FolderPath = string.Empty;
        private string filePathMotion = string.Empty;
        /// <summary>
        /// Last interval accepted by the change handler, restored if recomputing the estimate
        /// throws. It stays 0 until the first successful change.
        /// </summary>
        private uint lastnumerUD_IntervalValue;
        public FormErrorCounterSetting(RingType ringType,uint scanTime)
        {
            InitializeComponent();
            this.RingType = ringType;
            Interval = scanTime;
        }

        private void FrmErrorCounterSetting_Load(object sender, EventArgs e)
        {
            InitFormControlValue();
        }

        private void InitFormControlValue()
        {
            txb_FolderPath.Text = EthercatTool.GlobalVar.GetConfigDirectory().Trim(); ;
            folderBrowserDialog_Path.SelectedPath = EthercatTool.GlobalVar.GetConfigDirectory().Trim();
            cbx_DateTime.Checked = true;
            // Setting the base name can raise TextChanged before recodedTime is assigned, so the
            // preview is written again explicitly below.
            txb_BaseFileName.Text = "ErrorCounter";
            recodedTime = System.DateTime.Now.ToString("yyyy-MM-dd_HH-mm");
            txb_MotionRingPath.Text = recodedTime + this.RingType.ToString() + "ErrorCounter.csv";
            if (this.RingType == RingType.MotionRing)
            {
                lbl_LastFileFullName.Text = GlobalVar.ToSaveFileFullName_Motion;
            }
            else
            {
                lbl_LastFileFullName.Text = GlobalVar.ToSaveFileFullName_IO;
            }
            // The estimate is MaxRecorderCounter times the interval, in seconds, split into days,
            // hours, minutes and seconds by successive subtraction. For example, 90061 gives 1 day
            // (86400), and the remaining 3661 gives 1 hour, 1 minute and 1 second.
            uint SecondForRecoder = (GlobalVar.MaxRecorderCounter * Interval);
            uint day = SecondForRecoder / (3600 * 24);
            uint hour = (SecondForRecoder - day * 3600 * 24) / 3600;
            uint minute = (SecondForRecoder - day * 24 * 3600 - hour * 3600) / 60;
            uint second = (SecondForRecoder - day * 24 * 3600 - hour * 3600 - minute * 60);
            lbl_RecordingTime.Text = "Estimated recording time：" + day.ToString() + "Days - " + hour.ToString() + "Hours - " + minute.ToString() + "MIn - " + second.ToString() + "Secs";
            // Minimum is set before Value so the scan time falls inside the allowed range, and the
            // interval cannot go below the ring's scan time. Assigning Value raises ValueChanged,
            // which recomputes the same estimate.
            numerUD_Interval.Maximum = 1000000;
            numerUD_Interval.Minimum = Interval;
            numerUD_Interval.Value = Interval;
        }

        private void cbx_DateTime_CheckedChanged(object sender, EventArgs e)
        {
            if (cbx_DateTime.Checked)
            {
                recodedTime = System.DateTime.Now.ToString("yyyy-MM-dd_HH-mm");
                txb_MotionRingPath.Text = recodedTime + this.RingType.ToString() + txb_BaseFileName.Text.Trim() + ".csv";
            }
            else
            {
                txb_MotionRingPath.Text = this.RingType.ToString() + txb_BaseFileName.Text.Trim() + ".csv";
            }
        }

        private void txb_BaseFileName_TextChanged(object sender, EventArgs e)
        {
            txb_MotionRingPath.Text = recodedTime + this.RingType.ToString() + txb_BaseFileName.Text.Trim() + ".csv";
        }

        private void btn_FolderPath_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog_Path.ShowDialog() == DialogResult.OK)
            {
                // The trailing backslash lets OK join the folder and file name by plain
                // concatenation.
                txb_FolderPath.Text = folderBrowserDialog_Path.SelectedPath + "\\";
            }
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // The interval is shared by both rings, while the stop flag and target file are stored
            // per ring. The designer gives this button DialogResult.OK, so the form closes after
            // this handler runs.
            GlobalVar.GetErrorCounterInterval = (uint)numerUD_Interval.Value;
            if (this.RingType == RingType.MotionRing)
            {
                GlobalVar.StopReach255_Motion = cbx_ErrorStop.Checked;
                GlobalVar.ToSaveFileFullName_Motion = txb_FolderPath.Text.Trim() + txb_MotionRingPath.Text.Trim();
            }
            else
            {
                // Each branch writes the stop flag of its own ring.
                GlobalVar.StopReach255_IO = cbx_ErrorStop.Checked;
                GlobalVar.ToSaveFileFullName_IO = txb_FolderPath.Text.Trim() + txb_MotionRingPath.Text.Trim();
            }
        }

        private void numerUD_Interval_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                uint SecondForRecoder = (GlobalVar.MaxRecorderCounter * (uint)numerUD_Interval.Value);
                uint day = SecondForRecoder / (3600 * 24);
                uint hour = (SecondForRecoder - day * 3600 * 24) / 3600;
                uint minute = (SecondForRecoder - day * 24 * 3600 - hour * 3600) / 60;
                uint second = (SecondForRecoder - day * 24 * 3600 - hour * 3600 - minute * 60);
                lbl_RecordingTime.Text = "Estimated recording time：" + day.ToString() + "Days - " + hour.ToString() + "Hours - " + minute.ToString() + "MIn - " + second.ToString() + "Secs";
                lastnumerUD_IntervalValue = (uint)numerUD_Interval.Value;
            }
            catch (Exception)
            {
                MessageBox.Show("Invalid input parameter", "ErrorCounter Analysis", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Restoring Value raises this handler again with the previous interval.
                numerUD_Interval.Value = lastnumerUD_IntervalValue;
            }
        }
    }
}
