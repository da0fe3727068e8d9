/*
 * Shows a mapping table file as one tab per I/O entry type and provides load, save, save-as,
 * reset-to-default and CSV export for it. The constructor creates a CtrlMapTable view for each
 * table that has map data and keys it by entry type in tableViews. It also subscribes to the
 * file's StateChanged event, so the filename label tracks the file name and unsaved state. Button
 * handlers act on mapFile and then call RefreshTable so the views reread the tables. Dispose
 * removes the event subscription.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Advantech.EtherCAT;

namespace Common_Motion_Utility.EtherCAT.View
{
    public partial class PageMapTable : UserControl, IOperatePage
    {
        /// <summary>
        /// Shared with the tab views, since each CtrlMapTable is built from one of its tables.
        /// </summary>
        private MapTableFile mapFile;
        /// <summary>
        /// Holds one view per entry type that got a tab; entry types without map data have no entry
        /// here.
        /// </summary>
        private Dictionary<EntryType, CtrlMapTable> tableViews = new Dictionary<EntryType, CtrlMapTable>();

        public PageMapTable(MapTableFile mapFile)
        {
            InitializeComponent();

            this.mapFile = mapFile;

            // Tabs are added in the order DO, DI, AO, AI, Cnt, and only for tables with available
            // map data. Digital types use DIOMapEntry and the rest use AIOCntMapEntry.
            if (mapFile.Tables[EntryType.DO].AvailableMapDataCount > 0)
            {
                AddMapTablePage<DIOMapEntry>(EntryType.DO);
            }
            if (mapFile.Tables[EntryType.DI].AvailableMapDataCount > 0)
            {
                AddMapTablePage<DIOMapEntry>(EntryType.DI);
            }
            if (mapFile.Tables[EntryType.AO].AvailableMapDataCount > 0)
            {
                AddMapTablePage<AIOCntMapEntry>(EntryType.AO);
            }
            if (mapFile.Tables[EntryType.AI].AvailableMapDataCount > 0)
            {
                AddMapTablePage<AIOCntMapEntry>(EntryType.AI);
            }
            if (mapFile.Tables[EntryType.Cnt].AvailableMapDataCount > 0)
            {
                AddMapTablePage<AIOCntMapEntry>(EntryType.Cnt);
            }

            mapFile.StateChanged += new MapTableFile.StateChangedHandler(FileStateChanged);
            // Called once directly so the label shows the current name and colour before any state
            // change fires.
            FileStateChanged(null);
        }

        
        /// <summary>
        /// devTag is not used; entering the page just rereads all tables into the views.
        /// </summary>
        virtual public void Initialize(IDeviceNodeTag devTag)
        {
            RefreshTable();
        }

        virtual public void LeavePage()
        {

        }  

        public void RefreshTable()
        {
            // Any exception during a refresh is caught and dropped, so a failing view raises
            // nothing to the caller.
            try
            {
                SuspendLayout();
                foreach (KeyValuePair<EntryType, CtrlMapTable> v in tableViews)
                {
                    v.Value.RefreshTable();
                }
                ResumeLayout();
            }
            catch (Exception)
            {
            }
        }

        private void AddMapTablePage<TMapType>(EntryType entryType)
            where TMapType : MapEntry, new()
        {
            // The port creator reads GlobalVar.SelectedDeviceRoot when the page is constructed, so
            // each tab reflects the device selected at that moment.
            CreatePortTreeByClone<TMapType> portCreator = new CreatePortTreeByClone<TMapType>(GlobalVar.SelectedDeviceRoot, entryType);
            CtrlMapTable ctrl = new CtrlMapTable(mapFile.Tables[entryType], portCreator);
            tableViews.Add(entryType, ctrl);
            // The tab title is the enum name, e.g. "DO".
            tabCtrlMain.TabPages.Add(TabPageTools.CreateEmptyTabPage(entryType.ToString(), ctrl));
        }

        /// <summary>
        /// The label prefix follows GlobalVar.Lan (zh-CN, zh-TW, otherwise English). The label is
        /// red while mapFile reports unsaved changes and black otherwise. sender is ignored, so the
        /// constructor can pass null.
        /// </summary>
        private void FileStateChanged(object sender)
        {
            if (GlobalVar.Lan == "zh-CN")
            {
                lblFileName.Text = "档名:  " + mapFile.Name;
            }
            else if (GlobalVar.Lan == "zh-TW")
            {
                lblFileName.Text = "檔名:  " + mapFile.Name;
            }
            else
            {
                lblFileName.Text = "Filename:  " + mapFile.Name;
            }
            if (mapFile.IsDataChanged)
            {
                lblFileName.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                lblFileName.ForeColor = System.Drawing.Color.Black;
            }
        }

        private void btnSetAsDefault_Click(object sender, EventArgs e)
        {
            // Resets every table in the file, including types that have no tab, then refreshes the
            // visible views.
            foreach (KeyValuePair<EntryType, GpioTable> kvp in mapFile.Tables)
            {
                kvp.Value.ResetDefault();
            }
            foreach (KeyValuePair<EntryType, CtrlMapTable> v in tableViews)
            {
                v.Value.RefreshTable();
            }
        }

        private void btnSaveAs_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.FileName = GlobalVar.DeviceType + "_IO_table";
                sfd.Filter = "xml files (*.xml)|*.xml";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    // FileName is set before saving, so later Save clicks write here without
                    // asking; if Save throws, the new name stays set.
                    mapFile.FileName = sfd.FileName;
                    mapFile.Save(GlobalVar.DeviceType);
                    RefreshTable();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    "Export Mapping Table Fail.\n" +
                    ex.Message,
                    "Contoso Common Motion Utility",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // A file with no name yet goes through Save As, and errors on that path are
                // handled inside btnSaveAs_Click.
                if (mapFile.FileName == null)
                {
                    btnSaveAs_Click(sender, e);
                }
                else
                {
                    mapFile.Save(GlobalVar.DeviceType);
                    RefreshTable();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    "Export Mapping Table Fail.\n" +
                    ex.Message,
                    "Contoso Common Motion Utility",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Ctrl+S saves, and the key is still passed to the base so normal key processing
            // continues.
            if (keyData == (Keys.Control | Keys.S))
            {
                btnSave_Click(null, null);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }


        private void btnLoad_Click(object sender, EventArgs e)
        {
            // Offers to save pending changes first. Declining, or cancelling the Save As dialog,
            // lets the load go ahead anyway.
            if (mapFile.IsDataChanged)
            {
                if (MessageBox.Show(
                        "Do you want to save current changes before loading?",
                        "Mapping changed",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    btnSave_Click(null, null);
                }
            }
            try
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.FileName = GlobalVar.DeviceType + "_IO_table";
                ofd.Filter = "xml files (*.xml)|*.xml";
                if (ofd.ShowDialog() == DialogResult.OK)
                {
				    mapFile.Load(ofd.FileName);
                }
                else
                {
                    // Cancelling the open dialog returns without refreshing, so the current tables
                    // and views stay as they are.
                    return;
                }
            }
            catch (Exception ex)
            {
                // A failed load rolls back all changes in mapFile before the error is shown; the
                // views are refreshed afterwards in both cases.
                mapFile.UndoAllChanges();
                MessageBox.Show(
                    "Import Mapping Table Fail.\n" +
                    ex.Message,
                    "Contoso Common Motion Utility",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            RefreshTable();
        }

        /// <summary>
        /// Writes the tables to CSV through mapFile.ExportCSV; FileName is not changed here, so
        /// later Save calls still target the XML file.
        /// </summary>
        private void btnExportCSV_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.FileName = GlobalVar.DeviceType + "_IO_table";
            sfd.Filter = "csv files (*.csv)|*.csv";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                mapFile.ExportCSV(sfd.FileName);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // Unsubscribes from StateChanged so mapFile no longer keeps a reference to this page
            // or updates its disposed label.
            mapFile.StateChanged -= FileStateChanged;
            base.Dispose(disposing);
        }
    }
}
