/*
 * Shows a touch-style numeric keypad dialog where the user builds a number in a read-only text
 * box, and returns it in NumValue when it lies within NLimit..PLimit. The caller sets PLimit,
 * NLimit and NumValue before showing the form, and Load orders the limits and displays the
 * starting value. Each key handler first clears the display if this is the first key pressed or an
 * error message is showing, then edits the text. Until the point key sets PointFlog, the integer
 * part always sits before a trailing dot. OK parses the text and either closes with
 * DialogResult.OK or shows an error that the next key clears.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Advantech.MotionComponent
{
    public class NumKeypad : Form
    {
        /// <summary>
        /// Upper and lower bounds, both inclusive; Load swaps them if they are given in reverse
        /// order.
        /// </summary>
        public double PLimit;
        public double NLimit;
        /// <summary>
        /// The caller sets this as the initial display, and OK overwrites it when parsing. Read it
        /// only after DialogResult.OK, because a rejected attempt also writes it: an out-of-range
        /// value is stored, and a failed TryParse stores 0.
        /// </summary>
        public double NumValue;
        /// <summary>
        /// True once the point key has been pressed, after which digits are appended after the dot
        /// instead of inserted before it.
        /// </summary>
        private bool PointFlog;
        /// <summary>
        /// Set while "Error!" or "Out Of Limit!" is displayed; the next key resets the display
        /// first, and OK is ignored meanwhile.
        /// </summary>
        private bool IsErrorNum;
        private IContainer components;
        private TextBox textBoxNum;
        private Button button1;
        private Button button2;
        private Button buttonClear;
        private Button button4;
        private Button button5;
        private Button button6;
        private Button button7;
        private Button button8;
        private Button button9;
        private Button buttonBK;
        private Button buttonSign;
        private Button buttonClose;
        private Button button0;
        private Button buttonOK;
        private Button buttonPoint;
        private Button button3;
        private Label labelLimit;
        /// <summary>
        /// Makes the first key press replace the preloaded value instead of editing it.
        /// </summary>
        private bool IsFirst = true;
        private Font NumFont = new Font("Arial", 27f);
        private Font ErrorFont = new Font("Arial", 23f);

        public NumKeypad()
        {
            InitializeComponent();
        }

        private void NumKeypad_Load(object sender, EventArgs e)
        {
            // Ensures PLimit is the larger bound, e.g. limits given as 10 and -5 the wrong way
            // round become NLimit -5 and PLimit 10.
            if (PLimit < NLimit)
            {
                double temp = PLimit;
                PLimit = NLimit;
                NLimit = temp;
            }
            labelLimit.Text = NLimit.ToString() + "-" + PLimit.ToString();
            // Invariant culture keeps the dot as the separator, so the dot-based edits and the
            // parsing agree. An integer such as 5 is shown as "5." to match the entry format.
            textBoxNum.Text = NumValue.ToString(CultureInfo.InvariantCulture);
            if (textBoxNum.Text.IndexOf('.') == -1)
            {
                textBoxNum.Text += ".";
            }
        }

        /// <summary>
        /// Restores the normal font and colour after an error message and returns to the empty "0."
        /// state with no point entered.
        /// </summary>
        private void ResetTextBox()
        {
            textBoxNum.Font = NumFont;
            textBoxNum.ForeColor = Color.Black;
            textBoxNum.Text = "0.";
            PointFlog = false;
        }

        private void button0_Click(object sender, EventArgs e)
        {
            if (IsFirst)
            {
                ResetTextBox();
                IsFirst = false;
            }
            if (IsErrorNum)
            {
                ResetTextBox();
                IsErrorNum = false;
            }
            if (PointFlog)
            {
                textBoxNum.Text += "0";
                return;
            }
            // Appends a zero to the integer part, e.g. "12." becomes "120."; a lone "0." stays
            // unchanged, so leading zeros never build up.
            if (textBoxNum.Text != "0.")
            {
                textBoxNum.Text = textBoxNum.Text.Remove(textBoxNum.Text.Length - 1) + "0.";
            }
        }

        /// <summary>
        /// Shared by keys 1 to 9; the digit is taken from the button's Text, so that text must be
        /// the single digit.
        /// </summary>
        private void buttonNum_Click(object sender, EventArgs e)
        {
            string digit = ((Button)sender).Text;
            if (IsFirst)
            {
                ResetTextBox();
                IsFirst = false;
            }
            if (IsErrorNum)
            {
                ResetTextBox();
                IsErrorNum = false;
            }
            if (PointFlog)
            {
                textBoxNum.Text += digit;
                return;
            }
            // Inserts the digit before the trailing dot, e.g. "12." plus 3 gives "123."; from "0."
            // or "-0." the digit replaces the text, giving "3.".
            if (textBoxNum.Text != "0." && textBoxNum.Text != "-0.")
            {
                textBoxNum.Text = textBoxNum.Text.Insert(textBoxNum.Text.Length - 1, digit);
                return;
            }
            textBoxNum.Text = digit + ".";
        }

        private void buttonBK_Click(object sender, EventArgs e)
        {
            if (IsFirst)
            {
                ResetTextBox();
                IsFirst = false;
            }
            if (IsErrorNum)
            {
                ResetTextBox();
                IsErrorNum = false;
            }
            // When the dot is last, backspace first cancels a pending point without changing the
            // text. Otherwise it removes the last integer digit ("123." to "12.") or falls back to
            // "0." from a two-character text. A fractional digit is simply dropped ("1.25" to
            // "1.2").
            if (textBoxNum.Text.Substring(textBoxNum.Text.Length - 1) == ".")
            {
                if (PointFlog)
                {
                    PointFlog = false;
                    return;
                }
                if (textBoxNum.Text.Length > 2)
                {
                    textBoxNum.Text = textBoxNum.Text.Remove(textBoxNum.Text.Length - 2, 1);
                    return;
                }
                if (textBoxNum.Text.Length == 2)
                {
                    textBoxNum.Text = "0.";
                    return;
                }
            }
            else
            {
                textBoxNum.Text = textBoxNum.Text.Remove(textBoxNum.Text.Length - 1);
            }
        }

        private void buttonPoint_Click(object sender, EventArgs e)
        {
            if (IsFirst)
            {
                ResetTextBox();
                IsFirst = false;
            }
            if (IsErrorNum)
            {
                ResetTextBox();
                IsErrorNum = false;
            }
            // Only the flag changes, because the dot is already in the text.
            PointFlog = true;
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            ResetTextBox();
            IsErrorNum = false;
        }

        private void buttonSign_Click(object sender, EventArgs e)
        {
            if (IsFirst)
            {
                ResetTextBox();
                IsFirst = false;
            }
            if (IsErrorNum)
            {
                ResetTextBox();
                IsErrorNum = false;
            }
            // Toggles the leading minus; a zero value is never made negative, so "0." stays "0.".
            if (textBoxNum.Text.StartsWith("-"))
            {
                textBoxNum.Text = textBoxNum.Text.Remove(0, 1);
                return;
            }
            double value;
            if (double.TryParse(textBoxNum.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) && value != 0d)
            {
                textBoxNum.Text = textBoxNum.Text.Insert(0, "-");
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (IsErrorNum)
            {
                return;
            }
            // Parsing writes straight into NumValue; the trailing dot is accepted under
            // NumberStyles.Float, so "12." parses as 12.
            if (!double.TryParse(textBoxNum.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out NumValue))
            {
                textBoxNum.Font = ErrorFont;
                textBoxNum.ForeColor = Color.Red;
                textBoxNum.Text = "Error!";
                IsErrorNum = true;
                return;
            }
            // Both limits are inclusive: with a range of -5 to 10, 10 is accepted and 10.5 is
            // rejected.
            if (NumValue > PLimit || NumValue < NLimit)
            {
                textBoxNum.Font = ErrorFont;
                textBoxNum.ForeColor = Color.Red;
                textBoxNum.Text = "Out Of Limit!";
                IsErrorNum = true;
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Leaves NumValue as last written, so callers must check DialogResult.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Shared by most keys to show a pressed image, which MouseUp restores to the normal one;
        /// OK and Close use their own image pairs.
        /// </summary>
        private void button_MouseDown(object sender, MouseEventArgs e)
        {
            ((Button)sender).BackgroundImage = Properties.Resources.Button2;
        }

        private void button_MouseUp(object sender, MouseEventArgs e)
        {
            ((Button)sender).BackgroundImage = Properties.Resources.Button1;
        }

        private void buttonOK_MouseDown(object sender, MouseEventArgs e)
        {
            buttonOK.BackgroundImage = Properties.Resources.Button4;
        }

        private void buttonOK_MouseUp(object sender, MouseEventArgs e)
        {
            buttonOK.BackgroundImage = Properties.Resources.Button3;
        }

        private void buttonClose_MouseDown(object sender, MouseEventArgs e)
        {
            buttonClose.BackgroundImage = Properties.Resources.Button6;
        }

        private void buttonClose_MouseUp(object sender, MouseEventArgs e)
        {
            buttonClose.BackgroundImage = Properties.Resources.Button5;
        }

        /// <summary>
        /// Disposes the designer container when disposing explicitly, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the keypad layout and wires every key's Click and mouse handlers. Digits 1 to 9
        /// all route to buttonNum_Click, while 0, point, BK, sign, Clear, OK and Close each have
        /// their own handler.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(NumKeypad));
            textBoxNum = new TextBox();
            button3 = new Button();
            buttonPoint = new Button();
            buttonOK = new Button();
            button0 = new Button();
            buttonClose = new Button();
            buttonSign = new Button();
            buttonBK = new Button();
            button9 = new Button();
            button8 = new Button();
            button7 = new Button();
            button6 = new Button();
            button5 = new Button();
            button4 = new Button();
            buttonClear = new Button();
            button2 = new Button();
            button1 = new Button();
            labelLimit = new Label();
            this.SuspendLayout();
            // 
            // textBoxNum
            // 
            textBoxNum.BackColor = Color.White;
            textBoxNum.Font = new Font("Arial", 27f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            textBoxNum.ForeColor = Color.Black;
            textBoxNum.Location = new Point(12, 12);
            textBoxNum.Multiline = true;
            textBoxNum.Name = "textBoxNum";
            textBoxNum.ReadOnly = true;
            textBoxNum.Size = new Size(242, 46);
            textBoxNum.TabIndex = 17;
            textBoxNum.TabStop = false;
            textBoxNum.Text = "0.";
            textBoxNum.TextAlign = HorizontalAlignment.Right;
            // 
            // button3
            // 
            button3.BackgroundImage = (Image)resources.GetObject("button3.BackgroundImage");
            button3.BackgroundImageLayout = ImageLayout.Stretch;
            button3.FlatStyle = FlatStyle.Popup;
            button3.Font = new Font("Arial", 22f);
            button3.Location = new Point(136, 279);
            button3.Name = "button3";
            button3.Size = new Size(56, 50);
            button3.TabIndex = 4;
            button3.Text = "3";
            button3.UseVisualStyleBackColor = false;
            button3.Click += new EventHandler(buttonNum_Click);
            button3.MouseDown += new MouseEventHandler(button_MouseDown);
            button3.MouseUp += new MouseEventHandler(button_MouseUp);
            // 
            // buttonPoint
            // 
            buttonPoint.BackgroundImage = (Image)resources.GetObject("buttonPoint.BackgroundImage");
            buttonPoint.BackgroundImageLayout = ImageLayout.Stretch;
            buttonPoint.FlatStyle = FlatStyle.Popup;
            buttonPoint.Font = new Font("Arial", 22f, FontStyle.Bold);
            buttonPoint.Location = new Point(136, 335);
            buttonPoint.Name = "buttonPoint";
            buttonPoint.Size = new Size(56, 50);
            buttonPoint.TabIndex = 1;
            buttonPoint.Text = ".";
            buttonPoint.UseVisualStyleBackColor = false;
            buttonPoint.Click += new EventHandler(buttonPoint_Click);
            buttonPoint.MouseDown += new MouseEventHandler(button_MouseDown);
            buttonPoint.MouseUp += new MouseEventHandler(button_MouseUp);
            // 
            // buttonOK
            // 
            buttonOK.BackgroundImage = (Image)resources.GetObject("buttonOK.BackgroundImage");
            buttonOK.BackgroundImageLayout = ImageLayout.Zoom;
            buttonOK.FlatStyle = FlatStyle.Popup;
            buttonOK.Font = new Font("Arial", 17f);
            buttonOK.Location = new Point(198, 279);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(56, 106);
            buttonOK.TabIndex = 15;
            buttonOK.UseVisualStyleBackColor = false;
            buttonOK.Click += new EventHandler(buttonOK_Click);
            buttonOK.MouseDown += new MouseEventHandler(buttonOK_MouseDown);
            buttonOK.MouseUp += new MouseEventHandler(buttonOK_MouseUp);
            // 
            // button0
            // 
            button0.BackgroundImage = (Image)resources.GetObject("button0.BackgroundImage");
            button0.BackgroundImageLayout = ImageLayout.Stretch;
            button0.FlatStyle = FlatStyle.Popup;
            button0.Font = new Font("Arial", 22f);
            button0.Location = new Point(12, 335);
            button0.Name = "button0";
            button0.Size = new Size(118, 50);
            button0.TabIndex = 0;
            button0.Text = "0";
            button0.UseVisualStyleBackColor = false;
            button0.Click += new EventHandler(button0_Click);
            button0.MouseDown += new MouseEventHandler(button_MouseDown);
            button0.MouseUp += new MouseEventHandler(button_MouseUp);
            // 
            // buttonClose
            // 
            buttonClose.BackgroundImage = (Image)resources.GetObject("buttonClose.BackgroundImage");
            buttonClose.BackgroundImageLayout = ImageLayout.Zoom;
            buttonClose.FlatStyle = FlatStyle.Popup;
            buttonClose.Font = new Font("Arial", 17f);
            buttonClose.Image = Properties.Resources.Button10;
            buttonClose.ImageKey = "(none)";
            buttonClose.Location = new Point(198, 167);
            buttonClose.Name = "buttonClose";
            buttonClose.Size = new Size(56, 106);
            buttonClose.TabIndex = 14;
            buttonClose.UseVisualStyleBackColor = false;
            buttonClose.Click += new EventHandler(buttonClose_Click);
            buttonClose.MouseDown += new MouseEventHandler(buttonClose_MouseDown);
            buttonClose.MouseUp += new MouseEventHandler(buttonClose_MouseUp);
            // 
            // buttonSign
            // 
            buttonSign.BackgroundImage = (Image)resources.GetObject("buttonSign.BackgroundImage");
            buttonSign.BackgroundImageLayout = ImageLayout.Stretch;
            buttonSign.FlatStyle = FlatStyle.Popup;
            buttonSign.Font = new Font("Arial", 17f);
            buttonSign.Location = new Point(198, 113);
            buttonSign.Name = "buttonSign";
            buttonSign.Size = new Size(56, 50);
            buttonSign.TabIndex = 13;
            buttonSign.Text = "-";
            buttonSign.UseVisualStyleBackColor = false;
            buttonSign.Click += new EventHandler(buttonSign_Click);
            buttonSign.MouseDown += new MouseEventHandler(button_MouseDown);
            buttonSign.MouseUp += new MouseEventHandler(button_MouseUp);
            // 
            // buttonBK
            // 
            buttonBK.BackgroundImage = (Image)resources.GetObject("buttonBK.BackgroundImage");
            buttonBK.BackgroundImageLayout = ImageLayout.Stretch;
            buttonBK.FlatStyle = FlatStyle.Popup;
            buttonBK.Font = new Font("Arial", 17f);
            buttonBK.Location = new Point(136, 113);
            buttonBK.Name = "buttonBK";
            buttonBK.Size = new Size(56, 50);
            buttonBK.TabIndex = 12;
            buttonBK.Text = "BK";
            buttonBK.UseVisualStyleBackColor = false;
            buttonBK.Click += new EventHandler(buttonBK_Click);
            buttonBK.MouseDown += new MouseEventHandler(button_MouseDown);
            buttonBK.MouseUp += new MouseEventHandler(button_MouseUp);
            // 
            // button9
            // 
            button9.BackgroundImage = (Image)resources.GetObject("button9.BackgroundImage");
            button9.BackgroundImageLayout = ImageLayout.Stretch;
            button9.FlatStyle = FlatStyle.Popup;
            button9.Font = new Font("Arial", 22f);
            button9.Location = new Point(136, 167);
            button9.Name = "button9";
            button9.Size = new Size(56, 50);
            button9.TabIndex = 10;
            button9.Text = "9";
            button9.UseVisualStyleBackColor = false;
            button9.Click += new EventHandler(buttonNum_Click);
            button9.MouseDown += new MouseEventHandler(button_MouseDown);
            button9.MouseUp += new MouseEventHandler(button_MouseUp);
            // 
            // button8
            // 
            button8.BackgroundImage = (Image)resources.GetObject("button8.BackgroundImage");
            button8.BackgroundImageLayout = ImageLayout.Stretch;
            button8.FlatStyle = FlatStyle.Popup;
            button8.Font = new Font("Arial", 22f);
            button8.Location = new Point(74, 167);
            button8.Name = "button8";
            button8.Size = new Size(56, 50);
            button8.TabIndex = 9;
            button8.Text = "8";
            button8.UseVisualStyleBackColor = false;
            button8.Click += new EventHandler(buttonNum_Click);
            button8.MouseDown += new MouseEventHandler(button_MouseDown);
            button8.MouseUp += new MouseEventHandler(button_MouseUp);
            // 
            // button7
            // 
            button7.BackgroundImage = (Image)resources.GetObject("button7.BackgroundImage");
            button7.BackgroundImageLayout = ImageLayout.Stretch;
            button7.FlatStyle = FlatStyle.Popup;
            button7.Font = new Font("Arial", 22f);
            button7.Location = new Point(12, 167);
            button7.Name = "button7";
            button7.Size = new Size(56, 50);
            button7.TabIndex = 8;
            button7.Text = "7";
            button7.UseVisualStyleBackColor = false;
            button7.Click += new EventHandler(buttonNum_Click);
            button7.MouseDown += new MouseEventHandler(button_MouseDown);
            button7.MouseUp += new MouseEventHandler(button_MouseUp);
            // 
            // button6
            // 
            button6.BackgroundImage = (Image)resources.GetObject("button6.BackgroundImage");
            button6.BackgroundImageLayout = ImageLayout.Stretch;
            button6.FlatStyle = FlatStyle.Popup;
            button6.Font = new Font("Arial", 22f);
            button6.Location = new Point(136, 223);
            button6.Name = "button6";
            button6.Size = new Size(56, 50);
            button6.TabIndex = 7;
            button6.Text = "6";
            button6.UseVisualStyleBackColor = false;
            button6.Click += new EventHandler(buttonNum_Click);
            button6.MouseDown += new MouseEventHandler(button_MouseDown);
            button6.MouseUp += new MouseEventHandler(button_MouseUp);
            // 
            // button5
            // 
            button5.BackgroundImage = (Image)resources.GetObject("button5.BackgroundImage");
            button5.BackgroundImageLayout = ImageLayout.Stretch;
            button5.FlatStyle = FlatStyle.Popup;
            button5.Font = new Font("Arial", 22f);
            button5.Location = new Point(74, 223);
            button5.Name = "button5";
            button5.Size = new Size(56, 50);
            button5.TabIndex = 6;
            button5.Text = "5";
            button5.UseVisualStyleBackColor = false;
            button5.Click += new EventHandler(buttonNum_Click);
            button5.MouseDown += new MouseEventHandler(button_MouseDown);
            button5.MouseUp += new MouseEventHandler(button_MouseUp);
            // 
            // button4
            // 
            button4.BackgroundImage = (Image)resources.GetObject("button4.BackgroundImage");
            button4.BackgroundImageLayout = ImageLayout.Stretch;
            button4.FlatStyle = FlatStyle.Popup;
            button4.Font = new Font("Arial", 22f);
            button4.Location = new Point(12, 223);
            button4.Name = "button4";
            button4.Size = new Size(56, 50);
            button4.TabIndex = 5;
            button4.Text = "4";
            button4.UseVisualStyleBackColor = false;
            button4.Click += new EventHandler(buttonNum_Click);
            button4.MouseDown += new MouseEventHandler(button_MouseDown);
            button4.MouseUp += new MouseEventHandler(button_MouseUp);
            // 
            // buttonClear
            // 
            buttonClear.BackgroundImage = (Image)resources.GetObject("buttonClear.BackgroundImage");
            buttonClear.BackgroundImageLayout = ImageLayout.Stretch;
            buttonClear.FlatStyle = FlatStyle.Popup;
            buttonClear.Font = new Font("Arial", 17f);
            buttonClear.Location = new Point(12, 113);
            buttonClear.Name = "buttonClear";
            buttonClear.Size = new Size(118, 50);
            buttonClear.TabIndex = 11;
            buttonClear.Text = "Clear";
            buttonClear.UseVisualStyleBackColor = false;
            buttonClear.Click += new EventHandler(buttonClear_Click);
            buttonClear.MouseDown += new MouseEventHandler(button_MouseDown);
            buttonClear.MouseUp += new MouseEventHandler(button_MouseUp);
            // 
            // button2
            // 
            button2.BackgroundImage = (Image)resources.GetObject("button2.BackgroundImage");
            button2.BackgroundImageLayout = ImageLayout.Stretch;
            button2.FlatStyle = FlatStyle.Popup;
            button2.Font = new Font("Arial", 22f);
            button2.Location = new Point(74, 279);
            button2.Name = "button2";
            button2.Size = new Size(56, 50);
            button2.TabIndex = 3;
            button2.Text = "2";
            button2.UseVisualStyleBackColor = false;
            button2.Click += new EventHandler(buttonNum_Click);
            button2.MouseDown += new MouseEventHandler(button_MouseDown);
            button2.MouseUp += new MouseEventHandler(button_MouseUp);
            // 
            // button1
            // 
            button1.BackgroundImage = (Image)resources.GetObject("button1.BackgroundImage");
            button1.BackgroundImageLayout = ImageLayout.Stretch;
            button1.FlatStyle = FlatStyle.Popup;
            button1.Font = new Font("Arial", 22f);
            button1.Location = new Point(12, 279);
            button1.Name = "button1";
            button1.Size = new Size(56, 50);
            button1.TabIndex = 2;
            button1.Text = "1";
            button1.UseVisualStyleBackColor = false;
            button1.Click += new EventHandler(buttonNum_Click);
            button1.MouseDown += new MouseEventHandler(button_MouseDown);
            button1.MouseUp += new MouseEventHandler(button_MouseUp);
            // 
            // labelLimit
            // 
            labelLimit.Font = new Font("SimSun", 16f);
            labelLimit.ForeColor = Color.FromArgb(64, 0, 0);
            labelLimit.Location = new Point(1, 61);
            labelLimit.Name = "labelLimit";
            labelLimit.Size = new Size(265, 49);
            labelLimit.TabIndex = 16;
            labelLimit.Text = "0‵0";
            labelLimit.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // NumKeypad
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(224, 224, 224);
            this.ClientSize = new Size(266, 398);
            this.ControlBox = false;
            this.Controls.Add(labelLimit);
            this.Controls.Add(button3);
            this.Controls.Add(buttonPoint);
            this.Controls.Add(buttonOK);
            this.Controls.Add(button0);
            this.Controls.Add(buttonClose);
            this.Controls.Add(buttonSign);
            this.Controls.Add(buttonBK);
            this.Controls.Add(button9);
            this.Controls.Add(button8);
            this.Controls.Add(button7);
            this.Controls.Add(button6);
            this.Controls.Add(button5);
            this.Controls.Add(button4);
            this.Controls.Add(buttonClear);
            this.Controls.Add(button2);
            this.Controls.Add(button1);
            this.Controls.Add(textBoxNum);
            this.Name = "NumKeypad";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Numeric Keypad";
            this.Load += new EventHandler(NumKeypad_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
