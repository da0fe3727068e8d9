/*
 * A Windows Forms user control that shows the current state and command velocity of an assigned
 * axis in two read-only text boxes. The constructor builds the designer controls, then stores the
 * state box at index 0 and the velocity box at index 1. Refresh passes the axis and that array to
 * the static CurrentStatus_Refresh, which reads the axis state code and command velocity and
 * writes them as text. The display changes only when Refresh runs, so set Axis first and then call
 * Refresh.
 */
namespace Advantech.MotionComponent
{
    /// <summary>
    /// AxisCurrentStatus - Current Status of Axis
    /// </summary>
    [System.Drawing.ToolboxBitmap(typeof(AxisCurrentStatus), "Resources.AxisCurrentStatus.bmp")]
    [System.ComponentModel.Designer(typeof(MyButtonDesigner))]
    [System.ComponentModel.DefaultProperty("Axis")]
    public class AxisCurrentStatus : System.Windows.Forms.UserControl
    {
        #region Member Variables

        /// <summary>
        /// The axis being shown. If it is null or its Handle is zero, refresh clears the display
        /// instead of querying it.
        /// </summary>
        private Axis m_Axis;
        /// <summary>
        /// Index 0 is the state box and index 1 is the velocity box. CurrentStatus_Refresh depends
        /// on this order.
        /// </summary>
        private System.Windows.Forms.TextBox[] m_txtCurrentStatusArray;   
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtVelocity;
        private System.Windows.Forms.TextBox txtAxisState;
        private System.Windows.Forms.Label label2;

        #endregion

        #region Properties

        /// <summary>
        /// Axis management
        /// </summary>
        [System.ComponentModel.Description("This AxisCurrentStatus belongs to which axis.")]
        [System.ComponentModel.Category("System")]
        public Axis Axis
        {
            get { return m_Axis; }
            // Assigning an axis does not update the text boxes. Call Refresh afterwards.
            set { m_Axis = value; }
        }
        #endregion

        /// <summary>
        /// Refresh AxisCurrentStatus Control
        /// </summary>
        public override void Refresh()
        {
            Advantech.MotionComponent.AxisCurrentStatus.CurrentStatus_Refresh(m_Axis, m_txtCurrentStatusArray);
        }
        /// <summary>
        /// Refresh AxisCurrentStatus
        /// </summary>
        internal static void CurrentStatus_Refresh(Axis axis, System.Windows.Forms.TextBox[] m_txtCurrentStatusArray)
        {
            // No axis calls are made in this case. The state box is blanked and the velocity box
            // shows "0".
            if (axis == null || axis.Handle == System.IntPtr.Zero)
            {
                m_txtCurrentStatusArray[0].Text = "";
                m_txtCurrentStatusArray[1].Text = "0";               
                return;
            }
            ushort status = 0;
            double velocity = 0;
            axis.GetState(ref status);
            axis.GetCmdVelocity(ref velocity);
            // Codes 0 to 9 map to names. Any other code falls to default and leaves the earlier
            // text; for example, status 12 after a "Ready" refresh still shows "Ready".
            switch (status)
            {
                case 0: m_txtCurrentStatusArray[0].Text = "Disable"; break;
                case 1: m_txtCurrentStatusArray[0].Text = "Ready"; break;
                case 2: m_txtCurrentStatusArray[0].Text = "Stopping"; break;
                case 3: m_txtCurrentStatusArray[0].Text = "ErrorStop"; break;
                case 4: m_txtCurrentStatusArray[0].Text = "Homing"; break;
                case 5: m_txtCurrentStatusArray[0].Text = "PTP Motion"; break;
                case 6: m_txtCurrentStatusArray[0].Text = "Continuous Driving"; break;
                case 7: m_txtCurrentStatusArray[0].Text = "SyncMotion"; break;
                case 8: m_txtCurrentStatusArray[0].Text = "EXT_JOG"; break;
                case 9: m_txtCurrentStatusArray[0].Text = "EXT_MPG"; break;
                default: break;
            }
     
            // Uses default current-culture formatting, so 1500.5 may appear as "1500,5" under a
            // comma-decimal culture.
            m_txtCurrentStatusArray[1].Text = velocity.ToString();          
        }
        /// <summary>
        /// Constructor
        /// </summary>
        public AxisCurrentStatus()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Must follow InitializeComponent, because the text boxes are created there; running
            // it earlier would store nulls.
            m_txtCurrentStatusArray = new System.Windows.Forms.TextBox[2];
            m_txtCurrentStatusArray[0] = txtAxisState;
            m_txtCurrentStatusArray[1] = txtVelocity;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only designer components are disposed. The assigned axis is left to its owner.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtVelocity = new System.Windows.Forms.TextBox();
            this.txtAxisState = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtVelocity);
            this.groupBox1.Controls.Add(this.txtAxisState);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(277, 75);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Current Axis Status";
            // 
            // txtVelocity
            // 
            this.txtVelocity.Location = new System.Drawing.Point(120, 47);
            this.txtVelocity.Name = "txtVelocity";
            this.txtVelocity.ReadOnly = true;
            this.txtVelocity.Size = new System.Drawing.Size(151, 21);
            this.txtVelocity.TabIndex = 3;
            // 
            // txtAxisState
            // 
            this.txtAxisState.Location = new System.Drawing.Point(120, 20);
            this.txtAxisState.Name = "txtAxisState";
            this.txtAxisState.ReadOnly = true;
            this.txtAxisState.Size = new System.Drawing.Size(151, 21);
            this.txtAxisState.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(107, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "Command Velocity:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "Current State:";

            // 
            // AxisCurrentStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "AxisCurrentStatus";
            this.Size = new System.Drawing.Size(277, 75);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion


    }//class
}//namespace
