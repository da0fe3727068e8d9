/*
 * Sets and forces the compare outputs of a multi-axis trigger from four check boxes. Both buttons
 * send the same bit mask, built from the checked boxes by DOValue: one selects which compare DO
 * bits are used, and the other forces a compare output. Each device return code is shown in the
 * result label. The page has no timer, so Initialize only clears the label and LeavePage has
 * nothing to stop.
 */
using System;
using System.Windows.Forms;
using Advantech.MotionComponent;

namespace Common_Motion_Utility.EtherCAT.View
{
    /// <summary>
    /// Multi-axis compare trigger of an AMAX-32x5 slave: picks the compare DO bits
    /// (MultiTrigSetCmpDO) and forces a compare output (MultiTrigForceCmpOut).
    /// </summary>
    public class PageMultiCompare : UserControl, IOperatePage
    {
        private MotionDevice motionDevice;
        private CheckBox[] chkDO = new CheckBox[4];
        private Button btnSetCmpDO;
        private Button btnForceOut;
        private Label lblResult;

        public PageMultiCompare(MotionDevice motionDevice)
        {
            this.motionDevice = motionDevice;
            for (int i = 0; i < chkDO.Length; i++)
            {
                chkDO[i] = new CheckBox();
                chkDO[i].Text = "CMP DO " + i;
                // The boxes sit 100 px apart in one row: CMP DO 0 at x 16, CMP DO 3 at x 316.
                chkDO[i].SetBounds(16 + i * 100, 16, 96, 24);
                this.Controls.Add(chkDO[i]);
            }
            btnSetCmpDO = new Button();
            btnSetCmpDO.Text = "Set Compare DO";
            btnSetCmpDO.SetBounds(16, 52, 140, 28);
            // DOValue is read when the button is clicked, so the mask always matches the boxes as
            // they are checked at that moment.
            btnSetCmpDO.Click += (s, e) => ShowResult(this.motionDevice.MultiTrigSetCmpDO(DOValue));
            btnForceOut = new Button();
            btnForceOut.Text = "Force Output";
            btnForceOut.SetBounds(168, 52, 140, 28);
            btnForceOut.Click += (s, e) => ShowResult(this.motionDevice.MultiTrigForceCmpOut(DOValue));
            lblResult = new Label();
            lblResult.SetBounds(16, 92, 400, 24);
            this.Controls.Add(btnSetCmpDO);
            this.Controls.Add(btnForceOut);
            this.Controls.Add(lblResult);
        }

        /// <summary>
        /// One bit for each checked compare DO, bit 0 for CMP DO 0.
        /// </summary>
        public uint DOValue
        {
            get
            {
                uint value = 0;
                for (int i = 0; i < chkDO.Length; i++)
                {
                    if (chkDO[i].Checked)
                        value |= (1u << i);
                }
                return value;
            }
        }

        private void ShowResult(uint ret)
        {
            // Success shows "OK"; any other code is turned into its message text.
            lblResult.Text = ret == (uint)Advantech.Motion.ErrorCode.SUCCESS ? "OK" : GlobalVar.GetErrorMessage(ret);
        }

        public virtual void Initialize(IDeviceNodeTag devTag)
        {
            // Clears the result left from an earlier visit to the page.
            lblResult.Text = "";
        }

        public virtual void LeavePage()
        {
        }
    }
}
