/*
 * Shows one device's CoE parameter dictionary as a two-level tree and fills its Value column with
 * live values read over SDO through SdoContentRW. The constructor takes the device's file path and
 * indexes from GlobalVar.slaveDevice and builds the tree model. Load then initialises SdoContentRW
 * with SelMotionDev, SlaveId and RingNo, so those properties must be set between construction and
 * loading. Three radio buttons pick the mode: auto polling by a 2-second timer, single reads
 * through the Update List button, or a rebuilt offline tree. Enter and Leave start and stop the
 * timer, and double-clicking an entry opens a modal write dialog for that entry's item object.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;
using Advantech.MotionComponent;
using Advantech.Motion;

namespace EthercatTool
{
    /// <summary>
    /// Settings page that lists one device's parameter dictionary in a tree and reads live values
    /// for it through SdoContentRW.
    /// </summary>
    public class PageSlaveCoeOnline : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// File path handed to CoeParaBrowserModel each time the tree model is rebuilt.
        /// </summary>
        private string localfile;
        /// <summary>
        /// The device entry's own index field, which goes into the model together with slvindex.
        /// </summary>
        private int deindex;
        /// <summary>
        /// Position in GlobalVar.slaveDevice. Every later lookup of esiExitFlag and version goes
        /// through it.
        /// </summary>
        private int slvindex;
        /// <summary>
        /// Version passed in by the caller. It is compared with the array entry's version each time
        /// UpdateCoeTreeViewAdv runs.
        /// </summary>
        private long version;
        /// <summary>
        /// The tree is filled after InitializeComponent, because it needs the controls to exist.
        /// </summary>
        public PageSlaveCoeOnline(int index, long version)
        {
            // Reads GlobalVar.slaveDevice[index] directly, so an index outside the array throws
            // here, before any control is created.
            localfile = GlobalVar.slaveDevice[index].localfile;
            deindex = GlobalVar.slaveDevice[index].index;
            slvindex = index ;
            this.version = version;
            InitializeComponent();
            UpdateCoeTreeViewAdv();
        }

        /// <summary>
        /// The motion device, slave id and ring number are used only by the Load handler. The
        /// constructor does not take them, so the caller assigns them before the control loads.
        /// </summary>
        public Advantech.MotionComponent.MotionDevice SelMotionDev { get; set; }
        public UInt16 SlaveId { get; set; }
        public UInt16 RingNo { get; set; }

        /// <summary>
        /// Rebuilding the model replaces all nodes. Any values read earlier are lost until the next
        /// read.
        /// </summary>
        public void UpdateCoeTreeViewAdv()
        {
            // A new model is built only when the device's esiExitFlag is set. Otherwise the tree
            // keeps its current model, which may be null.
            if (GlobalVar.slaveDevice[slvindex].esiExitFlag)
            coeTreeViewAdv.Model = new Aga.Controls.Tree.SortedTreeModel(new CoeParaBrowserModel(localfile, deindex, slvindex,0));
            // Any difference between the two numbers sets the warning. For example, 0x10 passed in
            // and 0xf stored gives "[0xf] is lower than subdevice[0x10]", because ToString("x")
            // prints lowercase hex without padding.
            if (this.version != GlobalVar.slaveDevice[slvindex].version)
            {
                lblVersion.Text = "This ESI device version[0x" + GlobalVar.slaveDevice[slvindex].version.ToString("x") + "] is lower than subdevice[0x" + this.version.ToString("x") + "],Please install higher level ESI file.";
            }
            else
            {
                lblVersion.Text = "";
            }
            // The label is always red, and the text is empty when the two versions match.
            lblVersion.ForeColor = Color.Red;
        }

        //按页刷新SDO，只刷新当前页的值。
        public void UpdateValueForCoeOnline(bool bSingleUpdate = false)
        {
            // Timer ticks and the Load call pass false, so they read only in auto mode. The button
            // and mode switch pass true to force one read.
            if (rdo_AutoUpdate.Checked || bSingleUpdate)
            {
                // Declared outside the loop, so valueInt32 still holds the previous node's raw
                // value when it is passed by ref to the next GetSDOValue call.
                int index;
                int subindex;
                int bitsize;
                string coeflag;
                object valueInt32 = 0;
                string sType;
                /******调整显示行数**************/
                int nItem = (coeTreeViewAdv.Height - coeTreeViewAdv.ColumnHeaderHeight) / coeTreeViewAdv.RowHeight;
                /*****************************/
                foreach (Aga.Controls.Tree.TreeNodeAdv node in coeTreeViewAdv.AllNodes)
                {
                    // A failure on one node is swallowed so that the loop goes on with the
                    // remaining nodes.
                    try
                    {
                        // AllNodes includes nodes under collapsed parents. Level 1 holds object
                        // entries and level 2 their subentries, and each level has its own
                        // visibility test. For example, a tree 468 high with a 30-pixel header and
                        // 18-pixel rows gives nItem = 24.
                        if (node.Level == 1)
                        {
                            if (node.Level == 1)//root
                            {
                                // The as cast returns null for a Tag of another type, so such
                                // nodes are skipped without an exception.
                                CoeParaRootItem nodeItemValue = node.Tag as CoeParaRootItem;
                                if (nodeItemValue != null)
                                {
                                    // Drops the first three characters of Coeindex and parses the
                                    // rest as hex. A string shorter than three characters, or one
                                    // that is not hex, throws, and the catch below skips only this
                                    // node.
                                    index = Convert.ToInt32("0x" + nodeItemValue.Coeindex.Remove(0, 3), 16);
                                    bitsize = nodeItemValue.Bitsize;
                                    coeflag = nodeItemValue.Coeflag;
                                    // The type string goes to both GetSDOValue and
                                    // ConvertToCoeValue, where it decides how the raw value is
                                    // read and then formatted.
                                    sType = nodeItemValue.Type;
                                    // A read happens only if the row is inside the visible window
                                    // or this is a single update, and only for "rw" or "ro"
                                    // entries. For example, with FirstVisibleRow 10 and nItem 14,
                                    // rows 10 to 23 are read.
                                    if ((bSingleUpdate || (node.Row >= coeTreeViewAdv.FirstVisibleRow && node.Row < coeTreeViewAdv.FirstVisibleRow + nItem)) && (coeflag == "rw" || coeflag == "ro"))
                                    {
                                        // Converts the bit size to whole bytes, rounding up. 12
                                        // bits gives 2 bytes, 16 bits gives 2, 1 bit gives 1, and
                                        // 0 bits gives 0.
                                        if ((nodeItemValue.Bitsize % 8) != 0)
                                        {
                                            bitsize = (nodeItemValue.Bitsize / 8) + 1;
                                        }
                                        else
                                        {
                                            bitsize = (nodeItemValue.Bitsize / 8);
                                        }
                                        // A return of 0x00 means the read succeeded. Any other
                                        // result leaves the node's shown value unchanged.
                                        if (0x00 == SdoContentRW.GetSDOValue((UInt16)index, 0, (UInt16)bitsize, sType, ref valueInt32))
                                        {
                                            // Coevalue is the property the Value column binds to
                                            // through _coevalue, so this assignment becomes
                                            // visible after the Refresh at the end.
                                            nodeItemValue.Coevalue = SdoContentRW.ConvertToCoeValue(bitsize, valueInt32, sType);
                                        }
                                    }

                                }
                            }
                        }
                        else if ((bSingleUpdate && node.Level == 2) || (node.Level == 2 && node.Parent.IsExpanded && (node.Row >= coeTreeViewAdv.FirstVisibleRow && node.Row < coeTreeViewAdv.FirstVisibleRow + nItem)))//sub
                        {
                            // A subentry's item carries its owning root item in CoeParent, which
                            // supplies the object index.
                            CoeParaFolderItem nodeItemValue = node.Tag as CoeParaFolderItem;
                            if (nodeItemValue != null)
                            {
                                // If the characters after the first three of the parent's Coeindex
                                // are "6040", index becomes 0x6040, which is 24640.
                                index = Convert.ToInt32("0x" + nodeItemValue.CoeParent.Coeindex.Remove(0, 3), 16);
                                // The subindex comes from this node's own Coeindex, and the index
                                // comes from its parent's, using the same three-character strip as
                                // for root items.
                                subindex = Convert.ToInt32("0x" + nodeItemValue.Coeindex.Remove(0, 3), 16);
                                coeflag = nodeItemValue.Coeflag;
                                sType = nodeItemValue.Type;
                                bitsize = nodeItemValue.Bitsize;
                                int nMitem = nodeItemValue.SdoEnumNum;
                                // Enum table used below to turn a raw number into its display
                                // text.
                                sdoValueEnum[] nSdoValueEnum = nodeItemValue.SdoValueEnum;
                                if (coeflag == "rw" || coeflag == "ro")
                                {
                                    if ((nodeItemValue.Bitsize % 8) != 0)
                                    {
                                        bitsize = (nodeItemValue.Bitsize / 8) + 1;
                                    }
                                    else
                                    {
                                        bitsize = (nodeItemValue.Bitsize / 8);
                                    }
                                    // Unlike the root read, which always passes subindex 0, this
                                    // read passes the subentry's own subindex.
                                    if (0x00 == SdoContentRW.GetSDOValue((UInt16)index, (UInt16)subindex, (UInt16)bitsize, sType, ref valueInt32))
                                    {
                                        // Set once an enum text has been assigned, so the numeric
                                        // formatting below is skipped.
                                        bool bSave = false;
                                        // If the raw value matches an enum entry, the enum text is
                                        // shown instead of the number. Only the first SdoEnumNum
                                        // entries of the array are checked.
                                        for (int k = 0; k < nodeItemValue.SdoEnumNum; k++)
                                        {
                                            // If Convert.ToInt32 throws for the raw value, the
                                            // outer catch skips this node and its shown value
                                            // stays as it was.
                                            if (Convert.ToInt32(valueInt32) == nSdoValueEnum[k].value)
                                            {
                                                // The first matching entry wins, so if two entries
                                                // share a value the earlier text is shown.
                                                nodeItemValue.Coevalue = nSdoValueEnum[k].text;//转换下拉框字符串的值
                                                bSave = true;
                                                break;
                                            }
                                        }
                                        // With no enum match, the raw value is formatted by type
                                        // and byte size.
                                        if (!bSave)
                                        {
                                            (node.Tag as CoeParaFolderItem).Coevalue = SdoContentRW.ConvertToCoeValue(bitsize, valueInt32, sType);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {

                    }

                }
                // Values are written into the node objects, so the tree must be repainted to show
                // them.
                this.coeTreeViewAdv.Refresh();
            }
        }

        /// <summary>
        /// In auto mode this button does nothing, because the timer already refreshes.
        /// </summary>
        private void btnUpdateList_Click(object sender, EventArgs e)
        {
            // Only the offline and single modes act on the button: offline rebuilds the tree, and
            // single forces one read of every readable entry.
            if (this.rdo_OfflineData.Checked == true)
            {
                UpdateCoeTreeViewAdv();
            }
            else if (this.rdo_SingleUpdate.Checked == true)
            {
                UpdateValueForCoeOnline(true);
            }
        }

        /// <summary>
        /// All three radio buttons share this handler. CheckedChanged fires for the button being
        /// unchecked as well as the one being checked, so it tests which one is checked now, not
        /// the sender.
        /// </summary>
        private void rdo_AutoUpdate_CheckedChanged(object sender, EventArgs e)
        {
            // The designer checks Single Update before it attaches this handler, so the handler
            // does not run during InitializeComponent and the timer starts disabled.
            if (this.rdo_AutoUpdate.Checked == true)
            {
                this.txb_Info.Text = "Online Data";
                this.txb_Info.ForeColor = Color.Green;
                // The timer then calls UpdateValueForCoeOnline every 2000 ms until another mode is
                // chosen or the page is left.
                this.timer1.Enabled = true;
            }
            else if (this.rdo_SingleUpdate.Checked == true)
            {
                this.txb_Info.Text = "Online Data";
                this.txb_Info.ForeColor = Color.Green;
                // Stopping the timer first keeps a pending tick from reading after the switch to
                // single mode.
                this.timer1.Enabled = false;
                // Passing false here reads nothing, because auto is not checked. Single mode then
                // reads values only through the Update List button.
                UpdateValueForCoeOnline(false);
            }
            else if (this.rdo_OfflineData.Checked == true)
            {
                this.txb_Info.Text = "Offline Data";
                this.txb_Info.ForeColor = Color.Red;
                // The timer is stopped before the rebuild, so no tick reads into a model that is
                // being replaced.
                this.timer1.Enabled = false;
                // Offline mode rebuilds the model from the description file, which discards any
                // live values shown before.
                UpdateCoeTreeViewAdv();
            }

        }

        private void coeTreeViewAdv_DoubleClick(object sender, EventArgs e)
        {
            // The handler is attached only to coeTreeViewAdv, and the cast guards against any
            // other sender.
            Aga.Controls.Tree.TreeViewAdv tv = sender as Aga.Controls.Tree.TreeViewAdv;
            if (tv != null)
            {
                if (tv.SelectedNode != null)
                {
                    Aga.Controls.Tree.TreeNodeAdv node = tv.SelectedNode;
                    if (node != null)
                    {
                        // Only root items with no children can be edited directly. Expandable
                        // objects are edited through their level-2 subentries.
                        if (node.Level == 1 && !node.CanExpand)
                        {
                            // CoeParaRootItem is a reference type, since it is used with as, so
                            // the dialog receives the node's own item object rather than a copy.
                            CoeParaRootItem NodeRootValue = node.Tag as CoeParaRootItem;
                            if (NodeRootValue != null)
                            {
                                FrmWriteSdo frmWriteSdoRoot = new FrmWriteSdo(NodeRootValue);
                                // The dialog is modal, so the caller waits until the write form is
                                // closed.
                                frmWriteSdoRoot.ShowDialog();
                                // Returning here skips the level-2 check below once a root dialog
                                // has been shown.
                                return;
                            }
                        }
                        // Subentries open the dialog whatever their Coeflag, so read-only entries
                        // reach it too.
                        if (node.Level == 2)
                        {
                            CoeParaFolderItem NodeItemValue = node.Tag as CoeParaFolderItem;
                            if (NodeItemValue != null)
                            {
                                FrmWriteSdo frmWriteSdoItem = new FrmWriteSdo(NodeItemValue);
                                // This handler does not re-read the entry after the dialog closes.
                                // The row shows the device value again only on the next timer tick
                                // or Update List read.
                                frmWriteSdoItem.ShowDialog();
                            }
                        }
                    }
                }
            }

        }


        private void timer1_Tick(object sender, EventArgs e)
        {
            // A Windows Forms timer ticks on the UI thread, so the whole SDO read loop runs on
            // that thread and the page waits until it ends.
            UpdateValueForCoeOnline(false);
        }

        /// <summary>
        /// Load runs once, before the control is first shown, after the owner has had a chance to
        /// set SelMotionDev, SlaveId and RingNo.
        /// </summary>
        private void PageSlaveCoeOnline_Load(object sender, EventArgs e)
        {
            // The device must be initialised before the first read, so this call has to stay ahead
            // of UpdateValueForCoeOnline.
            SdoContentRW.InitialDevice(SelMotionDev, SlaveId, RingNo);
            // Passing false means this first read happens only in auto mode. With the designer's
            // default of Single Update, nothing is read on load.
            UpdateValueForCoeOnline(false);
        }

        /// <summary>
        /// when the tab checked so we open timer
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PageSlaveCoeOnline_Enter(object sender, EventArgs e)
        {
            // The timer is restarted only in auto mode, so single and offline modes stay idle when
            // the page is entered again.
            if (this.rdo_AutoUpdate.Checked == true)
            {
                // Entering the page again in auto mode resumes polling at the same 2000 ms
                // interval.
                this.timer1.Enabled = true;
            }
        }
        /// <summary>
        /// when you move to other tab  so we close timer
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PageSlaveCoeOnline_Leave(object sender, EventArgs e)
        {
            // Leaving the page always stops polling, so no device reads run while another tab is
            // shown.
            this.timer1.Enabled = false;
        }
        /******************************************/
        protected override void Dispose(bool disposing)
        {
            // timer1 was created with the components container, so disposing components also
            // disposes the timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.coeTreeViewAdv = new Aga.Controls.Tree.TreeViewAdv();
            this.treeColumn12 = new Aga.Controls.Tree.TreeColumn();
            this.treeColumn13 = new Aga.Controls.Tree.TreeColumn();
            this.treeColumn14 = new Aga.Controls.Tree.TreeColumn();
            this.treeColumn15 = new Aga.Controls.Tree.TreeColumn();
            this._coeindex = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this._coename = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this._coeflag = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this._coevalue = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblVersion = new System.Windows.Forms.Label();
            this.rdo_OfflineData = new System.Windows.Forms.RadioButton();
            this.rdo_SingleUpdate = new System.Windows.Forms.RadioButton();
            this.rdo_AutoUpdate = new System.Windows.Forms.RadioButton();
            this.tbxModuleOD = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txb_Info = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button4 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.btnUpdateList = new System.Windows.Forms.Button();
            this.treeColumn1 = new Aga.Controls.Tree.TreeColumn();
            this.treeColumn2 = new Aga.Controls.Tree.TreeColumn();
            this.treeColumn3 = new Aga.Controls.Tree.TreeColumn();
            this._checked = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            this._outputname = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this._outputtype = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this._outputindex = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.treeColumn4 = new Aga.Controls.Tree.TreeColumn();
            this.treeColumn5 = new Aga.Controls.Tree.TreeColumn();
            this.treeColumn6 = new Aga.Controls.Tree.TreeColumn();
            this._inputchecked = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            this._inputname = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this._inputtype = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this._inputindex = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.treeColumn7 = new Aga.Controls.Tree.TreeColumn();
            this.treeColumn8 = new Aga.Controls.Tree.TreeColumn();
            this.treeColumn9 = new Aga.Controls.Tree.TreeColumn();
            this.treeColumn10 = new Aga.Controls.Tree.TreeColumn();
            this.treeColumn11 = new Aga.Controls.Tree.TreeColumn();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.treeColumn16 = new Aga.Controls.Tree.TreeColumn();
            this._coeType = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.coeTreeViewAdv, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.panel5, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 18.72852F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 81.27148F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(865, 582);
            this.tableLayoutPanel2.TabIndex = 3;
            // 
            // coeTreeViewAdv
            // 
            this.coeTreeViewAdv.BackColor = System.Drawing.SystemColors.Window;
            this.coeTreeViewAdv.ColumnHeaderHeight = 30;
            this.coeTreeViewAdv.Columns.Add(this.treeColumn12);
            this.coeTreeViewAdv.Columns.Add(this.treeColumn13);
            this.coeTreeViewAdv.Columns.Add(this.treeColumn14);
            this.coeTreeViewAdv.Columns.Add(this.treeColumn16);
            this.coeTreeViewAdv.Columns.Add(this.treeColumn15);
            this.coeTreeViewAdv.DefaultToolTipProvider = null;
            this.coeTreeViewAdv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.coeTreeViewAdv.DragDropMarkColor = System.Drawing.Color.Black;
            this.coeTreeViewAdv.FirstVisibleRow = 0;
            this.coeTreeViewAdv.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.coeTreeViewAdv.ForeColor = System.Drawing.SystemColors.ControlText;
            this.coeTreeViewAdv.FullRowSelectActiveColor = System.Drawing.Color.White;
            this.coeTreeViewAdv.FullRowSelectInactiveColor = System.Drawing.Color.White;
            this.coeTreeViewAdv.GridLineStyle = ((Aga.Controls.Tree.GridLineStyle)((Aga.Controls.Tree.GridLineStyle.Horizontal | Aga.Controls.Tree.GridLineStyle.Vertical)));
            this.coeTreeViewAdv.LineColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.coeTreeViewAdv.Location = new System.Drawing.Point(3, 111);
            this.coeTreeViewAdv.Model = null;
            this.coeTreeViewAdv.Name = "coeTreeViewAdv";
            this.coeTreeViewAdv.NodeControls.Add(this._coeindex);
            this.coeTreeViewAdv.NodeControls.Add(this._coename);
            this.coeTreeViewAdv.NodeControls.Add(this._coeflag);
            this.coeTreeViewAdv.NodeControls.Add(this._coeType);
            this.coeTreeViewAdv.NodeControls.Add(this._coevalue);
            this.coeTreeViewAdv.NodeFilter = null;
            this.coeTreeViewAdv.SelectedNode = null;
            this.coeTreeViewAdv.Size = new System.Drawing.Size(859, 468);
            this.coeTreeViewAdv.TabIndex = 0;
            this.coeTreeViewAdv.Text = "treeViewAdv1";
            this.coeTreeViewAdv.UseColumns = true;
            this.coeTreeViewAdv.DoubleClick += new System.EventHandler(this.coeTreeViewAdv_DoubleClick);
            // 
            // treeColumn12
            // 
            this.treeColumn12.Header = "Index";
            this.treeColumn12.MinColumnWidth = 100;
            this.treeColumn12.SortOrder = System.Windows.Forms.SortOrder.None;
            this.treeColumn12.TooltipText = null;
            this.treeColumn12.Width = 100;
            // 
            // treeColumn13
            // 
            this.treeColumn13.Header = "Name";
            this.treeColumn13.MinColumnWidth = 300;
            this.treeColumn13.SortOrder = System.Windows.Forms.SortOrder.None;
            this.treeColumn13.TooltipText = null;
            this.treeColumn13.Width = 300;
            // 
            // treeColumn14
            // 
            this.treeColumn14.Header = "Flags";
            this.treeColumn14.MinColumnWidth = 150;
            this.treeColumn14.SortOrder = System.Windows.Forms.SortOrder.None;
            this.treeColumn14.TooltipText = null;
            this.treeColumn14.Width = 150;
            // 
            // treeColumn15
            // 
            this.treeColumn15.Header = "Value";
            this.treeColumn15.MinColumnWidth = 250;
            this.treeColumn15.SortOrder = System.Windows.Forms.SortOrder.None;
            this.treeColumn15.TooltipText = null;
            this.treeColumn15.Width = 250;
            // 
            // _coeindex
            // 
            this._coeindex.DataPropertyName = "Coeindex";
            this._coeindex.IncrementalSearchEnabled = true;
            this._coeindex.LeftMargin = 3;
            this._coeindex.ParentColumn = this.treeColumn12;
            // 
            // _coename
            // 
            this._coename.DataPropertyName = "Coename";
            this._coename.IncrementalSearchEnabled = true;
            this._coename.LeftMargin = 3;
            this._coename.ParentColumn = this.treeColumn13;
            // 
            // _coeflag
            // 
            this._coeflag.DataPropertyName = "Coeflag";
            this._coeflag.IncrementalSearchEnabled = true;
            this._coeflag.LeftMargin = 3;
            this._coeflag.ParentColumn = this.treeColumn14;
            // 
            // _coevalue
            // 
            this._coevalue.DataPropertyName = "Coevalue";
            this._coevalue.IncrementalSearchEnabled = true;
            this._coevalue.LeftMargin = 3;
            this._coevalue.ParentColumn = this.treeColumn15;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.lblVersion);
            this.panel5.Controls.Add(this.rdo_OfflineData);
            this.panel5.Controls.Add(this.rdo_SingleUpdate);
            this.panel5.Controls.Add(this.rdo_AutoUpdate);
            this.panel5.Controls.Add(this.tbxModuleOD);
            this.panel5.Controls.Add(this.label20);
            this.panel5.Controls.Add(this.txb_Info);
            this.panel5.Controls.Add(this.textBox1);
            this.panel5.Controls.Add(this.button4);
            this.panel5.Controls.Add(this.button3);
            this.panel5.Controls.Add(this.btnUpdateList);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(3, 3);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(859, 102);
            this.panel5.TabIndex = 1;
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.ForeColor = System.Drawing.Color.Red;
            this.lblVersion.Location = new System.Drawing.Point(6, 87);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(0, 12);
            this.lblVersion.TabIndex = 20;
            //
            // rdo_OfflineData
            // 
            this.rdo_OfflineData.AutoSize = true;
            this.rdo_OfflineData.Location = new System.Drawing.Point(620, 8);
            this.rdo_OfflineData.Name = "rdo_OfflineData";
            this.rdo_OfflineData.Size = new System.Drawing.Size(125, 16);
            this.rdo_OfflineData.TabIndex = 19;
            this.rdo_OfflineData.Text = "Show Offline Data";
            this.rdo_OfflineData.UseVisualStyleBackColor = true;
            this.rdo_OfflineData.CheckedChanged += new System.EventHandler(this.rdo_AutoUpdate_CheckedChanged);
            // 
            // rdo_SingleUpdate
            // 
            this.rdo_SingleUpdate.AutoSize = true;
            this.rdo_SingleUpdate.Checked = true;
            this.rdo_SingleUpdate.Location = new System.Drawing.Point(461, 8);
            this.rdo_SingleUpdate.Name = "rdo_SingleUpdate";
            this.rdo_SingleUpdate.Size = new System.Drawing.Size(101, 16);
            this.rdo_SingleUpdate.TabIndex = 18;
            this.rdo_SingleUpdate.TabStop = true;
            this.rdo_SingleUpdate.Text = "Single Update";
            this.rdo_SingleUpdate.UseVisualStyleBackColor = true;
            this.rdo_SingleUpdate.CheckedChanged += new System.EventHandler(this.rdo_AutoUpdate_CheckedChanged);
            // 
            // rdo_AutoUpdate
            // 
            this.rdo_AutoUpdate.AutoSize = true;
            this.rdo_AutoUpdate.Location = new System.Drawing.Point(304, 8);
            this.rdo_AutoUpdate.Name = "rdo_AutoUpdate";
            this.rdo_AutoUpdate.Size = new System.Drawing.Size(89, 16);
            this.rdo_AutoUpdate.TabIndex = 17;
            this.rdo_AutoUpdate.Text = "Auto Update";
            this.rdo_AutoUpdate.UseVisualStyleBackColor = true;
            this.rdo_AutoUpdate.CheckedChanged += new System.EventHandler(this.rdo_AutoUpdate_CheckedChanged);
            // 
            // tbxModuleOD
            // 
            this.tbxModuleOD.Location = new System.Drawing.Point(620, 57);
            this.tbxModuleOD.Name = "tbxModuleOD";
            this.tbxModuleOD.Size = new System.Drawing.Size(131, 21);
            this.tbxModuleOD.TabIndex = 16;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(493, 61);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(125, 12);
            this.label20.TabIndex = 15;
            this.label20.Text = "Module OD(AoE Prot):";
            // 
            // txb_Info
            // 
            this.txb_Info.ForeColor = System.Drawing.Color.Green;
            this.txb_Info.Location = new System.Drawing.Point(304, 57);
            this.txb_Info.Name = "txb_Info";
            this.txb_Info.Size = new System.Drawing.Size(136, 21);
            this.txb_Info.TabIndex = 14;
            this.txb_Info.Text = "Online Data";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(304, 30);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(447, 21);
            this.textBox1.TabIndex = 13;
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(3, 63);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(194, 23);
            this.button4.TabIndex = 2;
            this.button4.Text = "Add to Startup...";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Visible = false;
            // 
            // button3
            // 
            this.button3.Enabled = false;
            this.button3.Location = new System.Drawing.Point(3, 34);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(194, 23);
            this.button3.TabIndex = 1;
            this.button3.Text = "Advanced...";
            this.button3.UseVisualStyleBackColor = true;
            // 
            // btnUpdateList
            // 
            this.btnUpdateList.Location = new System.Drawing.Point(3, 5);
            this.btnUpdateList.Name = "btnUpdateList";
            this.btnUpdateList.Size = new System.Drawing.Size(194, 23);
            this.btnUpdateList.TabIndex = 0;
            this.btnUpdateList.Text = "Update List";
            this.btnUpdateList.UseVisualStyleBackColor = true;
            this.btnUpdateList.Click += new System.EventHandler(this.btnUpdateList_Click);
            // 
            // treeColumn1
            // 
            this.treeColumn1.Header = "Name";
            this.treeColumn1.MinColumnWidth = 300;
            this.treeColumn1.SortOrder = System.Windows.Forms.SortOrder.None;
            this.treeColumn1.TooltipText = null;
            this.treeColumn1.Width = 300;
            // 
            // treeColumn2
            // 
            this.treeColumn2.Header = "Type";
            this.treeColumn2.SortOrder = System.Windows.Forms.SortOrder.None;
            this.treeColumn2.TooltipText = null;
            // 
            // treeColumn3
            // 
            this.treeColumn3.Header = "Index";
            this.treeColumn3.MinColumnWidth = 150;
            this.treeColumn3.SortOrder = System.Windows.Forms.SortOrder.None;
            this.treeColumn3.TooltipText = null;
            this.treeColumn3.Width = 150;
            // 
            // _checked
            // 
            this._checked.DataPropertyName = "Checked";
            this._checked.EditEnabled = true;
            this._checked.LeftMargin = 0;
            this._checked.ParentColumn = this.treeColumn1;
            // 
            // _outputname
            // 
            this._outputname.DataPropertyName = "OutputName";
            this._outputname.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._outputname.IncrementalSearchEnabled = true;
            this._outputname.LeftMargin = 3;
            this._outputname.ParentColumn = this.treeColumn1;
            // 
            // _outputtype
            // 
            this._outputtype.DataPropertyName = "OutputType";
            this._outputtype.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._outputtype.IncrementalSearchEnabled = true;
            this._outputtype.LeftMargin = 3;
            this._outputtype.ParentColumn = this.treeColumn2;
            // 
            // _outputindex
            // 
            this._outputindex.DataPropertyName = "OutputIndex";
            this._outputindex.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._outputindex.IncrementalSearchEnabled = true;
            this._outputindex.LeftMargin = 3;
            this._outputindex.ParentColumn = this.treeColumn3;
            // 
            // treeColumn4
            // 
            this.treeColumn4.Header = "Name";
            this.treeColumn4.MinColumnWidth = 300;
            this.treeColumn4.SortOrder = System.Windows.Forms.SortOrder.None;
            this.treeColumn4.TooltipText = null;
            this.treeColumn4.Width = 300;
            // 
            // treeColumn5
            // 
            this.treeColumn5.Header = "Type";
            this.treeColumn5.SortOrder = System.Windows.Forms.SortOrder.None;
            this.treeColumn5.TooltipText = null;
            // 
            // treeColumn6
            // 
            this.treeColumn6.Header = "Index";
            this.treeColumn6.MinColumnWidth = 150;
            this.treeColumn6.SortOrder = System.Windows.Forms.SortOrder.None;
            this.treeColumn6.TooltipText = null;
            this.treeColumn6.Width = 150;
            // 
            // _inputchecked
            // 
            this._inputchecked.DataPropertyName = "Inputchecked";
            this._inputchecked.EditEnabled = true;
            this._inputchecked.LeftMargin = 0;
            this._inputchecked.ParentColumn = this.treeColumn4;
            // 
            // _inputname
            // 
            this._inputname.DataPropertyName = "InputName";
            this._inputname.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._inputname.IncrementalSearchEnabled = true;
            this._inputname.LeftMargin = 3;
            this._inputname.ParentColumn = this.treeColumn4;
            // 
            // _inputtype
            // 
            this._inputtype.DataPropertyName = "InputType";
            this._inputtype.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._inputtype.IncrementalSearchEnabled = true;
            this._inputtype.LeftMargin = 3;
            this._inputtype.ParentColumn = this.treeColumn5;
            // 
            // _inputindex
            // 
            this._inputindex.DataPropertyName = "InputIndex";
            this._inputindex.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._inputindex.IncrementalSearchEnabled = true;
            this._inputindex.LeftMargin = 3;
            this._inputindex.ParentColumn = this.treeColumn6;
            // 
            // treeColumn7
            // 
            this.treeColumn7.Header = "Channel";
            this.treeColumn7.MinColumnWidth = 80;
            this.treeColumn7.SortOrder = System.Windows.Forms.SortOrder.None;
            this.treeColumn7.TooltipText = null;
            this.treeColumn7.Width = 100;
            // 
            // treeColumn8
            // 
            this.treeColumn8.Header = "Address";
            this.treeColumn8.MinColumnWidth = 80;
            this.treeColumn8.SortOrder = System.Windows.Forms.SortOrder.None;
            this.treeColumn8.TooltipText = null;
            this.treeColumn8.Width = 80;
            // 
            // treeColumn9
            // 
            this.treeColumn9.Header = "Type";
            this.treeColumn9.SortOrder = System.Windows.Forms.SortOrder.None;
            this.treeColumn9.TooltipText = null;
            // 
            // treeColumn10
            // 
            this.treeColumn10.Header = "Unit";
            this.treeColumn10.SortOrder = System.Windows.Forms.SortOrder.None;
            this.treeColumn10.TooltipText = null;
            // 
            // treeColumn11
            // 
            this.treeColumn11.Header = "Description";
            this.treeColumn11.MinColumnWidth = 200;
            this.treeColumn11.SortOrder = System.Windows.Forms.SortOrder.None;
            this.treeColumn11.TooltipText = null;
            this.treeColumn11.Width = 200;
            // 
            // timer1
            // 
            this.timer1.Interval = 2000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // treeColumn16
            // 
            this.treeColumn16.Header = "Type";
            this.treeColumn16.MinColumnWidth = 120;
            this.treeColumn16.SortOrder = System.Windows.Forms.SortOrder.None;
            this.treeColumn16.TooltipText = null;
            this.treeColumn16.Width = 120;
            // 
            // _coeType
            // 
            this._coeType.DataPropertyName = "Type";
            this._coeType.IncrementalSearchEnabled = true;
            this._coeType.LeftMargin = 3;
            this._coeType.ParentColumn = this.treeColumn16;
            // 
            // PageSlaveCoeOnline
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Name = "PageSlaveCoeOnline";
            this.Size = new System.Drawing.Size(865, 582);
            this.Load += new System.EventHandler(this.PageSlaveCoeOnline_Load);
            this.Enter += new System.EventHandler(this.PageSlaveCoeOnline_Enter);
            this.Leave += new System.EventHandler(this.PageSlaveCoeOnline_Leave);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.ResumeLayout(false);
        }
        /******************************************/

        private System.ComponentModel.IContainer components;
        private Aga.Controls.Tree.TreeColumn treeColumn1;
        private Aga.Controls.Tree.TreeColumn treeColumn2;
        private Aga.Controls.Tree.TreeColumn treeColumn3;
        private Aga.Controls.Tree.TreeColumn treeColumn4;
        private Aga.Controls.Tree.TreeColumn treeColumn5;
        private Aga.Controls.Tree.TreeColumn treeColumn6;
        private Aga.Controls.Tree.NodeControls.NodeTextBox _outputname;
        private Aga.Controls.Tree.NodeControls.NodeTextBox _outputtype;
        private Aga.Controls.Tree.NodeControls.NodeTextBox _outputindex;
        private Aga.Controls.Tree.NodeControls.NodeCheckBox _checked;
        private Aga.Controls.Tree.NodeControls.NodeCheckBox _inputchecked;
        private Aga.Controls.Tree.NodeControls.NodeTextBox _inputname;
        private Aga.Controls.Tree.NodeControls.NodeTextBox _inputtype;
        private Aga.Controls.Tree.NodeControls.NodeTextBox _inputindex;
        private Aga.Controls.Tree.TreeColumn treeColumn7;
        private Aga.Controls.Tree.TreeColumn treeColumn8;
        private Aga.Controls.Tree.TreeColumn treeColumn9;
        private Aga.Controls.Tree.TreeColumn treeColumn10;
        private Aga.Controls.Tree.TreeColumn treeColumn11;
        /// <summary>
        /// treeColumn12 to treeColumn16 are the columns of coeTreeViewAdv. They appear in the order
        /// Index, Name, Flags, Type (treeColumn16) and Value.
        /// </summary>
        private Aga.Controls.Tree.TreeColumn treeColumn12;
        private Aga.Controls.Tree.TreeColumn treeColumn13;
        private Aga.Controls.Tree.TreeColumn treeColumn14;
        private Aga.Controls.Tree.TreeColumn treeColumn15;
        /// <summary>
        /// Each node text box shows the item property named in its DataPropertyName (Coeindex,
        /// Coename, Coeflag, Type, Coevalue) in its parent column.
        /// </summary>
        private Aga.Controls.Tree.NodeControls.NodeTextBox _coeindex;
        private Aga.Controls.Tree.NodeControls.NodeTextBox _coename;
        private Aga.Controls.Tree.NodeControls.NodeTextBox _coeflag;
        private Aga.Controls.Tree.NodeControls.NodeTextBox _coevalue;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        /// <summary>
        /// Its Model starts as null and is replaced by a new sorted model only when
        /// UpdateCoeTreeViewAdv finds esiExitFlag set.
        /// </summary>
        private Aga.Controls.Tree.TreeViewAdv coeTreeViewAdv;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button btnUpdateList;
        private System.Windows.Forms.RadioButton rdo_OfflineData;
        private System.Windows.Forms.RadioButton rdo_SingleUpdate;
        private System.Windows.Forms.RadioButton rdo_AutoUpdate;
        private System.Windows.Forms.TextBox tbxModuleOD;
        private System.Windows.Forms.Label label20;
        /// <summary>
        /// Shows "Online Data" in green for the auto and single modes and "Offline Data" in red for
        /// the offline mode.
        /// </summary>
        private System.Windows.Forms.TextBox txb_Info;
        private System.Windows.Forms.TextBox textBox1;
        /// <summary>
        /// Polling timer with a 2000 ms interval, enabled only in auto mode while the page has
        /// focus.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Set by UpdateCoeTreeViewAdv to the version warning, or to an empty string when the
        /// versions match.
        /// </summary>
        private System.Windows.Forms.Label lblVersion;
        private Aga.Controls.Tree.TreeColumn treeColumn16;
        private Aga.Controls.Tree.NodeControls.NodeTextBox _coeType;
    }
}
