/*
 * A borderless, always-on-top help popup. A panel filling the form holds a read-only text box,
 * which subclasses fill through the protected textBox1. Dragging the panel with the left mouse
 * button moves the whole form. The close button only hides the form, so the same instance can be
 * shown again.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace LorveNex
{
	/// <summary>
	/// Summary description for HelpDialog.
	/// </summary>
	public class HelpDialog : System.Windows.Forms.Form
	{
		#region Window Style
		private bool			MouseLeftDown;
		private Point			startP;
		#endregion

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button buttonClose;
		protected System.Windows.Forms.TextBox textBox1;


		#region Draw Frame

		public HelpDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.Deactivate += new System.EventHandler(this.HelpDialog_Deactivate);
		}
		#endregion
		private void panel1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Graphics g = e.Graphics;

			// Draws the top, right and left edges using the form's size, which matches the panel's
			// because the panel is docked to fill the form.
			Pen m_pen = new Pen( Color.FromArgb(127,157,185)  );

			g.DrawLine( m_pen, 0, 0, this.Width - 1, 0 );
			g.DrawLine( m_pen, this.Width - 1, 0, this.Width - 1, this.Height - 1 );
			g.DrawLine( m_pen, 0, this.Height - 1, 0, 0 );
		}

		private void HelpDialog_Deactivate(object sender, System.EventArgs e)
		{

		}

		private void panel1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if( e.Button == MouseButtons.Left )
			{
				// startP is stored in panel coordinates and stays valid during the drag because
				// the panel moves with the form.
				startP = e.Location;
				MouseLeftDown = true;
			}
		}

		private void panel1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if ( e.Button == MouseButtons.Left && MouseLeftDown )
			{
				MouseLeftDown = false;
			}
		}

		private void panel1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if ( MouseLeftDown && e.Button == MouseButtons.Left )
			{
				Point currentP = e.Location;
				if( startP.X != currentP.X || startP.Y != currentP.Y )
				{
					// Example: pressed at (10,5) with the mouse now at (30,8), the form moves 20
					// right and 3 down.
					Location = new Point( this.Left + currentP.X - startP.X, this.Top + currentP.Y - startP.Y );
				}
			}
		}

		private void buttonClose_Click(object sender, System.EventArgs e)
		{
			// Hiding instead of closing keeps the form and its text alive for reuse.
			this.Hide();
		}

		private void panel1_MouseLeave(object sender, System.EventArgs e)
		{
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Designer generated code
		private void InitializeComponent()
		{
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.buttonClose = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// textBox1
			// 
			this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right;
			this.textBox1.BackColor = System.Drawing.Color.FromArgb(255,255,192);
			this.textBox1.CausesValidation = false;
			this.textBox1.Font = new System.Drawing.Font("冼极", 10f);
			this.textBox1.ForeColor = System.Drawing.Color.Black;
			this.textBox1.Location = new System.Drawing.Point(0, 20);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBox1.Size = new System.Drawing.Size(208, 190);
			this.textBox1.TabIndex = 0;
			this.textBox1.TabStop = false;
			this.textBox1.Text = "\r\n";
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.FromArgb(253,243,183);//253, 243, 183
			this.panel1.Controls.Add(this.buttonClose);
			this.panel1.Controls.Add(this.textBox1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(180, 150);
			this.panel1.TabIndex = 1;
			this.panel1.MouseLeave += new System.EventHandler(this.panel1_MouseLeave);
			this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
			this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
			this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
			this.panel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseUp);
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonClose.Font = new System.Drawing.Font("Tahoma", 6.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonClose.Location = new System.Drawing.Point(158, 1);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(21, 19);
			this.buttonClose.TabIndex = 1;
			this.buttonClose.Text = "X";
			this.buttonClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// HelpDialog
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(180, 150);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "HelpDialog";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "CommandHelp";
			this.TopMost = true;
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
