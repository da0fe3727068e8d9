/*
 * Checks the program's forms for captions that are still designer names, channel rows and settings
 * that are clipped out of sight, and lamp images that cannot be told apart. Open resets the CAM
 * globals and opens the SCARA card in a new main window. Show records each form it shows in
 * opened, so that Dispose can hide them all, run pending messages, and only then dispose them and
 * the main window. The caption tests build each form, walk its control tree with Walk, and collect
 * every text IsPlaceholder flags into one list, so a failure names every offending control at
 * once.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Advantech.Motion;
using Advantech.MotionComponent;
using Common_Motion_Utility;
using Common_Motion_Utility.EtherCAT.View;
using Xunit;
using static Tests.CommonMotionUtility.MainWindowTests;

namespace Tests.CommonMotionUtility
{
    /// <summary>
    /// The forms whose captions and layout come from their .resx, opened as the program opens them on the
    /// stand-in's PCI-1245S (a SCARA card with four axes): readable captions, every channel row in sight, lamps
    /// that show.
    /// </summary>
    public class FormCaptionTests : IDisposable
    {
        private FormOperate f;
        private readonly List<Form> opened = new List<Form>();

        // As the Tools and Help menus (FormOperate.Tools.cs, FormOperate.Install.cs) and the forms themselves
        // create them. Add a form here to have its captions checked.
        private static readonly Func<FormOperate, Form>[] Forms =
        {
            m => new FormCAMEditor(),
            m => new FormLatchBuffer(GlobalVar.myAxis[0]),
            m => new FormCounterConfig(Counter0()),
            m => new FormLtcCmpLink(16),
            m => new FormPTPBackAndForth(),
            m => new FormPCI1220Cascade(),
            // as its Load sets it: under Mono a change there recreates the window and leaves the old one behind, taking later tests' input
            m => new FormTangentIn(Get<Advantech.MotionComponent.Group>(m, "group1")) { ShowInTaskbar = false },
            m => new FrmAxisState(),
            m => { if (GlobalVar.frmScara == null) GlobalVar.frmScara = new FormScara(); return new FormManualOperation(GlobalVar.SelectedScara); },
            m => new FormTeachingPoint(),
            m => new FormRbExternalDrive(),
            m => new FormInstall(Array.FindIndex(GlobalVar.CurAvailableDevs, d => d.DeviceNum == GlobalVar.DeviceNum)),
            m => new FormInstallVitualDevice(),
        };

        // Designer names spelt out as captions ("Label12", "Group Box1", "Column3", "... Tool Strip Menu Item").
        private static readonly Regex Placeholder = new Regex(
            @"^(Label|Button|Group ?Box|Column|Column ?Header|Check ?Box|Radio ?Button|Text ?Box|Tab ?Page|Panel|Data ?Grid ?View.*Column)\s*\d*$|Tool ?Strip ?Menu ?Item$",
            RegexOptions.IgnoreCase);

        public void Dispose()
        {
            // hidden and their queued messages run first: under Mono a disposed form's window may still get paints
            foreach (Form x in opened) x.Hide();
            // Runs the messages queued by the Hide calls before any window is destroyed.
            Application.DoEvents();
            foreach (Form x in opened) x.Dispose();
            // The manual operation entry in Forms may have created frmScara, so it is disposed and
            // cleared here.
            if (GlobalVar.frmScara != null) GlobalVar.frmScara.Dispose();
            GlobalVar.frmScara = null;
            CloseMainWindow(f);
        }

        private void Open()
        {
            GlobalVar.CamPointNum = GlobalVar.PreCamPointNum = 2;    // no CAM table confirmed before
            GlobalVar.MasterArray = null;
            f = new FormOperate();
            SelectCard(f, "PCI-1245S");
        }

        private T Show<T>(T form) where T : Form
        {
            // Added before Show, so a form whose Show throws is still disposed.
            opened.Add(form);
            form.Show();
            return form;
        }

        // The counter the Tools menu opens first (FormOperate.OpenCounterConfig).
        private static Counter Counter0()
        {
            return new Counter { MotionDevice = GlobalVar.SelectedMotionDevice, ChannelID = 0 };
        }

        private static bool IsPlaceholder(string name, string text)
        {
            // Any text that is a designer's default name with an optional number, or that ends in
            // Tool Strip Menu Item, counts.
            if (Placeholder.IsMatch(text)) return true;
            // the control's own name as its caption: "Gp Pin Assignment" for gpPinAssignment, "Lb Run Time" for lbRunTime
            string t = text.Replace(" ", "").ToLowerInvariant(), n = (name ?? "").Replace("_", "").ToLowerInvariant();
            // Spaces, underscores and case are ignored, so "Gp Pin Assignment" equals
            // gp_PinAssignment. A match counts only when the name has one of the listed type
            // prefixes or suffixes, so a label named Speed captioned Speed passes, and empty text
            // never counts.
            return t.Length > 0 && t == n && Regex.IsMatch(n, "^(lbl?|btn|gb|gp|group|col|txb|tb|rdo|cbx|cmb|chk|lv|tv|dgv)|(btn|gbox|item|column|tree|view)$");
        }

        private static void Walk(Control c, List<string> found)
        {
            // Each flagged text is recorded as "name: text"; a null text is checked as empty and
            // so is never flagged.
            Action<string, string> check = (name, text) => { if (IsPlaceholder(name, text ?? "")) found.Add(name + ": " + text); };
            check(c.Name, c.Text);
            // Grid columns, list columns and items, top-level tree nodes, tool strip items and
            // context menu items carry their own texts, so each is checked besides the control's
            // Text.
            if (c is DataGridView) foreach (DataGridViewColumn col in ((DataGridView)c).Columns) check(col.Name, col.HeaderText);
            if (c is ListView)
            {
                foreach (ColumnHeader col in ((ListView)c).Columns) check(col.Name, col.Text);
                // List items have no names of their own, so they are reported under the list
                // view's name.
                foreach (ListViewItem item in ((ListView)c).Items) check(c.Name, item.Text);
            }
            if (c is TreeView) foreach (TreeNode node in ((TreeView)c).Nodes) check(c.Name, node.Text);
            if (c is ToolStrip) WalkItems(((ToolStrip)c).Items, check);
            if (c.ContextMenuStrip != null) WalkItems(c.ContextMenuStrip.Items, check);
            // A toolbar button with neither text nor image shows nothing at all, so it is reported
            // whatever its name.
            if (c is ToolBar)
                foreach (ToolBarButton b in ((ToolBar)c).Buttons)
                    if (b.Text == "" && b.ImageIndex < 0) found.Add(b.Name + ": shows nothing");
            // Recurses into every child, so nested panels and group boxes are covered.
            foreach (Control child in c.Controls) Walk(child, found);
        }

        private static IEnumerable<Control> Descendants(Control c)
        {
            // Lazily yields every descendant depth first, each control before its own children.
            return c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(Descendants(k)));
        }

        private static void WalkItems(ToolStripItemCollection items, Action<string, string> check)
        {
            foreach (ToolStripItem item in items)
            {
                check(item.Name, item.Text);
                // Drop-down items recurse into their sub-menus, so nested menu entries are checked
                // too.
                if (item is ToolStripDropDownItem) WalkItems(((ToolStripDropDownItem)item).DropDownItems, check);
            }
        }

        [Fact]
        public void FormsShowCaptionsInsteadOfDesignerNames()
        {
            Open();
            List<string> found = new List<string>();
            foreach (Func<FormOperate, Form> make in Forms)
            {
                // Each factory gets the main window, which FormTangentIn uses to fetch its group.
                // The form is shown before the walk, so its Load has run.
                Form form = Show(make(f));
                List<string> own = new List<string>();
                Walk(form, own);
                // The form's type name is put in front of each finding, so the failure says which
                // form it is on.
                found.AddRange(own.Select(s => form.GetType().Name + "." + s));
            }
            Assert.Empty(found);
        }

        [Fact]
        public void EtherCATPagesAndDialogsShowCaptionsInsteadOfDesignerNames()
        {
            f = new FormOperate();
            Tests.CommonMotionUtilityEtherCAT.FirmwareTorqueTests.SelectEtherCATCard(f);
            TreeView tv = Get<TreeView>(f, "tv_Devices");
            // The card node is found by its text prefix among the first root's children; First
            // throws if there is none.
            TreeNode card = tv.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text.StartsWith("PCIE-1203"));
            List<string> found = new List<string>();
            // every node of the card's tree, with the pages the main window shows for it
            Action<TreeNode> visit = null;
            // Each node raises the main window's AfterSelect and is followed by a walk of the
            // whole main window, so the pages shown for every node are checked. The same control
            // can be reported more than once, so duplicates are removed at the end.
            visit = node =>
            {
                Call(f, "tv_Devices_AfterSelect", tv, new TreeViewEventArgs(node));
                Walk(f, found);
                foreach (TreeNode child in node.Nodes) visit(child);
            };
            visit(card);
            MotionDevice device = GlobalVar.SelectedMotionDevice;
            Form[] dialogs =
            {
                new FormSlaveErrCnt(device, "PCIE-1203"),
                new FormErrorCounterSetting(RingType.MotionRing, 16),
                new FormErrorCounterAnalysis(),
                new FrmPdoInformation(device, false),
                new FormFWUpdate(),
                new global::EthercatTool.FrmAddSlaveDevice(new global::EthercatTool.MainForm(), 0, false),
            };
            foreach (Form dialog in dialogs)
            {
                List<string> own = new List<string>();
                // Shown through Show, so Dispose frees these dialogs too.
                Walk(Show(dialog), own);
                found.AddRange(own.Select(x => dialog.GetType().Name + "." + x));
            }
            Assert.Empty(found.Distinct());
        }

        [Fact]
        public void EveryChannelRowAndTheCounterSettingsAreInSight()
        {
            Open();
            // the lamps' captions on the Single Axis page: each inside its group and clear of the others
            foreach (GroupBox lamps in new[] { Get<GroupBox>(f, "gbMotionIO"), Get<GroupBox>(f, "groupBox24") })
            {
                // Only the Label children of each lamp group are checked.
                Label[] captions = lamps.Controls.OfType<Label>().ToArray();
                // Each caption must lie wholly inside its group's client area and overlap no other
                // caption; the message gives the group, the caption and its bounds.
                foreach (Label a in captions)
                    Assert.True(lamps.ClientRectangle.Contains(a.Bounds) && !captions.Any(b => b != a && b.Bounds.IntersectsWith(a.Bounds)), lamps.Text + ": " + a.Text + " at " + a.Bounds);
            }
            FormLtcCmpLink link = Show(new FormLtcCmpLink(16));
            foreach (string name in new[] { "layoutLatch", "layoutLink", "layoutCompare" })
            {
                TableLayoutPanel layout = Get<TableLayoutPanel>(link, name);
                // Every child of the three layouts must fit inside the layout's client area, or
                // part of its row is out of sight.
                foreach (Control c in layout.Controls)
                    Assert.True(layout.ClientRectangle.Contains(c.Bounds), name + " " + c.Text + " at " + c.Bounds + " outside " + layout.ClientSize);
            }
            GroupBox pins = Get<GroupBox>(link, "gpPinAssignment");
            // The pin panel must fill the group's display rectangle exactly, the area inside its
            // border and caption.
            Assert.Equal(pins.DisplayRectangle.Size, Get<Panel>(link, "pnlPinAssign").Size);

            FormCounterConfig counter = Show(new FormCounterConfig(Counter0()));
            // Single throws unless the counter view holds exactly one TreeView among its
            // descendants.
            TreeView groups = (TreeView)Descendants(Get<Control>(counter, "counterSetupView1")).Single(c => c is TreeView);
            // VisibleCount is how many whole nodes fit in the tree's height, so it must be at
            // least the number of root setting groups.
            Assert.True(groups.VisibleCount >= groups.Nodes.Count, groups.VisibleCount + " of " + groups.Nodes.Count + " setting groups in sight");
        }

        [Fact]
        public void CamEditorAddsAPointWithItsDefaultRange()
        {
            Open();
            FormCAMEditor cam = Show(new FormCAMEditor());
            Get<TextBox>(cam, "txb_X").Text = "5000";
            Get<TextBox>(cam, "txb_Y").Text = "3000";
            // a refusal is a modal message box: closed here and counted, so that the test fails instead of waiting
            int refused = 0;
            // A Windows Forms timer ticks through this thread's message loop, which a modal box
            // keeps running, so the tick can close the box while the click handler is still
            // waiting inside it.
            Timer closer = new Timer { Interval = 100 };
            closer.Tick += (s, e) =>
            {
                // Message boxes are found by type name; ToList copies the forms first because
                // closing one changes OpenForms during the loop.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(x => x.GetType().Name.Contains("MessageBox")).ToList()) { refused++; box.Close(); }
            };
            closer.Start();
            Call(cam, "btn_AddPoint_Click_1", null, null);
            // Disposing stops the timer before the counts are checked.
            closer.Dispose();
            Assert.Equal(0, refused);
            Assert.Equal(3, Get<DataGridView>(cam, "dgv_CAM").Rows.Count);
        }

        [Fact]
        public void LampsShowOffOnAndNotAvailableInColoursOfTheirOwn()
        {
            Open();
            // The resources class is looked up by name in the program's assembly, and its image
            // properties are read by reflection, non-public ones included.
            System.Type resources = typeof(FormOperate).Assembly.GetType("Common_Motion_Utility.Properties.Resources");
            Func<string, Image> resource = n => (Image)resources.GetProperty(n, System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).GetValue(null, null);
            AxisDIStatus di = new AxisDIStatus();
            Dictionary<string, Image[]> lamps = new Dictionary<string, Image[]>
            {
                { "AxisIOStatus", Get<ImageList>(new AxisIOStatus(), "imageLEDList").Images.Cast<Image>().ToArray() },
                { "AxisMotionTest", Get<ImageList>(new AxisMotionTest(), "imageLEDList").Images.Cast<Image>().ToArray() },
                { "FrmGMSystem", Get<ImageList>(Get<global::LorveNex.FrmGMSystem>(f, "frmGmSystem"), "imageLEDList").Images.Cast<Image>().ToArray() },
                { "AxisDIStatus legend", new[] { Get<PictureBox>(di, "pbox_AxisDILow").Image, Get<PictureBox>(di, "pbox_AxisDIHigh").Image } },
                { "FrmAxisState", new[] { resource("light_off"), resource("light_on") } },
                { "PageMasterOnline", new[] { resource("red"), resource("green") } },
                { "PageSlaveDIO", new[] { resource("white"), resource("yellow") } },
            };
            foreach (KeyValuePair<string, Image[]> list in lamps)
            {
                // Only the centre pixel of each image is sampled, each image being cast to Bitmap.
                Color[] centre = list.Value.Select(i => ((Bitmap)i).GetPixel(i.Width / 2, i.Height / 2)).ToArray();
                // Alpha 255 at the centre, so no lamp is see-through.
                Assert.True(centre.All(c => c.A == 255), list.Key + ": a lamp is transparent");
                // The distinct count equals the length only when no two images of one set share a
                // centre colour, so off and on must differ.
                Assert.True(centre.Distinct().Count() == centre.Length, list.Key + ": two lamps look alike");
            }
        }
    }
}
