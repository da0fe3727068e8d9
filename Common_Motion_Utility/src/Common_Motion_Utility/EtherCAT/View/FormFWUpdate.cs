/*
 * A Windows Forms dialog that loads a firmware package, lists its files for the current device
 * type in a grid, preselects the newest version of each file, and writes the checked files to the
 * selected motion device on a background thread. Opening a file runs FWPack.Load, LoadPackage and
 * AutoCheck in that order. Starting a download copies the checked rows' Tag indices into
 * downloadItemsIndex, and the worker walks that list, extracting each item to a hidden Temp folder
 * and running the three device download steps. restCount is shared by the worker, the timer
 * handler and FormClosing: it is set to the number of checked items, drops by one per finished
 * item, and ResetState sets it back to zero.
 */
using Advantech.Motion;
using Advantech.MotionComponent;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using Advantech.FWPacker;
using System.IO;
using System.Text;

namespace Common_Motion_Utility.EtherCAT.View
{
    /// <summary>
    /// Progress comes from a 250 ms timer that polls the device, not from the worker, so the worker
    /// only has to run the download steps in order.
    /// </summary>
    public class FormFWUpdate : Form
    {
        /// <summary>
        /// Indices into pack.Info.FileInfos for the checked rows, in grid order. It is filled on
        /// the UI thread before the worker starts and is only read afterwards.
        /// </summary>
        List<int> downloadItemsIndex = new List<int>();
        /// <summary>
        /// Replaced on every file open. btnOpenFile is disabled during a download, so the worker's
        /// ExtractPackage calls keep reading the same package.
        /// </summary>
        FWPack pack;
        /// <summary>
        /// Number of checked items not yet fully written. A nonzero value marks a download as still
        /// in progress for FormClosing and timerUpdate_Elapsed.
        /// </summary>
        int restCount;
        private Thread downloadThread;

        /// <summary>
        /// colSel exists only after InitializeComponent, so its true and false objects can only be
        /// set after that call.
        /// </summary>
        public FormFWUpdate()
        {
            InitializeComponent();
            // Selection checks compare cell values against these exact objects.
            colSel.TrueValue = true;
            colSel.FalseValue = false;
        }

        private void FormFWUpdate_Load(object sender, EventArgs e)
        {
            // Any language value other than these three leaves the label with its resource text.
            if (GlobalVar.Lan == "en-GB")
            {
                lblCurrentVersion.Text = "Device Type:" + GlobalVar.DeviceType + "    Current Firmware Version:" + GlobalVar.FirmVersion + "     FPGA Version:" + GlobalVar.SelectedMotionDevice.CPLD1Version;
            }
            else if (GlobalVar.Lan == "zh-CN")
            {
                lblCurrentVersion.Text = "板卡型号:" + GlobalVar.DeviceType + "     当前固件版本号:" + GlobalVar.FirmVersion + "     FPGA 版本号:" + GlobalVar.SelectedMotionDevice.CPLD1Version;
            }
            else if (GlobalVar.Lan == "zh-TW")
            {
                lblCurrentVersion.Text = "板卡型號:" + GlobalVar.DeviceType + "     當前韌體版本號:" + GlobalVar.FirmVersion + "     FPGA 版本號:" + GlobalVar.SelectedMotionDevice.CPLD1Version;
            }
        }

        /// <summary>
        /// Cancelling the dialog returns before pack is replaced, so the previous package and grid
        /// stay as they were.
        /// </summary>
        private void btnOpenFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Firmware (*.bin)|*.bin";
            openFileDialog.Multiselect = false;
            if (openFileDialog.ShowDialog() != DialogResult.OK)
                return;

            pack = new FWPack();
            // The catch covers exceptions from Load, LoadPackage and AutoCheck alike, and the
            // error message does not say which one failed.
            try
            {
                pack.Load(openFileDialog.FileName);
				LoadPackage();	
                txbFilePath.Text = openFileDialog.FileName;
                // AutoCheck reads the rows, so it must run after LoadPackage fills the grid.
                AutoCheck();

                if (GlobalVar.DeviceType.StartsWith("PCIE"))
                {
                    // Making the selection column read-only locks in the AutoCheck preselection
                    // for PCIE devices when DiffDeviceType is set.
                    dgvPack.Columns[0].ReadOnly = GlobalVar.DiffDeviceType;
                    dgvPack.Columns[0].DefaultCellStyle.BackColor = GlobalVar.DiffDeviceType ? Color.Gray : Color.White;
                }
                else
                {
                    dgvPack.Columns[0].ReadOnly = false;
                    dgvPack.Columns[0].DefaultCellStyle.BackColor = Color.White;
                }

            }
            catch
            {
                MessageBox.Show("Failed to load firmware package.", "Firmware Download", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Adds one row per file whose supported device types include GlobalVar.DeviceType. When
        /// DiffDeviceType is false, every file that lists at least one device type gets a row.
        /// Example: with three files where only the second lacks the current type and
        /// DiffDeviceType is true, the grid gets two rows with Tags 0 and 2.
        /// </summary>
        void LoadPackage()
        {
            dgvPack.Rows.Clear();
            for (int i = 0; i < pack.Info.FileInfos.Count; i++)
            {
                Advantech.FWPacker.PackInfo.FileInfo fileInfo = pack.Info.FileInfos[i];
                foreach (Advantech.FWPacker.PackInfo.FileInfo.DeviceType deviceType in fileInfo.SupportedDevices)
                {
                    // When DiffDeviceType is false, the first device-type entry adds the row, so
                    // each file appears once. Tag holds the index into
                    // pack.Info.FileInfos, which ExtractPackage relies on.
                    if (deviceType.Type == GlobalVar.DeviceType || !GlobalVar.DiffDeviceType)
                    {
                        int n = dgvPack.Rows.Add();
                        DataGridViewRow row = dgvPack.Rows[n];
                        row.Cells[colName.Index].Value = fileInfo.Filename;
                        // The hidden row still takes part in AutoCheck and download.
                        // Double-clicking label2 shows it again.
                        if(fileInfo.Filename == "advantech_zynq_ethercat.dtb")
                        {
                            row.Visible = false;
                        }
                        row.Cells[colVersion.Index].Value = fileInfo.Version;
                        row.Cells[colDescrip.Index].Value = fileInfo.Description;
                        row.Tag = i;
                        break;
                    }
                }
            }

            // An empty grid only produces a message. The caller still runs AutoCheck, which then
            // finds no rows.
            if (dgvPack.Rows.Count == 0)
                MessageBox.Show("No supported firmware in this package.", "Firmware Download", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Runs two passes over the grid. The first clears every check and records the highest
        /// version per file name. Versions are compared as text with String.CompareTo, not as
        /// numbers. Example: rows "a.bin" A0020010 and "a.bin" A0020011 leave A0020011 recorded, so
        /// only the second row is checked.
        /// </summary>
        void AutoCheck()
        {
            Dictionary<string, string> lastVer = new Dictionary<string, string>();
            foreach (DataGridViewRow row in dgvPack.Rows)
            {
                ((DataGridViewCheckBoxCell)row.Cells[colSel.Index]).Value = colSel.FalseValue;

                // Keep the newest version of each file
                if (lastVer.ContainsKey(row.Cells[colName.Index].Value.ToString()))
                {
                    if (lastVer[row.Cells[colName.Index].Value.ToString()].CompareTo(row.Cells[colVersion.Index].Value.ToString()) < 0)
                        lastVer[row.Cells[colName.Index].Value.ToString()] = row.Cells[colVersion.Index].Value.ToString();
                }
                else
                    lastVer.Add(row.Cells[colName.Index].Value.ToString(), row.Cells[colVersion.Index].Value.ToString());
            }

            // The second pass checks only rows whose version equals the newest version for that
            // file name. Two rows with the same name and version are both checked.
            foreach (DataGridViewRow row in dgvPack.Rows)
            {
                if (lastVer.ContainsKey(row.Cells[colName.Index].Value.ToString()) && lastVer[row.Cells[colName.Index].Value.ToString()] == row.Cells[colVersion.Index].Value.ToString())
                    (row.Cells[colSel.Index] as DataGridViewCheckBoxCell).Value = colSel.TrueValue;

                // Cells[3] is colVersion and Cells[0] is colSel, by the column order in
                // InitializeComponent. Rows whose version is one of these four values are always
                // left unchecked, even when they are the newest.
                if (row.Cells[3].Value.ToString() == "A002000E" ||
                    row.Cells[3].Value.ToString() == "A002000F" ||
                    row.Cells[3].Value.ToString() == "A0020012" ||
                    row.Cells[3].Value.ToString() == "A0020013" )
                {
                    // This stores a boxed false, not the colSel.FalseValue object. The reference
                    // checks elsewhere still count the row as unchecked, because it is not
                    // colSel.TrueValue.
                    row.Cells[0].Value = false;
                }
            }
        }

        /// <summary>
        /// Confirms first, then stops if nothing is selected. The selected rows are collected here
        /// on the UI thread, so the worker thread reads downloadItemsIndex and never touches the
        /// grid.
        /// </summary>
        private void btn_StartDownload_Click(object sender, EventArgs e)
        {
            // Cancel returns before any control or field is changed.
            if (MessageBox.Show("Warning !\n\n" +
                "(1) PCI/PCIE-1203 will servo-off all the axes and disconnect all connections to slaves." +
                "If you are connecting PCI/PCIE-1203 to your machine, please make sure the machine is in a safe state.\n\n" +
                "(2) DO NOT power off your computer or do any other operation while Firmware Update is in progress, damage may occur.\n\n"
                + "Are you sure you want to update the firmware ?", "Warning",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
                return;

            int c = 0;
            foreach (DataGridViewRow row in dgvPack.Rows)
            {
                // `==` on object compares references, so this counts only cells whose Value is the
                // colSel.TrueValue object itself. AutoCheck stores exactly that object.
                if (((DataGridViewCheckBoxCell)row.Cells[colSel.Index]).Value == colSel.TrueValue)
                    c++;
            }
            // With nothing checked it returns without a message, and every control stays enabled.
            if (c == 0)
                return;

            // Locking the grid and the open button keeps the checked set and pack fixed while the
            // worker reads them.
            dgvPack.Enabled = false;
            btnStartDownload.Enabled = false;
            btnOpenFile.Enabled = false;
            // Waits on the UI thread for an earlier download thread before starting a new one.
            if (downloadThread != null && downloadThread.IsAlive)
                downloadThread.Join();
            downloadThread = new Thread(FwDownloadThread);
            downloadThread.Name = "Download";
            // Both loops use the same check, so restCount always equals downloadItemsIndex.Count
            // when the thread starts.
            restCount = c;

            downloadItemsIndex.Clear();
            foreach (DataGridViewRow row in dgvPack.Rows)
            {
                if (((DataGridViewCheckBoxCell)row.Cells[colSel.Index]).Value == colSel.TrueValue)
                    downloadItemsIndex.Add((int)row.Tag);
            }
            // The thread starts only after the list is complete, because the worker reads it
            // without any lock.
            downloadThread.Start();
            Logger.WriteConsoleLog("Start Download Firmware");

        }

        /// <summary>
        /// Signature used to marshal ResetState and FinishedDownload from the worker onto the UI
        /// thread through Invoke.
        /// </summary>
        private delegate void WriteInvoke(string text);

        /// <summary>
        /// Takes a string only to match WriteInvoke.
        /// </summary>
        void ResetState(string text)
        {
            // Because this zeroes restCount, closing the form after a failure or a completed run
            // does not prompt.
            restCount = 0;
            dgvPack.Enabled = true;
            timerUpdate.Enabled = false;
            btnOpenFile.Enabled = true;
            btnStartDownload.Enabled = true;
        }

        /// <summary>
        /// Writes the final text into lblPercentage, then restores the controls through ResetState.
        /// </summary>
        void FinishedDownload(string text)
        {
            lblPercentage.Text = text;
            ResetState(text);
        }

        /// <summary>
        /// For each index in downloadItemsIndex, in order: extract the file, then run STP1, STP2
        /// with the file's full path, and STP3. Error boxes are shown directly from this thread,
        /// while control updates go through Invoke.
        /// </summary>
        private void FwDownloadThread()
        {
            // The timer's SynchronizingObject is the form, so its Elapsed handler runs on the UI
            // thread even though it is enabled here.
            timerUpdate.Enabled = true;
            // Any failed step ends the whole run, and remaining items are not attempted.
            // ResetState touches controls, so it goes through Invoke.
            foreach (int k in downloadItemsIndex)
            {
                string frmfile;
                try
                {
                    // This also catches the InvalidDataException that ExtractPackage throws for a
                    // file name that resolves outside Temp.
                    frmfile = ExtractPackage(k);
                }
                catch
                {
                    timerUpdate.Enabled = false;
                    MessageBox.Show("Failed to extract package", "Firmware Download", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    Invoke(new WriteInvoke(ResetState), new object[] { "" });
                    return;
                }


               
                Logger.WriteConsoleLog("DownLoadDSPFrmWare_STP1");
                uint retCode = GlobalVar.SelectedMotionDevice.DownLoadDSPFrmWare_STP1();
                if (retCode != (uint)ErrorCode.SUCCESS)
                {
                    MessageBox.Show("Download DSP firmware failed with Error:" + GetErrorMessage(retCode), "Firmware Download", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Invoke(new WriteInvoke(ResetState), new object[] { "" });
                    return;
                }

                try
                {
                    Logger.WriteConsoleLog("DownLoadDSPFrmWare_STP2 file: "+Path.GetFullPath(frmfile));
                    // Path.GetFullPath resolves the extracted path against the current directory,
                    // so the device call always receives an absolute path.
                    retCode = GlobalVar.SelectedMotionDevice.DownLoadDSPFrmWare_STP2(Path.GetFullPath(frmfile));
                }
                catch
                {
                    timerUpdate.Enabled = false;
                    MessageBox.Show("Download DSP firmware failed", "Firmware Download", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    if (IsHandleCreated)
                        Invoke(new WriteInvoke(ResetState), new object[] { "" });
                    return;
                }
                
                if (retCode != (uint)ErrorCode.SUCCESS)
                {
                    timerUpdate.Enabled = false;
                    MessageBox.Show("Download DSP firmware failed with Error:" + GetErrorMessage(retCode), "Firmware Download", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    Invoke(new WriteInvoke(ResetState), new object[] { "" });
                    return;
                }

                Logger.WriteConsoleLog("DownLoadDSPFrmWare_STP3");
                retCode = GlobalVar.SelectedMotionDevice.DownLoadDSPFrmWare_STP3();
                if (retCode != (uint)ErrorCode.SUCCESS)
                {
                    MessageBox.Show("Download DSP firmware failed with Error:" + GetErrorMessage(retCode), "Firmware Download", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Invoke(new WriteInvoke(ResetState), new object[] { "" });

                    return;
                }

                // restCount drops only after all three steps succeed. FormClosing uses a nonzero
                // restCount to ask before aborting.
                restCount--;


            }
            // The recursive delete removes every extracted file together with the Temp folder.
            try
            {
                // Temp is removed only after every item succeeds. A failure to delete is ignored,
                // apart from stopping the timer.
                Directory.Delete(EthercatTool.GlobalVar.GetConfigDirectory()+"Temp", true);
            }
            catch
            {
                timerUpdate.Enabled = false;
            }

            // Invoke is synchronous, so the worker waits until this box is dismissed before
            // FinishedDownload runs.
            this.Invoke(new Action(() => MessageBox.Show("Download DSP firmware has completed!\r\nPlease 'power down' your computer and restart it before the operation!", "Firmware Download", MessageBoxButtons.OK, MessageBoxIcon.Information)));
            // FinishedDownload ends with ResetState, which zeroes restCount, so closing afterwards
            // does not prompt.
            Invoke(new WriteInvoke(FinishedDownload), new object[] { "100.00%" });
        }

        /// <summary>
        /// Creates the hidden Temp folder under the config directory, checks that the target stays
        /// inside it, and writes item ix there. Example: Filename "fw.bin" yields the config
        /// directory plus "Temp\fw.bin", which is returned to the worker.
        /// </summary>
        private string ExtractPackage(int ix)
        {
            string tempPath = EthercatTool.GlobalVar.GetConfigDirectory() + "Temp";
            // CreateDirectory returns the existing folder when it is already there, so the Hidden
            // attribute is applied again on every call.
            Directory.CreateDirectory(tempPath).Attributes = FileAttributes.Directory | FileAttributes.Hidden;
            string target = tempPath + @"\" + pack.Info.FileInfos[ix].Filename;
            // The trailing separator keeps a sibling folder such as "Temp2" from passing the
            // prefix test. A package file name like "..\x.bin" resolves outside Temp and is
            // rejected before anything is written.
            string fullBase = Path.GetFullPath(tempPath).TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
            string fullTarget = Path.GetFullPath(target);
            if (!fullTarget.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase))
                throw new InvalidDataException("Invalid file name in firmware package.");
            // The returned path is the same string passed to Extract, before full-path resolution.
            pack.Extract(ix, target);
            return target;
        }

        /// <summary>
        /// Only a Yes answer lets the form close while items remain. The download thread is then
        /// aborted.
        /// </summary>
        private void FormFWUpdate_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Both No and Cancel keep the form open. Without remaining items, no question is
            // asked.
            if (restCount != 0 && MessageBox.Show("Download firmware has not completed!  Do you really want to cancel the process?", "Firmware Download", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                e.Cancel = true;
                return;
            }

            // This runs even when restCount is zero, so a worker still waiting on the completion
            // box is also aborted.
            if (downloadThread != null && downloadThread.IsAlive)
                downloadThread.Abort();
            timerUpdate.Enabled = false;
        }

        /// <summary>
        /// Runs on the UI thread every 250 ms while enabled. It shows the device's reported rate
        /// and highlights the row of the item now being written.
        /// </summary>
        private void timerUpdate_Elapsed(object sender, ElapsedEventArgs e)
        {
            double percent = 0;
            // percent is filled by the device call through ref, and stays 0 if the call does not
            // set it.
            uint retCode = GlobalVar.SelectedMotionDevice.GetDSPFrmWareDwnLoadRate(ref percent);
            if (retCode != (uint)ErrorCode.SUCCESS)
            {
                statusStrip.Text = "Get DSP firmware download rate failed with Error:" + GetErrorMessage(retCode);
                timerUpdate.Enabled = false;
            }

            // ProgressBar throws if Value falls outside Minimum..Maximum (0–100 by default). When
            // the rate query fails, percent stays 0 and is still shown.
            pbFirmware.Value = (int)percent;
            lblPercentage.Text = string.Format("{0:N2} %", percent);

            // Once restCount reaches zero, the last highlighted row stays selected.
            if (restCount > 0)
            {
                // Clearing every selection first leaves at most one row highlighted.
                foreach (DataGridViewRow row in dgvPack.Rows)
                    row.Selected = false;

                // Starting at -1 makes the first checked row position 0, matching the zero-based
                // target.
                int ix = -1;
                foreach (DataGridViewRow row in dgvPack.Rows)
                {
                    if (((DataGridViewCheckBoxCell)row.Cells[colSel.Index]).Value == colSel.TrueValue)
                        ix++;
                    // downloadItemsIndex.Count - restCount is the zero-based position of the item
                    // now downloading among the checked rows. For example, with 3 items and
                    // restCount 2, ix 1 selects the second checked row.
                    if (ix == downloadItemsIndex.Count - restCount)
                    {
                        row.Selected = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Looks up the text for a device error code and falls back to an empty string, so the
        /// messages that use it still show the fixed prefix.
        /// </summary>
        private string GetErrorMessage(uint retCode)
        {
            StringBuilder strErrMsg = new StringBuilder("", 100);
            // The buffer holds up to 100 characters. An empty string is returned when no message
            // is found.
            if (Motion.mAcm_GetErrorMessage(retCode, strErrMsg, 100))
                return strErrMsg.ToString();
            else
                return "";
        }

        /// <summary>
        /// Shows every row again, including the dtb row that LoadPackage hides.
        /// </summary>
        private void label2_DoubleClick(object sender, EventArgs e)
        {
            foreach(DataGridViewRow row in dgvPack.Rows)
            {
                row.Visible = true;
            }
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblCurrentVersion;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblPercentage;
        private System.Windows.Forms.Button btnStartDownload;
        private System.Windows.Forms.Button btnOpenFile;
        private System.Windows.Forms.Label lable2;
        private System.Windows.Forms.ProgressBar pbFirmware;
        private System.Windows.Forms.TextBox txbFilePath;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// A System.Timers.Timer, which would normally fire on a pool thread. Setting
        /// SynchronizingObject in InitializeComponent moves its handler onto the form's thread.
        /// </summary>
        private System.Timers.Timer timerUpdate;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.DataGridView dgvPack;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Column 0 of the grid. Its TrueValue object is what every checked test compares against
        /// by reference.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSel;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescrip;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVersion;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Texts and layout come from the form's resources. The column order set here fixes the
        /// cell indices that AutoCheck uses. Users cannot add or delete grid rows, so the rows
        /// always match what LoadPackage built.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFWUpdate));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblCurrentVersion = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dgvPack = new System.Windows.Forms.DataGridView();
            this.lblPercentage = new System.Windows.Forms.Label();
            this.btnStartDownload = new System.Windows.Forms.Button();
            this.btnOpenFile = new System.Windows.Forms.Button();
            this.lable2 = new System.Windows.Forms.Label();
            this.pbFirmware = new System.Windows.Forms.ProgressBar();
            this.txbFilePath = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.timerUpdate = new System.Timers.Timer();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.colSel = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colDescrip = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVersion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timerUpdate)).BeginInit();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCurrentVersion
            // 
            resources.ApplyResources(this.lblCurrentVersion, "lblCurrentVersion");
            this.lblCurrentVersion.Name = "lblCurrentVersion";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dgvPack);
            this.groupBox1.Controls.Add(this.lblPercentage);
            this.groupBox1.Controls.Add(this.btnStartDownload);
            this.groupBox1.Controls.Add(this.btnOpenFile);
            this.groupBox1.Controls.Add(this.lable2);
            this.groupBox1.Controls.Add(this.pbFirmware);
            this.groupBox1.Controls.Add(this.txbFilePath);
            this.groupBox1.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // dgvPack
            // 
            this.dgvPack.AllowUserToAddRows = false;
            this.dgvPack.AllowUserToDeleteRows = false;
            this.dgvPack.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPack.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvPack.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPack.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSel,
            this.colDescrip,
            this.colName,
            this.colVersion});
            resources.ApplyResources(this.dgvPack, "dgvPack");
            this.dgvPack.Name = "dgvPack";
            this.dgvPack.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvPack.RowHeadersVisible = false;
            this.dgvPack.RowTemplate.Height = 24;
            this.dgvPack.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // lblPercentage
            // 
            resources.ApplyResources(this.lblPercentage, "lblPercentage");
            this.lblPercentage.Name = "lblPercentage";
            // 
            // btnStartDownload
            // 
            resources.ApplyResources(this.btnStartDownload, "btnStartDownload");
            this.btnStartDownload.Name = "btnStartDownload";
            this.btnStartDownload.UseVisualStyleBackColor = true;
            this.btnStartDownload.Click += new System.EventHandler(this.btn_StartDownload_Click);
            // 
            // btnOpenFile
            // 
            resources.ApplyResources(this.btnOpenFile, "btnOpenFile");
            this.btnOpenFile.Name = "btnOpenFile";
            this.btnOpenFile.UseVisualStyleBackColor = true;
            this.btnOpenFile.Click += new System.EventHandler(this.btnOpenFile_Click);
            // 
            // lable2
            // 
            resources.ApplyResources(this.lable2, "lable2");
            this.lable2.Name = "lable2";
            // 
            // pbFirmware
            // 
            resources.ApplyResources(this.pbFirmware, "pbFirmware");
            this.pbFirmware.Name = "pbFirmware";
            // 
            // txbFilePath
            // 
            resources.ApplyResources(this.txbFilePath, "txbFilePath");
            this.txbFilePath.Name = "txbFilePath";
            this.txbFilePath.ReadOnly = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // timerUpdate
            // 
            this.timerUpdate.Interval = 250D;
            this.timerUpdate.SynchronizingObject = this;
            this.timerUpdate.Elapsed += new System.Timers.ElapsedEventHandler(this.timerUpdate_Elapsed);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2});
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.Name = "statusStrip";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            resources.ApplyResources(this.toolStripStatusLabel2, "toolStripStatusLabel2");
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.label2.DoubleClick += new System.EventHandler(this.label2_DoubleClick);
            // 
            // colSel
            // 
            this.colSel.FillWeight = 50F;
            resources.ApplyResources(this.colSel, "colSel");
            this.colSel.Name = "colSel";
            // 
            // colDescrip
            // 
            this.colDescrip.FillWeight = 200F;
            resources.ApplyResources(this.colDescrip, "colDescrip");
            this.colDescrip.Name = "colDescrip";
            this.colDescrip.ReadOnly = true;
            // 
            // colName
            // 
            this.colName.FillWeight = 200F;
            resources.ApplyResources(this.colName, "colName");
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            // 
            // colVersion
            // 
            this.colVersion.FillWeight = 85F;
            resources.ApplyResources(this.colVersion, "colVersion");
            this.colVersion.Name = "colVersion";
            this.colVersion.ReadOnly = true;
            // 
            // FormFWUpdate
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblCurrentVersion);
            this.MaximizeBox = false;
            this.Name = "FormFWUpdate";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormFWUpdate_FormClosing);
            this.Load += new System.EventHandler(this.FormFWUpdate_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timerUpdate)).EndInit();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
