/*
 * Drives the cascade and SCARA dialogs through their handlers, called by name with Call, after
 * SelectCard has opened the named card in a new main window. The state they change lives in
 * GlobalVar: the selected device's slave list, the selected SCARA, the SCARA form and the teaching
 * point list. For that reason each SCARA test removes the point it added, and Dispose clears
 * frmScara and SelectedScara after closing the main window. Dispose also frees whatever dialog the
 * test stored, and returns before the global reset when no main window was made.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Common_Motion_Utility;
using Xunit;
using static Tests.CommonMotionUtility.MainWindowTests;

namespace Tests.CommonMotionUtility
{
    /// <summary>
    /// Tools > Master/Slave Cascade on the stand-in's two PCI-1220 cards, and the SCARA dialogs on its PCI-1245S.
    /// </summary>
    public class CascadeScaraTests : IDisposable
    {
        // made in the test, on its thread: the cards' event workers then post to the form's context, not to xunit's
        private FormOperate f;
        /// <summary>
        /// Stored so Dispose frees the dialog even when an assertion fails partway through.
        /// </summary>
        private Form dialog;

        public void Dispose()
        {
            // The dialog is freed before the main window is closed.
            if (dialog != null) dialog.Dispose();
            if (f == null) return;
            CloseMainWindow(f);
            // Cleared so the next test does not find the previous test's robot or SCARA form in
            // the globals.
            GlobalVar.SelectedScara = null;
            GlobalVar.frmScara = null;
        }

        private static string[] Texts(TreeNodeCollection nodes)
        {
            // Flattens the tree depth first, each node's text followed by its children's, so a
            // master with two axes reads as master, axis 0, axis 1.
            return nodes.Cast<TreeNode>().SelectMany(n => new[] { n.Text }.Concat(Texts(n.Nodes))).ToArray();
        }

        [Fact]
        public void CascadeLinksTheOtherCardAsSlaveAndUnlinksIt()
        {
            f = new FormOperate();
            SelectCard(f, "PCI-1220");                     // board 0 becomes the master
            FormPCI1220Cascade c = new FormPCI1220Cascade();
            dialog = c;
            c.Show();
            TreeView free = Get<TreeView>(c, "treeView1"), linked = Get<TreeView>(c, "treeView2");
            // Before linking, the second card is the only free node, and the master lists its own
            // two axes.
            Assert.Equal(new[] { "PCI-1220 (S1)" }, Texts(free.Nodes));
            Assert.Equal(new[] { "PCI-1220 (S0) (MDevice)", "Axis-PhyID=0", "Axis-PhyID=1" }, Texts(linked.Nodes));

            free.SelectedNode = free.Nodes[0];
            // The AfterSelect handler runs before the add click, as a user's selection would raise
            // it, so the add handler acts on the selected card.
            Call(c, "treeView1_AfterSelect", null, null);
            Call(c, "btn_AddSlave_Click", null, null);
            Assert.Empty(free.Nodes);
            // The slave's axes are numbered on from the master's, as 2 and 3, and the first slave
            // slot then holds the slave's device number.
            Assert.Equal(new[] { "PCI-1220 (S0) (MDevice)", "Axis-PhyID=0", "Axis-PhyID=1", "PCI-1220 (S1) (Slave)", "Axis-PhyID=2", "Axis-PhyID=3" }, Texts(linked.Nodes));
            Assert.Equal(0x25001000u, GlobalVar.SelectedMotionDevice.SlaveDevices[0]);

            // Nodes[0].Nodes[2] is the slave node, the third child after the master's two axes.
            linked.SelectedNode = linked.Nodes[0].Nodes[2];
            Call(c, "treeView2_AfterSelect", null, null);
            Assert.True(Get<Button>(c, "btn_RemoveSlave").Enabled);
            Call(c, "btn_RemoveSlave_Click", null, null);
            Assert.Equal(new[] { "PCI-1220 (S1)" }, Texts(free.Nodes));
            // Removing writes 0 back into the first slave slot and returns the card to the free
            // list.
            Assert.Equal(0u, GlobalVar.SelectedMotionDevice.SlaveDevices[0]);
        }

        [Fact]
        public void ScaraManualPtpMoveReachesTheTeachingPointItMarks()
        {
            f = new FormOperate();
            SelectCard(f, "PCI-1245S");
            // The dialog draws its end point on GlobalVar.frmScara's graph, so that form has to
            // exist before the dialog is made.
            GlobalVar.frmScara = new FormScara();
            // Points are strings "P<n>=x y z r"; the added one is last in the list, so picking the
            // combo's last entry selects it.
            GlobalVar.l_strTeachingPoint.Add("P9=100.000  50.000  0.000  0.000  ");
            FormManualOperation man = new FormManualOperation(GlobalVar.SelectedScara);
            dialog = man;
            man.Show();
            ComboBox end = Get<ComboBox>(man, "cmb_EndPoint");
            end.SelectedIndex = end.Items.Count - 1;
            Assert.Equal(new[] { 10.0, 5.0 }, GlobalVar.frmScara.myGraph1.EndPoint.Take(2));     // drawn at a tenth of the position

            Call(man, "btn_Move_Click", null, null);
            double[] pos = new double[4];
            ushort state = 1;
            // Polls up to 100 times at 20 ms, about two seconds, until GetState succeeds and
            // reports state 1, the ready state.
            for (int i = 0; i < 100 && (GlobalVar.SelectedScara.GetState(ref state) != 0 || state != 1); i++) System.Threading.Thread.Sleep(20);
            Assert.Equal(0u, GlobalVar.SelectedScara.GetCmdPosition(pos, 4));
            // Rounded to nine decimals because the conversion to joint angles and back leaves
            // floating-point residue.
            Assert.Equal(new[] { 100.0, 50.0 }, pos.Take(2).Select(p => Math.Round(p, 9)));     // the joints' angles turned back into world
            // The added point is removed and the SCARA form disposed so later tests find the list
            // and form as before.
            GlobalVar.l_strTeachingPoint.RemoveAt(GlobalVar.l_strTeachingPoint.Count - 1);
            GlobalVar.frmScara.Dispose();
        }

        [Fact]
        public void ScaraManualMoveWithoutAnEndPointStaysPut()
        {
            f = new FormOperate();
            SelectCard(f, "PCI-1245S");
            GlobalVar.frmScara = new FormScara();
            GlobalVar.l_strTeachingPoint.Add("P9=60.000  40.000  0.000  0.000  ");
            FormManualOperation man = new FormManualOperation(GlobalVar.SelectedScara);
            dialog = man;
            man.Show();
            double[] before = new double[4], after = new double[4];
            // The command position before the move, for comparison after it.
            GlobalVar.SelectedScara.GetCmdPosition(before, 4);
            ComboBox end = Get<ComboBox>(man, "cmb_EndPoint");
            // Selecting and then clearing means the combo had a point once but has none selected
            // when Move is clicked.
            end.SelectedIndex = end.Items.Count - 1;
            end.SelectedIndex = -1;                       // the selection cleared

            Call(man, "btn_Move_Click", null, null);
            ushort state = 1;
            for (int i = 0; i < 100 && (GlobalVar.SelectedScara.GetState(ref state) != 0 || state != 1); i++) System.Threading.Thread.Sleep(20);
            GlobalVar.SelectedScara.GetCmdPosition(after, 4);
            // All four axes' command positions must be unchanged after the same wait a real move
            // would get.
            Assert.Equal(before, after);
            GlobalVar.l_strTeachingPoint.RemoveAt(GlobalVar.l_strTeachingPoint.Count - 1);
            GlobalVar.frmScara.Dispose();
        }

        [Fact]
        public void ScaraExternalDriveJogsWhileTheButtonIsHeldAndTeachesThePosition()
        {
            f = new FormOperate();
            SelectCard(f, "PCI-1245S");
            FormRbExternalDrive drive = new FormRbExternalDrive();
            dialog = drive;
            drive.Show();
            ushort state = 0;
            // MouseDown starts the J1 jog and MouseUp stops it; state is read after each with no
            // wait, so the stop has to take effect by the time MouseUp returns.
            Call(drive, "btn_J1Pos_MouseDown", null, null);
            GlobalVar.SelectedScara.GetState(ref state);
            Assert.NotEqual(1, state);                    // jogging
            Call(drive, "btn_J1Pos_MouseUp", null, null);
            GlobalVar.SelectedScara.GetState(ref state);
            Assert.Equal(1, state);                       // ready again

            // The new point is named from the count before adding, so with n points already it is
            // "P<n>=" at index n.
            int n = GlobalVar.l_strTeachingPoint.Count;
            Call(drive, "btn_AddPoint_Click", null, null);
            Assert.Equal(n + 1, GlobalVar.l_strTeachingPoint.Count);
            Assert.StartsWith("P" + n + "=", GlobalVar.l_strTeachingPoint[n]);
            GlobalVar.l_strTeachingPoint.RemoveAt(n);
        }
    }
}
