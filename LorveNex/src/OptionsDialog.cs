/*
 * Lets the user choose which axes serve as X and Y, pick command or actual position tracking, and
 * edit each axis's pulse-per-unit value. The constructor stores the passed axes and settings, and
 * Load fills the controls from them. Each PPU box's Leave handler parses its text into a private
 * buffer. Only Save copies that buffer into the axes and the GCodeGlobalVar option block and sets
 * the result to OK, so closing with Cancel leaves the axes' PPU values untouched. After Save the
 * public fields hold the chosen settings.
 */
using System;
using System.Windows.Forms;
using Advantech.Motion;
using Advantech.MotionComponent;

namespace LorveNex
{
    public partial class OptionsDialog : Form
    {
        public OptionsDialog(Axis[] CAxis, int AAxis, int OAxis, int PosTrack)
        {
            InitializeComponent();

            // These arrays let loops and the Leave handler reach the eight designer text boxes,
            // labels and unit labels by axis index.
            PPUTextBox[0] = this.PPUTextBox0;
            PPUTextBox[1] = this.PPUTextBox1;
            PPUTextBox[2] = this.PPUTextBox2;
            PPUTextBox[3] = this.PPUTextBox3;
            PPUTextBox[4] = this.PPUTextBox4;
            PPUTextBox[5] = this.PPUTextBox5;
            PPUTextBox[6] = this.PPUTextBox6;
            PPUTextBox[7] = this.PPUTextBox7;

            PPULabel[0] = this.PPUlabel0;
            PPULabel[1] = this.PPUlabel1;
            PPULabel[2] = this.PPUlabel2;
            PPULabel[3] = this.PPUlabel3;
            PPULabel[4] = this.PPUlabel4;
            PPULabel[5] = this.PPUlabel5;
            PPULabel[6] = this.PPUlabel6;
            PPULabel[7] = this.PPUlabel7;

            PPULabelUnit[0] = this.PPUlabelUnit0;
            PPULabelUnit[1] = this.PPUlabelUnit1;
            PPULabelUnit[2] = this.PPUlabelUnit2;
            PPULabelUnit[3] = this.PPUlabelUnit3;
            PPULabelUnit[4] = this.PPUlabelUnit4;
            PPULabelUnit[5] = this.PPUlabelUnit5;
            PPULabelUnit[6] = this.PPUlabelUnit6;
            PPULabelUnit[7] = this.PPUlabelUnit7;

            AbscissaAxis = AAxis;
            OrdinateAxis = OAxis;
            PositionTracking = PosTrack;
            CmyAxis = CAxis;
            // PPU is a working copy sized to the axis count. Load fills it and only Save writes it
            // back.
            PPU = new uint[CmyAxis.Length];         

            labelAxisCount.Text = "Axis Count: " + CmyAxis.Length.ToString();
        }

        public int AbscissaAxis;
        public int OrdinateAxis;
        public int PositionTracking;

        private uint[] PPU;       
        private Axis[] CmyAxis;      

        private void OptionsDialog_Load(object sender, EventArgs e)
        {
            for (int i = 0; i < CmyAxis.Length; i++)
            {
                ordComboBox.Items.Add("Axis-" + i.ToString());
                absComboBox.Items.Add("Axis-" + i.ToString());
            }

            // SelectedIndex must fall within the items just added, so an AAxis or OAxis at or
            // beyond the axis count throws ArgumentOutOfRangeException here.
            absComboBox.SelectedIndex = AbscissaAxis;
            ordComboBox.SelectedIndex = OrdinateAxis;

            // Zero selects command tracking and any other value selects actual position tracking.
            if (PositionTracking == 0)
            {
                logicalRadioButton.Checked = true;
            }
            else
            {
                realRadioButton.Checked = true;
            }

            for (int i = 0; i < CmyAxis.Length; i++)
            {
                PPU[i] = CmyAxis[i].PPU;
            }


            // The form has exactly eight rows, and rows past the axis count are hidden: with three
            // axes, rows 3 to 7 disappear.
            for (int i = 0; i < 8; i++)
            {
                if (i < CmyAxis.Length)
                {
                    PPUTextBox[i].Text = PPU[i].ToString();
                }
                else 
                {
                    PPUTextBox[i].Visible = false;
                    PPULabel[i].Visible = false;
                    PPULabelUnit[i].Visible = false;
                }
            }
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            AbscissaAxis = absComboBox.SelectedIndex;
            OrdinateAxis = ordComboBox.SelectedIndex;

            // The fields are already overwritten at this point. A rejected save therefore keeps
            // the new indexes in AbscissaAxis and OrdinateAxis while the dialog stays open.
            if (AbscissaAxis == OrdinateAxis)
            {
                MessageBox.Show("Can't be the same as Axis-X and Axis-Y.", "Option", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            GCodeGlobalVar.GCodeInFo.Form_Option_Param.OperateAxisID_X = AbscissaAxis;
            GCodeGlobalVar.GCodeInFo.Form_Option_Param.OperateAxisID_Y = OrdinateAxis;

            // If neither button is checked, PositionTracking keeps its incoming value.
            if (logicalRadioButton.Checked)
            {
                PositionTracking = 0;
            }
            else if (realRadioButton.Checked)
            {
                PositionTracking = 1;
            }

            GCodeGlobalVar.GCodeInFo.Form_Option_Param.OperateCommOrFeedBack = PositionTracking;

            // Each buffered PPU goes both to its axis object and to the same index of the global
            // option PPU array.
            for (int i = 0; i < CmyAxis.Length; i++)
            {
                CmyAxis[i].PPU = PPU[i];
                GCodeGlobalVar.GCodeInFo.Form_Option_Param.PPU[i] = CmyAxis[i].PPU;
            }                       

            DialogResult = DialogResult.OK;
            Close();
        }

        private void vScrollBar1_ValueChanged(object sender, EventArgs e)
        {
           for (int i = 0; i < 4; i++)
            {
            }
        }

        private void PPUTextBox1_Leave(object sender, EventArgs e)
        {
            string name = ((TextBox)sender).Name;

            try
            {
                // All eight PPU boxes share this handler. The axis index is the last character of
                // the sender's name, so PPUTextBox5 maps to slot 5, which works only for
                // single-digit suffixes.
                int i = int.Parse(name.Substring(name.Length - 1, 1));

                // Empty or non-numeric text throws FormatException, and negative or too-large
                // values throw OverflowException. In either case PPU[i] keeps its old value, the
                // message is shown and focus returns to the box.
                uint temp = System.Convert.ToUInt32(((TextBox)sender).Text);

                PPU[i] = temp;
            }
            catch (Exception err) when (err is FormatException || err is OverflowException)
            {
                MessageBox.Show(err.Message.ToString(), "Option", MessageBoxButtons.OK, MessageBoxIcon.Information);
                vScrollBar1_ValueChanged(null, null);
                ((TextBox)sender).Focus();
            }

        }
        #region Axis controls

        /// <summary>
        /// The eight slots match the eight designer rows, and each index equals the axis number.
        /// </summary>
        private TextBox[] PPUTextBox = new TextBox[8];
        private Label[] PPULabel = new Label[8];
        private Label[] PPULabelUnit = new Label[8];

        #endregion

    }
}
