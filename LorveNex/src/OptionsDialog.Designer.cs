namespace LorveNex 
{
    partial class OptionsDialog
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.Button cancelButton = new System.Windows.Forms.Button();
            this.ordComboBox = new System.Windows.Forms.ComboBox();
            this.absComboBox = new System.Windows.Forms.ComboBox();
            this.PPUlabel1Axis0 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.saveButton = new System.Windows.Forms.Button();
            this.realRadioButton = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.logicalRadioButton = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.PPUlabelUnit7 = new System.Windows.Forms.Label();
            this.PPUlabelUnit6 = new System.Windows.Forms.Label();
            this.PPUTextBox7 = new System.Windows.Forms.TextBox();
            this.PPUTextBox6 = new System.Windows.Forms.TextBox();
            this.PPUlabel7 = new System.Windows.Forms.Label();
            this.PPUlabel6 = new System.Windows.Forms.Label();
            this.PPUlabel5 = new System.Windows.Forms.Label();
            this.PPUTextBox5 = new System.Windows.Forms.TextBox();
            this.PPUlabelUnit4 = new System.Windows.Forms.Label();
            this.PPUTextBox4 = new System.Windows.Forms.TextBox();
            this.PPUlabelUnit5 = new System.Windows.Forms.Label();
            this.PPUlabel4 = new System.Windows.Forms.Label();
            this.PPUlabelUnit3 = new System.Windows.Forms.Label();
            this.PPUlabelUnit2 = new System.Windows.Forms.Label();
            this.PPUlabelUnit1 = new System.Windows.Forms.Label();
            this.PPUlabelUnit0 = new System.Windows.Forms.Label();
            this.PPUlabel3 = new System.Windows.Forms.Label();
            this.PPUlabel2 = new System.Windows.Forms.Label();
            this.PPUlabel1 = new System.Windows.Forms.Label();
            this.PPUlabel0 = new System.Windows.Forms.Label();
            this.PPUTextBox3 = new System.Windows.Forms.TextBox();
            this.PPUTextBox2 = new System.Windows.Forms.TextBox();
            this.PPUTextBox1 = new System.Windows.Forms.TextBox();
            this.PPUTextBox0 = new System.Windows.Forms.TextBox();
            this.labelAxisCount = new System.Windows.Forms.Label();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            cancelButton.Font = new System.Drawing.Font("Tahoma", 9F);
            cancelButton.Location = new System.Drawing.Point(158, 372);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(75, 34);
            cancelButton.TabIndex = 2;
            cancelButton.Text = "Cancel";
            cancelButton.UseVisualStyleBackColor = true;
            // 
            // ordComboBox
            // 
            this.ordComboBox.FormattingEnabled = true;
            this.ordComboBox.Location = new System.Drawing.Point(93, 40);
            this.ordComboBox.Name = "ordComboBox";
            this.ordComboBox.Size = new System.Drawing.Size(111, 22);
            this.ordComboBox.TabIndex = 4;
            // 
            // absComboBox
            // 
            this.absComboBox.FormattingEnabled = true;
            this.absComboBox.Location = new System.Drawing.Point(93, 13);
            this.absComboBox.Name = "absComboBox";
            this.absComboBox.Size = new System.Drawing.Size(111, 22);
            this.absComboBox.TabIndex = 3;
            // 
            // PPUlabel1Axis0
            // 
            this.PPUlabel1Axis0.AutoSize = true;
            this.PPUlabel1Axis0.Location = new System.Drawing.Point(40, 46);
            this.PPUlabel1Axis0.Name = "PPUlabel1Axis0";
            this.PPUlabel1Axis0.Size = new System.Drawing.Size(44, 14);
            this.PPUlabel1Axis0.TabIndex = 28;
            this.PPUlabel1Axis0.Text = "Axis-Y:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(40, 21);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(43, 14);
            this.label9.TabIndex = 27;
            this.label9.Text = "Axis-X:";
            // 
            // saveButton
            // 
            this.saveButton.Font = new System.Drawing.Font("Tahoma", 9F);
            this.saveButton.Location = new System.Drawing.Point(42, 371);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 34);
            this.saveButton.TabIndex = 1;
            this.saveButton.Text = "Save";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // realRadioButton
            // 
            this.realRadioButton.AutoSize = true;
            this.realRadioButton.Location = new System.Drawing.Point(38, 90);
            this.realRadioButton.Name = "realRadioButton";
            this.realRadioButton.Size = new System.Drawing.Size(155, 18);
            this.realRadioButton.TabIndex = 6;
            this.realRadioButton.TabStop = true;
            this.realRadioButton.Text = "Actual Position Tracking";
            this.realRadioButton.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.realRadioButton);
            this.groupBox2.Controls.Add(this.logicalRadioButton);
            this.groupBox2.Controls.Add(this.ordComboBox);
            this.groupBox2.Controls.Add(this.absComboBox);
            this.groupBox2.Controls.Add(this.PPUlabel1Axis0);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Font = new System.Drawing.Font("Tahoma", 9F);
            this.groupBox2.Location = new System.Drawing.Point(12, 22);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(256, 112);
            this.groupBox2.TabIndex = 37;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Display";
            // 
            // logicalRadioButton
            // 
            this.logicalRadioButton.AutoSize = true;
            this.logicalRadioButton.Location = new System.Drawing.Point(38, 69);
            this.logicalRadioButton.Name = "logicalRadioButton";
            this.logicalRadioButton.Size = new System.Drawing.Size(175, 18);
            this.logicalRadioButton.TabIndex = 5;
            this.logicalRadioButton.TabStop = true;
            this.logicalRadioButton.Text = "Command Position Tracking";
            this.logicalRadioButton.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.PPUlabelUnit7);
            this.groupBox1.Controls.Add(this.PPUlabelUnit6);
            this.groupBox1.Controls.Add(this.PPUTextBox7);
            this.groupBox1.Controls.Add(this.PPUTextBox6);
            this.groupBox1.Controls.Add(this.PPUlabel7);
            this.groupBox1.Controls.Add(this.PPUlabel6);
            this.groupBox1.Controls.Add(this.PPUlabel5);
            this.groupBox1.Controls.Add(this.PPUTextBox5);
            this.groupBox1.Controls.Add(this.PPUlabelUnit4);
            this.groupBox1.Controls.Add(this.PPUTextBox4);
            this.groupBox1.Controls.Add(this.PPUlabelUnit5);
            this.groupBox1.Controls.Add(this.PPUlabel4);
            this.groupBox1.Controls.Add(this.PPUlabelUnit3);
            this.groupBox1.Controls.Add(this.PPUlabelUnit2);
            this.groupBox1.Controls.Add(this.PPUlabelUnit1);
            this.groupBox1.Controls.Add(this.PPUlabelUnit0);
            this.groupBox1.Controls.Add(this.PPUlabel3);
            this.groupBox1.Controls.Add(this.PPUlabel2);
            this.groupBox1.Controls.Add(this.PPUlabel1);
            this.groupBox1.Controls.Add(this.PPUlabel0);
            this.groupBox1.Controls.Add(this.PPUTextBox3);
            this.groupBox1.Controls.Add(this.PPUTextBox2);
            this.groupBox1.Controls.Add(this.PPUTextBox1);
            this.groupBox1.Controls.Add(this.PPUTextBox0);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.groupBox1.Location = new System.Drawing.Point(12, 136);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(256, 230);
            this.groupBox1.TabIndex = 40;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "PPU";
            // 
            // PPUlabelUnit7
            // 
            this.PPUlabelUnit7.AutoSize = true;
            this.PPUlabelUnit7.Location = new System.Drawing.Point(157, 204);
            this.PPUlabelUnit7.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.PPUlabelUnit7.Name = "PPUlabelUnit7";
            this.PPUlabelUnit7.Size = new System.Drawing.Size(61, 14);
            this.PPUlabelUnit7.TabIndex = 59;
            this.PPUlabelUnit7.Text = "pulse/unit";
            // 
            // PPUlabelUnit6
            // 
            this.PPUlabelUnit6.AutoSize = true;
            this.PPUlabelUnit6.Location = new System.Drawing.Point(157, 182);
            this.PPUlabelUnit6.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.PPUlabelUnit6.Name = "PPUlabelUnit6";
            this.PPUlabelUnit6.Size = new System.Drawing.Size(61, 14);
            this.PPUlabelUnit6.TabIndex = 58;
            this.PPUlabelUnit6.Text = "pulse/unit";
            // 
            // PPUTextBox7
            // 
            this.PPUTextBox7.Location = new System.Drawing.Point(74, 204);
            this.PPUTextBox7.Name = "PPUTextBox7";
            this.PPUTextBox7.Size = new System.Drawing.Size(80, 22);
            this.PPUTextBox7.TabIndex = 57;
            this.PPUTextBox7.Leave += new System.EventHandler(this.PPUTextBox1_Leave);
            // 
            // PPUTextBox6
            // 
            this.PPUTextBox6.Location = new System.Drawing.Point(74, 179);
            this.PPUTextBox6.Name = "PPUTextBox6";
            this.PPUTextBox6.Size = new System.Drawing.Size(80, 22);
            this.PPUTextBox6.TabIndex = 56;
            this.PPUTextBox6.Leave += new System.EventHandler(this.PPUTextBox1_Leave);
            // 
            // PPUlabel7
            // 
            this.PPUlabel7.AutoSize = true;
            this.PPUlabel7.Location = new System.Drawing.Point(21, 207);
            this.PPUlabel7.Name = "PPUlabel7";
            this.PPUlabel7.Size = new System.Drawing.Size(43, 14);
            this.PPUlabel7.TabIndex = 55;
            this.PPUlabel7.Text = "Axis-7:";
            // 
            // PPUlabel6
            // 
            this.PPUlabel6.AutoSize = true;
            this.PPUlabel6.Location = new System.Drawing.Point(21, 183);
            this.PPUlabel6.Name = "PPUlabel6";
            this.PPUlabel6.Size = new System.Drawing.Size(43, 14);
            this.PPUlabel6.TabIndex = 54;
            this.PPUlabel6.Text = "Axis-6:";
            // 
            // PPUlabel5
            // 
            this.PPUlabel5.AutoSize = true;
            this.PPUlabel5.Location = new System.Drawing.Point(21, 157);
            this.PPUlabel5.Name = "PPUlabel5";
            this.PPUlabel5.Size = new System.Drawing.Size(43, 14);
            this.PPUlabel5.TabIndex = 51;
            this.PPUlabel5.Text = "Axis-5:";
            // 
            // PPUTextBox5
            // 
            this.PPUTextBox5.Location = new System.Drawing.Point(74, 153);
            this.PPUTextBox5.Name = "PPUTextBox5";
            this.PPUTextBox5.Size = new System.Drawing.Size(80, 22);
            this.PPUTextBox5.TabIndex = 52;
            this.PPUTextBox5.Leave += new System.EventHandler(this.PPUTextBox1_Leave);
            // 
            // PPUlabelUnit4
            // 
            this.PPUlabelUnit4.AutoSize = true;
            this.PPUlabelUnit4.Location = new System.Drawing.Point(157, 132);
            this.PPUlabelUnit4.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.PPUlabelUnit4.Name = "PPUlabelUnit4";
            this.PPUlabelUnit4.Size = new System.Drawing.Size(61, 14);
            this.PPUlabelUnit4.TabIndex = 50;
            this.PPUlabelUnit4.Text = "pulse/unit";
            // 
            // PPUTextBox4
            // 
            this.PPUTextBox4.Location = new System.Drawing.Point(74, 126);
            this.PPUTextBox4.Name = "PPUTextBox4";
            this.PPUTextBox4.Size = new System.Drawing.Size(80, 22);
            this.PPUTextBox4.TabIndex = 49;
            this.PPUTextBox4.Leave += new System.EventHandler(this.PPUTextBox1_Leave);
            // 
            // PPUlabelUnit5
            // 
            this.PPUlabelUnit5.AutoSize = true;
            this.PPUlabelUnit5.Location = new System.Drawing.Point(157, 159);
            this.PPUlabelUnit5.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.PPUlabelUnit5.Name = "PPUlabelUnit5";
            this.PPUlabelUnit5.Size = new System.Drawing.Size(61, 14);
            this.PPUlabelUnit5.TabIndex = 53;
            this.PPUlabelUnit5.Text = "pulse/unit";
            // 
            // PPUlabel4
            // 
            this.PPUlabel4.AutoSize = true;
            this.PPUlabel4.Location = new System.Drawing.Point(21, 130);
            this.PPUlabel4.Name = "PPUlabel4";
            this.PPUlabel4.Size = new System.Drawing.Size(43, 14);
            this.PPUlabel4.TabIndex = 48;
            this.PPUlabel4.Text = "Axis-4:";
            // 
            // PPUlabelUnit3
            // 
            this.PPUlabelUnit3.AutoSize = true;
            this.PPUlabelUnit3.Location = new System.Drawing.Point(157, 105);
            this.PPUlabelUnit3.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.PPUlabelUnit3.Name = "PPUlabelUnit3";
            this.PPUlabelUnit3.Size = new System.Drawing.Size(61, 14);
            this.PPUlabelUnit3.TabIndex = 11;
            this.PPUlabelUnit3.Text = "pulse/unit";
            // 
            // PPUlabelUnit2
            // 
            this.PPUlabelUnit2.AutoSize = true;
            this.PPUlabelUnit2.Location = new System.Drawing.Point(157, 78);
            this.PPUlabelUnit2.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.PPUlabelUnit2.Name = "PPUlabelUnit2";
            this.PPUlabelUnit2.Size = new System.Drawing.Size(61, 14);
            this.PPUlabelUnit2.TabIndex = 10;
            this.PPUlabelUnit2.Text = "pulse/unit";
            // 
            // PPUlabelUnit1
            // 
            this.PPUlabelUnit1.AutoSize = true;
            this.PPUlabelUnit1.Location = new System.Drawing.Point(157, 51);
            this.PPUlabelUnit1.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.PPUlabelUnit1.Name = "PPUlabelUnit1";
            this.PPUlabelUnit1.Size = new System.Drawing.Size(61, 14);
            this.PPUlabelUnit1.TabIndex = 9;
            this.PPUlabelUnit1.Text = "pulse/unit";
            // 
            // PPUlabelUnit0
            // 
            this.PPUlabelUnit0.AutoSize = true;
            this.PPUlabelUnit0.Location = new System.Drawing.Point(157, 24);
            this.PPUlabelUnit0.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.PPUlabelUnit0.Name = "PPUlabelUnit0";
            this.PPUlabelUnit0.Size = new System.Drawing.Size(61, 14);
            this.PPUlabelUnit0.TabIndex = 8;
            this.PPUlabelUnit0.Text = "pulse/unit";
            // 
            // PPUlabel3
            // 
            this.PPUlabel3.AutoSize = true;
            this.PPUlabel3.Location = new System.Drawing.Point(21, 102);
            this.PPUlabel3.Name = "PPUlabel3";
            this.PPUlabel3.Size = new System.Drawing.Size(43, 14);
            this.PPUlabel3.TabIndex = 7;
            this.PPUlabel3.Text = "Axis-3:";
            // 
            // PPUlabel2
            // 
            this.PPUlabel2.AutoSize = true;
            this.PPUlabel2.Location = new System.Drawing.Point(21, 75);
            this.PPUlabel2.Name = "PPUlabel2";
            this.PPUlabel2.Size = new System.Drawing.Size(43, 14);
            this.PPUlabel2.TabIndex = 6;
            this.PPUlabel2.Text = "Axis-2:";
            // 
            // PPUlabel1
            // 
            this.PPUlabel1.AutoSize = true;
            this.PPUlabel1.Location = new System.Drawing.Point(21, 49);
            this.PPUlabel1.Name = "PPUlabel1";
            this.PPUlabel1.Size = new System.Drawing.Size(43, 14);
            this.PPUlabel1.TabIndex = 5;
            this.PPUlabel1.Text = "Axis-1:";
            // 
            // PPUlabel0
            // 
            this.PPUlabel0.AutoSize = true;
            this.PPUlabel0.Location = new System.Drawing.Point(21, 21);
            this.PPUlabel0.Name = "PPUlabel0";
            this.PPUlabel0.Size = new System.Drawing.Size(43, 14);
            this.PPUlabel0.TabIndex = 4;
            this.PPUlabel0.Text = "Axis-0:";
            // 
            // PPUTextBox3
            // 
            this.PPUTextBox3.Location = new System.Drawing.Point(74, 99);
            this.PPUTextBox3.Name = "PPUTextBox3";
            this.PPUTextBox3.Size = new System.Drawing.Size(80, 22);
            this.PPUTextBox3.TabIndex = 10;
            this.PPUTextBox3.Leave += new System.EventHandler(this.PPUTextBox1_Leave);
            // 
            // PPUTextBox2
            // 
            this.PPUTextBox2.Location = new System.Drawing.Point(74, 74);
            this.PPUTextBox2.Name = "PPUTextBox2";
            this.PPUTextBox2.Size = new System.Drawing.Size(80, 22);
            this.PPUTextBox2.TabIndex = 9;
            this.PPUTextBox2.Leave += new System.EventHandler(this.PPUTextBox1_Leave);
            // 
            // PPUTextBox1
            // 
            this.PPUTextBox1.Location = new System.Drawing.Point(74, 47);
            this.PPUTextBox1.Name = "PPUTextBox1";
            this.PPUTextBox1.Size = new System.Drawing.Size(80, 22);
            this.PPUTextBox1.TabIndex = 8;
            this.PPUTextBox1.Leave += new System.EventHandler(this.PPUTextBox1_Leave);
            // 
            // PPUTextBox0
            // 
            this.PPUTextBox0.Location = new System.Drawing.Point(74, 20);
            this.PPUTextBox0.Name = "PPUTextBox0";
            this.PPUTextBox0.Size = new System.Drawing.Size(80, 22);
            this.PPUTextBox0.TabIndex = 7;
            this.PPUTextBox0.Leave += new System.EventHandler(this.PPUTextBox1_Leave);
            // 
            // labelAxisCount
            // 
            this.labelAxisCount.AutoSize = true;
            this.labelAxisCount.Font = new System.Drawing.Font("Tahoma", 9F);
            this.labelAxisCount.Location = new System.Drawing.Point(12, 6);
            this.labelAxisCount.Name = "labelAxisCount";
            this.labelAxisCount.Size = new System.Drawing.Size(69, 14);
            this.labelAxisCount.TabIndex = 41;
            this.labelAxisCount.Text = "Axis Count:";
            // 
            // OptionsDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(289, 412);
            this.Controls.Add(this.labelAxisCount);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(cancelButton);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionsDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Options";
            this.Load += new System.EventHandler(this.OptionsDialog_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox ordComboBox;
        private System.Windows.Forms.ComboBox absComboBox;
        private System.Windows.Forms.Label PPUlabel1Axis0;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.RadioButton realRadioButton;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton logicalRadioButton;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox PPUTextBox2;
        private System.Windows.Forms.TextBox PPUTextBox3;
        private System.Windows.Forms.TextBox PPUTextBox1;
        private System.Windows.Forms.TextBox PPUTextBox0;
        private System.Windows.Forms.Label PPUlabelUnit3;
        private System.Windows.Forms.Label PPUlabelUnit2;
        private System.Windows.Forms.Label PPUlabelUnit1;
        private System.Windows.Forms.Label PPUlabelUnit0;
        private System.Windows.Forms.Label PPUlabel3;
        private System.Windows.Forms.Label PPUlabel2;
        private System.Windows.Forms.Label PPUlabel1;
        private System.Windows.Forms.Label PPUlabel0;
        private System.Windows.Forms.Label labelAxisCount;
        private System.Windows.Forms.Label PPUlabel5;
        private System.Windows.Forms.TextBox PPUTextBox5;
        private System.Windows.Forms.Label PPUlabelUnit4;
        private System.Windows.Forms.TextBox PPUTextBox4;
        private System.Windows.Forms.Label PPUlabelUnit5;
        private System.Windows.Forms.Label PPUlabel4;
        private System.Windows.Forms.Label PPUlabel7;
        private System.Windows.Forms.Label PPUlabel6;
        private System.Windows.Forms.Label PPUlabelUnit7;
        private System.Windows.Forms.Label PPUlabelUnit6;
        private System.Windows.Forms.TextBox PPUTextBox7;
        private System.Windows.Forms.TextBox PPUTextBox6;
    }
}
