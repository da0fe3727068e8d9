/*
 * Builds the entries of the Tools menu and opens each tool window. Every entry goes through Tool,
 * which checks for an open card with axes before running its opener. SCARA entries also go through
 * ScaraTool, which adds a SCARA check. Modeless windows go through Show and are recorded in
 * GlobalVar.SubForms, while modal ones use ShowDialog. The counter and tangent-in entries read
 * card properties or dialog results into GlobalVar state that the rest of the window shares.
 */
using System;
using System.Windows.Forms;
using Advantech.Motion;
using Advantech.MotionComponent;

namespace Common_Motion_Utility
{
    /// <summary>The Tools and Help menus of the main window, which open the tool dialogs.</summary>
    public partial class FormOperate : Form
    {
        /// <summary>
        /// Entries appear in call order: the general tools, a separator, then the SCARA tools. All
        /// of them are added when this runs, and their checks happen only when clicked.
        /// </summary>
        partial void AddToolMenus()
        {
            Tool("CAM Table Editor...", () => new FormCAMEditor().ShowDialog(this));
            Tool("Latch Buffer...", () => Show(new FormLatchBuffer(axis1)));
            Tool("Counter Configuration...", OpenCounterConfig);
            // The value passed is 16 when the device type string contains "16" and 12 otherwise.
            // IndexOf is a plain substring search, so a "16" in any position counts.
            Tool("Latch-Compare Link...", () => Show(new FormLtcCmpLink(GlobalVar.DeviceType.IndexOf("16") >= 0 ? 16 : 12)));
            Tool("PTP Back and Forth...", () => Show(new FormPTPBackAndForth()));
            Tool("Master/Slave Cascade...", () => new FormPCI1220Cascade().ShowDialog(this));
            Tool("Tangent In...", OpenTangentIn);
            Tool("All Axes State...", () => Show(new FrmAxisState()));
            Tool("Firmware Update...", () => new EtherCAT.View.FormFWUpdate().ShowDialog(this));
            Tool("Torque Limit Table...", () => Show(new EtherCAT.View.FormTorqueTable { Axis = axis1 }));
            menuTools.DropDownItems.Add(new ToolStripSeparator());
            ScaraTool("SCARA Manual Operation...", () =>
            {
                // The SCARA view is made once and kept in GlobalVar.frmScara, which FormScara
                // clears on close. Each click still opens a new manual operation window.
                if (GlobalVar.frmScara == null)
                {
                    GlobalVar.frmScara = new FormScara();
                    Show(GlobalVar.frmScara);
                }
                Show(new FormManualOperation(GlobalVar.SelectedScara));
            });
            ScaraTool("SCARA Teaching Points...", () => Show(new FormTeachingPoint()));
            ScaraTool("SCARA External Drive...", () => Show(new FormRbExternalDrive()));
        }

        /// <summary>The counters of the card (FT_DaqCntMaxChan of them) are opened on first use.</summary>
        private void OpenCounterConfig()
        {
            uint count = 0;
            Motion.mAcm_GetU32Property(GlobalVar.SelectedMotionDevice.Handle, (uint)PropertyID.FT_DaqCntMaxChan, ref count);
            // Zero channels ends here with a status message, so the counter array is never built
            // with length 0.
            if (count == 0)
            {
                DeviceStatusBar.Text = "This card has no counter.";
                return;
            }
            // The counters are built and opened once and cached in GlobalVar.myCounter. Later
            // calls reuse that array and only pass the newly read count to the dialog.
            if (GlobalVar.myCounter == null)
            {
                GlobalVar.myCounter = new Counter[count];
                for (ushort i = 0; i < count; i++)
                {
                    GlobalVar.myCounter[i] = new Counter { MotionDevice = GlobalVar.SelectedMotionDevice, ChannelID = i };
                    GlobalVar.myCounter[i].Open();
                }
            }
            // The dialog gets the first counter and the channel count.
            new FormCounterConfig(GlobalVar.myCounter[0], count).ShowDialog(this);
        }

        /// <summary>A Tools entry; it needs an open card with axes.</summary>
        private void Tool(string text, Action open)
        {
            // The check runs on each click, not when the entry is added. Until a card with at
            // least one axis is selected, the entry only reports on the status bar.
            menuTools.DropDownItems.Add(text, null, (s, e) =>
            {
                if (GlobalVar.SelectedMotionDevice == null || GlobalVar.deviceAxisCount == 0)
                {
                    DeviceStatusBar.Text = "Select a motion card first.";
                    return;
                }
                open();
            });
        }

        /// <summary>A Tools entry of the SCARA card (PCI-1245S).</summary>
        private void ScaraTool(string text, Action open)
        {
            // Wrapping Tool runs the card-and-axes check first, so with no card open, SCARA
            // entries show the general message.
            Tool(text, () =>
            {
                if (GlobalVar.SelectedScara == null)
                {
                    DeviceStatusBar.Text = "Select a SCARA (PCI-1245S) card first.";
                    return;
                }
                open();
            });
        }

        /// <summary>
        /// The window is owned by the main window and shown modeless, and it is also kept in
        /// GlobalVar.SubForms.
        /// </summary>
        private void Show(Form form)
        {
            GlobalVar.SubForms.Add(form);
            form.Show(this);
        }

        /// <summary>
        /// The tangent-follow axis of FormTangentIn follows the group's path; TangentInTimer watches it
        /// until it is ready again.
        /// </summary>
        private void OpenTangentIn()
        {
            FormTangentIn dlg = new FormTangentIn(group1);
            // Cancel or closing the dialog changes nothing; only OK stores its settings.
            if (dlg.ShowDialog(this) != DialogResult.OK) return;
            GlobalVar.TanAxisPhyID = dlg.TanAxisPhyID;
            GlobalVar.TanStartVector = dlg.StartVector;
            GlobalVar.TanDir = dlg.Dir;
            GlobalVar.TanMuduleRange = dlg.ModuleRange;
            // The follow axis is found by using the physical ID chosen in the dialog as an index
            // into GlobalVar.myAxis. Its ModuleRange is set before the tangent-in call.
            Axis ax = GlobalVar.myAxis[(int)GlobalVar.TanAxisPhyID];
            ax.ModuleRange = dlg.ModuleRange;
            uint ret = ax.TangentInGp(group1, dlg.StartVector, 0, dlg.Dir);
            // On failure, IsTangentIn and the timer keep their previous state, but the settings
            // already stored in GlobalVar above stay.
            if (ret != (uint)ErrorCode.SUCCESS)
            {
                DeviceStatusBar.Text = "Tangent in failed: " + GlobalVar.GetErrorMessage(ret);
                return;
            }
            // The flag is set and TangentInTimer starts only when the tangent-in call succeeds.
            GlobalVar.IsTangentIn = true;
            TangentInTimer.Enabled = true;
        }
    }
}
