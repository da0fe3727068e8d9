/*
 * Shows the G-code editing hint text in the shared help dialog. It enlarges the text box and form
 * and loads the hint resource that matches the current UI language.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace LorveNex
{
	/// <summary>
	/// Summary description for GCodeEditHelp.
	/// </summary>
	public class GCodeEditHelpPanel : LorveNex.HelpDialog
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>

		private System.ComponentModel.IContainer components;
		#region Draw Frame

		public GCodeEditHelpPanel()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The values "en-GB" and "zh-TW" each select their own resource, and any other
			// language value falls back to the third hint string.
			if( FrmGMSystem.Lan == "en-GB" )
				this.textBox1.Text = LorveNex.Properties.Resources.strGCodeHint;
			else if( FrmGMSystem.Lan == "zh-TW" )
				this.textBox1.Text = LorveNex.Properties.Resources.strGCodeHintTW;
			else
				this.textBox1.Text = LorveNex.Properties.Resources.strGCodeHintCH;

		}
		#endregion

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Designer generated code
		/// <summary>
		/// The base constructor has already created textBox1 by the time this runs, so this method
		/// only moves and resizes that box and the form.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// textBox1
			// 
			this.textBox1.AllowDrop = true;
			this.textBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
			this.textBox1.Location = new System.Drawing.Point(2, 22);
			this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;

			this.textBox1.Size = new System.Drawing.Size( 297, 460 );

			// 
			// GCodeEditHelpPanel
			// 
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(300, 480);
			this.Name = "GCodeEditHelpPanel";
			this.Text = "GcodeHelp";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
