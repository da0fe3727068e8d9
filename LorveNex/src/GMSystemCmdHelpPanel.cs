/*
 * Fills the shared help dialog with system-command help in the current UI language and shrinks it
 * to a small panel without scroll bars.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace LorveNex
{
	/// <summary>
	/// Summary description for GMSystemCmdHelp.
	/// </summary>
	public class GMSystemCmdHelpPanel : LorveNex.HelpDialog
	{
		private System.ComponentModel.IContainer components;
		#region Draw Frame

		public GMSystemCmdHelpPanel()
		{
 			InitializeComponent();

			// Any Lan value other than "en-GB" or "zh-TW" gets the third resource string.
			if( FrmGMSystem.Lan == "en-GB" )
				this.textBox1.Text = LorveNex.Properties.Resources.strGMSCmdHelpContent;
			else if( FrmGMSystem.Lan == "zh-TW" )
				this.textBox1.Text = LorveNex.Properties.Resources.strGMSCmdHelpContentTW;
			else
				this.textBox1.Text = LorveNex.Properties.Resources.strGMSCmdHelpContentCH;
		}
		#endregion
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

		/// <summary>
		/// This adjusts the textBox1 that the HelpDialog constructor created before this
		/// constructor ran.
		/// </summary>
		private void InitializeComponent()
		{ 
			// 
			// this
			// 
			this.SuspendLayout();
			// 
			this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.textBox1.Size = new System.Drawing.Size( 200, 130 );
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(250, 150);
			this.Name = "GMSystemCmdHelpPanel";
			this.ResumeLayout( false );
		}
	}
}
