/*
 * A small yellow help panel with a close button and a read-only multiline text box, which can be
 * dragged around its parent with the left mouse button. MouseDown records where the panel was
 * grabbed, MouseMove shifts the panel's Location by how far the pointer has moved from that point,
 * and MouseUp ends the drag. Paint adds a thin border, and the close button only hides the panel.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace HelpPanel
{
    public class HelpPanel : System.Windows.Forms.Panel
    {
        // My variables
        private bool MouseLeftDown = false;
        private Point startP;

        public HelpPanel()
        {
            InitializeComponent();
        }

        private void HelpPanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Graphics grfx = e.Graphics;
            System.Drawing.Pen objPen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(127, 157, 185));
            // Draws the top, right and left edges; the bottom edge gets no line.
            grfx.DrawLine(objPen, 0, 0, this.Width - 1, 0);
            grfx.DrawLine(objPen, this.Width - 1, 0, this.Width - 1, this.Height - 1);
            grfx.DrawLine(objPen, 0, this.Height - 1, 0, 0);
        }

        private void HelpPanel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                startP = e.Location;
                MouseLeftDown = true;
            }
        }
        private void HelpPanel_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && MouseLeftDown)
            {
                MouseLeftDown = false;
            }
        }

        private void HelpPanel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (MouseLeftDown && e.Button == MouseButtons.Left)
            {
                Point endP;
                endP = e.Location;
                if (!(startP.X == endP.X && startP.Y == endP.Y))
                {
                    // e.Location is relative to the panel, which moves with the pointer, so startP
                    // stays the grab point. Grabbed at (10,5), a move to (14,5) shifts the panel 4
                    // pixels right and puts the pointer back at (10,5) in panel coordinates.
                    this.Location = new Point(this.Left + endP.X - startP.X, this.Top + endP.Y - startP.Y);
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Hiding keeps the panel and its text, so it can be shown again.
            this.Hide();
        }

        #region 组件设计器生成的代码
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnClose;
        protected System.Windows.Forms.TextBox textBox1;

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.textBox1.CausesValidation = false;
            this.textBox1.Font = new System.Drawing.Font("SimSun", 10F);
            this.textBox1.ForeColor = System.Drawing.Color.Black;
            this.textBox1.Location = new System.Drawing.Point(0, 22);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(150, 82);
            this.textBox1.TabIndex = 0;
            this.textBox1.TabStop = false;
            this.textBox1.Text = "\r\n";
            // 
            // btnClose
            // 
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(1, 1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(21, 19);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "X";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // HelpPanel
            // 
            this.BackColor = System.Drawing.Color.FromArgb(253, 243, 183);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.textBox1);
            this.Size = new System.Drawing.Size(150, 104);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.HelpPanel_Paint);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.HelpPanel_MouseMove);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.HelpPanel_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.HelpPanel_MouseUp);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
