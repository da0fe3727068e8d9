using System;
using System.Windows.Forms;

namespace Common_Motion_Utility
{
    public partial class FormOperate : Form
    {
        /// <summary>Help > Installation Information: FormInstall on the open card (or on none).</summary>
        partial void AddInstallMenu()
        {
            menuHelp.DropDownItems.Add("Installation Information...", null, (s, e) =>
                new FormInstall(GlobalVar.SelectedMotionDevice == null ? -1 : Array.FindIndex(GlobalVar.CurAvailableDevs, d => d.DeviceNum == GlobalVar.DeviceNum)).ShowDialog(this));
        }
    }
}
