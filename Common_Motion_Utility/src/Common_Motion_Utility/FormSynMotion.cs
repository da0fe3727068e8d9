/*
 * Builds the sync-motion form in code and drives gear and CAM coupling from it. Each combo box
 * index equals an axis index in GlobalVar.myAxis, and the lists are filled from deviceAxisCount.
 * Both coupling buttons call TakeAxes, which writes the chosen axes into the shared FormSynInfo;
 * the gear button also writes the ratio. Results and error messages go to lbl_Status.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Advantech.Motion;
using Advantech.MotionComponent;

namespace Common_Motion_Utility
{
    /// <summary>
    /// The sync-motion page of the main window: an electronic gear of a slave axis on a master
    /// axis, or an electronic CAM on it by the table of the CAM Table Editor (master/slave/ratio
    /// kept in Form_Dev_Info.FormSynInfo).
    /// </summary>
    public class FormSynMotion : Form
    {
        private ComboBox cmb_Master = new ComboBox { Location = new Point(90, 12), Width = 100, DropDownStyle = ComboBoxStyle.DropDownList };
        private ComboBox cmb_Slave = new ComboBox { Location = new Point(90, 40), Width = 100, DropDownStyle = ComboBoxStyle.DropDownList };
        private TextBox txb_Numerator = new TextBox { Location = new Point(90, 68), Width = 100 };
        private TextBox txb_Denominator = new TextBox { Location = new Point(90, 96), Width = 100 };
        private Button btnGearIn = new Button { Text = "Gear In", Location = new Point(10, 128), Width = 85 };
        private Button btnStop = new Button { Text = "Stop slave", Location = new Point(105, 128), Width = 85 };
        private Button btnCamIn = new Button { Text = "CAM In", Location = new Point(200, 128), Width = 85 };
        private Label lbl_Status = new Label { Location = new Point(10, 162), AutoSize = true };

        public FormSynMotion()
        {
            Text = "Sync Motion";
            Controls.Add(new Label { Text = "Master axis:", Location = new Point(10, 15), AutoSize = true });
            Controls.Add(new Label { Text = "Slave axis:", Location = new Point(10, 43), AutoSize = true });
            Controls.Add(new Label { Text = "Numerator:", Location = new Point(10, 71), AutoSize = true });
            Controls.Add(new Label { Text = "Denominator:", Location = new Point(10, 99), AutoSize = true });
            Controls.AddRange(new Control[] { cmb_Master, cmb_Slave, txb_Numerator, txb_Denominator, btnGearIn, btnStop, btnCamIn, lbl_Status });
            // Item i is the text "Axis i", so SelectedIndex serves directly as an index into
            // GlobalVar.myAxis.
            for (int i = 0; i < GlobalVar.deviceAxisCount; i++)
            {
                cmb_Master.Items.Add("Axis " + i);
                cmb_Slave.Items.Add("Axis " + i);
            }
            // This must follow filling the lists, because ShowSynInfo selects an index only when
            // it is within the item count.
            ShowSynInfo();
            btnGearIn.Click += btnGearIn_Click;
            btnCamIn.Click += btnCamIn_Click;
            // Stop does nothing when no slave is chosen. Otherwise the selected slave decelerates
            // to a stop, whatever its coupling.
            btnStop.Click += (s, e) => { if (cmb_Slave.SelectedIndex >= 0) GlobalVar.myAxis[cmb_Slave.SelectedIndex].StopDec(); };
        }

        /// <summary>Shows the sync settings (master, slave, ratio) in the page's fields.</summary>
        public void ShowSynInfo()
        {
            Form_Dev_Info.SynInfo info = GlobalVar.formDevInfo.FormSynInfo;
            // A saved axis beyond this card's axis count leaves the box unchanged, so a new form
            // shows no selection.
            if (info.MasterAxis < cmb_Master.Items.Count) cmb_Master.SelectedIndex = (int)info.MasterAxis;
            if (info.SlaveAxis < cmb_Slave.Items.Count) cmb_Slave.SelectedIndex = (int)info.SlaveAxis;
            txb_Numerator.Text = info.Numerator.ToString();
            txb_Denominator.Text = info.Denominator.ToString();
        }

        /// <summary>Records the chosen master and slave in the sync settings; false, with a message, unless they are two different axes.</summary>
        private bool TakeAxes()
        {
            // Catches a missing selection (index -1) and a master equal to the slave before
            // anything is written to the settings.
            if (cmb_Master.SelectedIndex < 0 || cmb_Slave.SelectedIndex < 0 || cmb_Master.SelectedIndex == cmb_Slave.SelectedIndex)
            {
                lbl_Status.Text = "Choose two different axes.";
                return false;
            }
            GlobalVar.formDevInfo.FormSynInfo.MasterAxis = (uint)cmb_Master.SelectedIndex;
            GlobalVar.formDevInfo.FormSynInfo.SlaveAxis = (uint)cmb_Slave.SelectedIndex;
            return true;
        }

        private void btnGearIn_Click(object sender, EventArgs e)
        {
            int num, den;
            // Example: "3" and "2" pass. "1.5", an empty field or a denominator of "0" stops here
            // with no change to settings or axes.
            if (!int.TryParse(txb_Numerator.Text, out num) || !int.TryParse(txb_Denominator.Text, out den) || den == 0)
            {
                lbl_Status.Text = "Numerator and denominator must be integers, denominator not 0.";
                return;
            }
            if (!TakeAxes())
                return;
            // SynInfo is a class, so these writes update the shared settings that
            // WriteSynInfoToIniFile saves. They are kept even if the gear-in call fails.
            Form_Dev_Info.SynInfo info = GlobalVar.formDevInfo.FormSynInfo;
            info.Numerator = num;
            info.Denominator = den;
            Axis slave = GlobalVar.myAxis[cmb_Slave.SelectedIndex];
            uint ret = slave.GearInAx(GlobalVar.myAxis[cmb_Master.SelectedIndex], num, den, 0, 0);
            lbl_Status.Text = ret == (uint)ErrorCode.SUCCESS ? "Slave geared in." : GlobalVar.GetErrorMessage(ret);
        }

        /// <summary>
        /// Downloads the table confirmed in the CAM Table Editor (GlobalVar.MasterArray and the
        /// others) as CAM table 0 and CAM-ins the slave to the master with it, unscaled.
        /// </summary>
        private void btnCamIn_Click(object sender, EventArgs e)
        {
            // A null MasterArray is taken to mean no table was confirmed; the other three arrays
            // are not checked.
            if (GlobalVar.MasterArray == null)
            {
                lbl_Status.Text = "Edit and confirm a CAM table first (Tools, CAM Table Editor).";
                return;
            }
            if (!TakeAxes())
                return;
            // The point count is MasterArray.Length, so SlaveArray, PointRangeArray and SlopeArray
            // are read for that many points.
            uint ret = GlobalVar.SelectedMotionDevice.DownloadCAMTable(0, GlobalVar.MasterArray, GlobalVar.SlaveArray,
                GlobalVar.PointRangeArray, GlobalVar.SlopeArray, (uint)GlobalVar.MasterArray.Length);
            // A download error skips the CAM-in, and that error is the one reported.
            if (ret == (uint)ErrorCode.SUCCESS)
                ret = GlobalVar.myAxis[cmb_Slave.SelectedIndex].CamInAx(GlobalVar.myAxis[cmb_Master.SelectedIndex], 0, 0, 1, 1, 0, 0);
            lbl_Status.Text = ret == (uint)ErrorCode.SUCCESS ? "Slave CAM-ed in." : GlobalVar.GetErrorMessage(ret);
        }
    }
}
