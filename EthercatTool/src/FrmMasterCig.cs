using System;
using System.Windows.Forms;

namespace EthercatTool
{
    /// <summary>
    /// Master settings, shown docked in the main window when the root node is selected: the
    /// master name is written straight into the configuration, the addresses are shown.
    /// </summary>
    public class FrmMasterCig : Form
    {
        private TextBox txb_name = new TextBox();
        private Label label_info = new Label();

        public FrmMasterCig()
        {
            FormBorderStyle = FormBorderStyle.None;
            ClientSize = new System.Drawing.Size(600, 200);
            var info = GlobalVar.AM3120.Config.Master.Info;
            Controls.Add(new Label { Text = "Master Name:", Left = 12, Top = 15, Width = 100 });
            txb_name.SetBounds(115, 12, 300, 22);
            txb_name.Text = info.Name;
            txb_name.TextChanged += delegate { GlobalVar.AM3120.Config.Master.Info.Name = txb_name.Text; };
            label_info.SetBounds(12, 48, 560, 80);
            label_info.Text = "Destination: " + BitConverter.ToString(info.Destination ?? new byte[0]) + "\r\nSource: " + BitConverter.ToString(info.Source ?? new byte[0]) +
                "\r\nEtherType: " + BitConverter.ToString(info.EtherType ?? new byte[0]) + "\r\nCycle Time: " + GlobalVar.AM3120.Config.Cyclic[0].CycleTime;
            Controls.Add(txb_name);
            Controls.Add(label_info);
        }
    }
}
