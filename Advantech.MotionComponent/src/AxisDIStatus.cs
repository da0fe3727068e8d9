/*
 * Shows four digital-input lamps for one axis as a UserControl. Setting Axis runs InitDIStatus,
 * which shows only DI1 and DI2 for the PCI1220 and PCI1240 device types and all four inputs for
 * any other type, and sets the caption and tooltips to match. Refresh hands the lamp boxes and
 * image list to DIStatus_Refresh, which reads each bit through DiGetBit and sets the box image to
 * the Off or On entry. The static helpers take the controls as parameters, so the constructor
 * first gathers the designer controls into arrays and gives every lamp the Off image. No timer
 * runs here, so lamps change only when the caller refreshes.
 */
namespace Advantech.MotionComponent
{
    /// <summary>
    /// AxisDIStatus
    /// </summary>
    [System.Drawing.ToolboxBitmap(typeof(AxisDIStatus), "Resources.AxisDIStatus.bmp")]
    [System.ComponentModel.Designer(typeof(MyButtonDesigner))]
    [System.ComponentModel.DefaultProperty("Axis")]
    public class AxisDIStatus : System.Windows.Forms.UserControl
    {
        #region Member variables and components
        /// <summary>
        /// Axis
        /// </summary>
        private Axis m_Axis;
        /// <summary>
        /// The index of each label and picture box equals its DI bit number. The lamps are laid out
        /// right to left, with DI0 at the right and DI3 at the left.
        /// </summary>
        private System.Windows.Forms.Label[] m_lblDIArray = new System.Windows.Forms.Label[4];
        private System.Windows.Forms.PictureBox[] m_picBoxDIArray = new System.Windows.Forms.PictureBox[4];
        /// <summary>
        /// Alias of groupBox1, set in the constructor; InitDIStatus rewrites its caption to name
        /// the bit range that is shown.
        /// </summary>
        private System.Windows.Forms.GroupBox m_grpDI;
        /// <summary>
        /// Alias of toolTip_Operate, set in the constructor; InitDIStatus uses it to attach each
        /// visible label's text to its lamp.
        /// </summary>
        private System.Windows.Forms.ToolTip m_toolTipDI;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lbl_DI3;
        private System.Windows.Forms.PictureBox pbox_AxisDI3;
        private System.Windows.Forms.PictureBox pbox_AxisDI0;
        private System.Windows.Forms.PictureBox pbox_AxisDI1;
        private System.Windows.Forms.PictureBox pbox_AxisDI2;
        private System.Windows.Forms.Label lbl_DI2;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Label label83;
        /// <summary>
        /// pbox_AxisDILow and pbox_AxisDIHigh form the fixed legend beside the Off and On labels;
        /// their images come from resources, and no method here changes them.
        /// </summary>
        private System.Windows.Forms.PictureBox pbox_AxisDILow;
        private System.Windows.Forms.PictureBox pbox_AxisDIHigh;
        private System.Windows.Forms.Label lbl_DI0;
        private System.Windows.Forms.Label lbl_DI1;
        /// <summary>
        /// Index 0 holds the Off lamp and index 1 the On lamp; the constructor and DIStatus_Refresh
        /// select images only by these two indexes.
        /// </summary>
        private System.Windows.Forms.ImageList imageDIList;
        private System.Windows.Forms.ToolTip toolTip_Operate;
        #endregion

        /// <summary>
        /// Axis management
        /// </summary>
        [System.ComponentModel.Description("This AxisDIStatus belongs to which axis.")]
        [System.ComponentModel.Category("System")]
        public Axis Axis
        {
            get
            {
                return m_Axis;
            }
            set
            {
                m_Axis = value;
                // InitDIStatus does no null or handle check of its own, so it is gated here.
                // Setting null keeps the previous layout and caption.
                if (m_Axis != null && m_Axis.Handle != System.IntPtr.Zero)
                {
                    // This runs on every set with a usable handle, so the layout follows the
                    // device type of the newly assigned axis each time.
                    InitDIStatus(m_Axis, imageDIList, m_picBoxDIArray,m_lblDIArray, m_grpDI, m_toolTipDI);
                }
            }
        }
        /// <summary>
        /// Refresh AxisDIStatus
        /// </summary>
        public override void Refresh()
        {
            // Only the lamp images are updated; labels, caption and tooltips stay as the last
            // InitDIStatus call left them.
            DIStatus_Refresh(m_Axis, this.imageDIList, m_picBoxDIArray);
        }
        /// <summary>
        /// Refresh AxisDIstatus
        /// </summary>
        internal static void DIStatus_Refresh(Axis axis, System.Windows.Forms.ImageList imageDIList, System.Windows.Forms.PictureBox[] picBoxDIArray)
        {
            // Without a usable axis, every lamp keeps its last image.
            if (axis == null || axis.Handle == System.IntPtr.Zero)
            {
                return;
            }
            // DiGetBit writes bDI by ref, and the loop reuses it; its value is read only after the
            // call has returned 0.
            byte bDI = 0;
            System.Windows.Forms.PictureBox picureBox;
            // All four bits are read even on two-input card types, so the hidden boxes for DI0 and
            // DI3 are still updated.
            for (ushort i = 0; i < 4; i++)
            {
                // Only bits read with a return of 0 are redrawn; a failed read leaves that lamp
                // unchanged.
                if (axis.DiGetBit(i, ref bDI) == 0)
                {
                    picureBox = picBoxDIArray[i];
                    // Image must not be null here. The constructor gives every box an image before
                    // any refresh can run.
                    picureBox.Image.Dispose();
                    // On these two card types the lamp is inverted. bDI == 0 shows image 1
                    // (DI_On_32), and any nonzero value shows image 0 (DI_Off_32).
                    if (axis.MotionDevice.DeviceType == "PCI1240" || axis.MotionDevice.DeviceType=="PCI1220")
                    {
                        picureBox.Image =  (bDI == 0) ? imageDIList.Images[1] : imageDIList.Images[0];
                    }
                    else
                    {
                        // On other types only bDI == 1 lights the lamp; any other value shows Off.
                        picureBox.Image = (bDI == 1) ? imageDIList.Images[1] : imageDIList.Images[0];
                    }

                }
            }
        }
        /// <summary>
        /// Initial AxisDIStatus
        /// </summary>
        internal static void InitDIStatus(Axis axis, System.Windows.Forms.ImageList imageDIList, System.Windows.Forms.PictureBox[] picBoxDIArray, System.Windows.Forms.Label[] lblDIArray, System.Windows.Forms.GroupBox grpDI, System.Windows.Forms.ToolTip toopTipDI)
        {
            // axis and axis.MotionDevice must be non-null; the Axis setter checks only the axis
            // and its handle. These two types show only DI1 and DI2.
            if (axis.MotionDevice.DeviceType == "PCI1220" || axis.MotionDevice.DeviceType == "PCI1240")
            {
                // The caption names the range high bit first, which matches the right-to-left lamp
                // layout.
                grpDI.Text = "DI(2-1)";
                // Tooltips copy the label text, so renaming a label also changes its tooltip.
                toopTipDI.SetToolTip(picBoxDIArray[1], lblDIArray[1].Text);
                toopTipDI.SetToolTip(picBoxDIArray[2], lblDIArray[2].Text);

                // No tooltip is cleared here, so tooltips set earlier for a four-input axis stay
                // on the hidden DI0 and DI3 boxes.
                lblDIArray[0].Visible = false;
                lblDIArray[3].Visible = false;
                picBoxDIArray[0].Visible = false;
                picBoxDIArray[3].Visible = false;
            }
            else
            {
                // This branch covers every device type string other than the two checked above.
                grpDI.Text = "DI(3-0)";
                // Each tooltip equals its label text; for example, box 0 gets "DI0" from the
                // designer label.
                toopTipDI.SetToolTip(picBoxDIArray[0], lblDIArray[0].Text);
                toopTipDI.SetToolTip(picBoxDIArray[1], lblDIArray[1].Text);
                toopTipDI.SetToolTip(picBoxDIArray[2], lblDIArray[2].Text);
                toopTipDI.SetToolTip(picBoxDIArray[3], lblDIArray[3].Text);

                // DI0 and DI3 are made visible again so that reassigning a four-input axis after a
                // two-input one restores the full layout.
                lblDIArray[0].Visible = true;
                lblDIArray[3].Visible = true;
                picBoxDIArray[0].Visible = true;
                picBoxDIArray[3].Visible = true;
            }
        }
        /// <summary>
        /// Constructor
        /// </summary>
        public AxisDIStatus()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // These aliases can only be taken after InitializeComponent, because that call creates
            // groupBox1 and toolTip_Operate; the Axis setter later passes them to InitDIStatus.
            m_grpDI = groupBox1;
            m_toolTipDI = toolTip_Operate;

            // The arrays are filled in bit order, so swapping any pair would show one bit's state
            // under another bit's label.
            m_lblDIArray[0] = lbl_DI0;
            m_lblDIArray[1] = lbl_DI1;
            m_lblDIArray[2] = lbl_DI2;
            m_lblDIArray[3] = lbl_DI3;

            m_picBoxDIArray[0] = pbox_AxisDI0;
            m_picBoxDIArray[1] = pbox_AxisDI1;
            m_picBoxDIArray[2] = pbox_AxisDI2;
            m_picBoxDIArray[3] = pbox_AxisDI3;

            // Every lamp starts as image 0 (DI_Off_32), so DIStatus_Refresh always finds an image
            // to dispose.
            m_picBoxDIArray[0].Image = imageDIList.Images[0];
            m_picBoxDIArray[1].Image = imageDIList.Images[0];
            m_picBoxDIArray[2].Image = imageDIList.Images[0];
            m_picBoxDIArray[3].Image = imageDIList.Images[0];

        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposing the container also disposes imageDIList and toolTip_Operate, because
            // InitializeComponent created both with this.components.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AxisDIStatus));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lbl_DI0 = new System.Windows.Forms.Label();
            this.lbl_DI1 = new System.Windows.Forms.Label();
            this.lbl_DI2 = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.pbox_AxisDILow = new System.Windows.Forms.PictureBox();
            this.pbox_AxisDIHigh = new System.Windows.Forms.PictureBox();
            this.pbox_AxisDI0 = new System.Windows.Forms.PictureBox();
            this.pbox_AxisDI1 = new System.Windows.Forms.PictureBox();
            this.pbox_AxisDI2 = new System.Windows.Forms.PictureBox();
            this.pbox_AxisDI3 = new System.Windows.Forms.PictureBox();
            this.lbl_DI3 = new System.Windows.Forms.Label();
            this.imageDIList = new System.Windows.Forms.ImageList(this.components);
            this.toolTip_Operate = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_AxisDILow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_AxisDIHigh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_AxisDI0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_AxisDI1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_AxisDI2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_AxisDI3)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lbl_DI0);
            this.groupBox1.Controls.Add(this.lbl_DI1);
            this.groupBox1.Controls.Add(this.lbl_DI2);
            this.groupBox1.Controls.Add(this.label82);
            this.groupBox1.Controls.Add(this.label83);
            this.groupBox1.Controls.Add(this.pbox_AxisDILow);
            this.groupBox1.Controls.Add(this.pbox_AxisDIHigh);
            this.groupBox1.Controls.Add(this.pbox_AxisDI0);
            this.groupBox1.Controls.Add(this.pbox_AxisDI1);
            this.groupBox1.Controls.Add(this.pbox_AxisDI2);
            this.groupBox1.Controls.Add(this.pbox_AxisDI3);
            this.groupBox1.Controls.Add(this.lbl_DI3);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(250, 56);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "DI(3-0)";
            // 
            // lbl_DI0
            // 
            this.lbl_DI0.AutoSize = true;
            this.lbl_DI0.Font = new System.Drawing.Font("Times New Roman", 7F);
            this.lbl_DI0.Location = new System.Drawing.Point(168, 11);
            this.lbl_DI0.Name = "lbl_DI0";
            this.lbl_DI0.Size = new System.Drawing.Size(20, 12);
            this.lbl_DI0.TabIndex = 33;
            this.lbl_DI0.Text = "DI0";
            // 
            // lbl_DI1
            // 
            this.lbl_DI1.AutoSize = true;
            this.lbl_DI1.Font = new System.Drawing.Font("Times New Roman", 7F);
            this.lbl_DI1.Location = new System.Drawing.Point(117, 11);
            this.lbl_DI1.Name = "lbl_DI1";
            this.lbl_DI1.Size = new System.Drawing.Size(20, 12);
            this.lbl_DI1.TabIndex = 32;
            this.lbl_DI1.Text = "DI1";
            // 
            // lbl_DI2
            // 
            this.lbl_DI2.AutoSize = true;
            this.lbl_DI2.Font = new System.Drawing.Font("Times New Roman", 7F);
            this.lbl_DI2.Location = new System.Drawing.Point(66, 11);
            this.lbl_DI2.Name = "lbl_DI2";
            this.lbl_DI2.Size = new System.Drawing.Size(20, 12);
            this.lbl_DI2.TabIndex = 31;
            this.lbl_DI2.Text = "DI2";
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.label82.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label82.Location = new System.Drawing.Point(229, 36);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(23, 14);
            this.label82.TabIndex = 30;
            this.label82.Text = "Off";
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.label83.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label83.Location = new System.Drawing.Point(229, 11);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(21, 14);
            this.label83.TabIndex = 29;
            this.label83.Text = "On";
            // 
            // pbox_AxisDILow
            // 
            this.pbox_AxisDILow.BackColor = System.Drawing.SystemColors.Control;
            this.pbox_AxisDILow.Image = ((System.Drawing.Image)(resources.GetObject("pbox_AxisDILow.Image")));
            this.pbox_AxisDILow.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbox_AxisDILow.Location = new System.Drawing.Point(206, 31);
            this.pbox_AxisDILow.Name = "pbox_AxisDILow";
            this.pbox_AxisDILow.Size = new System.Drawing.Size(22, 22);
            this.pbox_AxisDILow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbox_AxisDILow.TabIndex = 28;
            this.pbox_AxisDILow.TabStop = false;
            // 
            // pbox_AxisDIHigh
            // 
            this.pbox_AxisDIHigh.Image = ((System.Drawing.Image)(resources.GetObject("pbox_AxisDIHigh.Image")));
            this.pbox_AxisDIHigh.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbox_AxisDIHigh.Location = new System.Drawing.Point(206, 8);
            this.pbox_AxisDIHigh.Name = "pbox_AxisDIHigh";
            this.pbox_AxisDIHigh.Size = new System.Drawing.Size(22, 22);
            this.pbox_AxisDIHigh.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbox_AxisDIHigh.TabIndex = 27;
            this.pbox_AxisDIHigh.TabStop = false;
            // 
            // pbox_AxisDI0
            // 
            this.pbox_AxisDI0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbox_AxisDI0.Location = new System.Drawing.Point(167, 27);
            this.pbox_AxisDI0.Name = "pbox_AxisDI0";
            this.pbox_AxisDI0.Size = new System.Drawing.Size(22, 22);
            this.pbox_AxisDI0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbox_AxisDI0.TabIndex = 15;
            this.pbox_AxisDI0.TabStop = false;
            // 
            // pbox_AxisDI1
            // 
            this.pbox_AxisDI1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbox_AxisDI1.Location = new System.Drawing.Point(116, 27);
            this.pbox_AxisDI1.Name = "pbox_AxisDI1";
            this.pbox_AxisDI1.Size = new System.Drawing.Size(22, 22);
            this.pbox_AxisDI1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbox_AxisDI1.TabIndex = 14;
            this.pbox_AxisDI1.TabStop = false;
            // 
            // pbox_AxisDI2
            // 
            this.pbox_AxisDI2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbox_AxisDI2.Location = new System.Drawing.Point(65, 27);
            this.pbox_AxisDI2.Name = "pbox_AxisDI2";
            this.pbox_AxisDI2.Size = new System.Drawing.Size(22, 22);
            this.pbox_AxisDI2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbox_AxisDI2.TabIndex = 13;
            this.pbox_AxisDI2.TabStop = false;
            // 
            // pbox_AxisDI3
            // 
            this.pbox_AxisDI3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbox_AxisDI3.Location = new System.Drawing.Point(14, 27);
            this.pbox_AxisDI3.Name = "pbox_AxisDI3";
            this.pbox_AxisDI3.Size = new System.Drawing.Size(22, 22);
            this.pbox_AxisDI3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbox_AxisDI3.TabIndex = 12;
            this.pbox_AxisDI3.TabStop = false;
            // 
            // lbl_DI3
            // 
            this.lbl_DI3.AutoSize = true;
            this.lbl_DI3.Font = new System.Drawing.Font("Times New Roman", 7F);
            this.lbl_DI3.Location = new System.Drawing.Point(15, 11);
            this.lbl_DI3.Name = "lbl_DI3";
            this.lbl_DI3.Size = new System.Drawing.Size(20, 12);
            this.lbl_DI3.TabIndex = 0;
            this.lbl_DI3.Text = "DI3";
            // 
            // imageDIList
            // 
            this.imageDIList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageDIList.ImageStream")));
            this.imageDIList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageDIList.Images.SetKeyName(0, "DI_Off_32.png");
            this.imageDIList.Images.SetKeyName(1, "DI_On_32.png");
            // 
            // AxisDIStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "AxisDIStatus";
            this.Size = new System.Drawing.Size(250, 56);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_AxisDILow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_AxisDIHigh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_AxisDI0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_AxisDI1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_AxisDI2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_AxisDI3)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion



    }//class
}//namespace
