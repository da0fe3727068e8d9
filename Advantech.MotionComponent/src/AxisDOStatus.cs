using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Advantech.MotionComponent
{
    [ToolboxBitmap(typeof(AxisDOStatus), "Resources.AxisDOStatus.bmp")]
    [Designer(typeof(MyButtonDesigner))]
    [DefaultProperty("Axis")]
    public partial class AxisDOStatus : System.Windows.Forms.UserControl
    {
        #region Private Resource

        private Axis m_Axis;
        [Description("This AxisDOStatus belongs to which axis.")]
		[Category("System")]
        public Axis Axis
        {
            get
            {
                return m_Axis;
            }
            set
            {
                m_Axis = value;
                // Labels are set up only for an axis with an open handle; assigning null or a
                // closed axis keeps the previous labels and tooltips.
                if (m_Axis != null && m_Axis.Handle != (IntPtr)0)
                {
                    InitDOStatus(m_Axis, imageDOList, m_picBoxDOArray, m_lblDOArray, m_grpDO, m_toolTipDO);
                }
            }
        }
        private GroupBox m_grpDO;
        private ToolTip m_toolTipDO;
        #endregion

        #region ArrayDef

        private Label[] m_lblDOArray = new Label[4];

        /// <summary>
        /// Uses the same slot order as the label array, which DOStatus_Refresh and the click
        /// handlers depend on.
        /// </summary>
        private PictureBox[] m_picBoxDOArray = new PictureBox[4];
        
        #endregion

        #region C'tor
        public AxisDOStatus()
            : base()
        {
            InitializeComponent();

            m_grpDO = groupBox1;
            m_toolTipDO = toolTip_Operate;

            m_lblDOArray[0] = lbl_DO4;
            m_lblDOArray[1] = lbl_DO5;
            m_lblDOArray[2] = lbl_DO6;
            m_lblDOArray[3] = lbl_DO7;

            m_picBoxDOArray[0] = pbox_AxisDO4;
            m_picBoxDOArray[1] = pbox_AxisDO5;
            m_picBoxDOArray[2] = pbox_AxisDO6;
            m_picBoxDOArray[3] = pbox_AxisDO7;

            // Replaces the designer's string Tag "0" with a boxed UInt32, because BtnAxisDO_Click
            // unboxes Tag as UInt32 and a string there would throw InvalidCastException.
            pbox_AxisDO4.Tag = (UInt32)0;
            pbox_AxisDO5.Tag = (UInt32)0;
            pbox_AxisDO6.Tag = (UInt32)0;
            pbox_AxisDO7.Tag = (UInt32)0;

            // Every line shows the off image (index 0) until the first successful Refresh.
            m_picBoxDOArray[0].Image = imageDOList.Images[0];
            m_picBoxDOArray[1].Image = imageDOList.Images[0];
            m_picBoxDOArray[2].Image = imageDOList.Images[0];
            m_picBoxDOArray[3].Image = imageDOList.Images[0];
        } 
        #endregion

        #region Method

        #region Refresh
        public override void Refresh()
        {
            DOStatus_Refresh(this.m_Axis, imageDOList, m_picBoxDOArray);
        }
        #endregion

        #region DOStatus_Refresh

        internal static void DOStatus_Refresh(Axis axis, ImageList imageDOList, PictureBox[] picBoxDOArray)
        {
            if (axis == null || axis.Handle == (IntPtr)0)
            {
                return;
            }

            Byte tmpDOStatus = 0;
            PictureBox tmpPicturBoxDO;
            UInt16 iDOLineIndex;//for PCI1220,it can only be 0~3 
            for (UInt16 iDOLine = 4; iDOLine < 8; iDOLine++)//PCI1240
            {
                if (axis.MotionDevice.DeviceType == "PCI1220")//PCI1220---------0 ~ 3 
                {
                    iDOLineIndex = (UInt16)(iDOLine - 4);
                }
                else //PCI1240--------------4 ~ 7 
                {
                    iDOLineIndex = iDOLine;
                }
                // A nonzero return means the read failed, and that line's picture and Tag stay as
                // they were.
                if (axis.DoGetBit( iDOLineIndex, ref tmpDOStatus) == 0)
                {
                    tmpPicturBoxDO = picBoxDOArray[iDOLine - 4];
                    tmpPicturBoxDO.Image.Dispose();

                    // Only a value of exactly 1 counts as on; any other value shows the off image
                    // and sets Tag to 0.
                    if (tmpDOStatus == 1)
                    {
                        tmpPicturBoxDO.Image = imageDOList.Images[1];
                        tmpPicturBoxDO.Tag = (UInt32)1;
                    }
                    else
                    {
                        tmpPicturBoxDO.Image = imageDOList.Images[0];
                        tmpPicturBoxDO.Tag = (UInt32)0;
                    }
                }
            }
        }

        #endregion

        #region InitDOStatus

        /// <summary>
        /// Dereferences axis.MotionDevice without a null check, so callers must pass a live axis;
        /// the Axis setter checks this first.
        /// </summary>
        internal static void InitDOStatus(Axis axis, ImageList imageDOList, PictureBox[] picBoxDOArray, Label[] lblDOArray, GroupBox grpDO, ToolTip toopTipDO)
        {
            if (axis.MotionDevice.DeviceType == "PCI1220")
            {
                grpDO.Text = "DO(3-0)";
                lblDOArray[0].Text = "OUT0";
                lblDOArray[1].Text = "OUT1";
                lblDOArray[2].Text = "OUT2";
                lblDOArray[3].Text = "OUT3";
            }
            else 
            {
                grpDO.Text = "DO(7-4)";
                lblDOArray[0].Text = "OUT4";
                lblDOArray[1].Text = "OUT5";
                lblDOArray[2].Text = "OUT6";
                lblDOArray[3].Text = "OUT7";
            }

            // Must run after the label texts are set, since each tooltip copies the text of its
            // label.
            toopTipDO.SetToolTip(picBoxDOArray[0], lblDOArray[0].Text);
            toopTipDO.SetToolTip(picBoxDOArray[1], lblDOArray[1].Text);
            toopTipDO.SetToolTip(picBoxDOArray[2], lblDOArray[2].Text);
            toopTipDO.SetToolTip(picBoxDOArray[3], lblDOArray[3].Text);
        }
        #endregion

        #region pbox_AxisDOn_Click
        /// <summary>
        /// Chooses the new value from Tag rather than from the hardware: Tag 1 writes 0 and any
        /// other Tag writes 1. It changes neither Tag nor the image, so a second click before a
        /// Refresh writes the same value again.
        /// </summary>
        internal static void BtnAxisDO_Click(Axis axis, ImageList imageDOList, PictureBox pictureBoxDO, UInt16 DOChannel)
        {
            Byte setMode;
            if ((UInt32)pictureBoxDO.Tag == 1)
            {
                setMode = 0;
            }
            else
            {
                setMode = 1;
            }
            if (axis.DoSetBit(DOChannel, setMode) != 0)
            {
                MessageBox.Show("AxDoSetBit Failed", "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        private void pbox_AxisDO4_Click(object sender, EventArgs e)
        {
            if (m_Axis == null || m_Axis.Handle == (IntPtr)0)
            {
                return;
            }

            // Maps this picture to channel 0 on PCI1220 and to channel 4 otherwise, the same
            // mapping DOStatus_Refresh uses for slot 0.
            UInt16 iDOChannel = 0;
            if (m_Axis.MotionDevice.DeviceType == "PCI1220")//PCI1220---------0 ~ 3 
            {
                iDOChannel = 0;
            }
            else //PCI1240--------------4 ~ 7 
            {
                iDOChannel = 4;
            }

            BtnAxisDO_Click(m_Axis, imageDOList, pbox_AxisDO4, iDOChannel);
        }

        private void pbox_AxisDO5_Click(object sender, EventArgs e)
        {
            if (m_Axis == null || m_Axis.Handle == (IntPtr)0)
            {
                return;
            }
            
            // Slot 1 maps to channel 1 on PCI1220 and to channel 5 otherwise.
            UInt16 iDOChannel = 0;
            if (m_Axis.MotionDevice.DeviceType == "PCI1220")//PCI1220---------0 ~ 3 
            {
                iDOChannel = 1;
            }
            else //PCI1240--------------4 ~ 7 
            {
                iDOChannel = 5;
            }
            BtnAxisDO_Click(m_Axis, imageDOList, pbox_AxisDO5, iDOChannel);
        }

        private void pbox_AxisDO6_Click(object sender, EventArgs e)
        {
            if (m_Axis == null || m_Axis.Handle == (IntPtr)0)
            {
                return;
            }
            
            // Slot 2 maps to channel 2 on PCI1220 and to channel 6 otherwise.
            UInt16 iDOChannel = 0;
            if (m_Axis.MotionDevice.DeviceType == "PCI1220")//PCI1220---------0 ~ 3 
            {
                iDOChannel = 2;
            }
            else //PCI1240--------------4 ~ 7
            {
                iDOChannel = 6;
            }
            BtnAxisDO_Click(m_Axis, imageDOList, pbox_AxisDO6, iDOChannel);
        }

        private void pbox_AxisDO7_Click(object sender, EventArgs e)
        {
            if (m_Axis == null || m_Axis.Handle == (IntPtr)0)
            {
                return;
            }
            
            // Slot 3 maps to channel 3 on PCI1220 and to channel 7 otherwise, the leftmost picture
            // in the layout.
            UInt16 iDOChannel = 0;
            if (m_Axis.MotionDevice.DeviceType == "PCI1220")//PCI1220---------0 ~ 3 
            {
                iDOChannel = 3;
            }
            else //PCI1240--------------4 ~ 7
            {
                iDOChannel = 7;
            }

            BtnAxisDO_Click(m_Axis, imageDOList, pbox_AxisDO7, iDOChannel);
        } 
        #endregion
        #endregion
    }
}
