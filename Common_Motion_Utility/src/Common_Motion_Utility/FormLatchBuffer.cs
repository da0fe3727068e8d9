/*
 * Shows and manages an axis's latch buffer. The caller passes the axis to the constructor, which
 * also starts timer1 to poll the buffer's remaining and free counts into two read-only boxes.
 * Buttons trigger a latch, read up to 128 latched values into the list, or reset the buffer and
 * clear the list. Each failing call is shown as a hexadecimal code followed by whatever message
 * mAcm_GetErrorMessage finds for it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Advantech.MotionComponent;
using Advantech.Motion;

namespace Common_Motion_Utility
{
    public class FormLatchBuffer : Form
    {
        Advantech.MotionComponent.Axis myAxis = null;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ListView lv_LatchData;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Button btn_ResetLtcBuffer;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txb_SpaceCnt;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txb_RemainCnt;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btn_ReadLtcBuffer;
        private System.Windows.Forms.Button btn_TriggerLatch;
        private System.Windows.Forms.Panel panel1;

        /// <summary>
        /// Binds no axis and leaves the timer off.
        /// </summary>
        public FormLatchBuffer()
        {
            InitializeComponent();
        }
                
        public FormLatchBuffer(Advantech.MotionComponent.Axis ax)
	    {
            InitializeComponent();

            this.myAxis = ax;
            // Polling starts here at the timer's default 100 ms interval, since the designer sets
            // no Interval.
            timer1.Enabled = true;
	    }        
       

        private void btn_TriggerLatch_Click(object sender, EventArgs e)
        {
            uint wRetVal = 0;
            wRetVal = myAxis.TriggerLatch();
            if(wRetVal != 0)
            {
                StringBuilder errString = new StringBuilder("", 100);
                // The lookup writes at most 100 characters into errString. If the lookup fails,
                // only the code is shown; for example, code 255 reads "[0xff]:".
                bool retVal1 = Advantech.Motion.Motion.mAcm_GetErrorMessage(wRetVal, errString, 100);
                string errCodeString = "";
                if (retVal1 == true)
                {
                    errCodeString = errString.ToString();
                }
                MessageBox.Show("Trigger Latch failed with Error Code=[0x" + Convert.ToString(wRetVal, 16) + "]:" + errCodeString, "Latch Buffer", MessageBoxButtons.OK, MessageBoxIcon.Error);                
                return;
            }
        }

        private void btn_ReadLtcBuffer_Click(object sender, EventArgs e)
        {
            // count goes in as the array length. The value the call leaves in it then bounds the
            // loop that lists the values.
            double[] buffer = new double[128]; //128 data
            uint count = 128;
            uint wRetVal = 0;
            string[] items;

            wRetVal = myAxis.ReadLatchBuffer(buffer, ref count);
            if (wRetVal != 0)
            {
                StringBuilder errString = new StringBuilder("", 100);
                bool retVal1 = Advantech.Motion.Motion.mAcm_GetErrorMessage(wRetVal, errString, 100);
                string errCodeString = "";
                if (retVal1 == true)
                {
                    errCodeString = errString.ToString();
                }
                MessageBox.Show("Read Latch Buffer failed with Error Code=[0x" + Convert.ToString(wRetVal, 16) + "]:" + errCodeString, "Latch Buffer", MessageBoxButtons.OK, MessageBoxIcon.Error);                
                return;
            }
            else
            {
                items = new string[2];
                for (uint i = 0; i < count; i++)
                {
                    // Row numbers continue from the rows already listed, so with 5 rows shown the
                    // next read starts at 5. A successful reset clears the list, and numbering
                    // then restarts at 0.
                    items[0] = lv_LatchData.Items.Count.ToString();
                    items[1] = buffer[i].ToString();
                    
                    ListViewItem lvi = new ListViewItem(items);
                    lv_LatchData.Items.Add(lvi);
                }
            }
        }

        private void btn_ResetLtcBuffer_Click(object sender, EventArgs e)
        {
            uint wRetVal = 0;
            wRetVal = myAxis.ResetLatchBuffer();
            if (wRetVal != 0)
            {
                StringBuilder errString = new StringBuilder("", 100);
                bool retVal1 = Advantech.Motion.Motion.mAcm_GetErrorMessage(wRetVal, errString, 100);
                string errCodeString = "";
                if (retVal1 == true)
                {
                    errCodeString = errString.ToString();
                }
                MessageBox.Show("Reset Latch Buffer failed with Error Code=[0x" + Convert.ToString(wRetVal, 16) + "]:" + errCodeString, "Latch Buffer", MessageBoxButtons.OK, MessageBoxIcon.Error);                
                return;
            }
            else
            {
                // The list is cleared only after the device reset succeeds, so a failed reset
                // leaves the listed values in place.
                lv_LatchData.Items.Clear();
            }			
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            uint remainCount = 0, spaceCount = 0;
            // The first failing status read stops the timer. Only the constructor enables it, so
            // the boxes keep their last values from then on.
            if (myAxis.GetLatchBufferStatus(ref remainCount, ref spaceCount) != 0)
            {
                timer1.Enabled = false;
                return;
            }

            txb_RemainCnt.Text = remainCount.ToString();
            txb_SpaceCnt.Text = spaceCount.ToString();            
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLatchBuffer));
            this.panel3 = new System.Windows.Forms.Panel();
            this.lv_LatchData = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.btn_ResetLtcBuffer = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txb_SpaceCnt = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txb_RemainCnt = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btn_ReadLtcBuffer = new System.Windows.Forms.Button();
            this.btn_TriggerLatch = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lv_LatchData);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // lv_LatchData
            // 
            this.lv_LatchData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            resources.ApplyResources(this.lv_LatchData, "lv_LatchData");
            this.lv_LatchData.Name = "lv_LatchData";
            this.lv_LatchData.UseCompatibleStateImageBehavior = false;
            this.lv_LatchData.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // btn_ResetLtcBuffer
            // 
            resources.ApplyResources(this.btn_ResetLtcBuffer, "btn_ResetLtcBuffer");
            this.btn_ResetLtcBuffer.Name = "btn_ResetLtcBuffer";
            this.btn_ResetLtcBuffer.UseVisualStyleBackColor = true;
            this.btn_ResetLtcBuffer.Click += new System.EventHandler(this.btn_ResetLtcBuffer_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txb_SpaceCnt);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.txb_RemainCnt);
            this.groupBox2.Controls.Add(this.label4);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // txb_SpaceCnt
            // 
            resources.ApplyResources(this.txb_SpaceCnt, "txb_SpaceCnt");
            this.txb_SpaceCnt.Name = "txb_SpaceCnt";
            this.txb_SpaceCnt.ReadOnly = true;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // txb_RemainCnt
            // 
            resources.ApplyResources(this.txb_RemainCnt, "txb_RemainCnt");
            this.txb_RemainCnt.Name = "txb_RemainCnt";
            this.txb_RemainCnt.ReadOnly = true;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.groupBox2);
            this.panel2.Controls.Add(this.btn_ResetLtcBuffer);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // btn_ReadLtcBuffer
            // 
            resources.ApplyResources(this.btn_ReadLtcBuffer, "btn_ReadLtcBuffer");
            this.btn_ReadLtcBuffer.Name = "btn_ReadLtcBuffer";
            this.btn_ReadLtcBuffer.UseVisualStyleBackColor = true;
            this.btn_ReadLtcBuffer.Click += new System.EventHandler(this.btn_ReadLtcBuffer_Click);
            // 
            // btn_TriggerLatch
            // 
            resources.ApplyResources(this.btn_TriggerLatch, "btn_TriggerLatch");
            this.btn_TriggerLatch.Name = "btn_TriggerLatch";
            this.btn_TriggerLatch.UseVisualStyleBackColor = true;
            this.btn_TriggerLatch.Click += new System.EventHandler(this.btn_TriggerLatch_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_TriggerLatch);
            this.panel1.Controls.Add(this.btn_ReadLtcBuffer);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // FormLatchBuffer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLatchBuffer";
            this.TopMost = true;
            this.panel3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }        
}
