namespace Common_Motion_Utility.EtherCAT.View
{
    partial class CtrlDIOPanel
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CtrlDIOPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CtrlDIOPanel";
            this.Size = new System.Drawing.Size( 116, 98 );
            this.ResumeLayout( false );
        }
    }
}
