/*
 * Provides a Windows Forms test panel for a single motion axis. It collects speed and motion
 * settings from designer text boxes, radio buttons and a combo box into two parameter structs, and
 * hands them to the AxisMotion and AxisSpeedParams helpers. It also sends stop, reset, counter and
 * digital-output commands straight to the Axis object. The Axis property must be set before any
 * button has an effect, because every handler except the parameter and refresh calls returns early
 * on a null axis or a zero handle. A caller's periodic Refresh pulls live LED, DI/DO, position and
 * state values into the display. Back-and-forth runs live on worker threads kept in a per-PhyID
 * array, which both Stop and Dispose inspect.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using Advantech.Motion;


namespace Advantech.MotionComponent
{
    /// <summary>
    /// The bitmap is loaded from an embedded resource for the toolbox icon, and DefaultProperty
    /// makes Axis the property selected first in a property grid.
    /// </summary>
    [ToolboxBitmap(typeof(AxisMotionTest), "Resources.AxisMotionTest.bmp")]
    [Designer(typeof(MyButtonDesigner))]
    [DefaultProperty("Axis")]
    public class AxisMotionTest : UserControl
    {
        //Private Field
        private Axis m_Axis;
        /// <summary>
        /// When this is true, clicking or entering a numeric text box opens a keypad form.
        /// </summary>
        private bool m_ShowNumKeypad;

        // i/o status array                                                                 
        private PictureBox[] m_IOLedArray       = new PictureBox[12];
        /// <summary>
        /// Labels pair index-for-index with m_IOLedArray, so slot i holds both the indicator and
        /// its caption, running from RDY at 0 to SLMT- at 11; both arrays go to InitIOStatus
        /// together.
        /// </summary>
        private Label[]      m_lblIOArray       = new Label[12];  
        /// <summary>
        /// Set to the designer's toolTip_Operate in the constructor and passed to both the DI and
        /// DO init calls.
        /// </summary>
        private ToolTip      m_toolTip;
        // di status array
        private GroupBox     m_grpDI;
        /// <summary>
        /// Index i holds the caption of input DIi, in the same order as m_picBoxDIArray.
        /// </summary>
        private Label[]      m_lblDIArray       = new Label[4];
        /// <summary>
        /// Index i holds the picture box of input DIi; each starts with the off image from
        /// imageDIList.
        /// </summary>
        private PictureBox[] m_picBoxDIArray    = new PictureBox[4];        
        // do status array
        private GroupBox     m_grpDO;                
        /// <summary>
        /// Index 0 holds the OUT4 caption and index 3 holds OUT7, so the slot number is the output
        /// number minus 4.
        /// </summary>
        private Label[]      m_lblDOArray       = new Label[4];      
        /// <summary>
        /// Same order as m_lblDOArray: slot 0 is OUT4 and slot 3 is OUT7.
        /// </summary>
        private PictureBox[] m_picBoxDOArray    = new PictureBox [4];    
        // current status
        private TextBox[]    m_txtPositionArray = new TextBox[2];    
        /// <summary>
        /// Index 0 is the axis-state box and index 1 the command-velocity box. The position array
        /// above is ordered command at 0 and feedback at 1; Refresh passes both to their helpers in
        /// that order.
        /// </summary>
        private TextBox[]    m_txtCurrentStatusArray = new TextBox[2];   

        /// <summary>
        /// Used as a value type: its fields are assigned without the field itself ever being
        /// created with new. Each AxisMotion call without ref therefore gets a copy taken at call
        /// time, so axis and direction must be written here before the call.
        /// </summary>
        AXISMOTION_COMS      m_AxisMotionComs;        // motion AXIS_MOTION_COMS
        /// <summary>
        /// Holds the four speed text boxes as txtName 0 to 3 (VelLow, VelHigh, Acc, Dec) and the
        /// two speed-pattern radio buttons as rdoName 0 Trapezia and 1 S-curve.
        /// </summary>
        AXISSPEEDPARAMS_COMS m_AxisSpeedParamsComs;   // SpeedParams_COMS       
        
        /// <summary>
        /// Holds one back-and-forth worker per axis, indexed by PhyID.
        /// </summary>
        private Thread[] m_ThreadArray = new Thread[8];

        [Description("This AxisMotionTest belongs to which axis."), Category("System")]
        public Axis Axis
        {
            get { return m_Axis; }
            set 
            { 
                m_Axis = value;  

                // Both parameter structs keep their own copy of the axis reference. They must be
                // updated here every time the axis changes, or moves and speed settings would go
                // to the previous axis.
                m_AxisMotionComs.axis = m_Axis;
                m_AxisSpeedParamsComs.axis = m_Axis;

                // The I/O displays are set up only for an axis that has an open handle. With a
                // null axis, the LEDs keep their default off images.
                if (m_Axis != null && m_Axis.Handle != IntPtr.Zero)
                {
                    // The three init calls receive the image lists whose index 0 is the off image
                    // and index 1 the on image; the LED list also has a third entry, keyed Led_no.
                    AxisIOStatus.InitIOStatus(m_Axis, imageLEDList, m_IOLedArray, m_lblIOArray);
                    AxisDIStatus.InitDIStatus(m_Axis, imageDIList, m_picBoxDIArray, m_lblDIArray, m_grpDI, m_toolTip);
                    AxisDOStatus.InitDOStatus(m_Axis, imageDOList, m_picBoxDOArray, m_lblDOArray, m_grpDO, m_toolTip);
                }
            }
        }

        /// <summary>
        /// Read by every numeric text box's Enter and Click handler and passed to the speed-range
        /// dialog; setting it has no other effect here.
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(false)] 
        [Description("If it is true, then when click the TextBox, a numeric-keypad form will show up.")]
        public bool ShowNumKeypad
        {
            get { return m_ShowNumKeypad; }
            set { m_ShowNumKeypad = value; }
        }
        /// <summary>
        /// Replaces Control.Refresh without calling the base version, so this call updates data
        /// rather than forcing a repaint of the control. It passes m_Axis to each helper as is,
        /// without the null or handle guard used elsewhere.
        /// </summary>
        public override void Refresh()
        {
            // Refresh reads the live axis state into the LEDs, the positions and the status boxes.
            // A caller is expected to invoke it periodically.
            AxisIOStatus.IOStatus_Refresh(m_Axis, imageLEDList, m_IOLedArray);     
            AxisDIStatus.DIStatus_Refresh(m_Axis, imageDIList, m_picBoxDIArray);   
            AxisDOStatus.DOStatus_Refresh(m_Axis, imageDOList, m_picBoxDOArray);  
            AxisPosition.Position_Refresh(m_Axis, m_txtPositionArray);
            AxisCurrentStatus.CurrentStatus_Refresh(m_Axis, m_txtCurrentStatusArray);
        }

        /// <summary>
        /// Reads the axis's current speed values back into the four speed text boxes through the
        /// shared struct; with no open axis it does nothing.
        /// </summary>
        public void RefreshSpeedParameters()
        {
            if (m_Axis != null && m_Axis.Handle != IntPtr.Zero)
            {
                AxisSpeedParams.AxisSpeedParams_Refresh(m_AxisSpeedParamsComs);

                // Update repaints right away, so the refreshed speed values show even while a move
                // is running.
                this.Update();
            }
        }                          

        #region initial
      
        /// <summary>
        /// InitializeComponent must run first, because every control referenced below is created
        /// there. The arrays and structs are filled next, and InitPtoP comes last because it reads
        /// the struct's text boxes and radio buttons.
        /// </summary>
        public AxisMotionTest()
            :base()
        {
             // This call is required by the Windows.Forms Form Designer.
            InitializeComponent();

             #region Register PictureBox and Lable ...
            // Register LED-PictureBox Component with m_IOLedArray
            m_IOLedArray[0] = pboxLED_0;
            m_IOLedArray[1] = pboxLED_1;
            m_IOLedArray[2] = pboxLED_2;
            m_IOLedArray[3] = pboxLED_3;

            m_IOLedArray[4] = pboxLED_4  ;
            m_IOLedArray[5] = pboxLED_5  ;
            m_IOLedArray[6] = pboxLED_6  ;
            m_IOLedArray[7] = pboxLED_7  ;
                                         
            // Slots 8 to 11 are INP, SVON, SLMT+ and SLMT-, matching the label texts set in the
            // designer.
            m_IOLedArray[8] =  pboxLED_8 ;
            m_IOLedArray[9] =  pboxLED_9 ;
            m_IOLedArray[10] =  pboxLED_10;
            m_IOLedArray[11] =  pboxLED_11;
            // using default LED-OFF image in imageList
            for (int i = 0; i < 12; i++)
            {
                // Each image-list index 0 holds the off image, so every indicator starts out
                // showing off.
                m_IOLedArray[i].Image = imageLEDList.Images[0];
            }
            // Register Lable 
            m_lblIOArray[0] = lblLed_0;
            m_lblIOArray[1] = lblLed_1;
            m_lblIOArray[2] = lblLed_2;
            m_lblIOArray[3] = lblLed_3;

            m_lblIOArray[4] = lblLed_4;      
            m_lblIOArray[5] = lblLed_5; 
            m_lblIOArray[6] = lblLed_6;        
            m_lblIOArray[7] = lblLed_7;       

            m_lblIOArray[8] = lblLed_8;        
            m_lblIOArray[9] = lblLed_9;        
            m_lblIOArray[10] = lblLed_10;       
            m_lblIOArray[11] = lblLed_11;                

            //tooltip (for lblIO)
            m_toolTip = toolTip_Operate;
            //=======================================================================
            // di status GroupBox, Label, PictureBox, 
            m_grpDI = grpDIStatus;

                // label
            m_lblDIArray[0] = lbl_DI0;
            // DI labels go in channel order, DI0 at index 0 to DI3 at index 3, even though DI3 is
            // drawn leftmost.
            m_lblDIArray[1] = lbl_DI1;
            m_lblDIArray[2] = lbl_DI2;
            m_lblDIArray[3] = lbl_DI3;

                // picture box
            m_picBoxDIArray[0] = pbox_AxisDI0;
            m_picBoxDIArray[1] = pbox_AxisDI1;
            m_picBoxDIArray[2] = pbox_AxisDI2;
            m_picBoxDIArray[3] = pbox_AxisDI3;

            // Index 0 of imageDIList is the image keyed DI_Off_32.png, so every input starts out
            // shown as off.
            m_picBoxDIArray[0].Image = imageDIList.Images[0];
            m_picBoxDIArray[1].Image = imageDIList.Images[0];
            m_picBoxDIArray[2].Image = imageDIList.Images[0];
            m_picBoxDIArray[3].Image = imageDIList.Images[0];
            //=======================================================================
            // do status

            // groupbox
            m_grpDO = grpDOStatus;  

                // label
            m_lblDOArray[0] = lbl_DO4;
            // OUT4 goes to slot 0; the DO click handlers below use the same OUT4-to-OUT7 order
            // when choosing a channel.
            m_lblDOArray[1] = lbl_DO5;
            m_lblDOArray[2] = lbl_DO6;
            m_lblDOArray[3] = lbl_DO7;
            
                // picture box
            m_picBoxDOArray[0] = pbox_AxisDO4;
            m_picBoxDOArray[1] = pbox_AxisDO5;
            m_picBoxDOArray[2] = pbox_AxisDO6;
            m_picBoxDOArray[3] = pbox_AxisDO7;

            // Index 0 of imageDOList is keyed DO_Off_32.png, so all four outputs start out shown
            // as off.
            m_picBoxDOArray[0].Image = imageDOList.Images[0];
            m_picBoxDOArray[1].Image = imageDOList.Images[0];
            m_picBoxDOArray[2].Image = imageDOList.Images[0];
            m_picBoxDOArray[3].Image = imageDOList.Images[0];
            //=======================================================================
            //current status
            m_txtPositionArray[0] = txtCmdPosition;
            // Both position boxes are read-only in the designer and are written only by
            // Position_Refresh.
            m_txtPositionArray[1] = txtActPosition;

            m_txtCurrentStatusArray[0] = txtAxisState;
            // Index 1 is the command-velocity box, so CurrentStatus_Refresh fills state first and
            // velocity second.
            m_txtCurrentStatusArray[1] = txtVelocity;
            #endregion

            //====================moton mode  Add event handlers   =================================
            this.rdoPtoP.Click += new System.EventHandler(this.motionMode_Selected);
            // All five mode buttons share one Click handler, which scans the whole group rather
            // than trusting sender; Click does not fire when a button loses its check, so only the
            // newly chosen mode is set up.
            this.rdoContinue.Click += new System.EventHandler(this.motionMode_Selected);
            this.rdoHoming.Click += new System.EventHandler(this.motionMode_Selected);
            this.rdoJOG.Click += new System.EventHandler(this.motionMode_Selected);
            this.rdoBackAndForth.Click += new System.EventHandler(this.motionMode_Selected);

            // The Go buttons' Click handlers are attached here and not in the designer;
            // rdoJOG_CheckedChanged later removes and re-adds exactly these delegates.
            this.btnGoPositive.Click += new System.EventHandler(btnGoPositive_Click);
            this.btnGoNegative.Click += new System.EventHandler(btnGoNegative_Click);
            //================ motion and speed parameters common =====================================       
            //=================== AXIS_MOTION_COMS  =========================
            m_AxisMotionComs.txtName = new TextBox[2];
            // Index 0 is the move distance and index 1 the wait time used between back-and-forth
            // passes.
            m_AxisMotionComs.txtName[0] = txtDistance;
            m_AxisMotionComs.txtName[1] = txtWaitTime;
            m_AxisMotionComs.cmbHomeMode = new ComboBox();
            m_AxisMotionComs.cmbHomeMode = cmbHomeMode;

            // Slots 0 to 4 follow the mode buttons in order, and slots 5 and 6 hold Absolute and
            // Relative; the AxisMotion helpers receive this whole array.
            m_AxisMotionComs.rdoName = new RadioButton[7];
            m_AxisMotionComs.rdoName[0] = rdoPtoP;
            m_AxisMotionComs.rdoName[1] = rdoContinue;
            m_AxisMotionComs.rdoName[2] = rdoHoming;
            m_AxisMotionComs.rdoName[3] = rdoJOG;
            m_AxisMotionComs.rdoName[4] = rdoBackAndForth;                 
            m_AxisMotionComs.rdoName[5] = rdoAbsolute;
            m_AxisMotionComs.rdoName[6] = rdoRelative;
            // set default item - 0
            if (this.cmbHomeMode.Items.Count >0)
            {
                // Index 0 is MODE1_Abs, so a home mode is always selected; the count check avoids
                // an out-of-range exception on an empty list.
                this.cmbHomeMode.SelectedIndex = 0;  
            }
            // The panel opens in point-to-point mode to match rdoPtoP, which the designer sets as
            // checked.
            AxisMotion.InitPtoP(m_AxisMotionComs);
            //=================== SpeedParams_COMS  =========================
            m_AxisSpeedParamsComs.txtName = new TextBox[4];
            // Slot order is VelLow, VelHigh, Acc, Dec; with the designer texts this gives 2000,
            // 8000, 10000 and 10000 as the starting values.
            m_AxisSpeedParamsComs.txtName[0] = txtVelLow;
            m_AxisSpeedParamsComs.txtName[1] = txtVelHigh;
            m_AxisSpeedParamsComs.txtName[2] = txtAcc;
            m_AxisSpeedParamsComs.txtName[3] = txtDec;
            // Slot 0 is Trapezia, which the designer checks by default, and slot 1 is S-curve.
            m_AxisSpeedParamsComs.rdoName = new RadioButton[2];
            m_AxisSpeedParamsComs.rdoName[0] = rdoTrapezia;
            m_AxisSpeedParamsComs.rdoName[1] = rdoScurve;     
        }
        #endregion
      
        protected override void Dispose(bool disposing)
        {
            if(disposing && components != null)
            {
                // The components container owns the three image lists and the tooltip, since each
                // was created with this.components; disposing it releases them.
                components.Dispose();
            }

            // Worker threads are aborted only while they are Running or WaitSleepJoin. Threads not
            // yet started or already finished are left alone.
            foreach (Thread thread in m_ThreadArray)
            {
                if (thread != null)
                {
                    if ( (thread.ThreadState == System.Threading.ThreadState.Running) ||
                         (thread.ThreadState == System.Threading.ThreadState.WaitSleepJoin) )
                    {
                        thread.Abort();
                    }
                }
            }
            // The base call runs last, after the worker threads, so the child controls still exist
            // while threads are being handled.
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        /// 
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AxisMotionTest));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnRange = new System.Windows.Forms.Button();
            this.btnSetParameters = new System.Windows.Forms.Button();
            this.grpMotionMode = new System.Windows.Forms.GroupBox();
            this.rdoBackAndForth = new System.Windows.Forms.RadioButton();
            this.rdoJOG = new System.Windows.Forms.RadioButton();
            this.rdoHoming = new System.Windows.Forms.RadioButton();
            this.rdoContinue = new System.Windows.Forms.RadioButton();
            this.rdoPtoP = new System.Windows.Forms.RadioButton();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.rdoRelative = new System.Windows.Forms.RadioButton();
            this.rdoAbsolute = new System.Windows.Forms.RadioButton();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.rdoScurve = new System.Windows.Forms.RadioButton();
            this.rdoTrapezia = new System.Windows.Forms.RadioButton();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtDec = new System.Windows.Forms.TextBox();
            this.txtAcc = new System.Windows.Forms.TextBox();
            this.txtVelHigh = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtVelLow = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.grpMotionTest = new System.Windows.Forms.GroupBox();
            this.label19 = new System.Windows.Forms.Label();
            this.cmbHomeMode = new System.Windows.Forms.ComboBox();
            this.btnSpeedChart = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnGoPositive = new System.Windows.Forms.Button();
            this.btnGoNegative = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtWaitTime = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtDistance = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnResetCounter = new System.Windows.Forms.Button();
            this.txtActPosition = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtCmdPosition = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.txtVelocity = new System.Windows.Forms.TextBox();
            this.txtAxisState = new System.Windows.Forms.TextBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.lblLed_11 = new System.Windows.Forms.Label();
            this.lblLed_10 = new System.Windows.Forms.Label();
            this.lblLed_9 = new System.Windows.Forms.Label();
            this.lblLed_8 = new System.Windows.Forms.Label();
            this.lblLed_7 = new System.Windows.Forms.Label();
            this.lblLed_6 = new System.Windows.Forms.Label();
            this.lblLed_5 = new System.Windows.Forms.Label();
            this.lblLed_4 = new System.Windows.Forms.Label();
            this.lblLed_3 = new System.Windows.Forms.Label();
            this.lblLed_2 = new System.Windows.Forms.Label();
            this.lblLed_1 = new System.Windows.Forms.Label();
            this.lblLed_0 = new System.Windows.Forms.Label();
            this.pboxLED_11 = new System.Windows.Forms.PictureBox();
            this.pboxLED_10 = new System.Windows.Forms.PictureBox();
            this.pboxLED_9 = new System.Windows.Forms.PictureBox();
            this.pboxLED_8 = new System.Windows.Forms.PictureBox();
            this.pboxLED_7 = new System.Windows.Forms.PictureBox();
            this.pboxLED_6 = new System.Windows.Forms.PictureBox();
            this.pboxLED_5 = new System.Windows.Forms.PictureBox();
            this.pboxLED_4 = new System.Windows.Forms.PictureBox();
            this.pboxLED_3 = new System.Windows.Forms.PictureBox();
            this.pboxLED_2 = new System.Windows.Forms.PictureBox();
            this.pboxLED_1 = new System.Windows.Forms.PictureBox();
            this.pboxLED_0 = new System.Windows.Forms.PictureBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.grpDOStatus = new System.Windows.Forms.GroupBox();
            this.label84 = new System.Windows.Forms.Label();
            this.lbl_DO5 = new System.Windows.Forms.Label();
            this.label85 = new System.Windows.Forms.Label();
            this.pbox_AxisDO7 = new System.Windows.Forms.PictureBox();
            this.pictureBox12 = new System.Windows.Forms.PictureBox();
            this.pbox_AxisDO6 = new System.Windows.Forms.PictureBox();
            this.pictureBox13 = new System.Windows.Forms.PictureBox();
            this.pbox_AxisDO5 = new System.Windows.Forms.PictureBox();
            this.lbl_DO4 = new System.Windows.Forms.Label();
            this.pbox_AxisDO4 = new System.Windows.Forms.PictureBox();
            this.lbl_DO7 = new System.Windows.Forms.Label();
            this.lbl_DO6 = new System.Windows.Forms.Label();
            this.grpDIStatus = new System.Windows.Forms.GroupBox();
            this.lbl_DI0 = new System.Windows.Forms.Label();
            this.pbox_AxisDI1 = new System.Windows.Forms.PictureBox();
            this.lbl_DI1 = new System.Windows.Forms.Label();
            this.lbl_DI3 = new System.Windows.Forms.Label();
            this.lbl_DI2 = new System.Windows.Forms.Label();
            this.pbox_AxisDI3 = new System.Windows.Forms.PictureBox();
            this.label82 = new System.Windows.Forms.Label();
            this.pbox_AxisDI2 = new System.Windows.Forms.PictureBox();
            this.label83 = new System.Windows.Forms.Label();
            this.pbox_AxisDI0 = new System.Windows.Forms.PictureBox();
            this.pbox_AxisDILow = new System.Windows.Forms.PictureBox();
            this.pbox_AxisDIHigh = new System.Windows.Forms.PictureBox();
            this.imageLEDList = new System.Windows.Forms.ImageList(this.components);
            this.imageDIList = new System.Windows.Forms.ImageList(this.components);
            this.toolTip_Operate = new System.Windows.Forms.ToolTip(this.components);
            this.imageDOList = new System.Windows.Forms.ImageList(this.components);
            this.groupBox1.SuspendLayout();
            this.grpMotionMode.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.grpMotionTest.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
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
            this.groupBox6.SuspendLayout();
            this.grpDOStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_AxisDO7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_AxisDO6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_AxisDO5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_AxisDO4)).BeginInit();
            this.grpDIStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_AxisDI1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_AxisDI3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_AxisDI2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_AxisDI0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_AxisDILow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_AxisDIHigh)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnRange);
            this.groupBox1.Controls.Add(this.btnSetParameters);
            this.groupBox1.Controls.Add(this.grpMotionMode);
            this.groupBox1.Controls.Add(this.groupBox10);
            this.groupBox1.Controls.Add(this.groupBox9);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtDec);
            this.groupBox1.Controls.Add(this.txtAcc);
            this.groupBox1.Controls.Add(this.txtVelHigh);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtVelLow);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(4, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(261, 317);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Motion Params Set";
            // 
            // btnRange
            // 
            this.btnRange.Location = new System.Drawing.Point(128, 287);
            this.btnRange.Name = "btnRange";
            this.btnRange.Size = new System.Drawing.Size(102, 23);
            this.btnRange.TabIndex = 20;
            this.btnRange.Text = "View/Set Range";
            this.btnRange.UseVisualStyleBackColor = true;
            this.btnRange.Click += new System.EventHandler(this.btnRange_Click);
            // 
            // btnSetParameters
            // 
            this.btnSetParameters.Location = new System.Drawing.Point(8, 287);
            this.btnSetParameters.Name = "btnSetParameters";
            this.btnSetParameters.Size = new System.Drawing.Size(102, 23);
            this.btnSetParameters.TabIndex = 19;
            this.btnSetParameters.Text = "Set Parameters";
            this.btnSetParameters.UseVisualStyleBackColor = true;
            this.btnSetParameters.Click += new System.EventHandler(this.btnSetParameters_Click);
            // 
            // grpMotionMode
            // 
            this.grpMotionMode.Controls.Add(this.rdoBackAndForth);
            this.grpMotionMode.Controls.Add(this.rdoJOG);
            this.grpMotionMode.Controls.Add(this.rdoHoming);
            this.grpMotionMode.Controls.Add(this.rdoContinue);
            this.grpMotionMode.Controls.Add(this.rdoPtoP);
            this.grpMotionMode.Location = new System.Drawing.Point(112, 140);
            this.grpMotionMode.Name = "grpMotionMode";
            this.grpMotionMode.Size = new System.Drawing.Size(145, 141);
            this.grpMotionMode.TabIndex = 18;
            this.grpMotionMode.TabStop = false;
            this.grpMotionMode.Text = "Motion Mode";
            // 
            // rdoBackAndForth
            // 
            this.rdoBackAndForth.AutoSize = true;
            this.rdoBackAndForth.Location = new System.Drawing.Point(9, 108);
            this.rdoBackAndForth.Name = "rdoBackAndForth";
            this.rdoBackAndForth.Size = new System.Drawing.Size(131, 16);
            this.rdoBackAndForth.TabIndex = 4;
            this.rdoBackAndForth.Text = "PTP Back-and-Forth";
            this.rdoBackAndForth.UseVisualStyleBackColor = true;
            // 
            // rdoJOG
            // 
            this.rdoJOG.AutoSize = true;
            this.rdoJOG.Location = new System.Drawing.Point(9, 86);
            this.rdoJOG.Name = "rdoJOG";
            this.rdoJOG.Size = new System.Drawing.Size(41, 16);
            this.rdoJOG.TabIndex = 3;
            this.rdoJOG.Text = "JOG";
            this.rdoJOG.UseVisualStyleBackColor = true;
            this.rdoJOG.CheckedChanged += new System.EventHandler(this.rdoJOG_CheckedChanged);
            // 
            // rdoHoming
            // 
            this.rdoHoming.AutoSize = true;
            this.rdoHoming.Location = new System.Drawing.Point(9, 64);
            this.rdoHoming.Name = "rdoHoming";
            this.rdoHoming.Size = new System.Drawing.Size(59, 16);
            this.rdoHoming.TabIndex = 2;
            this.rdoHoming.Text = "Homing";
            this.rdoHoming.UseVisualStyleBackColor = true;
            // 
            // rdoContinue
            // 
            this.rdoContinue.AutoSize = true;
            this.rdoContinue.Location = new System.Drawing.Point(9, 42);
            this.rdoContinue.Name = "rdoContinue";
            this.rdoContinue.Size = new System.Drawing.Size(71, 16);
            this.rdoContinue.TabIndex = 1;
            this.rdoContinue.Text = "Continue";
            this.rdoContinue.UseVisualStyleBackColor = true;
            // 
            // rdoPtoP
            // 
            this.rdoPtoP.AutoSize = true;
            this.rdoPtoP.Checked = true;
            this.rdoPtoP.Location = new System.Drawing.Point(9, 20);
            this.rdoPtoP.Name = "rdoPtoP";
            this.rdoPtoP.Size = new System.Drawing.Size(59, 16);
            this.rdoPtoP.TabIndex = 0;
            this.rdoPtoP.TabStop = true;
            this.rdoPtoP.Text = "P to P";
            this.rdoPtoP.UseVisualStyleBackColor = true;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.rdoRelative);
            this.groupBox10.Controls.Add(this.rdoAbsolute);
            this.groupBox10.Location = new System.Drawing.Point(8, 206);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(101, 75);
            this.groupBox10.TabIndex = 17;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Movement Mode";
            // 
            // rdoRelative
            // 
            this.rdoRelative.AutoSize = true;
            this.rdoRelative.Checked = true;
            this.rdoRelative.Location = new System.Drawing.Point(15, 46);
            this.rdoRelative.Name = "rdoRelative";
            this.rdoRelative.Size = new System.Drawing.Size(71, 16);
            this.rdoRelative.TabIndex = 1;
            this.rdoRelative.TabStop = true;
            this.rdoRelative.Text = "Relative";
            this.rdoRelative.UseVisualStyleBackColor = true;
            // 
            // rdoAbsolute
            // 
            this.rdoAbsolute.AutoSize = true;
            this.rdoAbsolute.Location = new System.Drawing.Point(15, 24);
            this.rdoAbsolute.Name = "rdoAbsolute";
            this.rdoAbsolute.Size = new System.Drawing.Size(71, 16);
            this.rdoAbsolute.TabIndex = 0;
            this.rdoAbsolute.Text = "Absolute";
            this.rdoAbsolute.UseVisualStyleBackColor = true;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.rdoScurve);
            this.groupBox9.Controls.Add(this.rdoTrapezia);
            this.groupBox9.Location = new System.Drawing.Point(8, 125);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(101, 75);
            this.groupBox9.TabIndex = 16;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Speed Pattern";
            // 
            // rdoScurve
            // 
            this.rdoScurve.AutoSize = true;
            this.rdoScurve.Location = new System.Drawing.Point(15, 47);
            this.rdoScurve.Name = "rdoScurve";
            this.rdoScurve.Size = new System.Drawing.Size(65, 16);
            this.rdoScurve.TabIndex = 1;
            this.rdoScurve.Text = "S-curve";
            this.rdoScurve.UseVisualStyleBackColor = true;
            // 
            // rdoTrapezia
            // 
            this.rdoTrapezia.AutoSize = true;
            this.rdoTrapezia.Checked = true;
            this.rdoTrapezia.Location = new System.Drawing.Point(15, 25);
            this.rdoTrapezia.Name = "rdoTrapezia";
            this.rdoTrapezia.Size = new System.Drawing.Size(71, 16);
            this.rdoTrapezia.TabIndex = 0;
            this.rdoTrapezia.TabStop = true;
            this.rdoTrapezia.Text = "Trapezia";
            this.rdoTrapezia.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("SimSun", 7F);
            this.label9.Location = new System.Drawing.Point(229, 98);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(10, 10);
            this.label9.TabIndex = 15;
            this.label9.Text = "2";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("SimSun", 7F);
            this.label10.Location = new System.Drawing.Point(229, 71);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(10, 10);
            this.label10.TabIndex = 14;
            this.label10.Text = "2";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(195, 101);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(35, 12);
            this.label8.TabIndex = 11;
            this.label8.Text = "PPU/S";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(195, 74);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(35, 12);
            this.label7.TabIndex = 10;
            this.label7.Text = "PPU/S";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(195, 47);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 12);
            this.label6.TabIndex = 9;
            this.label6.Text = "PPU/S";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(5, 101);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "Dec.:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 74);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "Acc.:";
            // 
            // txtDec
            // 
            this.txtDec.Location = new System.Drawing.Point(65, 98);
            this.txtDec.Name = "txtDec";
            this.txtDec.Size = new System.Drawing.Size(124, 21);
            this.txtDec.TabIndex = 6;
            this.txtDec.Text = "10000";
            this.txtDec.Click += new System.EventHandler(this.txtDec_Click);
            this.txtDec.Enter += new System.EventHandler(this.txtDec_Enter);
            // 
            // txtAcc
            // 
            this.txtAcc.Location = new System.Drawing.Point(65, 71);
            this.txtAcc.Name = "txtAcc";
            this.txtAcc.Size = new System.Drawing.Size(124, 21);
            this.txtAcc.TabIndex = 5;
            this.txtAcc.Text = "10000";
            this.txtAcc.Click += new System.EventHandler(this.txtAcc_Click);
            this.txtAcc.Enter += new System.EventHandler(this.txtAcc_Enter);
            // 
            // txtVelHigh
            // 
            this.txtVelHigh.Location = new System.Drawing.Point(65, 44);
            this.txtVelHigh.Name = "txtVelHigh";
            this.txtVelHigh.Size = new System.Drawing.Size(124, 21);
            this.txtVelHigh.TabIndex = 4;
            this.txtVelHigh.Text = "8000";
            this.txtVelHigh.Click += new System.EventHandler(this.txtVelHigh_Click);
            this.txtVelHigh.Enter += new System.EventHandler(this.txtVelHigh_Enter);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 47);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "VelHigh:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(195, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "PPU/S";
            // 
            // txtVelLow
            // 
            this.txtVelLow.Location = new System.Drawing.Point(65, 17);
            this.txtVelLow.Name = "txtVelLow";
            this.txtVelLow.Size = new System.Drawing.Size(124, 21);
            this.txtVelLow.TabIndex = 1;
            this.txtVelLow.Text = "2000";
            this.txtVelLow.Click += new System.EventHandler(this.txtVelLow_Click);
            this.txtVelLow.Enter += new System.EventHandler(this.txtVelLow_Enter);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "VelLow:";
            // 
            // grpMotionTest
            // 
            this.grpMotionTest.Controls.Add(this.label19);
            this.grpMotionTest.Controls.Add(this.cmbHomeMode);
            this.grpMotionTest.Controls.Add(this.btnSpeedChart);
            this.grpMotionTest.Controls.Add(this.btnStop);
            this.grpMotionTest.Controls.Add(this.btnReset);
            this.grpMotionTest.Controls.Add(this.btnGoPositive);
            this.grpMotionTest.Controls.Add(this.btnGoNegative);
            this.grpMotionTest.Controls.Add(this.label14);
            this.grpMotionTest.Controls.Add(this.label13);
            this.grpMotionTest.Controls.Add(this.txtWaitTime);
            this.grpMotionTest.Controls.Add(this.label12);
            this.grpMotionTest.Controls.Add(this.txtDistance);
            this.grpMotionTest.Controls.Add(this.label11);
            this.grpMotionTest.Location = new System.Drawing.Point(268, 3);
            this.grpMotionTest.Name = "grpMotionTest";
            this.grpMotionTest.Size = new System.Drawing.Size(252, 180);
            this.grpMotionTest.TabIndex = 1;
            this.grpMotionTest.TabStop = false;
            this.grpMotionTest.Text = "Motion Test";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(6, 77);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(65, 12);
            this.label19.TabIndex = 32;
            this.label19.Text = "Home Mode:";
            // 
            // cmbHomeMode
            // 
            this.cmbHomeMode.FormattingEnabled = true;
            this.cmbHomeMode.Items.AddRange(new object[] {
            "MODE1_Abs",
            "MODE2_Lmt",
            "MODE3_Ref",
            "MODE4_Abs_Ref",
            "MODE5_Abs_NegRef",
            "MODE6_Lmt_Ref",
            "MODE7_AbsSearch",
            "MODE8_LmtSearch",
            "MODE9_AbsSearch_Ref",
            "MODE10_AbsSearch_NegRef",
            "MODE11_LmtSearch_Ref",
            "MODE12_AbsSearchRefind",
            "MODE13_LmtSearchRefind",
            "MODE14_AbsSearchRefind_Ref",
            "MODE15_AbsSearchRefind_NegRef",
            "MODE16_LmtSearchRefind_Ref"});
            this.cmbHomeMode.Location = new System.Drawing.Point(77, 74);
            this.cmbHomeMode.Name = "cmbHomeMode";
            this.cmbHomeMode.Size = new System.Drawing.Size(170, 20);
            this.cmbHomeMode.TabIndex = 31;
            // 
            // btnSpeedChart
            // 
            this.btnSpeedChart.Location = new System.Drawing.Point(130, 155);
            this.btnSpeedChart.Name = "btnSpeedChart";
            this.btnSpeedChart.Size = new System.Drawing.Size(100, 23);
            this.btnSpeedChart.TabIndex = 30;
            this.btnSpeedChart.Text = ">>Speed Chart";
            this.btnSpeedChart.UseVisualStyleBackColor = true;
            this.btnSpeedChart.Click += new System.EventHandler(this.btnSpeedChart_Click);
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(130, 126);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(100, 23);
            this.btnStop.TabIndex = 29;
            this.btnStop.Text = "Stop";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(8, 126);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(100, 23);
            this.btnReset.TabIndex = 28;
            this.btnReset.Text = "Reset Error";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnGoPositive
            // 
            this.btnGoPositive.Location = new System.Drawing.Point(130, 97);
            this.btnGoPositive.Name = "btnGoPositive";
            this.btnGoPositive.Size = new System.Drawing.Size(100, 23);
            this.btnGoPositive.TabIndex = 27;
            this.btnGoPositive.Text = "-->";
            this.btnGoPositive.UseVisualStyleBackColor = true;
            // 
            // btnGoNegative
            // 
            this.btnGoNegative.Location = new System.Drawing.Point(8, 97);
            this.btnGoNegative.Name = "btnGoNegative";
            this.btnGoNegative.Size = new System.Drawing.Size(100, 23);
            this.btnGoNegative.TabIndex = 26;
            this.btnGoNegative.Text = "<--";
            this.btnGoNegative.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(213, 50);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(17, 12);
            this.label14.TabIndex = 25;
            this.label14.Text = "ms";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(213, 20);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(23, 12);
            this.label13.TabIndex = 24;
            this.label13.Text = "PPU";
            // 
            // txtWaitTime
            // 
            this.txtWaitTime.Location = new System.Drawing.Point(77, 47);
            this.txtWaitTime.Name = "txtWaitTime";
            this.txtWaitTime.Size = new System.Drawing.Size(130, 21);
            this.txtWaitTime.TabIndex = 23;
            this.txtWaitTime.Text = "1000";
            this.txtWaitTime.Click += new System.EventHandler(this.txtWaitTime_Click);
            this.txtWaitTime.Enter += new System.EventHandler(this.txtWaitTime_Enter);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 50);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(65, 12);
            this.label12.TabIndex = 22;
            this.label12.Text = "Wait Time:";
            // 
            // txtDistance
            // 
            this.txtDistance.Location = new System.Drawing.Point(77, 17);
            this.txtDistance.Name = "txtDistance";
            this.txtDistance.Size = new System.Drawing.Size(130, 21);
            this.txtDistance.TabIndex = 21;
            this.txtDistance.Text = "10000";
            this.txtDistance.Click += new System.EventHandler(this.txtDistance_Click);
            this.txtDistance.Enter += new System.EventHandler(this.txtDistance_Enter);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 20);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(59, 12);
            this.label11.TabIndex = 0;
            this.label11.Text = "Distance:";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnResetCounter);
            this.groupBox3.Controls.Add(this.txtActPosition);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.txtCmdPosition);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Location = new System.Drawing.Point(268, 185);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(252, 67);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Position";
            // 
            // btnResetCounter
            // 
            this.btnResetCounter.Location = new System.Drawing.Point(158, 39);
            this.btnResetCounter.Name = "btnResetCounter";
            this.btnResetCounter.Size = new System.Drawing.Size(92, 23);
            this.btnResetCounter.TabIndex = 31;
            this.btnResetCounter.Text = "Reset Counter";
            this.btnResetCounter.UseVisualStyleBackColor = true;
            this.btnResetCounter.Click += new System.EventHandler(this.btnResetCounter_Click);
            // 
            // txtActPosition
            // 
            this.txtActPosition.Location = new System.Drawing.Point(77, 40);
            this.txtActPosition.Name = "txtActPosition";
            this.txtActPosition.ReadOnly = true;
            this.txtActPosition.Size = new System.Drawing.Size(80, 21);
            this.txtActPosition.TabIndex = 33;
            this.txtActPosition.Text = "0";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(6, 43);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(59, 12);
            this.label16.TabIndex = 32;
            this.label16.Text = "Feedback:";
            // 
            // txtCmdPosition
            // 
            this.txtCmdPosition.Location = new System.Drawing.Point(77, 13);
            this.txtCmdPosition.Name = "txtCmdPosition";
            this.txtCmdPosition.ReadOnly = true;
            this.txtCmdPosition.Size = new System.Drawing.Size(80, 21);
            this.txtCmdPosition.TabIndex = 31;
            this.txtCmdPosition.Text = "0";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 16);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(53, 12);
            this.label15.TabIndex = 31;
            this.label15.Text = "Command:";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label18);
            this.groupBox4.Controls.Add(this.label17);
            this.groupBox4.Controls.Add(this.txtVelocity);
            this.groupBox4.Controls.Add(this.txtAxisState);
            this.groupBox4.Location = new System.Drawing.Point(268, 253);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(252, 67);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Current Axis Status";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(6, 44);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(107, 12);
            this.label18.TabIndex = 36;
            this.label18.Text = "Command Velocity:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(6, 17);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(89, 12);
            this.label17.TabIndex = 34;
            this.label17.Text = "Current State:";
            // 
            // txtVelocity
            // 
            this.txtVelocity.Location = new System.Drawing.Point(119, 41);
            this.txtVelocity.Name = "txtVelocity";
            this.txtVelocity.ReadOnly = true;
            this.txtVelocity.Size = new System.Drawing.Size(128, 21);
            this.txtVelocity.TabIndex = 35;
            this.txtVelocity.Text = "0";
            // 
            // txtAxisState
            // 
            this.txtAxisState.Location = new System.Drawing.Point(119, 14);
            this.txtAxisState.Name = "txtAxisState";
            this.txtAxisState.ReadOnly = true;
            this.txtAxisState.Size = new System.Drawing.Size(128, 21);
            this.txtAxisState.TabIndex = 34;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.lblLed_11);
            this.groupBox5.Controls.Add(this.lblLed_10);
            this.groupBox5.Controls.Add(this.lblLed_9);
            this.groupBox5.Controls.Add(this.lblLed_8);
            this.groupBox5.Controls.Add(this.lblLed_7);
            this.groupBox5.Controls.Add(this.lblLed_6);
            this.groupBox5.Controls.Add(this.lblLed_5);
            this.groupBox5.Controls.Add(this.lblLed_4);
            this.groupBox5.Controls.Add(this.lblLed_3);
            this.groupBox5.Controls.Add(this.lblLed_2);
            this.groupBox5.Controls.Add(this.lblLed_1);
            this.groupBox5.Controls.Add(this.lblLed_0);
            this.groupBox5.Controls.Add(this.pboxLED_11);
            this.groupBox5.Controls.Add(this.pboxLED_10);
            this.groupBox5.Controls.Add(this.pboxLED_9);
            this.groupBox5.Controls.Add(this.pboxLED_8);
            this.groupBox5.Controls.Add(this.pboxLED_7);
            this.groupBox5.Controls.Add(this.pboxLED_6);
            this.groupBox5.Controls.Add(this.pboxLED_5);
            this.groupBox5.Controls.Add(this.pboxLED_4);
            this.groupBox5.Controls.Add(this.pboxLED_3);
            this.groupBox5.Controls.Add(this.pboxLED_2);
            this.groupBox5.Controls.Add(this.pboxLED_1);
            this.groupBox5.Controls.Add(this.pboxLED_0);
            this.groupBox5.Location = new System.Drawing.Point(524, 3);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(80, 305);
            this.groupBox5.TabIndex = 4;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "I/O Status";
            // 
            // lblLed_11
            // 
            this.lblLed_11.Location = new System.Drawing.Point(6, 267);
            this.lblLed_11.Name = "lblLed_11";
            this.lblLed_11.Size = new System.Drawing.Size(40, 13);
            this.lblLed_11.TabIndex = 45;
            this.lblLed_11.Text = "SLMT-";
            // 
            // lblLed_10
            // 
            this.lblLed_10.Location = new System.Drawing.Point(6, 245);
            this.lblLed_10.Name = "lblLed_10";
            this.lblLed_10.Size = new System.Drawing.Size(40, 13);
            this.lblLed_10.TabIndex = 44;
            this.lblLed_10.Text = "SLMT+";
            // 
            // lblLed_9
            // 
            this.lblLed_9.Location = new System.Drawing.Point(6, 223);
            this.lblLed_9.Name = "lblLed_9";
            this.lblLed_9.Size = new System.Drawing.Size(40, 13);
            this.lblLed_9.TabIndex = 43;
            this.lblLed_9.Text = "SVON";
            // 
            // lblLed_8
            // 
            this.lblLed_8.Location = new System.Drawing.Point(6, 201);
            this.lblLed_8.Name = "lblLed_8";
            this.lblLed_8.Size = new System.Drawing.Size(40, 13);
            this.lblLed_8.TabIndex = 42;
            this.lblLed_8.Text = "INP";
            // 
            // lblLed_7
            // 
            this.lblLed_7.Location = new System.Drawing.Point(6, 179);
            this.lblLed_7.Name = "lblLed_7";
            this.lblLed_7.Size = new System.Drawing.Size(40, 13);
            this.lblLed_7.TabIndex = 41;
            this.lblLed_7.Text = "EZ";
            // 
            // lblLed_6
            // 
            this.lblLed_6.Location = new System.Drawing.Point(6, 157);
            this.lblLed_6.Name = "lblLed_6";
            this.lblLed_6.Size = new System.Drawing.Size(40, 13);
            this.lblLed_6.TabIndex = 40;
            this.lblLed_6.Text = "EMG";
            // 
            // lblLed_5
            // 
            this.lblLed_5.Location = new System.Drawing.Point(6, 135);
            this.lblLed_5.Name = "lblLed_5";
            this.lblLed_5.Size = new System.Drawing.Size(40, 13);
            this.lblLed_5.TabIndex = 39;
            this.lblLed_5.Text = "DIR";
            // 
            // lblLed_4
            // 
            this.lblLed_4.Location = new System.Drawing.Point(6, 113);
            this.lblLed_4.Name = "lblLed_4";
            this.lblLed_4.Size = new System.Drawing.Size(40, 13);
            this.lblLed_4.TabIndex = 38;
            this.lblLed_4.Text = "ORG";
            // 
            // lblLed_3
            // 
            this.lblLed_3.Location = new System.Drawing.Point(6, 91);
            this.lblLed_3.Name = "lblLed_3";
            this.lblLed_3.Size = new System.Drawing.Size(40, 13);
            this.lblLed_3.TabIndex = 37;
            this.lblLed_3.Text = "LMT-";
            // 
            // lblLed_2
            // 
            this.lblLed_2.Location = new System.Drawing.Point(6, 69);
            this.lblLed_2.Name = "lblLed_2";
            this.lblLed_2.Size = new System.Drawing.Size(40, 13);
            this.lblLed_2.TabIndex = 36;
            this.lblLed_2.Text = "LMT+";
            // 
            // lblLed_1
            // 
            this.lblLed_1.Location = new System.Drawing.Point(6, 47);
            this.lblLed_1.Name = "lblLed_1";
            this.lblLed_1.Size = new System.Drawing.Size(40, 13);
            this.lblLed_1.TabIndex = 35;
            this.lblLed_1.Text = "ALM";
            // 
            // lblLed_0
            // 
            this.lblLed_0.Location = new System.Drawing.Point(6, 25);
            this.lblLed_0.Name = "lblLed_0";
            this.lblLed_0.Size = new System.Drawing.Size(40, 13);
            this.lblLed_0.TabIndex = 31;
            this.lblLed_0.Text = "RDY";
            // 
            // pboxLED_11
            // 
            this.pboxLED_11.Image = ((System.Drawing.Image)(resources.GetObject("pboxLED_11.Image")));
            this.pboxLED_11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pboxLED_11.Location = new System.Drawing.Point(52, 264);
            this.pboxLED_11.Name = "pboxLED_11";
            this.pboxLED_11.Size = new System.Drawing.Size(19, 19);
            this.pboxLED_11.TabIndex = 34;
            this.pboxLED_11.TabStop = false;
            // 
            // pboxLED_10
            // 
            this.pboxLED_10.Image = ((System.Drawing.Image)(resources.GetObject("pboxLED_10.Image")));
            this.pboxLED_10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pboxLED_10.Location = new System.Drawing.Point(52, 242);
            this.pboxLED_10.Name = "pboxLED_10";
            this.pboxLED_10.Size = new System.Drawing.Size(19, 19);
            this.pboxLED_10.TabIndex = 33;
            this.pboxLED_10.TabStop = false;
            // 
            // pboxLED_9
            // 
            this.pboxLED_9.Image = ((System.Drawing.Image)(resources.GetObject("pboxLED_9.Image")));
            this.pboxLED_9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pboxLED_9.Location = new System.Drawing.Point(52, 220);
            this.pboxLED_9.Name = "pboxLED_9";
            this.pboxLED_9.Size = new System.Drawing.Size(19, 19);
            this.pboxLED_9.TabIndex = 32;
            this.pboxLED_9.TabStop = false;
            // 
            // pboxLED_8
            // 
            this.pboxLED_8.Image = ((System.Drawing.Image)(resources.GetObject("pboxLED_8.Image")));
            this.pboxLED_8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pboxLED_8.Location = new System.Drawing.Point(52, 198);
            this.pboxLED_8.Name = "pboxLED_8";
            this.pboxLED_8.Size = new System.Drawing.Size(19, 19);
            this.pboxLED_8.TabIndex = 31;
            this.pboxLED_8.TabStop = false;
            // 
            // pboxLED_7
            // 
            this.pboxLED_7.Image = ((System.Drawing.Image)(resources.GetObject("pboxLED_7.Image")));
            this.pboxLED_7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pboxLED_7.Location = new System.Drawing.Point(52, 176);
            this.pboxLED_7.Name = "pboxLED_7";
            this.pboxLED_7.Size = new System.Drawing.Size(19, 19);
            this.pboxLED_7.TabIndex = 30;
            this.pboxLED_7.TabStop = false;
            // 
            // pboxLED_6
            // 
            this.pboxLED_6.Image = ((System.Drawing.Image)(resources.GetObject("pboxLED_6.Image")));
            this.pboxLED_6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pboxLED_6.Location = new System.Drawing.Point(52, 154);
            this.pboxLED_6.Name = "pboxLED_6";
            this.pboxLED_6.Size = new System.Drawing.Size(19, 19);
            this.pboxLED_6.TabIndex = 29;
            this.pboxLED_6.TabStop = false;
            // 
            // pboxLED_5
            // 
            this.pboxLED_5.Image = ((System.Drawing.Image)(resources.GetObject("pboxLED_5.Image")));
            this.pboxLED_5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pboxLED_5.Location = new System.Drawing.Point(52, 132);
            this.pboxLED_5.Name = "pboxLED_5";
            this.pboxLED_5.Size = new System.Drawing.Size(19, 19);
            this.pboxLED_5.TabIndex = 28;
            this.pboxLED_5.TabStop = false;
            // 
            // pboxLED_4
            // 
            this.pboxLED_4.Image = ((System.Drawing.Image)(resources.GetObject("pboxLED_4.Image")));
            this.pboxLED_4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pboxLED_4.Location = new System.Drawing.Point(52, 110);
            this.pboxLED_4.Name = "pboxLED_4";
            this.pboxLED_4.Size = new System.Drawing.Size(19, 19);
            this.pboxLED_4.TabIndex = 27;
            this.pboxLED_4.TabStop = false;
            // 
            // pboxLED_3
            // 
            this.pboxLED_3.Image = ((System.Drawing.Image)(resources.GetObject("pboxLED_3.Image")));
            this.pboxLED_3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pboxLED_3.Location = new System.Drawing.Point(52, 88);
            this.pboxLED_3.Name = "pboxLED_3";
            this.pboxLED_3.Size = new System.Drawing.Size(19, 19);
            this.pboxLED_3.TabIndex = 26;
            this.pboxLED_3.TabStop = false;
            // 
            // pboxLED_2
            // 
            this.pboxLED_2.Image = ((System.Drawing.Image)(resources.GetObject("pboxLED_2.Image")));
            this.pboxLED_2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pboxLED_2.Location = new System.Drawing.Point(52, 66);
            this.pboxLED_2.Name = "pboxLED_2";
            this.pboxLED_2.Size = new System.Drawing.Size(19, 19);
            this.pboxLED_2.TabIndex = 25;
            this.pboxLED_2.TabStop = false;
            // 
            // pboxLED_1
            // 
            this.pboxLED_1.Image = ((System.Drawing.Image)(resources.GetObject("pboxLED_1.Image")));
            this.pboxLED_1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pboxLED_1.Location = new System.Drawing.Point(52, 44);
            this.pboxLED_1.Name = "pboxLED_1";
            this.pboxLED_1.Size = new System.Drawing.Size(19, 19);
            this.pboxLED_1.TabIndex = 24;
            this.pboxLED_1.TabStop = false;
            // 
            // pboxLED_0
            // 
            this.pboxLED_0.Image = ((System.Drawing.Image)(resources.GetObject("pboxLED_0.Image")));
            this.pboxLED_0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pboxLED_0.Location = new System.Drawing.Point(52, 22);
            this.pboxLED_0.Name = "pboxLED_0";
            this.pboxLED_0.Size = new System.Drawing.Size(19, 19);
            this.pboxLED_0.TabIndex = 23;
            this.pboxLED_0.TabStop = false;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.grpDOStatus);
            this.groupBox6.Controls.Add(this.grpDIStatus);
            this.groupBox6.Location = new System.Drawing.Point(4, 326);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(507, 76);
            this.groupBox6.TabIndex = 5;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "DI/O Status";
            // 
            // grpDOStatus
            // 
            this.grpDOStatus.Controls.Add(this.label84);
            this.grpDOStatus.Controls.Add(this.lbl_DO5);
            this.grpDOStatus.Controls.Add(this.label85);
            this.grpDOStatus.Controls.Add(this.pbox_AxisDO7);
            this.grpDOStatus.Controls.Add(this.pictureBox12);
            this.grpDOStatus.Controls.Add(this.pbox_AxisDO6);
            this.grpDOStatus.Controls.Add(this.pictureBox13);
            this.grpDOStatus.Controls.Add(this.pbox_AxisDO5);
            this.grpDOStatus.Controls.Add(this.lbl_DO4);
            this.grpDOStatus.Controls.Add(this.pbox_AxisDO4);
            this.grpDOStatus.Controls.Add(this.lbl_DO7);
            this.grpDOStatus.Controls.Add(this.lbl_DO6);
            this.grpDOStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpDOStatus.Location = new System.Drawing.Point(251, 13);
            this.grpDOStatus.Name = "grpDOStatus";
            this.grpDOStatus.Size = new System.Drawing.Size(252, 54);
            this.grpDOStatus.TabIndex = 1;
            this.grpDOStatus.TabStop = false;
            this.grpDOStatus.Text = "DO(7-4)";
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.label84.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label84.Location = new System.Drawing.Point(227, 35);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(23, 14);
            this.label84.TabIndex = 46;
            this.label84.Text = "Off";
            // 
            // lbl_DO5
            // 
            this.lbl_DO5.AutoSize = true;
            this.lbl_DO5.Font = new System.Drawing.Font("Times New Roman", 7F);
            this.lbl_DO5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_DO5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_DO5.Location = new System.Drawing.Point(111, 12);
            this.lbl_DO5.Name = "lbl_DO5";
            this.lbl_DO5.Size = new System.Drawing.Size(31, 12);
            this.lbl_DO5.TabIndex = 43;
            this.lbl_DO5.Text = "OUT5";
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.label85.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label85.Location = new System.Drawing.Point(228, 11);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(21, 14);
            this.label85.TabIndex = 45;
            this.label85.Text = "On";
            // 
            // pbox_AxisDO7
            // 
            this.pbox_AxisDO7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbox_AxisDO7.Location = new System.Drawing.Point(6, 28);
            this.pbox_AxisDO7.Name = "pbox_AxisDO7";
            this.pbox_AxisDO7.Size = new System.Drawing.Size(22, 22);
            this.pbox_AxisDO7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbox_AxisDO7.TabIndex = 37;
            this.pbox_AxisDO7.TabStop = false;
            this.pbox_AxisDO7.Click += new System.EventHandler(this.pbox_AxisDO7_Click);
            // 
            // pictureBox12
            // 
            this.pictureBox12.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBox12.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox12.Image")));
            this.pictureBox12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox12.Location = new System.Drawing.Point(207, 31);
            this.pictureBox12.Name = "pictureBox12";
            this.pictureBox12.Size = new System.Drawing.Size(22, 22);
            this.pictureBox12.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox12.TabIndex = 48;
            this.pictureBox12.TabStop = false;
            // 
            // pbox_AxisDO6
            // 
            this.pbox_AxisDO6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbox_AxisDO6.Location = new System.Drawing.Point(60, 28);
            this.pbox_AxisDO6.Name = "pbox_AxisDO6";
            this.pbox_AxisDO6.Size = new System.Drawing.Size(22, 22);
            this.pbox_AxisDO6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbox_AxisDO6.TabIndex = 38;
            this.pbox_AxisDO6.TabStop = false;
            this.pbox_AxisDO6.Click += new System.EventHandler(this.pbox_AxisDO6_Click);
            // 
            // pictureBox13
            // 
            this.pictureBox13.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox13.Image")));
            this.pictureBox13.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox13.Location = new System.Drawing.Point(207, 8);
            this.pictureBox13.Name = "pictureBox13";
            this.pictureBox13.Size = new System.Drawing.Size(22, 22);
            this.pictureBox13.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox13.TabIndex = 47;
            this.pictureBox13.TabStop = false;
            // 
            // pbox_AxisDO5
            // 
            this.pbox_AxisDO5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbox_AxisDO5.Location = new System.Drawing.Point(114, 28);
            this.pbox_AxisDO5.Name = "pbox_AxisDO5";
            this.pbox_AxisDO5.Size = new System.Drawing.Size(22, 22);
            this.pbox_AxisDO5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbox_AxisDO5.TabIndex = 39;
            this.pbox_AxisDO5.TabStop = false;
            this.pbox_AxisDO5.Click += new System.EventHandler(this.pbox_AxisDO5_Click);
            // 
            // lbl_DO4
            // 
            this.lbl_DO4.AutoSize = true;
            this.lbl_DO4.Font = new System.Drawing.Font("Times New Roman", 7F);
            this.lbl_DO4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_DO4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_DO4.Location = new System.Drawing.Point(165, 12);
            this.lbl_DO4.Name = "lbl_DO4";
            this.lbl_DO4.Size = new System.Drawing.Size(31, 12);
            this.lbl_DO4.TabIndex = 44;
            this.lbl_DO4.Text = "OUT4";
            // 
            // pbox_AxisDO4
            // 
            this.pbox_AxisDO4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbox_AxisDO4.Location = new System.Drawing.Point(168, 28);
            this.pbox_AxisDO4.Name = "pbox_AxisDO4";
            this.pbox_AxisDO4.Size = new System.Drawing.Size(22, 22);
            this.pbox_AxisDO4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbox_AxisDO4.TabIndex = 40;
            this.pbox_AxisDO4.TabStop = false;
            this.pbox_AxisDO4.Click += new System.EventHandler(this.pbox_AxisDO4_Click);
            // 
            // lbl_DO7
            // 
            this.lbl_DO7.AutoSize = true;
            this.lbl_DO7.Font = new System.Drawing.Font("Times New Roman", 7F);
            this.lbl_DO7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_DO7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_DO7.Location = new System.Drawing.Point(3, 12);
            this.lbl_DO7.Name = "lbl_DO7";
            this.lbl_DO7.Size = new System.Drawing.Size(31, 12);
            this.lbl_DO7.TabIndex = 41;
            this.lbl_DO7.Text = "OUT7";
            // 
            // lbl_DO6
            // 
            this.lbl_DO6.AutoSize = true;
            this.lbl_DO6.Font = new System.Drawing.Font("Times New Roman", 7F);
            this.lbl_DO6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_DO6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_DO6.Location = new System.Drawing.Point(57, 12);
            this.lbl_DO6.Name = "lbl_DO6";
            this.lbl_DO6.Size = new System.Drawing.Size(31, 12);
            this.lbl_DO6.TabIndex = 42;
            this.lbl_DO6.Text = "OUT6";
            // 
            // grpDIStatus
            // 
            this.grpDIStatus.Controls.Add(this.lbl_DI0);
            this.grpDIStatus.Controls.Add(this.pbox_AxisDI1);
            this.grpDIStatus.Controls.Add(this.lbl_DI1);
            this.grpDIStatus.Controls.Add(this.lbl_DI3);
            this.grpDIStatus.Controls.Add(this.lbl_DI2);
            this.grpDIStatus.Controls.Add(this.pbox_AxisDI3);
            this.grpDIStatus.Controls.Add(this.label82);
            this.grpDIStatus.Controls.Add(this.pbox_AxisDI2);
            this.grpDIStatus.Controls.Add(this.label83);
            this.grpDIStatus.Controls.Add(this.pbox_AxisDI0);
            this.grpDIStatus.Controls.Add(this.pbox_AxisDILow);
            this.grpDIStatus.Controls.Add(this.pbox_AxisDIHigh);
            this.grpDIStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpDIStatus.Location = new System.Drawing.Point(4, 13);
            this.grpDIStatus.Name = "grpDIStatus";
            this.grpDIStatus.Size = new System.Drawing.Size(243, 54);
            this.grpDIStatus.TabIndex = 0;
            this.grpDIStatus.TabStop = false;
            this.grpDIStatus.Text = "DI(3-0)";
            // 
            // lbl_DI0
            // 
            this.lbl_DI0.AutoSize = true;
            this.lbl_DI0.Font = new System.Drawing.Font("Times New Roman", 7F);
            this.lbl_DI0.Location = new System.Drawing.Point(158, 12);
            this.lbl_DI0.Name = "lbl_DI0";
            this.lbl_DI0.Size = new System.Drawing.Size(20, 12);
            this.lbl_DI0.TabIndex = 45;
            this.lbl_DI0.Text = "DI0";
            // 
            // pbox_AxisDI1
            // 
            this.pbox_AxisDI1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbox_AxisDI1.Location = new System.Drawing.Point(106, 28);
            this.pbox_AxisDI1.Name = "pbox_AxisDI1";
            this.pbox_AxisDI1.Size = new System.Drawing.Size(22, 22);
            this.pbox_AxisDI1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbox_AxisDI1.TabIndex = 37;
            this.pbox_AxisDI1.TabStop = false;
            // 
            // lbl_DI1
            // 
            this.lbl_DI1.AutoSize = true;
            this.lbl_DI1.Font = new System.Drawing.Font("Times New Roman", 7F);
            this.lbl_DI1.Location = new System.Drawing.Point(107, 12);
            this.lbl_DI1.Name = "lbl_DI1";
            this.lbl_DI1.Size = new System.Drawing.Size(20, 12);
            this.lbl_DI1.TabIndex = 44;
            this.lbl_DI1.Text = "DI1";
            // 
            // lbl_DI3
            // 
            this.lbl_DI3.AutoSize = true;
            this.lbl_DI3.Font = new System.Drawing.Font("Times New Roman", 7F);
            this.lbl_DI3.Location = new System.Drawing.Point(5, 12);
            this.lbl_DI3.Name = "lbl_DI3";
            this.lbl_DI3.Size = new System.Drawing.Size(20, 12);
            this.lbl_DI3.TabIndex = 34;
            this.lbl_DI3.Text = "DI3";
            // 
            // lbl_DI2
            // 
            this.lbl_DI2.AutoSize = true;
            this.lbl_DI2.Font = new System.Drawing.Font("Times New Roman", 7F);
            this.lbl_DI2.Location = new System.Drawing.Point(56, 12);
            this.lbl_DI2.Name = "lbl_DI2";
            this.lbl_DI2.Size = new System.Drawing.Size(20, 12);
            this.lbl_DI2.TabIndex = 43;
            this.lbl_DI2.Text = "DI2";
            // 
            // pbox_AxisDI3
            // 
            this.pbox_AxisDI3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbox_AxisDI3.Location = new System.Drawing.Point(4, 28);
            this.pbox_AxisDI3.Name = "pbox_AxisDI3";
            this.pbox_AxisDI3.Size = new System.Drawing.Size(22, 22);
            this.pbox_AxisDI3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbox_AxisDI3.TabIndex = 35;
            this.pbox_AxisDI3.TabStop = false;
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.label82.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label82.Location = new System.Drawing.Point(219, 36);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(23, 14);
            this.label82.TabIndex = 42;
            this.label82.Text = "Off";
            // 
            // pbox_AxisDI2
            // 
            this.pbox_AxisDI2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbox_AxisDI2.Location = new System.Drawing.Point(55, 28);
            this.pbox_AxisDI2.Name = "pbox_AxisDI2";
            this.pbox_AxisDI2.Size = new System.Drawing.Size(22, 22);
            this.pbox_AxisDI2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbox_AxisDI2.TabIndex = 36;
            this.pbox_AxisDI2.TabStop = false;
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.label83.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label83.Location = new System.Drawing.Point(219, 11);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(21, 14);
            this.label83.TabIndex = 41;
            this.label83.Text = "On";
            // 
            // pbox_AxisDI0
            // 
            this.pbox_AxisDI0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbox_AxisDI0.Location = new System.Drawing.Point(157, 28);
            this.pbox_AxisDI0.Name = "pbox_AxisDI0";
            this.pbox_AxisDI0.Size = new System.Drawing.Size(22, 22);
            this.pbox_AxisDI0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbox_AxisDI0.TabIndex = 38;
            this.pbox_AxisDI0.TabStop = false;
            // 
            // pbox_AxisDILow
            // 
            this.pbox_AxisDILow.BackColor = System.Drawing.SystemColors.Control;
            this.pbox_AxisDILow.Image = ((System.Drawing.Image)(resources.GetObject("pbox_AxisDILow.Image")));
            this.pbox_AxisDILow.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbox_AxisDILow.Location = new System.Drawing.Point(196, 31);
            this.pbox_AxisDILow.Name = "pbox_AxisDILow";
            this.pbox_AxisDILow.Size = new System.Drawing.Size(22, 22);
            this.pbox_AxisDILow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbox_AxisDILow.TabIndex = 40;
            this.pbox_AxisDILow.TabStop = false;
            // 
            // pbox_AxisDIHigh
            // 
            this.pbox_AxisDIHigh.Image = ((System.Drawing.Image)(resources.GetObject("pbox_AxisDIHigh.Image")));
            this.pbox_AxisDIHigh.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbox_AxisDIHigh.Location = new System.Drawing.Point(196, 8);
            this.pbox_AxisDIHigh.Name = "pbox_AxisDIHigh";
            this.pbox_AxisDIHigh.Size = new System.Drawing.Size(22, 22);
            this.pbox_AxisDIHigh.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbox_AxisDIHigh.TabIndex = 39;
            this.pbox_AxisDIHigh.TabStop = false;
            // 
            // imageLEDList
            // 
            this.imageLEDList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageLEDList.ImageStream")));
            this.imageLEDList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageLEDList.Images.SetKeyName(0, "Led_Off.bmp");
            this.imageLEDList.Images.SetKeyName(1, "Led_On.bmp");
            this.imageLEDList.Images.SetKeyName(2, "Led_no.bmp");
            // 
            // imageDIList
            // 
            this.imageDIList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageDIList.ImageStream")));
            this.imageDIList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageDIList.Images.SetKeyName(0, "DI_Off_32.png");
            this.imageDIList.Images.SetKeyName(1, "DI_On_32.png");
            // 
            // imageDOList
            // 
            this.imageDOList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageDOList.ImageStream")));
            this.imageDOList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageDOList.Images.SetKeyName(0, "DO_Off_32.png");
            this.imageDOList.Images.SetKeyName(1, "Do_On_32.png");
            // 
            // AxisMotionTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.grpMotionTest);
            this.Controls.Add(this.groupBox1);
            this.Name = "AxisMotionTest";
            this.Size = new System.Drawing.Size(611, 407);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grpMotionMode.ResumeLayout(false);
            this.grpMotionMode.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.grpMotionTest.ResumeLayout(false);
            this.grpMotionTest.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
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
            this.groupBox6.ResumeLayout(false);
            this.grpDOStatus.ResumeLayout(false);
            this.grpDOStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_AxisDO7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_AxisDO6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_AxisDO5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_AxisDO4)).EndInit();
            this.grpDIStatus.ResumeLayout(false);
            this.grpDIStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_AxisDI1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_AxisDI3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_AxisDI2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_AxisDI0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_AxisDILow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_AxisDIHigh)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Created in InitializeComponent; imageLEDList, imageDIList, imageDOList and
        /// toolTip_Operate are registered in it and freed with it in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox grpMotionTest;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TextBox txtVelLow;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.GroupBox grpDOStatus;
        private System.Windows.Forms.GroupBox grpDIStatus;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtDec;
        private System.Windows.Forms.TextBox txtAcc;
        private System.Windows.Forms.TextBox txtVelHigh;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox grpMotionMode;
        private System.Windows.Forms.RadioButton rdoContinue;
        private System.Windows.Forms.RadioButton rdoPtoP;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.RadioButton rdoRelative;
        private System.Windows.Forms.RadioButton rdoAbsolute;
        private System.Windows.Forms.RadioButton rdoScurve;
        private System.Windows.Forms.RadioButton rdoTrapezia;
        private System.Windows.Forms.Button btnRange;
        private System.Windows.Forms.Button btnSetParameters;
        private System.Windows.Forms.RadioButton rdoBackAndForth;
        private System.Windows.Forms.RadioButton rdoJOG;
        private System.Windows.Forms.RadioButton rdoHoming;
        private System.Windows.Forms.TextBox txtDistance;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btnSpeedChart;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnGoPositive;
        private System.Windows.Forms.Button btnGoNegative;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtWaitTime;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtActPosition;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtCmdPosition;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button btnResetCounter;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtVelocity;
        private System.Windows.Forms.TextBox txtAxisState;
        /// <summary>
        /// Holds three images keyed Led_Off, Led_On and Led_no at indexes 0, 1 and 2; the
        /// constructor uses index 0 for all twelve LEDs.
        /// </summary>
        private System.Windows.Forms.ImageList imageLEDList;
        private System.Windows.Forms.PictureBox pboxLED_0;
        private System.Windows.Forms.Label lblLed_3;
        private System.Windows.Forms.Label lblLed_2;
        private System.Windows.Forms.Label lblLed_1;
        private System.Windows.Forms.Label lblLed_0;
        private System.Windows.Forms.PictureBox pboxLED_11;
        private System.Windows.Forms.PictureBox pboxLED_10;
        private System.Windows.Forms.PictureBox pboxLED_9;
        private System.Windows.Forms.PictureBox pboxLED_8;
        private System.Windows.Forms.PictureBox pboxLED_7;
        private System.Windows.Forms.PictureBox pboxLED_6;
        private System.Windows.Forms.PictureBox pboxLED_5;
        private System.Windows.Forms.PictureBox pboxLED_4;
        private System.Windows.Forms.PictureBox pboxLED_3;
        private System.Windows.Forms.PictureBox pboxLED_2;
        private System.Windows.Forms.PictureBox pboxLED_1;
        private System.Windows.Forms.Label lblLed_11;
        private System.Windows.Forms.Label lblLed_10;
        private System.Windows.Forms.Label lblLed_9;
        private System.Windows.Forms.Label lblLed_8;
        private System.Windows.Forms.Label lblLed_7;
        private System.Windows.Forms.Label lblLed_6;
        private System.Windows.Forms.Label lblLed_5;
        private System.Windows.Forms.Label lblLed_4;
        /// <summary>
        /// Index 0 is the off image and index 1 the on image for the four inputs.
        /// </summary>
        private System.Windows.Forms.ImageList imageDIList;
        private System.Windows.Forms.ToolTip toolTip_Operate;
        /// <summary>
        /// Index 0 is the off image and index 1 the on image; BtnAxisDO_Click receives this list to
        /// redraw a clicked output.
        /// </summary>
        private System.Windows.Forms.ImageList imageDOList;
        private System.Windows.Forms.Label lbl_DI0;
        private System.Windows.Forms.PictureBox pbox_AxisDI1;
        private System.Windows.Forms.Label lbl_DI1;
        private System.Windows.Forms.Label lbl_DI3;
        private System.Windows.Forms.Label lbl_DI2;
        private System.Windows.Forms.PictureBox pbox_AxisDI3;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.PictureBox pbox_AxisDI2;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.PictureBox pbox_AxisDI0;
        private System.Windows.Forms.PictureBox pbox_AxisDILow;
        private System.Windows.Forms.PictureBox pbox_AxisDIHigh;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.Label lbl_DO5;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.PictureBox pbox_AxisDO7;
        private System.Windows.Forms.PictureBox pictureBox12;
        private System.Windows.Forms.PictureBox pbox_AxisDO6;
        private System.Windows.Forms.PictureBox pictureBox13;
        private System.Windows.Forms.PictureBox pbox_AxisDO5;
        private System.Windows.Forms.Label lbl_DO4;
        private System.Windows.Forms.PictureBox pbox_AxisDO4;
        private System.Windows.Forms.Label lbl_DO7;
        private System.Windows.Forms.Label lbl_DO6;
        private System.Windows.Forms.Label label19;
        /// <summary>
        /// Holds sixteen home-mode names in the order MODE1 to MODE16, so the selected index runs
        /// from 0 for MODE1_Abs to 15 for MODE16_LmtSearchRefind_Ref.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbHomeMode;
        #endregion

        #region motion move
        // Motion Mode -  PtoP, Continue, Homing, JOG, Back-and-Forth
        private void motionMode_Selected(object sender, System.EventArgs e)
        {
            // Every control in grpMotionMode is cast to RadioButton, so only radio buttons may be
            // placed in that group box. The first checked button decides the mode, and the loop
            // then returns.
            foreach (RadioButton rdoButton in this.grpMotionMode.Controls)
            {
                if (rdoButton.Checked)
                {
                    // The cases match the designer Name strings, so renaming a radio button
                    // silently drops its mode.
                    switch (rdoButton.Name)
                    {
                        // Each case sets the struct's controls up for one mode; the mode then
                        // stays in effect until another button is clicked.
                        case "rdoPtoP":
                            {
                                AxisMotion.InitPtoP(m_AxisMotionComs);
                                break;
                            }
                        case "rdoContinue":
                            {
                                AxisMotion.InitContinue(m_AxisMotionComs);
                                break;
                            }
                        case "rdoHoming":
                            {
                                AxisMotion.InitHoming(m_AxisMotionComs);
                                break;
                            }
                        case "rdoJOG":
                            {
                                AxisMotion.InitJOG(m_AxisMotionComs);
                                break;
                            }
                        case "rdoBackAndForth":
                             {
                                AxisMotion.InitBackAndForth(m_AxisMotionComs);
                                break;
                             }                   
                        // A checked button whose name matches no case changes nothing, but the
                        // method still returns after it.
                        default:
                            {
                                break;
                            }
                    }
                    return;
                }
            }
        }
        //Positive move
        private void btnGoPositive_Click(object sender, System.EventArgs e)   
        {
            // Without an axis or an open handle the click is ignored, and no thread slot is
            // touched.
            if (m_Axis == null || m_Axis.Handle == IntPtr.Zero)
            {
                return;
            }
            // Direction 0 is positive and 1 is negative, the same coding that MoveVel uses below.
            int direction = 0;

            // Back-and-forth does not call AxisMove. It runs on a worker thread and starts only
            // while the axis is Ready, so pressing again during a run is ignored.
            if (!rdoBackAndForth.Checked)
            {
                // JOG mode detaches this Click handler, so this path serves only point-to-point,
                // continuous and homing moves.
                AxisMotion.AxisMove(m_Axis, (ushort)direction, m_AxisMotionComs);
            }

            if (rdoBackAndForth.Checked)
            {     
                if (m_Axis.State == AxisState.STA_AX_READY)
                {
                    m_AxisMotionComs.direction = direction;
                    // The worker thread is stored in a slot indexed by the axis PhyID, so the
                    // array must have room for every PhyID in use (8 slots). btnStop_Click and
                    // Dispose find the worker through that same slot.
                    AxisMotion.BackandForthThread(ref m_ThreadArray[(int)m_Axis.PhyID], m_AxisMotionComs);
                }
            }
        }
        //Negative move
        private void btnGoNegative_Click(object sender, System.EventArgs e)   
        {            
            if (m_Axis == null || m_Axis.Handle == IntPtr.Zero)
            {
                return;
            }
            // 1 selects the negative direction; the rest follows btnGoPositive_Click step for
            // step.
            int direction = 1;

            if (!rdoBackAndForth.Checked)
            {
                AxisMotion.AxisMove(m_Axis, (ushort)direction, m_AxisMotionComs);
            }

            if (rdoBackAndForth.Checked)
            {
                if (m_Axis.State == AxisState.STA_AX_READY)
                {
                    // Written into the field before the call because the struct goes to
                    // BackandForthThread by value, so the worker sees the direction of this click.
                    m_AxisMotionComs.direction = direction;
                    // Uses the same PhyID slot as the positive button, so a negative start for the
                    // same axis replaces that slot's thread reference.
                    AxisMotion.BackandForthThread(ref m_ThreadArray[(int)m_Axis.PhyID], m_AxisMotionComs);
                }
            }  
        }
        #region  numkeypad
        /// <summary>
        /// Each distance and time box hooks both Enter and Click to the same call, passing the box
        /// as sender and the ShowNumKeypad flag; whether a keypad appears is decided inside that
        /// call.
        /// </summary>
        private void txtDistance_Enter(object sender, System.EventArgs e)
        {
            GlobalCS.NumKeyPad_Double(sender, m_ShowNumKeypad);
        }

        private void txtWaitTime_Enter(object sender, System.EventArgs e)
        {
            GlobalCS.NumKeyPad_Double(sender, m_ShowNumKeypad);
        }
        private void txtDistance_Click(object sender, System.EventArgs e)
        {
            GlobalCS.NumKeyPad_Double(sender, m_ShowNumKeypad);
        }
        private void txtWaitTime_Click(object sender, System.EventArgs e)
        {
            GlobalCS.NumKeyPad_Double(sender, m_ShowNumKeypad);
        }
        #endregion

        #region  numkeypad_SpeedSET
        /// <summary>
        /// The four speed boxes follow the same pattern as the distance and wait-time boxes, so a
        /// new numeric box needs both its Enter and Click handlers wired the same way.
        /// </summary>
        private void txtVelLow_Enter(object sender, System.EventArgs e)
        {
            GlobalCS.NumKeyPad_Double(sender, m_ShowNumKeypad);
        }

        private void txtVelHigh_Enter(object sender, System.EventArgs e)
        {
            GlobalCS.NumKeyPad_Double(sender, m_ShowNumKeypad);
        }
        private void txtAcc_Enter(object sender, System.EventArgs e)
        {
            GlobalCS.NumKeyPad_Double(sender, m_ShowNumKeypad);
        }

        private void txtDec_Enter(object sender, System.EventArgs e)
        {
            GlobalCS.NumKeyPad_Double(sender, m_ShowNumKeypad);
        }

        private void txtVelLow_Click(object sender, System.EventArgs e)
        {
            GlobalCS.NumKeyPad_Double(sender, m_ShowNumKeypad);
        }
        private void txtVelHigh_Click(object sender, System.EventArgs e)
        {
            GlobalCS.NumKeyPad_Double(sender, m_ShowNumKeypad);
        }
        private void txtAcc_Click(object sender, System.EventArgs e)
        {
            GlobalCS.NumKeyPad_Double(sender, m_ShowNumKeypad);
        }

        private void txtDec_Click(object sender, System.EventArgs e)
        {
            GlobalCS.NumKeyPad_Double(sender, m_ShowNumKeypad);
        }
        #endregion

        //JOG mode enabled mouse down and mouse up event
        private void rdoJOG_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both when JOG gets checked and when it loses the check. Each
            // state change adds or removes the same set of handlers exactly once.
            if (rdoJOG.Checked)
            {
                // While JOG is checked, pressing a Go button starts a velocity move and releasing
                // it stops the move.
                this.btnGoPositive.MouseDown += new MouseEventHandler(btnGoPositive_MouseDown);
                this.btnGoNegative.MouseDown += new MouseEventHandler(btnGoNegative_MouseDown);
                this.btnGoPositive.MouseUp += new MouseEventHandler(motionJOG_Stop);
                this.btnGoNegative.MouseUp += new MouseEventHandler(motionJOG_Stop);
                // In JOG mode the buttons move only while held, so the Click handlers come off to
                // keep a click from also starting a normal move. The else branch re-adds them, so
                // each toggle must stay balanced or the handlers pile up or vanish.
                this.btnGoPositive.Click -= new System.EventHandler(this.btnGoPositive_Click);
                this.btnGoNegative.Click -= new System.EventHandler(this.btnGoNegative_Click);
            }
            else
            {
                // The remove calls pass newly made delegates, but delegates built from the same
                // method and target compare equal, so the handlers added above come off.
                this.btnGoPositive.MouseDown -= new MouseEventHandler(btnGoPositive_MouseDown);
                this.btnGoNegative.MouseDown -= new MouseEventHandler(btnGoNegative_MouseDown);
                this.btnGoPositive.MouseUp -= new MouseEventHandler(motionJOG_Stop);
                this.btnGoNegative.MouseUp -= new MouseEventHandler(motionJOG_Stop);
                this.btnGoPositive.Click += new System.EventHandler(this.btnGoPositive_Click);
                this.btnGoNegative.Click += new System.EventHandler(this.btnGoNegative_Click);
            }
        }

        private void btnGoPositive_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_Axis != null && m_Axis.Handle != IntPtr.Zero)
            {
                // MoveVel keeps the axis moving until StopDec, which here arrives through MouseUp
                // and motionJOG_Stop.
                m_Axis.MoveVel(0);   //0: positive  1: negative
            }
        }

        private void btnGoNegative_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_Axis != null && m_Axis.Handle != IntPtr.Zero)
            {
                // 1 selects the negative direction, matching the coding of the MouseDown handler
                // above.
                m_Axis.MoveVel(1);
            }
        }

        private void motionJOG_Stop(object sender, MouseEventArgs e)
        {
            // Releasing the mouse button ends the jog through the same path as the Stop button.
            btnStop_Click(sender, new EventArgs());
        }
        #endregion

        #region motion others
        /// <summary>
        /// Used both by the Stop button and by JOG release, so it must stay callable with any
        /// sender.
        /// </summary>
        private void btnStop_Click(object sender, System.EventArgs e)  //Stop
        {
            if (m_Axis != null && m_Axis.Handle != IntPtr.Zero)
            {
                m_Axis.StopDec(); //Decelerate to stop
            }

            // The null check comes after the StopDec guard because the thread lookup below needs
            // m_Axis.PhyID. With no axis, there is no thread slot to inspect.
            if (m_Axis == null)
            {
                return;
            }

            // Stop first decelerates the axis. It then ends any back-and-forth worker for this
            // axis, because otherwise the worker would issue the next move after the stop.
            if (m_ThreadArray[(int)m_Axis.PhyID] != null)
            {
                // Only a Running or WaitSleepJoin worker is aborted; a worker that has finished is
                // left alone, so its slot keeps a dead thread until the next start.
                if (m_ThreadArray[(int)m_Axis.PhyID].ThreadState == System.Threading.ThreadState.Running ||
                    m_ThreadArray[(int)m_Axis.PhyID].ThreadState == System.Threading.ThreadState.WaitSleepJoin)
                {
                    m_ThreadArray[(int)m_Axis.PhyID].Abort();
                    // StopDec runs again after the abort, in case the worker started a move
                    // between the first stop and the abort.
                    m_Axis.StopDec();
                }
            }
        }
        #endregion     

        private void btnReset_Click(object sender, System.EventArgs e)
        {
            if (m_Axis == null || m_Axis.Handle == IntPtr.Zero)
            {
                return;
            }

            // ResetError is sent only when the axis is in the Error state. In any other state the
            // click does nothing.
            if (m_Axis.State == AxisState.STA_AX_ERROR_STOP)
            {
                  m_Axis.ResetError();               
            }
        }

        /// <summary>
        /// Opens a modeless scope window for the current axis, and each click creates another
        /// window.
        /// </summary>
        private void btnSpeedChart_Click(object sender, System.EventArgs e)
        {
            if (m_Axis != null && m_Axis.Handle != IntPtr.Zero)
            {
                FormAxisScopeView dlg = new FormAxisScopeView(m_Axis);
                dlg.Show();
            }
        }

        #region speed parameter
        /// <summary>
        /// No axis guard here; the struct carries the axis reference set in the Axis property, and
        /// AxisSpeedParams reads the four text boxes and the pattern buttons from it.
        /// </summary>
        private void btnSetParameters_Click(object sender, EventArgs e)
        {
            AxisSpeedParams.SetParameters(m_AxisSpeedParamsComs);
        }
        private void btnRange_Click(object sender, EventArgs e)
        {
            if (m_Axis != null && m_Axis.Handle != IntPtr.Zero)
            {
                FormAxisSpeedRange dlg = new FormAxisSpeedRange(m_Axis, m_ShowNumKeypad);
                // The dialog is modal, so the range is read back into the speed fields only after
                // the user closes it.
                dlg.ShowDialog(this);
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here by hand.
                dlg.Dispose();

                // SetRange runs after the dialog closes and applies the range through the speed
                // struct, including when the user cancelled.
                AxisSpeedParams.SetRange(m_AxisSpeedParamsComs);
            }
        }
       
        #endregion

        private void btnResetCounter_Click(object sender, EventArgs e)
        {
            if (m_Axis != null && m_Axis.Handle != IntPtr.Zero)
            {
                // Both the command counter and the feedback counter are zeroed, so the displayed
                // positions start from the same origin.
                m_Axis.SetCmdPosition(0);
                // Writing 0 to both counters makes the Command and Feedback boxes show 0 after the
                // next Refresh.
                m_Axis.SetActualPosition(0);
            }
        }
        #region DO setting
        /// <summary>
        /// The four DO handlers differ only in their picture box and channel numbers; each passes
        /// its own box so only the clicked output's image changes.
        /// </summary>
        private void pbox_AxisDO4_Click(object sender, EventArgs e)
        {
            if (m_Axis == null || m_Axis.Handle == IntPtr.Zero)
            {
                return;
            }
            ushort channel = 0;
            // On PCI1220 the four outputs are numbered 0 to 3, and on other devices 4 to 7. So
            // OUT4 maps to channel 0 on PCI1220 and to channel 4 elsewhere.
            if (m_Axis.MotionDevice.DeviceType == "PCI1220")
            {
                channel = 0;
            }
            else
            {
                channel = 4;
            }
            // Receives the device-specific channel chosen above, not the OUT number shown on the
            // label.
            AxisDOStatus.BtnAxisDO_Click(m_Axis, imageDOList, pbox_AxisDO4, channel);
        }

        private void pbox_AxisDO5_Click(object sender, EventArgs e)
        {
            if (m_Axis == null || m_Axis.Handle == IntPtr.Zero)
            {
                return;
            }
            ushort channel = 0;
            // Worked case: OUT5 becomes channel 1 on PCI1220 and channel 5 on any other device
            // type.
            if (m_Axis.MotionDevice.DeviceType == "PCI1220")
            {
                channel = 1;
            }
            else
            {
                channel = 5;
            }
            AxisDOStatus.BtnAxisDO_Click(m_Axis, imageDOList, pbox_AxisDO5, channel);
        }

        private void pbox_AxisDO6_Click(object sender, EventArgs e)
        {
            if (m_Axis == null || m_Axis.Handle == IntPtr.Zero)
            {
                return;
            }
            ushort channel = 0;
            // OUT6 becomes channel 2 on PCI1220 and channel 6 elsewhere.
            if (m_Axis.MotionDevice.DeviceType == "PCI1220")
            {
                channel = 2;
            }
            else
            {
                channel = 6;
            }
            AxisDOStatus.BtnAxisDO_Click(m_Axis, imageDOList, pbox_AxisDO6, channel);
        }

        private void pbox_AxisDO7_Click(object sender, EventArgs e)
        {
            if (m_Axis == null || m_Axis.Handle == IntPtr.Zero)
            {
                return;
            }
            ushort channel = 0;
            // OUT7 becomes channel 3 on PCI1220 and channel 7 elsewhere; the device check is an
            // exact, case-sensitive string comparison.
            if (m_Axis.MotionDevice.DeviceType == "PCI1220")
            {
                channel = 3;
            }
            else
            {
                channel = 7;
            }
            AxisDOStatus.BtnAxisDO_Click(m_Axis, imageDOList, pbox_AxisDO7, channel);
        }
        #endregion


    }
}
