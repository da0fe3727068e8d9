/*
 * Lets an operator drive path motion on a bound Group from four buttons and shows the path status
 * in read-only boxes. Every handler and Refresh return at once unless Group is set and its Handle
 * is non-zero. Load Path asks the group to load a .bin file and keeps the returned handle and
 * entry count in fields. Move Path hands that stored handle back to the group, so a successful
 * load has to come before it. Reset Path clears the stored count, and Refresh polls the group's
 * status only when outside code calls it.
 */
using System;

using System.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;

using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using Advantech.Motion;

namespace Advantech.MotionComponent
{
    /// <summary>
    /// Provides a user control to execute "multiple-axes" communication path.
    /// </summary>
    [ToolboxBitmapAttribute(typeof(GroupPathMotion), "Resources.GroupPathMotion.bmp"),
    Designer(typeof(MyButtonDesigner)),
    DefaultProperty("Group")]
    public class GroupPathMotion : System.Windows.Forms.UserControl
    {
        #region Field

        /// <summary>
        /// Bound group; while it is null every button click and Refresh does nothing.
        /// </summary>
        private Group m_Group = null;
        /// <summary>
        /// Entry count written by the last LoadPath call; shown as Path Count and set back to 0
        /// only after a successful ResetPath.
        /// </summary>
        private uint m_TotalCount = 0;

        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Button btnLoadPath;
        private Button btnPathPlot;
        private Button btnMovePath;
        private Button btnResetPath;
        private GroupBox groupBox1;
        private TextBox txtFreeCnt;
        private Label label5;
        private TextBox txtCurCmd;
        private Label label4;
        private Label label3;
        private TextBox txtPathCount;
        private TextBox txtRemain;
        private Label label2;
        private TextBox txtCurIndex;
        private Label label1;

        #endregion

        #region Property

        /// <summary>
        /// Sets/Gets which group does this GroupPathMotion belong to.
        /// </summary>
        [Category("System"), Description("Must be set before operation")]
        public Group Group
        {
            get
            {
                return m_Group;
            }

            set
            {
                m_Group = value;
            }
        }

        #endregion

        #region Method

        /// <summary>
        /// Refresh the control.
        /// </summary>
        public override void Refresh()
        {
            // Without a group or an open handle there is no status to read, so the boxes keep
            // their last values.
            if (Group == null || Group.Handle == (IntPtr)0)
            {
                return;
            }

            uint CurIndex = 0;
            uint CurCmd = 0;
            uint Remain = 0;
            uint FreeCnt = 0;
            // The four boxes are written only when the status call returns SUCCESS; on failure
            // they all keep their old text.
            if (Group.GetPathStatus(ref CurIndex, ref CurCmd, ref Remain, ref FreeCnt) == (uint)ErrorCode.SUCCESS)
            {
                txtCurIndex.Text = CurIndex.ToString();
                txtCurCmd.Text = CurCmd.ToString();
                txtRemain.Text = Remain.ToString();
                txtFreeCnt.Text = FreeCnt.ToString();
                // Path Count comes from the stored load result, not from the status call.
                txtPathCount.Text = m_TotalCount.ToString();
            }
        }

        #endregion

        #region event handler

        /// <summary>
        /// Filled by reference in LoadPath and later passed to MovePath; IntPtr.Zero until a load
        /// has written to it.
        /// </summary>
        IntPtr m_PathHandle = IntPtr.Zero;//IntPtr to path handle
        /// <summary>
        /// Load path file.
        /// </summary>
        private void btnLoadPath_Click(object sender, EventArgs e)
        {
            if (Group == null || Group.Handle == (IntPtr)0)
            {
                return;
            }
            string szFilePath;

            // The dialog is disposed as soon as the chosen name is read; Cancel leaves the handle
            // and count unchanged.
            using (OpenFileDialog openDlg = new OpenFileDialog())
            {
                openDlg.Filter = "bin files(*.bin)|*.bin";
                if (openDlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                szFilePath = openDlg.FileName;
            }
            // The extension is upper-cased, so "a.bin" and "A.BIN" both match; any other extension
            // falls to default and nothing is loaded.
            string sEx = Path.GetExtension(szFilePath).ToUpper();
            uint nRtv;
            switch (sEx)
            {
                case ".BIN":
                    // Both the path handle and the entry count are written through ref parameters.
                    nRtv = Group.LoadPath(szFilePath, ref m_PathHandle,ref m_TotalCount);
                    if (nRtv != (uint)ErrorCode.SUCCESS)
                    {
                        // The code is shown in hex and as its ErrorCode name; for example, nRtv
                        // 255 shows as "0xff".
                        MessageBox.Show("Load path failed with Error Code[0x" + Convert.ToString(nRtv, 16) + "]:" + ((ErrorCode)nRtv).ToString(), "GroupPathMotion", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    else
                    {
                        txtPathCount.Text = m_TotalCount.ToString();
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Execute path motion.
        /// </summary>
        private void btnMovePath_Click(object sender, EventArgs e)
        {
            if (Group == null || Group.Handle == (IntPtr)0)
            {
                return;
            }
            // Uses whatever handle the last Load Path click stored.
            uint nRtv = Group.MovePath(m_PathHandle);
            if (nRtv != (uint)ErrorCode.SUCCESS)
            {
                MessageBox.Show("Load path failed with Error Code[0x" + Convert.ToString(nRtv, 16) + "]:" + ((ErrorCode)nRtv).ToString(), "GroupPathMotion", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
        }

        /// <summary>
        /// Reset path motion.
        /// </summary>
        private void btnResetPath_Click(object sender, EventArgs e)
        {
            if (Group == null || Group.Handle == (IntPtr)0)
            {
                return;
            }
            uint nRtv = Group.ResetPath();
            if (nRtv != (uint)ErrorCode.SUCCESS)
            {
                MessageBox.Show("Load path failed with Error Code[0x" + Convert.ToString(nRtv, 16) + "]:" + ((ErrorCode)nRtv).ToString(), "GroupPathMotion", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            else
            {
                // The count is cleared only after a successful reset; m_PathHandle is left as it
                // was.
                m_TotalCount = 0;
                txtPathCount.Text = "0";
            }
        }

        /// <summary>
        /// Plot the path curve.
        /// </summary>
        private void btnPathPlot_Click(object sender, EventArgs e)
        {
            if (Group == null || Group.Handle == (IntPtr)0)
            {
                return;
            }
            // A plot needs a horizontal and a vertical axis, so groups with fewer than two axes
            // are turned away.
            if (Group.AxesCount < 2)
            {
                MessageBox.Show("Please select operation axis first!", "GroupPathMotion", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return;
            }

            // Each click opens a new window with Show, so several plot windows can be open at
            // once.
            FormGroupPathView fGpPathView = new FormGroupPathView(Group);
            fGpPathView.Show();
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor of the GroupPathMotion class.
        /// </summary>
        public GroupPathMotion()
        {
            // Builds the child controls and attaches the four button Click handlers.
            InitializeComponent();
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Places the four buttons in a row at y = 7 and puts the status box below them, anchored
        /// on all sides so it stretches with the control; each status box starts at "0".
        /// </summary>
        private void InitializeComponent()
        {
            this.btnLoadPath = new System.Windows.Forms.Button();
            this.btnPathPlot = new System.Windows.Forms.Button();
            this.btnMovePath = new System.Windows.Forms.Button();
            this.btnResetPath = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtFreeCnt = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtCurCmd = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPathCount = new System.Windows.Forms.TextBox();
            this.txtRemain = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCurIndex = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnLoadPath
            // 
            this.btnLoadPath.BackColor = System.Drawing.SystemColors.Control;
            this.btnLoadPath.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnLoadPath.Location = new System.Drawing.Point(3, 7);
            this.btnLoadPath.Name = "btnLoadPath";
            this.btnLoadPath.Size = new System.Drawing.Size(85, 23);
            this.btnLoadPath.TabIndex = 0;
            this.btnLoadPath.Text = "Load Path";
            this.btnLoadPath.UseVisualStyleBackColor = false;
            this.btnLoadPath.Click += new System.EventHandler(this.btnLoadPath_Click);
            // 
            // btnPathPlot
            // 
            this.btnPathPlot.BackColor = System.Drawing.SystemColors.Control;
            this.btnPathPlot.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnPathPlot.Location = new System.Drawing.Point(185, 7);
            this.btnPathPlot.Name = "btnPathPlot";
            this.btnPathPlot.Size = new System.Drawing.Size(85, 23);
            this.btnPathPlot.TabIndex = 1;
            this.btnPathPlot.Text = "Path Plot";
            this.btnPathPlot.UseVisualStyleBackColor = false;
            this.btnPathPlot.Click += new System.EventHandler(this.btnPathPlot_Click);
            // 
            // btnMovePath
            // 
            this.btnMovePath.Location = new System.Drawing.Point(94, 7);
            this.btnMovePath.Name = "btnMovePath";
            this.btnMovePath.Size = new System.Drawing.Size(85, 23);
            this.btnMovePath.TabIndex = 2;
            this.btnMovePath.Text = "Move Path";
            this.btnMovePath.UseVisualStyleBackColor = true;
            this.btnMovePath.Click += new System.EventHandler(this.btnMovePath_Click);
            // 
            // btnResetPath
            // 
            this.btnResetPath.Location = new System.Drawing.Point(276, 7);
            this.btnResetPath.Name = "btnResetPath";
            this.btnResetPath.Size = new System.Drawing.Size(85, 23);
            this.btnResetPath.TabIndex = 3;
            this.btnResetPath.Text = "Reset Path";
            this.btnResetPath.UseVisualStyleBackColor = true;
            this.btnResetPath.Click += new System.EventHandler(this.btnResetPath_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.txtFreeCnt);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtCurCmd);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtPathCount);
            this.groupBox1.Controls.Add(this.txtRemain);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtCurIndex);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(3, 49);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(358, 112);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Path Status";
            // 
            // txtFreeCnt
            // 
            this.txtFreeCnt.Location = new System.Drawing.Point(254, 51);
            this.txtFreeCnt.Name = "txtFreeCnt";
            this.txtFreeCnt.ReadOnly = true;
            this.txtFreeCnt.Size = new System.Drawing.Size(100, 21);
            this.txtFreeCnt.TabIndex = 19;
            this.txtFreeCnt.Text = "0";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(195, 54);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 18;
            this.label5.Text = "FreeCnt:";
            // 
            // txtCurCmd
            // 
            this.txtCurCmd.Location = new System.Drawing.Point(254, 23);
            this.txtCurCmd.Name = "txtCurCmd";
            this.txtCurCmd.ReadOnly = true;
            this.txtCurCmd.Size = new System.Drawing.Size(100, 21);
            this.txtCurCmd.TabIndex = 17;
            this.txtCurCmd.Text = "0";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(195, 26);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 12);
            this.label4.TabIndex = 16;
            this.label4.Text = "CurCmd:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 81);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 12);
            this.label3.TabIndex = 15;
            this.label3.Text = "Path Count:";
            // 
            // txtPathCount
            // 
            this.txtPathCount.Location = new System.Drawing.Point(77, 78);
            this.txtPathCount.Name = "txtPathCount";
            this.txtPathCount.ReadOnly = true;
            this.txtPathCount.Size = new System.Drawing.Size(100, 21);
            this.txtPathCount.TabIndex = 14;
            this.txtPathCount.Text = "0";
            // 
            // txtRemain
            // 
            this.txtRemain.Location = new System.Drawing.Point(77, 51);
            this.txtRemain.Name = "txtRemain";
            this.txtRemain.ReadOnly = true;
            this.txtRemain.Size = new System.Drawing.Size(100, 21);
            this.txtRemain.TabIndex = 13;
            this.txtRemain.Text = "0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 12);
            this.label2.TabIndex = 12;
            this.label2.Text = "Remain:";
            // 
            // txtCurIndex
            // 
            this.txtCurIndex.Location = new System.Drawing.Point(77, 24);
            this.txtCurIndex.Name = "txtCurIndex";
            this.txtCurIndex.ReadOnly = true;
            this.txtCurIndex.Size = new System.Drawing.Size(100, 21);
            this.txtCurIndex.TabIndex = 11;
            this.txtCurIndex.Text = "0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 10;
            this.label1.Text = "CurIndex:";
            // 
            // GroupPathMotion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnResetPath);
            this.Controls.Add(this.btnMovePath);
            this.Controls.Add(this.btnPathPlot);
            this.Controls.Add(this.btnLoadPath);
            this.Name = "GroupPathMotion";
            this.Size = new System.Drawing.Size(370, 164);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
