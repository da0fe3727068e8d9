/*
 * Shows twelve LED indicators for one motion axis by reading the axis's motion IO word and mapping
 * chosen bits to on, off or not-available images. Setting Axis applies a per-model layout through
 * InitIOStatus. Each later Refresh call reads GetMotionIO and swaps the LED images through
 * IOStatus_Refresh. Both static helpers take the image list and LED arrays as parameters, so the
 * constructor must fill LedArray and LblLedArray, and give every LED an image, before either
 * helper runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Advantech.MotionComponent
{
    #region AxisIOStatus UserControl
    /// <summary>
    /// An IO status display UserControl.
    /// </summary>
    [ToolboxBitmap(typeof(AxisIOStatus), "Resources.AxisIOStatus.bmp")]
    [System.ComponentModel.Designer(typeof(MyButtonDesigner))]
    [System.ComponentModel.DefaultProperty("Axis")]
    public class AxisIOStatus : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Stays null until a caller sets Axis, so Refresh does nothing on a freshly created
        /// control.
        /// </summary>
        private Axis m_Axis = null;

        /// <summary>
        /// This axis to be monitored.
        /// </summary>
        [System.ComponentModel.Description("This AxisIOStatus belongs to which axis.")]
        [System.ComponentModel.Category("System")]
        public Axis Axis
        {
            get { return m_Axis; }
            set
            {
                m_Axis = value;
                // The per-model layout is applied only when the axis has an open handle. Setting
                // null just clears the axis and leaves the LEDs as they were.
                if (m_Axis != null && m_Axis.Handle != IntPtr.Zero)
                {
                    // Runs on every set, including setting the same axis again, and only touches
                    // LEDs 0 and 5 and their labels; the other LEDs keep whatever the last refresh
                    // showed until Refresh is called.
                    InitIOStatus(m_Axis, imageLEDList, LedArray, LblLedArray);
                }
            }
        }

        /// <summary>
        /// Update all status once.
        /// </summary>
        public override void Refresh()
        {
            // base.Refresh is not called, so this only reads the axis and reassigns LED images;
            // the new images are what the user sees change.
            IOStatus_Refresh(m_Axis, imageLEDList, LedArray);
        }

        /// <summary>
        /// Different motion device has its special IO status. If device not supported, display N/A.
        /// </summary>
        internal static void IOStatus_Refresh(Axis axis, System.Windows.Forms.ImageList imageLEDList, PictureBox[] ledArray)
        {
            // Without an axis or an open handle this does nothing.
            if (axis == null || axis.Handle == IntPtr.Zero) return;

            // Filled by reference from the axis and read only when errCode is 0, so the starting
            // zero is never shown as a real state.
            uint MotionIO = 0;
            uint errCode = axis.GetMotionIO(ref MotionIO);
            // Models without RDY and DIR keep the not-available image on LEDs 0 and 5.
            string deviceName = axis.MotionDevice.DeviceType;
            // The match is exact and case-sensitive, and any other name, including an unlisted
            // model, counts as having RDY and DIR, so LEDs 0 and 5 then follow bits 0 and 5.
            bool lacksRdyDir = (deviceName == "PCI1240" || deviceName == "PCI1220");
            // If the read fails, no LED changes, so the display keeps the last good state.
            if (errCode == 0)
            {
                // LEDs 0 and 5 are skipped for these models because their not-available image
                // stays on screen; disposing it while still displayed would leave the LED with a
                // released image to paint.
                for (int i = 0; i < 12; i++)
                {
                    // Each LED's current image is disposed before a new one is assigned, so all
                    // twelve must already hold an image. The constructor gives every LED Images[0]
                    // for this reason.
                    if (lacksRdyDir && (i == 0 || i == 5)) continue;
                    ledArray[i].Image.Dispose();
                }
                // LEDs 0 to 6 read bits 0 to 6 in order, but LEDs 7 to 11 read bits 9, 13, 14, 16
                // and 17. For example, MotionIO 0x2001 sets bits 0 and 13, which lights RDY (LED
                // 0) and INP (LED 8) and leaves the other ten off.
                if (!lacksRdyDir) ledArray[0].Image = ((MotionIO & (0x01 << 0)) > 0x0 ? imageLEDList.Images[1] : imageLEDList.Images[0]);
                ledArray[1].Image = ((MotionIO & (0x01 << 1)) > 0x0 ? imageLEDList.Images[1] : imageLEDList.Images[0]);
                ledArray[2].Image = ((MotionIO & (0x01 << 2)) > 0x0 ? imageLEDList.Images[1] : imageLEDList.Images[0]);
                ledArray[3].Image = ((MotionIO & (0x01 << 3)) > 0x0 ? imageLEDList.Images[1] : imageLEDList.Images[0]);
                ledArray[4].Image = ((MotionIO & (0x01 << 4)) > 0x0 ? imageLEDList.Images[1] : imageLEDList.Images[0]);
                if (!lacksRdyDir) ledArray[5].Image = ((MotionIO & (0x01 << 5)) > 0x0 ? imageLEDList.Images[1] : imageLEDList.Images[0]);
                ledArray[6].Image = ((MotionIO & (0x01 << 6)) > 0x0 ? imageLEDList.Images[1] : imageLEDList.Images[0]);
                // Bits 7, 8, 10 to 12, 15 and those above 17 are never shown. For example,
                // MotionIO 0x200 sets only bit 9, which lights EZ (LED 7) and turns all the others
                // off.
                ledArray[7].Image = ((MotionIO & (0x01 << 9)) > 0x0 ? imageLEDList.Images[1] : imageLEDList.Images[0]);
                ledArray[8].Image = ((MotionIO & (0x01 << 13)) > 0x0 ? imageLEDList.Images[1] : imageLEDList.Images[0]);
                ledArray[9].Image = ((MotionIO & (0x01 << 14)) > 0x0 ? imageLEDList.Images[1] : imageLEDList.Images[0]);
                // Bits 16 and 17 drive the SLMT+ and SLMT- indicators, which sit at LEDs 10 and 11
                // beside their labels.
                ledArray[10].Image = ((MotionIO & (0x01 << 16)) > 0x0 ? imageLEDList.Images[1] : imageLEDList.Images[0]);
                ledArray[11].Image = ((MotionIO & (0x01 << 17)) > 0x0 ? imageLEDList.Images[1] : imageLEDList.Images[0]);
            }
        }

        /// <summary>
        /// Only LEDs 0 (RDY) and 5 (DIR) depend on the device model. For a device type not listed
        /// here, nothing changes.
        /// </summary>
        internal static void InitIOStatus(Axis axis, System.Windows.Forms.ImageList imageLEDList, PictureBox[] ledArray, Label[] lblLedArray)
        {
            // The axis must not be null here; the Axis setter only calls this after checking the
            // axis and its handle.
            string deviceName = axis.MotionDevice.DeviceType;
            switch (deviceName)
            {
                // These two names must match the pair tested in IOStatus_Refresh. Adding a model
                // without RDY and DIR means updating both places, or each refresh would overwrite
                // the not-available image on LEDs 0 and 5.
                case "PCI1240":
                case "PCI1220":
                    // These two models lack RDY and DIR, so those LEDs show the not-available
                    // image and are disabled along with their labels.
                    ledArray[0].Image = imageLEDList.Images[2];
                    ledArray[5].Image = imageLEDList.Images[2];
                    ledArray[0].Enabled = false; // disable the control
                    ledArray[5].Enabled = false; // disable the control
                    lblLedArray[0].Enabled = false;
                    lblLedArray[5].Enabled = false;

                    break;
                // Every model listed here gets the same treatment, so adding a model with RDY and
                // DIR only needs a new case label.
                case "PCI1245":
                case "PCI1245T":
                case "PCI1265":
                case "PCI1285":
                case "PCI1285T":
                case "PCI1245E":
                case "PCI1245V":
                case "PCIE1245":
                case "PCIE1245E":
                case "PCIE1245V":
                case "PCI1285E":
                case "PCI1245L":
                case "PCI1285HT":
                case "V_PCI1245":
                case "V_PCI1265":
                case "V_PCI1285":
                case "V_PCI1245E":
                case "V_PCI1245V":
                case "V_PCI1285E":
                case "V_PCI1245L":
                    // This re-enables RDY and DIR in case an earlier axis of a model without them
                    // greyed them out.
                    ledArray[0].Image = imageLEDList.Images[0];
                    ledArray[5].Image = imageLEDList.Images[0];
                    ledArray[0].Enabled = true; // enable the control
                    ledArray[5].Enabled = true; // enable the control
                    lblLedArray[0].Enabled = true;
                    lblLedArray[5].Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// Owns the image list created in InitializeComponent, so disposing it in Dispose also
        /// releases the LED images held in the list.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.PictureBox pboxLED_0;
        private System.Windows.Forms.Label lbl_RDY;
        private System.Windows.Forms.Label lbl_ALM;
        private System.Windows.Forms.PictureBox pboxLED_6;
        private System.Windows.Forms.Label lbl_EMG;
        private System.Windows.Forms.PictureBox pboxLED_5;
        private System.Windows.Forms.Label lbl_DIR;
        private System.Windows.Forms.PictureBox pboxLED_4;
        private System.Windows.Forms.Label lbl_ORG;
        private System.Windows.Forms.PictureBox pboxLED_3;
        private System.Windows.Forms.Label lbl_LMT1;
        private System.Windows.Forms.PictureBox pboxLED_2;
        private System.Windows.Forms.Label lbl_LMT0;
        private System.Windows.Forms.PictureBox pboxLED_1;
        private System.Windows.Forms.PictureBox pboxLED_11;
        private System.Windows.Forms.Label lbl_SLMT1;
        private System.Windows.Forms.PictureBox pboxLED_10;
        private System.Windows.Forms.Label lbl_SLMT0;
        private System.Windows.Forms.PictureBox pboxLED_9;
        private System.Windows.Forms.Label lbl_SVON;
        private System.Windows.Forms.PictureBox pboxLED_8;
        private System.Windows.Forms.Label lbl_INP;
        private System.Windows.Forms.PictureBox pboxLED_7;
        private System.Windows.Forms.Label lbl_EZ;
        /// <summary>
        /// Holds exactly three images in a fixed order. Both helpers and the constructor index it
        /// directly, so reordering or removing images changes what every LED shows.
        /// </summary>
        private System.Windows.Forms.ImageList imageLEDList;
        /// <summary>
        /// The LED and label arrays are fixed at 12, and the loops in this class assume that count.
        /// </summary>
        private PictureBox[] LedArray = new PictureBox[12];
        /// <summary>
        /// Used only by InitIOStatus to grey out or restore the RDY and DIR labels; refresh never
        /// reads it.
        /// </summary>
        private Label[] LblLedArray = new Label[12];

        /// <summary>
        /// Constructor
        /// </summary>
        public AxisIOStatus()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // LedArray[i] must sit beside LblLedArray[i], and index i must match the bit that
            // IOStatus_Refresh assigns to it. Reordering either list breaks that pairing.
            LedArray[0] = pboxLED_0; LedArray[1] = pboxLED_1; LedArray[2] = pboxLED_2; LedArray[3] = pboxLED_3;
            LedArray[4] = pboxLED_4; LedArray[5] = pboxLED_5; LedArray[6] = pboxLED_6; LedArray[7] = pboxLED_7;
            LedArray[8] = pboxLED_8; LedArray[9] = pboxLED_9; LedArray[10] = pboxLED_10; LedArray[11] = pboxLED_11;

            // Replaces the images the designer loaded from resources, so every LED starts in the
            // off state. It also ensures every LED holds an image that the first refresh can
            // dispose.
            for (int i = 0; i < 12; i++)
            {
                // Images[0] is the off LED, Images[1] the on LED, and Images[2] the not-available
                // LED.
                LedArray[i].Image = imageLEDList.Images[0];
            }
            // Labels 10 and 11 read SLMT+ and SLMT-, matching bits 16 and 17 in IOStatus_Refresh.
            LblLedArray[0] = lbl_RDY; LblLedArray[1] = lbl_ALM; LblLedArray[2] = lbl_LMT0; LblLedArray[3] = lbl_LMT1;
            LblLedArray[4] = lbl_ORG; LblLedArray[5] = lbl_DIR; LblLedArray[6] = lbl_EMG; LblLedArray[7] = lbl_EZ;
            LblLedArray[8] = lbl_INP; LblLedArray[9] = lbl_SVON; LblLedArray[10] = lbl_SLMT0; LblLedArray[11] = lbl_SLMT1;
        }

        /// <summary>
        /// Release the resources used by axis.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // On the finalizer path, where disposing is false, only the base class runs, since
            // managed components may already be gone.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Runs on both paths; the base control then disposes the group box and the LED and
            // label controls it holds.
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Method required for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AxisIOStatus));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pboxLED_11 = new System.Windows.Forms.PictureBox();
            this.lbl_SLMT1 = new System.Windows.Forms.Label();
            this.pboxLED_10 = new System.Windows.Forms.PictureBox();
            this.lbl_SLMT0 = new System.Windows.Forms.Label();
            this.pboxLED_9 = new System.Windows.Forms.PictureBox();
            this.lbl_SVON = new System.Windows.Forms.Label();
            this.pboxLED_8 = new System.Windows.Forms.PictureBox();
            this.lbl_INP = new System.Windows.Forms.Label();
            this.pboxLED_7 = new System.Windows.Forms.PictureBox();
            this.lbl_EZ = new System.Windows.Forms.Label();
            this.pboxLED_6 = new System.Windows.Forms.PictureBox();
            this.lbl_EMG = new System.Windows.Forms.Label();
            this.pboxLED_5 = new System.Windows.Forms.PictureBox();
            this.lbl_DIR = new System.Windows.Forms.Label();
            this.pboxLED_4 = new System.Windows.Forms.PictureBox();
            this.lbl_ORG = new System.Windows.Forms.Label();
            this.pboxLED_3 = new System.Windows.Forms.PictureBox();
            this.lbl_LMT1 = new System.Windows.Forms.Label();
            this.pboxLED_2 = new System.Windows.Forms.PictureBox();
            this.lbl_LMT0 = new System.Windows.Forms.Label();
            this.pboxLED_1 = new System.Windows.Forms.PictureBox();
            this.lbl_ALM = new System.Windows.Forms.Label();
            this.pboxLED_0 = new System.Windows.Forms.PictureBox();
            this.lbl_RDY = new System.Windows.Forms.Label();
            this.imageLEDList = new System.Windows.Forms.ImageList(this.components);
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pboxLED_11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxLED_10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxLED_9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxLED_8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxLED_7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxLED_6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxLED_5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxLED_4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxLED_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxLED_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxLED_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxLED_0)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pboxLED_11);
            this.groupBox1.Controls.Add(this.lbl_SLMT1);
            this.groupBox1.Controls.Add(this.pboxLED_10);
            this.groupBox1.Controls.Add(this.lbl_SLMT0);
            this.groupBox1.Controls.Add(this.pboxLED_9);
            this.groupBox1.Controls.Add(this.lbl_SVON);
            this.groupBox1.Controls.Add(this.pboxLED_8);
            this.groupBox1.Controls.Add(this.lbl_INP);
            this.groupBox1.Controls.Add(this.pboxLED_7);
            this.groupBox1.Controls.Add(this.lbl_EZ);
            this.groupBox1.Controls.Add(this.pboxLED_6);
            this.groupBox1.Controls.Add(this.lbl_EMG);
            this.groupBox1.Controls.Add(this.pboxLED_5);
            this.groupBox1.Controls.Add(this.lbl_DIR);
            this.groupBox1.Controls.Add(this.pboxLED_4);
            this.groupBox1.Controls.Add(this.lbl_ORG);
            this.groupBox1.Controls.Add(this.pboxLED_3);
            this.groupBox1.Controls.Add(this.lbl_LMT1);
            this.groupBox1.Controls.Add(this.pboxLED_2);
            this.groupBox1.Controls.Add(this.lbl_LMT0);
            this.groupBox1.Controls.Add(this.pboxLED_1);
            this.groupBox1.Controls.Add(this.lbl_ALM);
            this.groupBox1.Controls.Add(this.pboxLED_0);
            this.groupBox1.Controls.Add(this.lbl_RDY);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(90, 286);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "I/O Status";

            // 
            // pboxLED_11
            // 
            this.pboxLED_11.Image = ((System.Drawing.Image)(resources.GetObject("pboxLED_11.Image")));
            this.pboxLED_11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pboxLED_11.Location = new System.Drawing.Point(56, 255);
            this.pboxLED_11.Name = "pboxLED_11";
            this.pboxLED_11.Size = new System.Drawing.Size(19, 19);
            this.pboxLED_11.TabIndex = 44;
            this.pboxLED_11.TabStop = false;
            // 
            // lbl_SLMT1
            // 
            this.lbl_SLMT1.Location = new System.Drawing.Point(6, 258);
            this.lbl_SLMT1.Name = "lbl_SLMT1";
            this.lbl_SLMT1.Size = new System.Drawing.Size(50, 12);
            this.lbl_SLMT1.TabIndex = 43;
            this.lbl_SLMT1.Text = "SLMT-";
            // 
            // pboxLED_10
            // 
            this.pboxLED_10.Image = ((System.Drawing.Image)(resources.GetObject("pboxLED_10.Image")));
            this.pboxLED_10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pboxLED_10.Location = new System.Drawing.Point(56, 234);
            this.pboxLED_10.Name = "pboxLED_10";
            this.pboxLED_10.Size = new System.Drawing.Size(19, 19);
            this.pboxLED_10.TabIndex = 42;
            this.pboxLED_10.TabStop = false;
            // 
            // lbl_SLMT0
            // 
            this.lbl_SLMT0.Location = new System.Drawing.Point(6, 237);
            this.lbl_SLMT0.Name = "lbl_SLMT0";
            this.lbl_SLMT0.Size = new System.Drawing.Size(50, 12);
            this.lbl_SLMT0.TabIndex = 41;
            this.lbl_SLMT0.Text = "SLMT+";
            // 
            // pboxLED_9
            // 
            this.pboxLED_9.Image = ((System.Drawing.Image)(resources.GetObject("pboxLED_9.Image")));
            this.pboxLED_9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pboxLED_9.Location = new System.Drawing.Point(56, 213);
            this.pboxLED_9.Name = "pboxLED_9";
            this.pboxLED_9.Size = new System.Drawing.Size(19, 19);
            this.pboxLED_9.TabIndex = 40;
            this.pboxLED_9.TabStop = false;
            // 
            // lbl_SVON
            // 
            this.lbl_SVON.Location = new System.Drawing.Point(6, 216);
            this.lbl_SVON.Name = "lbl_SVON";
            this.lbl_SVON.Size = new System.Drawing.Size(50, 12);
            this.lbl_SVON.TabIndex = 39;
            this.lbl_SVON.Text = "SVON";
            // 
            // pboxLED_8
            // 
            this.pboxLED_8.Image = ((System.Drawing.Image)(resources.GetObject("pboxLED_8.Image")));
            this.pboxLED_8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pboxLED_8.Location = new System.Drawing.Point(56, 192);
            this.pboxLED_8.Name = "pboxLED_8";
            this.pboxLED_8.Size = new System.Drawing.Size(19, 19);
            this.pboxLED_8.TabIndex = 38;
            this.pboxLED_8.TabStop = false;
            // 
            // lbl_INP
            // 
            this.lbl_INP.Location = new System.Drawing.Point(6, 195);
            this.lbl_INP.Name = "lbl_INP";
            this.lbl_INP.Size = new System.Drawing.Size(50, 12);
            this.lbl_INP.TabIndex = 37;
            this.lbl_INP.Text = "INP";
            // 
            // pboxLED_7
            // 
            this.pboxLED_7.Image = ((System.Drawing.Image)(resources.GetObject("pboxLED_7.Image")));
            this.pboxLED_7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pboxLED_7.Location = new System.Drawing.Point(56, 171);
            this.pboxLED_7.Name = "pboxLED_7";
            this.pboxLED_7.Size = new System.Drawing.Size(19, 19);
            this.pboxLED_7.TabIndex = 36;
            this.pboxLED_7.TabStop = false;
            // 
            // lbl_EZ
            // 
            this.lbl_EZ.Location = new System.Drawing.Point(6, 174);
            this.lbl_EZ.Name = "lbl_EZ";
            this.lbl_EZ.Size = new System.Drawing.Size(50, 12);
            this.lbl_EZ.TabIndex = 35;
            this.lbl_EZ.Text = "EZ";
            // 
            // pboxLED_6
            // 
            this.pboxLED_6.Image = ((System.Drawing.Image)(resources.GetObject("pboxLED_6.Image")));
            this.pboxLED_6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pboxLED_6.Location = new System.Drawing.Point(56, 150);
            this.pboxLED_6.Name = "pboxLED_6";
            this.pboxLED_6.Size = new System.Drawing.Size(19, 19);
            this.pboxLED_6.TabIndex = 34;
            this.pboxLED_6.TabStop = false;
            // 
            // lbl_EMG
            // 
            this.lbl_EMG.Location = new System.Drawing.Point(6, 153);
            this.lbl_EMG.Name = "lbl_EMG";
            this.lbl_EMG.Size = new System.Drawing.Size(50, 12);
            this.lbl_EMG.TabIndex = 33;
            this.lbl_EMG.Text = "EMG";
            // 
            // pboxLED_5
            // 
            this.pboxLED_5.Image = ((System.Drawing.Image)(resources.GetObject("pboxLED_5.Image")));
            this.pboxLED_5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pboxLED_5.Location = new System.Drawing.Point(56, 129);
            this.pboxLED_5.Name = "pboxLED_5";
            this.pboxLED_5.Size = new System.Drawing.Size(19, 19);
            this.pboxLED_5.TabIndex = 32;
            this.pboxLED_5.TabStop = false;
            // 
            // lbl_DIR
            // 
            this.lbl_DIR.Location = new System.Drawing.Point(6, 132);
            this.lbl_DIR.Name = "lbl_DIR";
            this.lbl_DIR.Size = new System.Drawing.Size(50, 12);
            this.lbl_DIR.TabIndex = 31;
            this.lbl_DIR.Text = "DIR";
            // 
            // pboxLED_4
            // 
            this.pboxLED_4.Image = ((System.Drawing.Image)(resources.GetObject("pboxLED_4.Image")));
            this.pboxLED_4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pboxLED_4.Location = new System.Drawing.Point(56, 108);
            this.pboxLED_4.Name = "pboxLED_4";
            this.pboxLED_4.Size = new System.Drawing.Size(19, 19);
            this.pboxLED_4.TabIndex = 30;
            this.pboxLED_4.TabStop = false;
            // 
            // lbl_ORG
            // 
            this.lbl_ORG.Location = new System.Drawing.Point(6, 111);
            this.lbl_ORG.Name = "lbl_ORG";
            this.lbl_ORG.Size = new System.Drawing.Size(50, 12);
            this.lbl_ORG.TabIndex = 29;
            this.lbl_ORG.Text = "ORG";
            // 
            // pboxLED_3
            // 
            this.pboxLED_3.Image = ((System.Drawing.Image)(resources.GetObject("pboxLED_3.Image")));
            this.pboxLED_3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pboxLED_3.Location = new System.Drawing.Point(56, 87);
            this.pboxLED_3.Name = "pboxLED_3";
            this.pboxLED_3.Size = new System.Drawing.Size(19, 19);
            this.pboxLED_3.TabIndex = 28;
            this.pboxLED_3.TabStop = false;
            // 
            // lbl_LMT1
            // 
            this.lbl_LMT1.Location = new System.Drawing.Point(6, 90);
            this.lbl_LMT1.Name = "lbl_LMT1";
            this.lbl_LMT1.Size = new System.Drawing.Size(50, 12);
            this.lbl_LMT1.TabIndex = 27;
            this.lbl_LMT1.Text = "LMT-";
            // 
            // pboxLED_2
            // 
            this.pboxLED_2.Image = ((System.Drawing.Image)(resources.GetObject("pboxLED_2.Image")));
            this.pboxLED_2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pboxLED_2.Location = new System.Drawing.Point(56, 66);
            this.pboxLED_2.Name = "pboxLED_2";
            this.pboxLED_2.Size = new System.Drawing.Size(19, 19);
            this.pboxLED_2.TabIndex = 26;
            this.pboxLED_2.TabStop = false;
            // 
            // lbl_LMT0
            // 
            this.lbl_LMT0.Location = new System.Drawing.Point(6, 69);
            this.lbl_LMT0.Name = "lbl_LMT0";
            this.lbl_LMT0.Size = new System.Drawing.Size(50, 12);
            this.lbl_LMT0.TabIndex = 25;
            this.lbl_LMT0.Text = "LMT+";
            // 
            // pboxLED_1
            // 
            this.pboxLED_1.Image = ((System.Drawing.Image)(resources.GetObject("pboxLED_1.Image")));
            this.pboxLED_1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pboxLED_1.Location = new System.Drawing.Point(56, 45);
            this.pboxLED_1.Name = "pboxLED_1";
            this.pboxLED_1.Size = new System.Drawing.Size(19, 19);
            this.pboxLED_1.TabIndex = 24;
            this.pboxLED_1.TabStop = false;
            // 
            // lbl_ALM
            // 
            this.lbl_ALM.Location = new System.Drawing.Point(6, 48);
            this.lbl_ALM.Name = "lbl_ALM";
            this.lbl_ALM.Size = new System.Drawing.Size(50, 12);
            this.lbl_ALM.TabIndex = 23;
            this.lbl_ALM.Text = "ALM";

            // 
            // pboxLED_0
            // 
            this.pboxLED_0.Image = ((System.Drawing.Image)(resources.GetObject("pboxLED_0.Image")));
            this.pboxLED_0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pboxLED_0.Location = new System.Drawing.Point(56, 24);
            this.pboxLED_0.Name = "pboxLED_0";
            this.pboxLED_0.Size = new System.Drawing.Size(19, 19);
            this.pboxLED_0.TabIndex = 22;
            this.pboxLED_0.TabStop = false;
            // 
            // lbl_RDY
            // 
            this.lbl_RDY.Location = new System.Drawing.Point(6, 27);
            this.lbl_RDY.Name = "lbl_RDY";
            this.lbl_RDY.Size = new System.Drawing.Size(50, 12);
            this.lbl_RDY.TabIndex = 0;
            this.lbl_RDY.Text = "RDY";
            // 
            // imageLEDList
            // 
            this.imageLEDList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageLEDList.ImageStream")));
            this.imageLEDList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageLEDList.Images.SetKeyName(0, "Led_Off.bmp");
            this.imageLEDList.Images.SetKeyName(1, "Led_On.bmp");
            this.imageLEDList.Images.SetKeyName(2, "Led_no.bmp");
            // 
            // AxisIOStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "AxisIOStatus";
            this.Size = new System.Drawing.Size(90, 286);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pboxLED_11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxLED_10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxLED_9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxLED_8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxLED_7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxLED_6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxLED_5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxLED_4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxLED_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxLED_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxLED_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxLED_0)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
    #endregion
}
