using System;
using System.Drawing;
using System.Windows.Forms;
using Advantech.MotionComponent;
using Advantech.Motion;
using System.Text;
using System.Collections.Generic;

namespace Common_Motion_Utility
{
    public partial class FormLtcCmpLink : Form
    {
        private ushort selectedLatchIndex;
        private IntPtr devHandle;
        private IntPtr axHandle;
        private int chCount;
        private List<Label> lblLatchCommands = new List<Label>();
        private List<Label> lblLatchFeedbacks = new List<Label>();
        private List<Label> lblCompareValues = new List<Label>();
        private List<Button> btnLatchConfig = new List<Button>();
        private List<Button> btnCompareConfig = new List<Button>();
        private List<Button> btnLatchLink = new List<Button>();
        private List<Button> btnCompareLink = new List<Button>();

        /// <summary>
        /// chCount sets how many rows and channel indexes the screen uses. The device and axis 0
        /// come from GlobalVar and must be set before the form is built.
        /// </summary>
        public FormLtcCmpLink(int chCount)
        {
            // get the device/axis handle
            devHandle = GlobalVar.SelectedMotionDevice.Handle; 

            // assume we are using axis 0
            axHandle = GlobalVar.myAxis[0].Handle;
            this.chCount = chCount;

            // draw the UI and creare table controls
            InitializeComponent();
            // InitTable must run before SelectedLatchIndex is assigned, because the setter calls
            // RefreshLinkStatus, which indexes the button and label lists built here.
            InitTable();

            // select the first LTC to configure links
            SelectedLatchIndex = 0;

            // config the panel showing pin assignment
            if (chCount == 12)
            {
                // Only 12 and 16 channels change the picture and height; any other count keeps the
                // designer's image and size.
                this.gpPinAssignment.Size = new System.Drawing.Size(this.gpPinAssignment.Size.Width, 265);
                this.pnlPinAssign.BackgroundImage = Properties.Resources.PCI1274_12AE_Pin;
            }
            if (chCount == 16)
            {
                this.gpPinAssignment.Size = new System.Drawing.Size(this.gpPinAssignment.Size.Width, 340);
                this.pnlPinAssign.BackgroundImage = Properties.Resources.PCI1274_16AE_Pin;
            }            
        }

        // gets or sets the LTC index with which CMP linking is configured.
        private ushort SelectedLatchIndex
        {
            get 
            { 
                return selectedLatchIndex; 
            }
            set
            {
                selectedLatchIndex = value;
                // The setter always redraws, even when the value is unchanged, so assigning the
                // current index refreshes the link view.
                this.RefreshLinkStatus();
            }
        }

        // draw the table controls
        private void InitTable()
        {
            for (int i = 0; i < chCount; i++)
            {
                // Latch command/feedback value display
                lblLatchCommands.Add(CreateValueLabel(i));
                lblLatchFeedbacks.Add(CreateValueLabel(i));
                lblCompareValues.Add(CreateValueLabel(i));

                // Control buttons
                btnLatchConfig.Add(this.CreateConfigButton(i));
                btnCompareConfig.Add(this.CreateConfigButton(i));
                btnLatchLink.Add(this.CreateLinkButton(i));
                btnCompareLink.Add(this.CreateLinkButton(i));

                // add the controls to the tabels
                layoutLatch.Controls.Add(lblLatchCommands[i], 1, i + 1);
                layoutLatch.Controls.Add(btnLatchConfig[i], 0, i + 1);
                layoutLatch.Controls.Add(lblLatchFeedbacks[i], 2, i + 1);

                layoutLink.Controls.Add(btnLatchLink[i], 0, i + 1);
                layoutLink.Controls.Add(btnCompareLink[i], 2, i + 1);

                layoutCompare.Controls.Add(lblCompareValues[i], 0, i + 1);
                layoutCompare.Controls.Add(btnCompareConfig[i], 1, i + 1);
                
                // bind event handlers
                btnCompareLink[i].Click += new EventHandler(CompareLinkButtonClick);
                btnLatchLink[i].Click += new EventHandler(LatchLinkButtonClick);
                btnCompareConfig[i].Click += new EventHandler(CompareConfigClick);
                btnLatchConfig[i].Click += new EventHandler(LatchConfigClick);
            }
        }

        // create a Label for displaying values
        private Label CreateValueLabel(int index)
        {
            return new Label()
            {
                BackColor = Color.WhiteSmoke,
                BorderStyle = BorderStyle.FixedSingle,
                Dock = DockStyle.Fill,
                Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))),
                Margin = new System.Windows.Forms.Padding(1),
                Size = new System.Drawing.Size(176, 24),
                Tag = index,
                TextAlign = ContentAlignment.MiddleCenter
            };
        }

        // create a Button for configuring latch/comparator
        private Button CreateConfigButton(int index)
        {
            return new Button()
            {
                Dock = DockStyle.Fill,
                Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))),
                Margin = new System.Windows.Forms.Padding(1),
                Text = "CH" + index.ToString(),
                Tag = index
            };
        }

        // create a Button for link configuring
        private Button CreateLinkButton(int index)
        {
            return new Button()
            {
                Dock = DockStyle.Fill,
                Font = new System.Drawing.Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))),
                Margin = new System.Windows.Forms.Padding(1),
                Tag = index
            };
        }
        
        // link button for a latch channel is clicked, select this channel with which to chage link configuration 
        private void LatchLinkButtonClick(object sender, EventArgs e)
        {
            // Tag holds a boxed int, so it must be unboxed as int before narrowing; a direct
            // (ushort) cast on the object would throw InvalidCastException.
            this.SelectedLatchIndex = (ushort)(int)((Button)sender).Tag;
        }

        // link button for a comparator channel is clicked, configure the link with current selected LTC
        private void CompareLinkButtonClick(object sender, EventArgs e)
        {
            // the index of the comparator to be configured
            ushort cmpIndex = (ushort)(int)((Button)sender).Tag;
            
            // the status of the linking between cmpIndex and currently selected LTC
            ushort status = 0;
            // status is a bit mask in which bit n set means comparator n is linked to the selected
            // latch. The return code is not checked; if the call fails, status stays 0 and the
            // click is handled as a link request.
            Motion.mAcm_DevGetLtcLinkCmpStatus(devHandle, selectedLatchIndex, ref status);

            // (status >> cmpIndex) & 1 == 1 means a link between cmpIndex and currently selected LTC has been configured
            // user requests to unlink
            if ((status & (1 << cmpIndex)) != 0)
            {
                // turn off comparator
                Motion.mAcm_DevEnableCmp(devHandle, cmpIndex, (ushort)DEVCMPSTATE.DISABLE);

                //unlink comparator and LTC
                Motion.mAcm_DevLtcLinkCmp(devHandle, axHandle, (ushort)LTCCMPLINKFUNC.LINK_CMP_DIS, selectedLatchIndex, cmpIndex, 0.0);

                // reset FIFO buffer
                Motion.mAcm_DevResetCmpData(devHandle, cmpIndex);
                Motion.mAcm_DevResetCmpFIFO(devHandle, cmpIndex);
            }
            // user requests to link
            else
            {
                // show the dialog to set optional compare offset and link mode.
                FormLtcCmpLinkDialog dialog = new FormLtcCmpLinkDialog();
                // Closing the dialog any way other than OK changes nothing on the card, but the
                // code still falls through to the refresh and monitoring update below.
                dialog.ShowDialog();

                // on OK dialog
                if (dialog.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    // enable comparator FIFO
                    UInt32 result = Motion.mAcm_DevEnableCmpFIFO(devHandle, cmpIndex, (ushort)DEVCMPFIFOENABLE.ENABLE);
                    // The three setup steps run in order: FIFO, comparator, link. A failure
                    // returns at once, so steps already done stay in effect and the link display
                    // and latch monitoring below are not updated.
                    if (result != Motion.SUCCESS)
                    {
                        ShowErrorMessage("Failed to enable comparator FIFO.", result);
                        return;
                    }
                    
                    // enable the comparator
                    result = Motion.mAcm_DevEnableCmp(devHandle, cmpIndex, (ushort)DEVCMPSTATE.ENABLE_PROG);
                    if (result != Motion.SUCCESS)
                    {
                        ShowErrorMessage("Failed to enable comparator.", result);
                        return;
                    }
                    
                    // do the linking between the comparator and the latch
                    result = Motion.mAcm_DevLtcLinkCmp(devHandle, axHandle, (ushort)
                        LTCCMPLINKFUNC.LINK_CMP_EN, selectedLatchIndex, cmpIndex, dialog.Offset);
                    if (result != Motion.SUCCESS)
                    {
                        ShowErrorMessage("Failed to link comparator.", result);
                        return;
                    }
                    
                    // reset comparator error and finish flag
                    Motion.mAcm_DevResetCmpFlag(devHandle, cmpIndex);

                    //reset the display
                    lblCompareValues[cmpIndex].Text = "";
                }                
            }

            // refresh the UI
            this.RefreshLinkStatus();

            // Status is read again after the change, so latch monitoring follows the links as they
            // now stand: any remaining link keeps CMP_MON, and no links disables it.
            Motion.mAcm_DevGetLtcLinkCmpStatus(devHandle, selectedLatchIndex, ref status);

            if (status != 0)
            {
                // start LTC monitoring
                Motion.mAcm_DevEnableLTC(devHandle, selectedLatchIndex, (ushort)DEVLTCSTATE.CMP_MON);
            }
            else
            {
                // if all comparators has been unlinked with current selected LTC, stop its LTC monitoring
                Motion.mAcm_DevEnableLTC(devHandle, selectedLatchIndex, (ushort)DEVLTCSTATE.DISABLE);
                lblLatchCommands[selectedLatchIndex].Text = "";
                lblLatchFeedbacks[selectedLatchIndex].Text = "";
            }
        }

        // when user clicks LTC configuration button:
        private void LatchConfigClick(object sender, EventArgs e)
        {
            ushort latchIndex = (ushort)(int)((Button)sender).Tag;
            FormLtcConfigDialog configDialog = new FormLtcConfigDialog(devHandle, latchIndex);

            // Only OK reselects the channel; the assignment reruns RefreshLinkStatus even if this
            // latch was already selected.
            if (configDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // select the channel and re-create the link
                this.SelectedLatchIndex = latchIndex;
            }
        }

        // when user clicks comparator configuration button:
        private void CompareConfigClick(object sender, EventArgs e)
        {
            ushort cmpIndex = (ushort)(int)((Button)sender).Tag;
            FormCmpConfigDialog configDialog = new FormCmpConfigDialog(devHandle, cmpIndex);
            configDialog.ShowDialog();
        }

        // show an error message box
        private void ShowErrorMessage(string message, UInt32 errorCode)
        {
            StringBuilder str = new StringBuilder("", 100);
            bool isSucc = Motion.mAcm_GetErrorMessage(errorCode, str, 100);
            string prompt = "";
            if (isSucc)
            {
                prompt = str.ToString();
            }
            // The code is printed in lowercase hex without padding, so 26 shows as 0x1a. The API
            // text is appended only when the lookup reports success.
            MessageBox.Show(message + " Error Code=[0x" + Convert.ToString(errorCode, 16) + "]:" + prompt,
                "Northwind Common Motion Utility", 
                MessageBoxButtons.OK, 
                MessageBoxIcon.Hand, 
                MessageBoxDefaultButton.Button1);
        }

        // refresh the display of the link status among Latches and comparators
        private void RefreshLinkStatus()
        {
            this.SuspendLayout();
            ushort status = 0;
            Motion.mAcm_DevGetLtcLinkCmpStatus(devHandle, selectedLatchIndex, ref status);
            
            // get link status with the current selected LTC
            List<int> linkedComparators = new List<int>();
            // The first pass resets every comparator button to enabled and blank; the next loop
            // then marks those held by other latches.
            for (int j = 0; j < this.chCount; j++)
            {
                if ((status & (1 << j)) != 0)
                {
                    linkedComparators.Add(j);
                }
                btnCompareLink[j].Enabled = true;
                btnCompareLink[j].Text = "";
            }

            // get link status between comparators and other LTCs
            for (int i = 0; i < this.chCount; i++)
            {
                if (i != this.SelectedLatchIndex)
                {
                    // status is reused for each other latch. Comparators linked only to the
                    // selected latch stay enabled so they can be unlinked. A comparator linked to
                    // several other latches shows the highest such index, because later writes
                    // win.
                    Motion.mAcm_DevGetLtcLinkCmpStatus(devHandle, (ushort)i, ref status);
                    for (int j = 0; j < this.chCount; j++)
                    {
                        if ((status & (1 << j)) != 0)
                        {
                            btnCompareLink[j].Enabled = false;
                            btnCompareLink[j].Text = i.ToString();
                        }
                    }
                }
            }

            // draw the lines
            DrawLink(selectedLatchIndex, linkedComparators);
            this.ResumeLayout();
        }
        
        // draw link lines and colors
        private void DrawLink(int startIndex, List<int> linkIndexes)
        {
            panelLink.Controls.Clear();
            
            Bitmap bmp = new Bitmap(panelLink.Size.Width, panelLink.Size.Height);
            Graphics theGraphics = Graphics.FromImage(bmp);
            // Rows are spaced by a fixed 16, matching the panel's RowSpan of 16, whatever chCount
            // is. A 320 px panel gives 20 px rows, so row 2 centers at 10 + 2 * 20 = 50.
            float scaleFactor = (float)bmp.Size.Height / 16;
            
            // draw lines
            PointF startLatchPt = new PointF(4, scaleFactor / 2 + startIndex * scaleFactor);
            // Width / 2 is integer division; all vertical lines meet at this x.
            PointF middlePt = new PointF(bmp.Size.Width / 2, scaleFactor / 2 + startIndex * scaleFactor);
            theGraphics.DrawLine(new Pen(Color.Green, 1), startLatchPt, middlePt);
            // Each linked comparator gets a stub from the right edge to the middle and a vertical
            // segment from the latch's middle point to it.
            foreach (var idx in linkIndexes)
            {
                PointF comparaStart = new PointF(bmp.Size.Width - 4, scaleFactor / 2 + idx * scaleFactor);
                PointF comparaMiddle = new PointF(bmp.Size.Width / 2, scaleFactor / 2 + idx * scaleFactor);
                theGraphics.DrawLine(new Pen(Color.Green, 1), comparaStart, comparaMiddle);
                theGraphics.DrawLine(new Pen(Color.Green, 1), middlePt, comparaMiddle);
            }
            panelLink.BackgroundImage = bmp;

            // highlight the selected latch and its linked comparators
            for (int i = 0; i < this.chCount; i++)
            {
                // Every row is repainted on each call, so colors from a previously selected latch
                // are always cleared.
                if (i == startIndex)
                {
                    this.lblLatchCommands[i].BackColor = Color.Lime;
                    this.lblLatchFeedbacks[i].BackColor = Color.Lime;
                    this.btnLatchLink[i].BackColor = Color.Lime;
                }
                else
                {
                    this.lblLatchCommands[i].BackColor = Color.WhiteSmoke;
                    this.lblLatchFeedbacks[i].BackColor = Color.WhiteSmoke;
                    this.btnLatchLink[i].BackColor = Color.WhiteSmoke;
                }
                if (linkIndexes.Contains(i))
                {
                    this.lblCompareValues[i].BackColor = Color.Lime;
                    this.btnCompareLink[i].BackColor = Color.Lime;
                }
                else
                {
                    this.lblCompareValues[i].BackColor = Color.WhiteSmoke;
                    this.btnCompareLink[i].BackColor = Color.WhiteSmoke;
                }
            }
        }

        // the timer calls this handler regularly to update values.
        private void tmrUpdate_Tick(object sender, EventArgs e)
        {
            // get comparator values
            for (ushort i = 0; i < this.chCount; i++)
            {
                // This runs on the UI thread at the Timer's default 100 ms interval, since the
                // designer sets none. Return codes are ignored, so a failed read shows 0.
                double cmpVal = 0;
                Motion.mAcm_DevGetCmpData(devHandle, i, ref cmpVal);
                lblCompareValues[i].Text = cmpVal.ToString();
            }
            
            // get LTC values
            for (ushort i = 0; i < this.chCount; i++)
            {
                double cmd = 0;
                double fbk = 0;
                Motion.mAcm_DevGetLTCData(devHandle, i, ref cmd, ref fbk);
                lblLatchCommands[i].Text = cmd.ToString();
                lblLatchFeedbacks[i].Text = fbk.ToString();
            }
            
            // get axis command / feedback position values
            double posCmd = 0;
            double posFbk = 0;
            Motion.mAcm_AxGetCmdPosition(axHandle, ref posCmd);
            Motion.mAcm_AxGetActualPosition(axHandle, ref posFbk);
            this.textBoxCmd.Text = posCmd.ToString();
            this.textBoxAct.Text = posFbk.ToString();
        }

        // When user request to reset all links:
        private void btnResetLink_Click(object sender, EventArgs e)
        {
            // i serves as both comparator index and latch index. The inner loop sends chCount *
            // chCount unlink calls, which is 256 for 16 channels.
            for (ushort i = 0; i < this.chCount; i++)
            {
                // turn off comparator
                Motion.mAcm_DevEnableCmp(devHandle, i, (ushort)DEVCMPSTATE.DISABLE);

                // unlink every channel
                for (ushort j = 0; j < this.chCount; j++)
                {
                    Motion.mAcm_DevLtcLinkCmp(devHandle, axHandle, (ushort)LTCCMPLINKFUNC.LINK_CMP_DIS, i, j, 0.0);
                }

                // reset FIFO buffer
                Motion.mAcm_DevResetCmpData(devHandle, i);
                Motion.mAcm_DevResetCmpFIFO(devHandle, i);

                // stop LTC monitoring
                Motion.mAcm_DevEnableLTC(devHandle, i, (ushort)DEVLTCSTATE.DISABLE);

                // erase cmd/feedback value displays
                lblLatchCommands[i].Text = "";
                lblLatchFeedbacks[i].Text = "";
            }

            // refresh link status on UI
            RefreshLinkStatus();
        }

        // when MoveTo button is clicked, perform P to P motion without override speed. 
        private void btnMoveTo_Click(object sender, EventArgs e)
        {
            try
            {
                // The text is parsed with the current culture. Empty or malformed text throws and
                // lands in the catch below, as does an API failure rethrown as an exception.
                uint result = Motion.mAcm_AxMoveAbs(axHandle, Convert.ToDouble(textDistance.Text));
                if (result != Motion.SUCCESS)
                {
                    StringBuilder str = new StringBuilder("", 100);
                    Motion.mAcm_GetErrorMessage(result, str, 100);
                    throw new Exception("P to P motion failed with Error Code=[0x" + Convert.ToString(result, 16) + "]:"
                        + str.ToString());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,
                    "Northwind Common Motion Utility",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand,
                    MessageBoxDefaultButton.Button1);
            }
        }

        // stop button is clicked, perform a dec-stop.
        private void btn_Stop_Click(object sender, EventArgs e)
        {
            Motion.mAcm_AxStopDec(axHandle);
        }

        // clear both actual (feedback) and command positions.
        private void btn_ResetCounter_Click(object sender, EventArgs e)
        {
            // Command and actual positions are both zeroed; the return codes are not checked.
            Motion.mAcm_AxSetCmdPosition(axHandle, (double)0);
            Motion.mAcm_AxSetActualPosition(axHandle, (double)0);
        }
    }
}
