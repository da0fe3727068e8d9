using System.Drawing;
using System.Windows.Forms;

namespace Common_Motion_Utility.EtherCAT.View
{
    /// <summary>
    /// A small "Now loading" window that the pages show while they read many channels, and hide
    /// when done. It is not modal.
    /// </summary>
    public class FormNowLoading : Form
    {
        /// <summary>
        /// One shared window. ShowForm makes a new one when it is missing or has been closed
        /// (disposed).
        /// </summary>
        private static FormNowLoading form;
        private Label label;

        private FormNowLoading()
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            ClientSize = new Size(240, 60);
            Text = "Common Motion Utility";
            label = new Label();
            label.Text = "Now loading...";
            label.TextAlign = ContentAlignment.MiddleCenter;
            label.Dock = DockStyle.Fill;
            Controls.Add(label);
        }

        public static void ShowForm()
        {
            ShowForm("Now loading...");
        }

        public static void ShowForm(string text)
        {
            if (form == null || form.IsDisposed)
            {
                form = new FormNowLoading();
            }
            form.label.Text = text;
            form.Show();
            // Paints at once, since the caller goes on reading channels on this thread before
            // messages are handled.
            form.Refresh();
        }

        public static void HideForm()
        {
            if (form != null && !form.IsDisposed)
            {
                // Hidden, not closed, so the next ShowForm reuses it. HideForm before any ShowForm
                // does nothing.
                form.Hide();
            }
        }
    }
}
