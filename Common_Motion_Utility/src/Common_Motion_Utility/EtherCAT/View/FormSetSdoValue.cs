/*
 * Shows a modal dialog that collects one value for an SDO entry as text. Init reads the entry's
 * ECAT type and enables only the matching inputs: free text for UDT and variable strings, the 1/0
 * buttons for single bits, and text with a Dec/Hex choice for the rest. On OK, Result takes the
 * text, and for 8 to 32 bit signed or unsigned integers with Hex checked it is rewritten as a
 * decimal string. The caller checks DialogResult before reading Result.
 */
using Advantech.EtherCAT;
using Advantech.Motion;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Common_Motion_Utility.EtherCAT.View
{
    public class FormSetSdoValue : Form
    {
        /// <summary>
        /// Set only by OK, so after Cancel it stays "".
        /// </summary>
        public string Result = "";
        SdoEntryInfo entry;

        public FormSetSdoValue(SdoEntryInfo entry)
        {
            InitializeComponent();
            this.entry = entry;
            // Must follow InitializeComponent, because Init sets properties on the controls
            // created there.
            Init();

        }

        private void Init()
        {
            ECATType ecattype = Util.GetECATType(entry);
            switch (ecattype)
            {
                case ECATType.UDT:
                case ECATType.VString8:
                case ECATType.VUnicode8:
                    this.textValue.Enabled = true;
                    break;
                // Starts at "1" with btTrue highlighted; textValue stays disabled, so the two
                // buttons are the only way to change the value.
                case ECATType.BIT1:
                    this.btTrue.BackColor = System.Drawing.Color.LightGreen;
                    this.btFalse.BackColor = System.Drawing.SystemColors.Control;
                    this.textValue.Text = "1";
                    this.btTrue.Enabled = true;
                    this.btFalse.Enabled = true;
                    break;
                // Dec is checked by default in the designer, so text is taken as decimal unless
                // Hex is chosen.
                default:
                    this.textValue.Enabled = true;
                    this.radDec.Enabled = true;
                    this.radHex.Enabled = true;
                    break;
            }
        }

        private void btTrue_Click(object sender, EventArgs e)
        {
            this.textValue.Text = "1";
            btTrue.BackColor = Color.LightGreen;
            btFalse.BackColor = System.Drawing.SystemColors.Control;
        }

        private void btFalse_Click(object sender, EventArgs e)
        {
            this.textValue.Text = "0";
            btTrue.BackColor = System.Drawing.SystemColors.Control;
            btFalse.BackColor = Color.LightGreen;
        }

        private void bt_OK_Click(object sender, EventArgs e)
        {
            // Set before Close so that ShowDialog returns OK to the caller.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            Result = textValue.Text;

            // Example: "FF" with Hex on an UNSIGNED8 entry gives "255". Types not listed below
            // keep the raw text even with Hex checked.
            if (radHex.Checked)
            {
                ECATType ecattype = Util.GetECATType(entry);
                switch (ecattype)
                {
                    case ECATType.INTEGER8:
                    case ECATType.INTEGER16:
                    case ECATType.INTEGER24:
                    case ECATType.INTEGER32:
                        // If the text is not valid hex, the exception is swallowed and Result
                        // keeps the raw text.
                        try
                        {
                            Result = Convert.ToInt64(Result, 16).ToString();
                        }
                        catch { }
                        break;
                    case ECATType.UNSIGNED8:
                    case ECATType.UNSIGNED16:
                    case ECATType.UNSIGNED24:
                    case ECATType.UNSIGNED32:
                        try
                        {
                            Result = Convert.ToUInt64(Result, 16).ToString();
                        }
                        catch { }
                        break;
                }
            }

            Close();
        }

        private void bt_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btFalse;
        private System.Windows.Forms.Button btTrue;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.TextBox textValue;
        private System.Windows.Forms.RadioButton radDec;
        private System.Windows.Forms.RadioButton radHex;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every input starts disabled, and Init enables them by type; AcceptButton makes Enter run
        /// bt_OK_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.btFalse = new System.Windows.Forms.Button();
            this.btTrue = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.textValue = new System.Windows.Forms.TextBox();
            this.radDec = new System.Windows.Forms.RadioButton();
            this.radHex = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 16;
            this.label1.Text = "Value:";
            // 
            // btFalse
            // 
            this.btFalse.Enabled = false;
            this.btFalse.Location = new System.Drawing.Point(118, 68);
            this.btFalse.Name = "btFalse";
            this.btFalse.Size = new System.Drawing.Size(53, 23);
            this.btFalse.TabIndex = 22;
            this.btFalse.Text = "0";
            this.btFalse.UseVisualStyleBackColor = true;
            this.btFalse.Click += new System.EventHandler(this.btFalse_Click);
            // 
            // btTrue
            // 
            this.btTrue.Enabled = false;
            this.btTrue.Location = new System.Drawing.Point(57, 68);
            this.btTrue.Name = "btTrue";
            this.btTrue.Size = new System.Drawing.Size(53, 23);
            this.btTrue.TabIndex = 21;
            this.btTrue.Text = "1";
            this.btTrue.UseVisualStyleBackColor = false;
            this.btTrue.Click += new System.EventHandler(this.btTrue_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(18, 73);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(31, 12);
            this.label4.TabIndex = 20;
            this.label4.Text = "Bool:";
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(190, 59);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 31);
            this.btCancel.TabIndex = 24;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.bt_Cancel_Click);
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(190, 13);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 31);
            this.btOK.TabIndex = 23;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.bt_OK_Click);
            // 
            // textValue
            // 
            this.textValue.Enabled = false;
            this.textValue.Location = new System.Drawing.Point(57, 13);
            this.textValue.Name = "textValue";
            this.textValue.Size = new System.Drawing.Size(114, 22);
            this.textValue.TabIndex = 25;
            this.textValue.Text = "0";
            this.textValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // radDec
            // 
            this.radDec.AutoSize = true;
            this.radDec.Checked = true;
            this.radDec.Enabled = false;
            this.radDec.Location = new System.Drawing.Point(60, 43);
            this.radDec.Name = "radDec";
            this.radDec.Size = new System.Drawing.Size(41, 16);
            this.radDec.TabIndex = 26;
            this.radDec.TabStop = true;
            this.radDec.Text = "Dec";
            this.radDec.UseVisualStyleBackColor = true;
            // 
            // radHex
            // 
            this.radHex.AutoSize = true;
            this.radHex.Enabled = false;
            this.radHex.Location = new System.Drawing.Point(126, 43);
            this.radHex.Name = "radHex";
            this.radHex.Size = new System.Drawing.Size(42, 16);
            this.radHex.TabIndex = 27;
            this.radHex.TabStop = true;
            this.radHex.Text = "Hex";
            this.radHex.UseVisualStyleBackColor = true;
            // 
            // FormSetSdoValue
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 100);
            this.Controls.Add(this.radHex);
            this.Controls.Add(this.radDec);
            this.Controls.Add(this.textValue);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btFalse);
            this.Controls.Add(this.btTrue);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FormSetSdoValue";
            this.Text = "Set SDO";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
