using System;
using System.Windows.Forms;

namespace Common_Motion_Utility
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // .NET's default for an exception left in an event handler: the dialog that offers to continue
            // (Mono's default ends the program when it does not see an interactive session).
            Application.ThreadException += (s, e) =>
            {
                if (new ThreadExceptionDialog(e.Exception).ShowDialog() == DialogResult.Abort) Application.Exit();
            };
            Application.Run(new FormOperate());
        }
    }
}
