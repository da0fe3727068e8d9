/*
 * Adds an ESI catalogue device to the shared slave tables, or replaces one. The tables are
 * GlobalVar.slaveDevice, GlobalVar.SlaveDeviceEsiInfo and the ENI slave array
 * GlobalVar.AM3120.Config.Slave, and all three are kept in the same slot order. The Add click
 * checks the selected tree node and its cached ESI file. In insert mode it opens a slot after
 * slvindex by shifting later slots up one place. It then fills the slot's slaveDevice fields and
 * finds the matching device entry in the ESI file. UpdataEniSlaveInfo must run only after
 * new_slvindex, localfile and index are set, because it reads them to rebuild the ENI slave: info,
 * sync managers, PDOs, PDO assignment, CoE mailbox and DC. Finally the main form's device tree is
 * refreshed.
 */
using System;
using Aga.Controls.Tree;
using EthercatTool.EtherCAT.ENI;
using EthercatTool.EtherCAT.ESI;
using ItemsChoiceType1 = EthercatTool.EtherCAT.ENI.ItemsChoiceType1;
using ProfileType = EthercatTool.EtherCAT.ENI.ProfileType;
using ProfileTypeChannelInfo = EthercatTool.EtherCAT.ENI.ProfileTypeChannelInfo;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace EthercatTool
{
    public partial class FrmAddSlaveDevice : Form
    {
        /// <summary>
        /// Owning main form. The only call made on it is UpdateDeviceTree after each successful add
        /// or update.
        /// </summary>
        private MainForm m_frmMain;
        /// <summary>
        /// Slot given by the caller. In update mode it is the slot that gets overwritten. In insert
        /// mode the new device goes right after it, and the value moves forward by one after each
        /// insert, so repeated clicks place devices one after another.
        /// </summary>
        private int slvindex;
        /// <summary>
        /// Target slot for the current click. btn_AddDevice_Click sets it and UpdataEniSlaveInfo
        /// reads it, so it must be assigned before that method is called.
        /// </summary>
        private int new_slvindex;
        /// <summary>
        /// True means the device at slvindex is replaced in place and the device count stays the
        /// same. False means a new slot is inserted and GlobalVar.slvdDviceCount grows by one.
        /// </summary>
        private bool updateflag;
        
        /// <summary>
        /// Stores the caller's context before InitializeComponent runs, then binds the tree model
        /// and clears the info labels. The form does not close after an add, so the same instance
        /// can add several devices in a row.
        /// </summary>
        public FrmAddSlaveDevice(MainForm frmMain, int index, bool updateoradd)
        {
            m_frmMain = frmMain;
            slvindex = index;
            updateflag = updateoradd;
            InitializeComponent();
            // The browser model is wrapped in a SortedTreeModel, so catalogue nodes appear sorted.
            // Each node's Tag is read as a BaseItem by the click handlers.
            deviceTreeViewAdv.Model = new SortedTreeModel(new SlaveBrowserModel());
            // The designer gives these labels the text "null". They are blanked here so nothing
            // shows until a device node is clicked.
            label_name.Text = "";
            label_slvvendor.Text = "";
            label_slvid.Text = "";
            label_slvversion.Text = "";
            label_slvdescription.Text = "";
        }

        /// <summary>
        /// Copies the selected catalogue device into slot new_slvindex of all three global tables.
        /// It returns early, with no change, when no node is selected, when the node has an empty
        /// LocalFile, or when the cached ESI file is missing. The ESI file is loaded twice: once
        /// here to find the device index, and once in UpdataEniSlaveInfo to build the ENI data.
        /// </summary>
        private void btn_AddDevice_Click(object sender, EventArgs e)
        {
            // With no selection there is nothing to copy, and the casts of SelectedNode.Tag below
            // would fail.
            if (deviceTreeViewAdv.SelectedNode == null)
                return;
            //Check deviceTreeViewAdv
            if (((BaseItem)deviceTreeViewAdv.SelectedNode.Tag).LocalFile == "")
                return;
            // ESI files are looked up under the config directory in Cache\EsiFiles, by the
            // LocalFile name of the node. This check runs before any slot is shifted, so a missing
            // file leaves the tables unchanged.
            if (!File.Exists(GlobalVar.GetConfigDirectory() + @"Cache\EsiFiles\" + ((BaseItem)deviceTreeViewAdv.SelectedNode.Tag).LocalFile))
            {
                MessageBox.Show("该Slave Esi文件已丢失，需重新安装", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Insert mode. By default the device is appended at the current count. Shifting
            // happens only when the insertion point lies inside the filled range.
            if (!updateflag)
            {
                new_slvindex = GlobalVar.slvdDviceCount;
                // The shift is needed only when slot slvindex+1 is already filled. Example: count
                // 5 and slvindex 1 give 2 < 5, so slots shift and the new device lands at 2. Count
                // 3 and slvindex 2 give 3 < 3, which is false, so the device is appended at 3.
                if (slvindex + 1 < GlobalVar.slvdDviceCount)
                {
                    // Walks from the top down so no slot is overwritten before it has been copied.
                    // Example: count 5 and slvindex 1 give i = 5, 4, 3, 2, moving slot 4 to 5 down
                    // to slot 1 to 2. Slot slvindex+1 keeps its old contents until it is
                    // overwritten below. The array must have room at index slvdDviceCount.
                    for(int i = GlobalVar.slvdDviceCount; i > slvindex; i--) 
                    {
                        // Each of the three parallel tables is shifted in the same loop so their
                        // slots stay aligned.
                        GlobalVar.slaveDevice[i] = GlobalVar.slaveDevice[i - 1];
                        GlobalVar.AM3120.Config.Slave[i] = new EtherCATConfigConfigSlave();
                        // The slave config is cloned, and then its Info is cloned separately. The
                        // moved entry gets its own Info before its addresses are changed for the
                        // new slot.
                        GlobalVar.AM3120.Config.Slave[i] = (EtherCATConfigConfigSlave)GlobalVar.AM3120.Config.Slave[i - 1].Clone();
                        GlobalVar.AM3120.Config.Slave[i].Info = (EtherCATConfigConfigSlaveInfo)GlobalVar.AM3120.Config.Slave[i - 1].Info.Clone();
                        // A moved device takes its new position as the auto-increment address. Its
                        // physical address is rebuilt from it: slot 4 gets AutoIncAddr 4 and
                        // PhysAddr 1004.
                        GlobalVar.AM3120.Config.Slave[i].Info.AutoIncAddr = i;
                        GlobalVar.AM3120.Config.Slave[i].Info.PhysAddr = i + 1000;
                        // Cached ESI device entries move with their slaves, so that
                        // SlaveDeviceEsiInfo[i] still describes slave i.
                        GlobalVar.SlaveDeviceEsiInfo[i] = GlobalVar.SlaveDeviceEsiInfo[i - 1];
                    }
                    // The new device takes the slot freed just after the caller's selection.
                    new_slvindex = slvindex + 1;
                }
            }
            else
            {
                // Update mode overwrites the selected slot and shifts nothing.
                new_slvindex = slvindex;
            }

            //Update Slavedevice
            GlobalVar.slaveDevice[new_slvindex].expertSetEnable = false;
            // Identity fields come from the catalogue node. Vendor id, product id and version are
            // strings that EsiUtilities.ParseHexDecString parses before they are converted to
            // integers.
            GlobalVar.slaveDevice[new_slvindex].name = ((BaseItem)deviceTreeViewAdv.SelectedNode.Tag).Name;
            GlobalVar.slaveDevice[new_slvindex].localfile = ((BaseItem)deviceTreeViewAdv.SelectedNode.Tag).LocalFile;
            GlobalVar.slaveDevice[new_slvindex].venderId = Convert.ToInt64(EsiUtilities.ParseHexDecString(((BaseItem)deviceTreeViewAdv.SelectedNode.Tag).VendorId));
            GlobalVar.slaveDevice[new_slvindex].id = Convert.ToInt64(EsiUtilities.ParseHexDecString(((BaseItem)deviceTreeViewAdv.SelectedNode.Tag).Id));
            GlobalVar.slaveDevice[new_slvindex].version = Convert.ToInt32(EsiUtilities.ParseHexDecString(((BaseItem)deviceTreeViewAdv.SelectedNode.Tag).Version));
            // Resets state left from any earlier device in this slot. UpdataEniSlaveInfo sets the
            // init command count again when the ESI has CoE init commands. esiExitFlag becomes
            // true only on a match below.
            GlobalVar.slaveDevice[new_slvindex].coe_initCmd_Cnt = 0;
            GlobalVar.slaveDevice[new_slvindex].esiExitFlag = false;
            //Update ENI slave Item Info
            string sFile = GlobalVar.GetConfigDirectory() + @"Cache\EsiFiles\" + GlobalVar.slaveDevice[new_slvindex].localfile;
            // The file was checked before any slot was shifted.
            // The ESI file can list several devices. The loop below picks the one whose vendor id,
            // product code and revision number all match the catalogue entry.
            var sesi = EsiUtilities.LoadEsi(sFile);
            // The loop goes through every device in the file. The vendor id is checked against the
            // file-level Vendor.Id, so every candidate is tested with the same vendor value.
            int eecount = sesi.Descriptions.Devices.Count();
            for (int i = 0; i < eecount; i++)
            {
                // A match needs all three values to be equal after parsing, for example vendor 2,
                // product 0x10 and revision 1. The first matching device wins and the loop stops.
                if (GlobalVar.slaveDevice[new_slvindex].venderId == Convert.ToInt64(EsiUtilities.ParseHexDecString(sesi.Vendor.Id)) &&
                    GlobalVar.slaveDevice[new_slvindex].id == Convert.ToInt64(EsiUtilities.ParseHexDecString(sesi.Descriptions.Devices[i].Type.ProductCode)) &&
                    GlobalVar.slaveDevice[new_slvindex].version == Convert.ToInt64(EsiUtilities.ParseHexDecString(sesi.Descriptions.Devices[i].Type.RevisionNo)))
                {
                    // This position in Descriptions.Devices is what UpdataEniSlaveInfo uses to
                    // pick the device from its own load of the same file.
                    GlobalVar.slaveDevice[new_slvindex].index = i;
                    GlobalVar.slaveDevice[new_slvindex].esiExitFlag = true;
                    break;
                }
            }
            // If nothing matched, index keeps the value it already had in this slot and
            // esiExitFlag stays false. The cached entry is then taken from that position.
            GlobalVar.SlaveDeviceEsiInfo[new_slvindex] = sesi.Descriptions.Devices[GlobalVar.slaveDevice[new_slvindex].index];

            // Must come after new_slvindex, localfile and index are set, since the ENI rebuild
            // reads all three. It also reads SelectedNode again to build ProductRevision.
            UpdataEniSlaveInfo();
            // The count grows only when a slot was inserted. slvindex follows the new device, so
            // the next click in this dialog inserts right after it. Example: slvindex 1 adds at 2,
            // then the next click adds at 3.
            if (!updateflag)
            {
                GlobalVar.slvdDviceCount++;
                slvindex++;
            }
            // The main form redraws its tree from the updated global tables. This form stays open
            // for more additions.
            m_frmMain.UpdateDeviceTree();
        }

        /// <summary>
        /// Rebuilds GlobalVar.AM3120.Config.Slave[new_slvindex] from scratch, using the ESI device
        /// chosen by slaveDevice[new_slvindex].index. It also writes the per-slot PDO flags and SM
        /// numbers back into slaveDevice. Steps run in order: slave info, sync manager settings,
        /// RxPdo and TxPdo items, PDO lists per sync manager, CoE mailbox and profile, then
        /// distributed clock settings.
        /// </summary>
        private void UpdataEniSlaveInfo()
        {
            // A new object replaces whatever the slot held, including a shifted clone, so no stale
            // PDO or mailbox data carries over.
            GlobalVar.AM3120.Config.Slave[new_slvindex] = new EtherCATConfigConfigSlave();
            EtherCATInfo esi = EsiUtilities.LoadEsi(GlobalVar.GetConfigDirectory() + @"Cache\EsiFiles\" + GlobalVar.slaveDevice[new_slvindex].localfile);
            EtherCATInfoDescriptionsDevice device = esi.Descriptions.Devices[GlobalVar.slaveDevice[new_slvindex].index];
            GlobalVar.AM3120.Config.Slave[new_slvindex].Info = new EtherCATConfigConfigSlaveInfo();
            // The first localized name of the device is used as the ENI slave name.
            GlobalVar.AM3120.Config.Slave[new_slvindex].Info.Name = device.Name[0].Value;
            // Addresses follow the slot position: slot 0 gets auto-increment address 0 and
            // physical address 1000, and slot 3 gets 3 and 1003. This matches the addresses given
            // to shifted slaves in btn_AddDevice_Click.
            GlobalVar.AM3120.Config.Slave[new_slvindex].Info.PhysAddr = 1000 + new_slvindex;
            GlobalVar.AM3120.Config.Slave[new_slvindex].Info.AutoIncAddr = new_slvindex;
            GlobalVar.AM3120.Config.Slave[new_slvindex].Info.Physics = device.Physics;
            // Packs the first vendor name and the cached ESI file name into one string, joined by
            // '%'. Example: vendor "VendorA" and file "dev.xml" give "VendorA%dev.xml".
            GlobalVar.AM3120.Config.Slave[new_slvindex].Info.ProductRevision = esi.Vendor.Name[0].Value + "%" + ((BaseItem)deviceTreeViewAdv.SelectedNode.Tag).LocalFile;
            // If any of these three parses throws, the rest of the block is skipped and the
            // exception is swallowed. The fields that were not reached keep their default values.
            try
            {                
                GlobalVar.AM3120.Config.Slave[new_slvindex].Info.VendorId = Convert.ToInt64(EsiUtilities.ParseHexDecString(esi.Vendor.Id));
                GlobalVar.AM3120.Config.Slave[new_slvindex].Info.ProductCode = Convert.ToInt64(EsiUtilities.ParseHexDecString(device.Type.ProductCode));
                GlobalVar.AM3120.Config.Slave[new_slvindex].Info.RevisionNo = Convert.ToInt64(EsiUtilities.ParseHexDecString(device.Type.RevisionNo));
            }
            catch
            {
            }

            // Null PDO lists are replaced by empty arrays on the loaded device object, so the
            // Length reads and loops below handle a device with no RxPdo or no TxPdo.
            device.RxPdo = OrEmpty(device.RxPdo);
            device.TxPdo = OrEmpty(device.TxPdo);
            // All PDOs share one Items array, RxPdo first and TxPdo after. Example: 2 RxPdo and 3
            // TxPdo give 5 items, and TxPdo 0 sits at item 2.
            int pdocount = device.RxPdo.Length + device.TxPdo.Length;
            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData = new EtherCATConfigConfigSlaveProcessData();
            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items = new PdoType[pdocount];
            // ItemsElementName runs in parallel with Items. Entry k marks item k as RxPdo or
            // TxPdo, which is how the XML serializer tells the two element kinds apart in one
            // array.
            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.ItemsElementName = new ItemsChoiceType1[pdocount];

            // Counts the position of each ESI Sm element. Position 0 fills Sm0, position 1 fills
            // Sm1, and so on up to Sm9.
            int smcount = 0;
            // Update Sm Info
            if (device.Sm != null)
            {
                // Each Sm element goes to the numbered sync manager equal to its position in the
                // list. Elements past position 9 match no block and are ignored. A device with no
                // Sm list leaves Sm0 to Sm9 unset.
                foreach (DeviceTypeSM sm in device.Sm)
                {
                    // Each numbered block below works the same way. It creates the settings and
                    // starts the type at MBoxOut, which an unrecognized Value also keeps. It
                    // records the SM number as the Tx or Rx PDO default when the type is Inputs or
                    // Outputs, and it copies size, start address, control byte and enable only
                    // when the ESI gives them.
                    if (smcount == 9)
                    {
                        GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm9 = new SyncManagerSettings();
                        GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm9.Type = SyncManagerSettingsType.MBoxOut;
                        if (sm.Value.Equals("MBoxOut"))
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm9.Type = SyncManagerSettingsType.MBoxOut;
                        else if (sm.Value.Equals("MBoxIn"))
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm9.Type = SyncManagerSettingsType.MBoxIn;
                        else if (sm.Value.Equals("Inputs"))
                        {
                            // An Inputs sync manager becomes the default SM for TxPdos that name
                            // none. If several Sm elements are Inputs, the highest-numbered one is
                            // recorded, because blocks run in list order.
                            GlobalVar.slaveDevice[new_slvindex].TxPdoSm = 9;
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm9.Type = SyncManagerSettingsType.Inputs;
                        }
                        else if (sm.Value.Equals("Outputs"))
                        {
                            // An Outputs sync manager becomes the default SM for RxPdos that name
                            // none. If no Sm element is Outputs, RxPdoSm keeps whatever value the
                            // slot already had.
                            GlobalVar.slaveDevice[new_slvindex].RxPdoSm = 9;
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm9.Type = SyncManagerSettingsType.Outputs;
                        }
                        // DefaultSizeSpecified is set together with the value, so the size is
                        // written out only when the ESI supplied one.
                        if (sm.DefaultSize != null)
                        {
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm9.DefaultSize = Convert.ToInt32(EsiUtilities.ParseHexDecString(sm.DefaultSize));
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm9.DefaultSizeSpecified = true;
                        }
                        // Start address and control byte may be given in hex or decimal form.
                        // ParseHexDecString handles both before conversion to int.
                        if (sm.StartAddress != null)
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm9.StartAddress = Convert.ToInt32(EsiUtilities.ParseHexDecString(sm.StartAddress));
                        if (sm.ControlByte != null)
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm9.ControlByte = Convert.ToInt32(EsiUtilities.ParseHexDecString(sm.ControlByte));
                        if (sm.Enable != null)
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm9.Enable = Convert.ToBoolean(EsiUtilities.ParseHexDecString(sm.Enable));
                    }
                    if (smcount == 8)
                    {
                        GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm8 = new SyncManagerSettings();
                        GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm8.Type = SyncManagerSettingsType.MBoxOut;
                        if (sm.Value.Equals("MBoxOut"))
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm8.Type = SyncManagerSettingsType.MBoxOut;
                        else if (sm.Value.Equals("MBoxIn"))
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm8.Type = SyncManagerSettingsType.MBoxIn;
                        else if (sm.Value.Equals("Inputs"))
                        {
                            GlobalVar.slaveDevice[new_slvindex].TxPdoSm = 8;
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm8.Type = SyncManagerSettingsType.Inputs;
                        }
                        else if (sm.Value.Equals("Outputs"))
                        {
                            GlobalVar.slaveDevice[new_slvindex].RxPdoSm = 8;
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm8.Type = SyncManagerSettingsType.Outputs;
                        }
                        if (sm.DefaultSize != null)
                        {
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm8.DefaultSize = Convert.ToInt32(EsiUtilities.ParseHexDecString(sm.DefaultSize));
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm8.DefaultSizeSpecified = true;
                        }
                        if (sm.StartAddress != null)
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm8.StartAddress = Convert.ToInt32(EsiUtilities.ParseHexDecString(sm.StartAddress));
                        if (sm.ControlByte != null)
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm8.ControlByte = Convert.ToInt32(EsiUtilities.ParseHexDecString(sm.ControlByte));
                        if (sm.Enable != null)
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm8.Enable = Convert.ToBoolean(EsiUtilities.ParseHexDecString(sm.Enable));
                    }
                    if (smcount == 7)
                    {
                        GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm7 = new SyncManagerSettings();
                        GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm7.Type = SyncManagerSettingsType.MBoxOut;
                        if (sm.Value.Equals("MBoxOut"))
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm7.Type = SyncManagerSettingsType.MBoxOut;
                        else if (sm.Value.Equals("MBoxIn"))
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm7.Type = SyncManagerSettingsType.MBoxIn;
                        else if (sm.Value.Equals("Inputs"))
                        {
                            GlobalVar.slaveDevice[new_slvindex].TxPdoSm = 7;
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm7.Type = SyncManagerSettingsType.Inputs;
                        }
                        else if (sm.Value.Equals("Outputs"))
                        {
                            GlobalVar.slaveDevice[new_slvindex].RxPdoSm = 7;
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm7.Type = SyncManagerSettingsType.Outputs;
                        }
                        if (sm.DefaultSize != null)
                        {
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm7.DefaultSize = Convert.ToInt32(EsiUtilities.ParseHexDecString(sm.DefaultSize));
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm7.DefaultSizeSpecified = true;
                        }
                        if (sm.StartAddress != null)
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm7.StartAddress = Convert.ToInt32(EsiUtilities.ParseHexDecString(sm.StartAddress));
                        if (sm.ControlByte != null)
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm7.ControlByte = Convert.ToInt32(EsiUtilities.ParseHexDecString(sm.ControlByte));
                        if (sm.Enable != null)
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm7.Enable = Convert.ToBoolean(EsiUtilities.ParseHexDecString(sm.Enable));
                    }
                    if (smcount == 6)
                    {
                        GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm6 = new SyncManagerSettings();
                        GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm6.Type = SyncManagerSettingsType.MBoxOut;
                        if (sm.Value.Equals("MBoxOut"))
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm6.Type = SyncManagerSettingsType.MBoxOut;
                        else if (sm.Value.Equals("MBoxIn"))
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm6.Type = SyncManagerSettingsType.MBoxIn;
                        else if (sm.Value.Equals("Inputs"))
                        {
                            GlobalVar.slaveDevice[new_slvindex].TxPdoSm = 6;
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm6.Type = SyncManagerSettingsType.Inputs;
                        }
                        else if (sm.Value.Equals("Outputs"))
                        {
                            GlobalVar.slaveDevice[new_slvindex].RxPdoSm = 6;
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm6.Type = SyncManagerSettingsType.Outputs;
                        }
                        if (sm.DefaultSize != null)
                        {
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm6.DefaultSize = Convert.ToInt32(EsiUtilities.ParseHexDecString(sm.DefaultSize));
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm6.DefaultSizeSpecified = true;
                        }
                        if (sm.StartAddress != null)
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm6.StartAddress = Convert.ToInt32(EsiUtilities.ParseHexDecString(sm.StartAddress));
                        if (sm.ControlByte != null)
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm6.ControlByte = Convert.ToInt32(EsiUtilities.ParseHexDecString(sm.ControlByte));
                        if (sm.Enable != null)
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm6.Enable = Convert.ToBoolean(EsiUtilities.ParseHexDecString(sm.Enable));
                    }
                    if (smcount == 5)
                    {
                        GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm5 = new SyncManagerSettings();
                        GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm5.Type = SyncManagerSettingsType.MBoxOut;
                        if (sm.Value.Equals("MBoxOut"))
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm5.Type = SyncManagerSettingsType.MBoxOut;
                        else if (sm.Value.Equals("MBoxIn"))
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm5.Type = SyncManagerSettingsType.MBoxIn;
                        else if (sm.Value.Equals("Inputs"))
                        {
                            GlobalVar.slaveDevice[new_slvindex].TxPdoSm = 5;
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm5.Type = SyncManagerSettingsType.Inputs;
                        }
                        else if (sm.Value.Equals("Outputs"))
                        {
                            GlobalVar.slaveDevice[new_slvindex].RxPdoSm = 5;
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm5.Type = SyncManagerSettingsType.Outputs;
                        }
                        if (sm.DefaultSize != null)
                        {
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm5.DefaultSize = Convert.ToInt32(EsiUtilities.ParseHexDecString(sm.DefaultSize));
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm5.DefaultSizeSpecified = true;
                        }
                        if (sm.StartAddress != null)
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm5.StartAddress = Convert.ToInt32(EsiUtilities.ParseHexDecString(sm.StartAddress));
                        if (sm.ControlByte != null)
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm5.ControlByte = Convert.ToInt32(EsiUtilities.ParseHexDecString(sm.ControlByte));
                        if (sm.Enable != null)
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm5.Enable = Convert.ToBoolean(EsiUtilities.ParseHexDecString(sm.Enable));
                    }
                    if (smcount == 4)
                    {
                        GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm4 = new SyncManagerSettings();
                        GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm4.Type = SyncManagerSettingsType.MBoxOut;
                        if (sm.Value.Equals("MBoxOut"))
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm4.Type = SyncManagerSettingsType.MBoxOut;
                        else if (sm.Value.Equals("MBoxIn"))
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm4.Type = SyncManagerSettingsType.MBoxIn;
                        else if (sm.Value.Equals("Inputs"))
                        {
                            GlobalVar.slaveDevice[new_slvindex].TxPdoSm = 4;
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm4.Type = SyncManagerSettingsType.Inputs;
                        }
                        else if (sm.Value.Equals("Outputs"))
                        {
                            GlobalVar.slaveDevice[new_slvindex].RxPdoSm = 4;
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm4.Type = SyncManagerSettingsType.Outputs;
                        }
                        if (sm.DefaultSize != null)
                        {
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm4.DefaultSize = Convert.ToInt32(EsiUtilities.ParseHexDecString(sm.DefaultSize));
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm4.DefaultSizeSpecified = true;
                        }
                        if (sm.StartAddress != null)
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm4.StartAddress = Convert.ToInt32(EsiUtilities.ParseHexDecString(sm.StartAddress));
                        if (sm.ControlByte != null)
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm4.ControlByte = Convert.ToInt32(EsiUtilities.ParseHexDecString(sm.ControlByte));
                        if (sm.Enable != null)
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm4.Enable = Convert.ToBoolean(EsiUtilities.ParseHexDecString(sm.Enable));
                    }
                    if (smcount == 3)
                    {
                        GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm3 = new SyncManagerSettings();
                        GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm3.Type = SyncManagerSettingsType.MBoxOut;
                        if (sm.Value.Equals("MBoxOut"))
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm3.Type = SyncManagerSettingsType.MBoxOut;
                        else if (sm.Value.Equals("MBoxIn"))
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm3.Type = SyncManagerSettingsType.MBoxIn;
                        else if (sm.Value.Equals("Inputs"))
                        {
                            GlobalVar.slaveDevice[new_slvindex].TxPdoSm = 3;
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm3.Type = SyncManagerSettingsType.Inputs;
                        }
                        else if (sm.Value.Equals("Outputs"))
                        {
                            GlobalVar.slaveDevice[new_slvindex].RxPdoSm = 3;
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm3.Type = SyncManagerSettingsType.Outputs;
                        }
                        if (sm.DefaultSize != null)
                        {
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm3.DefaultSize = Convert.ToInt32(EsiUtilities.ParseHexDecString(sm.DefaultSize));
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm3.DefaultSizeSpecified = true;
                        }
                        if (sm.StartAddress != null)
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm3.StartAddress = Convert.ToInt32(EsiUtilities.ParseHexDecString(sm.StartAddress));
                        if (sm.ControlByte != null)
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm3.ControlByte = Convert.ToInt32(EsiUtilities.ParseHexDecString(sm.ControlByte));
                        if (sm.Enable != null)
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm3.Enable = Convert.ToBoolean(EsiUtilities.ParseHexDecString(sm.Enable));
                    }
                    if (smcount == 2)
                    {
                        GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm2 = new SyncManagerSettings();
                        GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm2.Type = SyncManagerSettingsType.MBoxOut;
                        if (sm.Value.Equals("MBoxOut"))
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm2.Type = SyncManagerSettingsType.MBoxOut;
                        else if (sm.Value.Equals("MBoxIn"))
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm2.Type = SyncManagerSettingsType.MBoxIn;
                        else if (sm.Value.Equals("Inputs"))
                        {
                            GlobalVar.slaveDevice[new_slvindex].TxPdoSm = 2;
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm2.Type = SyncManagerSettingsType.Inputs;
                        }
                        else if (sm.Value.Equals("Outputs"))
                        {
                            GlobalVar.slaveDevice[new_slvindex].RxPdoSm = 2;
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm2.Type = SyncManagerSettingsType.Outputs;
                        }
                        if (sm.DefaultSize != null)
                        {
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm2.DefaultSize = Convert.ToInt32(EsiUtilities.ParseHexDecString(sm.DefaultSize));
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm2.DefaultSizeSpecified = true;
                        }
                        if (sm.StartAddress != null)
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm2.StartAddress = Convert.ToInt32(EsiUtilities.ParseHexDecString(sm.StartAddress));
                        if (sm.ControlByte != null)
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm2.ControlByte = Convert.ToInt32(EsiUtilities.ParseHexDecString(sm.ControlByte));
                        if (sm.Enable != null)
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm2.Enable = Convert.ToBoolean(EsiUtilities.ParseHexDecString(sm.Enable));
                    }
                    if (smcount == 1)
                    {
                        GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm1 = new SyncManagerSettings();
                        GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm1.Type = SyncManagerSettingsType.MBoxOut;
                        if (sm.Value.Equals("MBoxOut"))
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm1.Type = SyncManagerSettingsType.MBoxOut;
                        else if (sm.Value.Equals("MBoxIn"))
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm1.Type = SyncManagerSettingsType.MBoxIn;
                        else if (sm.Value.Equals("Inputs"))
                        {
                            GlobalVar.slaveDevice[new_slvindex].TxPdoSm = 1;
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm1.Type = SyncManagerSettingsType.Inputs;
                        }
                        else if (sm.Value.Equals("Outputs"))
                        {
                            GlobalVar.slaveDevice[new_slvindex].RxPdoSm = 1;
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm1.Type = SyncManagerSettingsType.Outputs;
                        }
                        if (sm.DefaultSize != null)
                        {
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm1.DefaultSize = Convert.ToInt32(EsiUtilities.ParseHexDecString(sm.DefaultSize));
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm1.DefaultSizeSpecified = true;
                        }
                        if (sm.StartAddress != null)
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm1.StartAddress = Convert.ToInt32(EsiUtilities.ParseHexDecString(sm.StartAddress));
                        if (sm.ControlByte != null)
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm1.ControlByte = Convert.ToInt32(EsiUtilities.ParseHexDecString(sm.ControlByte));
                        if (sm.Enable != null)
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm1.Enable = Convert.ToBoolean(EsiUtilities.ParseHexDecString(sm.Enable));
                    }
                    // Sm0 is filled from the first Sm element of the ESI list. Its block follows
                    // the same rules as the higher-numbered blocks above.
                    if (smcount == 0)
                    {
                        GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm0 = new SyncManagerSettings();
                        GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm0.Type = SyncManagerSettingsType.MBoxOut;
                        if (sm.Value.Equals("MBoxOut"))
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm0.Type = SyncManagerSettingsType.MBoxOut;
                        else if (sm.Value.Equals("MBoxIn"))
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm0.Type = SyncManagerSettingsType.MBoxIn;
                        else if (sm.Value.Equals("Inputs"))
                        {
                            GlobalVar.slaveDevice[new_slvindex].TxPdoSm = 0;
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm0.Type = SyncManagerSettingsType.Inputs;
                        }
                        else if (sm.Value.Equals("Outputs"))
                        {
                            GlobalVar.slaveDevice[new_slvindex].RxPdoSm = 0;
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm0.Type = SyncManagerSettingsType.Outputs;
                        }
                        if (sm.DefaultSize != null)
                        {
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm0.DefaultSize = Convert.ToInt32(EsiUtilities.ParseHexDecString(sm.DefaultSize));
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm0.DefaultSizeSpecified = true;
                        }
                        if (sm.StartAddress != null)
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm0.StartAddress = Convert.ToInt32(EsiUtilities.ParseHexDecString(sm.StartAddress));
                        if (sm.ControlByte != null)
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm0.ControlByte = Convert.ToInt32(EsiUtilities.ParseHexDecString(sm.ControlByte));
                        if (sm.Enable != null)
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm0.Enable = Convert.ToBoolean(EsiUtilities.ParseHexDecString(sm.Enable));
                    }
                    // The count advances for every element, including ones past Sm9, so an
                    // element's position alone decides its slot.
                    smcount++;
                }
            }

            // One flag per RxPdo, true only where the ESI itself names a sync manager. The SM
            // assignment below counts and lists only PDOs whose flag is true.
            GlobalVar.slaveDevice[new_slvindex].RxPdoEnable = new bool[device.RxPdo.Length];
            for (int i = 0; i < device.RxPdo.Length; i++)
            {
                //Update all Rxpdo of slave
                GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.ItemsElementName[i] = ItemsChoiceType1.RxPdo;
                GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i] = new PdoType();
                // PDOs without an Sm attribute get the Outputs SM recorded in the sync manager
                // loop. This is why that loop must run first.
                if (!device.RxPdo[i].SmSpecified)
                    GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i].Sm = GlobalVar.slaveDevice[new_slvindex].RxPdoSm;
                else
                    GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i].Sm = device.RxPdo[i].Sm;
                // Exclude lists are copied entry by entry only when present. A PDO without them
                // keeps a null Exclude array.
                if (device.RxPdo[i].Exclude != null)
                {
                    GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i].Exclude = new PdoTypeExclude[device.RxPdo[i].Exclude.Length];
                    for (int j = 0; j < device.RxPdo[i].Exclude.Length; j++)
                    {
                        GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i].Exclude[j] = new PdoTypeExclude();
                        GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i].Exclude[j].Value = device.RxPdo[i].Exclude[j].Value;
                    }
                }
                // The enable flag mirrors SmSpecified. A PDO whose SM was filled from the default
                // still counts as not enabled.
                GlobalVar.slaveDevice[new_slvindex].RxPdoEnable[i] = device.RxPdo[i].SmSpecified;
                GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i].SmSpecified = device.RxPdo[i].SmSpecified;
                GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i].PdoOrder = device.RxPdo[i].PdoOrder;
                GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i].PdoOrderSpecified = device.RxPdo[i].PdoOrderSpecified;
                GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i].Mandatory = device.RxPdo[i].Mandatory;
                GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i].MandatorySpecified = device.RxPdo[i].MandatorySpecified;
                GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i].Fixed = device.RxPdo[i].Fixed;
                GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i].FixedSpecified = device.RxPdo[i].FixedSpecified;
                // Only the first localized PDO name is kept, as a one-element name array. The ESI
                // PDO must have at least one name.
                GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i].Name = new NameType[1];
                GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i].Name[0] = new NameType();
                GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i].Name[0].Value = device.RxPdo[i].Name[0].Value;
                GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i].Index = new PdoTypeIndex();
                GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i].Index.Value = device.RxPdo[i].Index.Value;
                // Entry arrays are sized from the ESI, so every ESI PdoType here needs a non-null
                // Entry list.
                GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i].Entry = new PdoTypeEntry[device.RxPdo[i].Entry.Length];
                for (int j = 0; j < device.RxPdo[i].Entry.Length; j++)
                {
                    GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i].Entry[j] = new PdoTypeEntry();
                    GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i].Entry[j].BitLen = device.RxPdo[i].Entry[j].BitLen;
                    GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i].Entry[j].SubIndex = device.RxPdo[i].Entry[j].SubIndex;
                    GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i].Entry[j].Index = new EntryTypeIndex();
                    GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i].Entry[j].Index.Value = device.RxPdo[i].Entry[j].Index.Value;
                    GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i].Entry[j].Name = new NameType[1];
                    GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i].Entry[j].Name[0] = new NameType();
                    // A new name object is always created, even without an ESI entry name. Its
                    // Value is then left unset, which keeps the ENI entry's name array one element
                    // long.
                    if (device.RxPdo[i].Entry[j].Name != null)
                        GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i].Entry[j].Name[0].Value = device.RxPdo[i].Entry[j].Name[0].Value;
                    GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i].Entry[j].DataType = new EntryTypeDataType();
                    if (device.RxPdo[i].Entry[j].DataType != null)
                        GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i].Entry[j].DataType.Value = device.RxPdo[i].Entry[j].DataType.Value;
                }
            }
            // Same copy as the RxPdo loop, shifted by RxPdo.Length in Items. Unnamed TxPdos
            // default to the Inputs SM recorded earlier.
            GlobalVar.slaveDevice[new_slvindex].TxPdoEnable = new bool[device.TxPdo.Length];
            for (int i = 0; i < device.TxPdo.Length; i++)
            {
                //Update all Txpdo of slave
                GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.ItemsElementName[i + device.RxPdo.Length] = ItemsChoiceType1.TxPdo;
                GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i + device.RxPdo.Length] = new PdoType();
                if (!device.TxPdo[i].SmSpecified)
                    GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i + device.RxPdo.Length].Sm = GlobalVar.slaveDevice[new_slvindex].TxPdoSm;
                else
                    GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i + device.RxPdo.Length].Sm = device.TxPdo[i].Sm;
                if (device.TxPdo[i].Exclude != null)
                {
                    GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i + device.RxPdo.Length].Exclude = new PdoTypeExclude[device.TxPdo[i].Exclude.Length];
                    for (int j = 0; j < device.TxPdo[i].Exclude.Length; j++)
                    {
                        GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i + device.RxPdo.Length].Exclude[j] = new PdoTypeExclude();
                        GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i + device.RxPdo.Length].Exclude[j].Value = device.TxPdo[i].Exclude[j].Value;
                    }
                }
                GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i + device.RxPdo.Length].SmSpecified = device.TxPdo[i].SmSpecified;
                GlobalVar.slaveDevice[new_slvindex].TxPdoEnable[i] = device.TxPdo[i].SmSpecified;
                GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i + device.RxPdo.Length].PdoOrder = device.TxPdo[i].PdoOrder;
                GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i + device.RxPdo.Length].PdoOrderSpecified = device.TxPdo[i].PdoOrderSpecified;
                GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i + device.RxPdo.Length].Mandatory = device.TxPdo[i].Mandatory;
                GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i + device.RxPdo.Length].MandatorySpecified = device.TxPdo[i].MandatorySpecified;
                GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i + device.RxPdo.Length].Fixed = device.TxPdo[i].Fixed;
                GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i + device.RxPdo.Length].FixedSpecified = device.TxPdo[i].FixedSpecified;
                GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i + device.RxPdo.Length].Name = new NameType[1];
                GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i + device.RxPdo.Length].Name[0] = new NameType();
                GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i + device.RxPdo.Length].Name[0].Value = device.TxPdo[i].Name[0].Value;
                GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i + device.RxPdo.Length].Index = new PdoTypeIndex();
                GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i + device.RxPdo.Length].Index.Value = device.TxPdo[i].Index.Value;
                GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i + device.RxPdo.Length].Entry = new PdoTypeEntry[device.TxPdo[i].Entry.Length];
                for (int j = 0; j < device.TxPdo[i].Entry.Length; j++)
                {
                    GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i + device.RxPdo.Length].Entry[j] = new PdoTypeEntry();
                    GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i + device.RxPdo.Length].Entry[j].BitLen = device.TxPdo[i].Entry[j].BitLen;
                    // TxPdo entries also copy Comment and the Fixed flag. The RxPdo entry copy
                    // above does not.
                    GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i + device.RxPdo.Length].Entry[j].Comment = device.TxPdo[i].Entry[j].Comment;
                    GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i + device.RxPdo.Length].Entry[j].Fixed = device.TxPdo[i].Entry[j].Fixed;
                    GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i + device.RxPdo.Length].Entry[j].FixedSpecified = device.TxPdo[i].Entry[j].FixedSpecified;
                    GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i + device.RxPdo.Length].Entry[j].SubIndex = device.TxPdo[i].Entry[j].SubIndex;
                    GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i + device.RxPdo.Length].Entry[j].Index = new EntryTypeIndex();
                    GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i + device.RxPdo.Length].Entry[j].Index.Value = device.TxPdo[i].Entry[j].Index.Value;
                    GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i + device.RxPdo.Length].Entry[j].Name = new NameType[1];
                    GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i + device.RxPdo.Length].Entry[j].Name[0] = new NameType();
                    if(device.TxPdo[i].Entry[j].Name != null)
                        GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i + device.RxPdo.Length].Entry[j].Name[0].Value = device.TxPdo[i].Entry[j].Name[0].Value;
                    GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i + device.RxPdo.Length].Entry[j].DataType = new EntryTypeDataType();
                    if (device.TxPdo[i].Entry[j].DataType != null)
                        GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i + device.RxPdo.Length].Entry[j].DataType.Value = device.TxPdo[i].Entry[j].DataType.Value;
                }
            }

            //计算Rx和Tx的SM个数
            int[] smc = new int[10];
            // smc[n] counts enabled PDOs assigned to sync manager n, Rx and Tx together. Example:
            // an RxPdo on SM 2 and two TxPdos on SM 3 give smc[2]=1 and smc[3]=2. Sm values
            // outside 0 to 9 do not fit this array.
            for (int i = 0; i < device.RxPdo.Length; i++)
            {
                if (GlobalVar.slaveDevice[new_slvindex].RxPdoEnable[i])
                    smc[GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i].Sm]++;
            }
            for (int i = 0; i < device.TxPdo.Length; i++)
            {
                if (GlobalVar.slaveDevice[new_slvindex].TxPdoEnable[i])
                    smc[GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i + device.RxPdo.Length].Sm]++;
            }
            //修改SM
            if (smc[0] > 0)
            {
                // Lists the indices of enabled PDOs on SM 0: all RxPdos first, then TxPdos, each
                // in ESI order. Sm0 must already exist from the sync manager loop, which needs at
                // least one ESI Sm element.
                int offset = 0;
                GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm0.Pdo = new int[smc[0]];
                for (int i = 0; i < device.RxPdo.Length; i++)
                {
                    if (GlobalVar.slaveDevice[new_slvindex].RxPdoEnable[i])
                        if (GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i].Sm == 0)
                        {
                            // The PDO index string, hex or decimal, is parsed to an int. Example:
                            // "#x1600" gives 5632.
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm0.Pdo[offset] = Convert.ToInt32(EsiUtilities.ParseHexDecString(device.RxPdo[i].Index.Value));
                            offset++;
                        }
                }
                for (int i = 0; i < device.TxPdo.Length; i++)
                {
                    if (GlobalVar.slaveDevice[new_slvindex].TxPdoEnable[i])
                        if (GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i + device.RxPdo.Length].Sm == 0)
                        {
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm0.Pdo[offset] = Convert.ToInt32(EsiUtilities.ParseHexDecString(device.TxPdo[i].Index.Value));
                            offset++;
                        }
                }
            }
            // Same listing for SM 1. Writing to Sm1.Pdo needs the ESI Sm list to have at least two
            // elements.
            if (smc[1] > 0)
            {
                int offset = 0;
                GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm1.Pdo = new int[smc[1]];
                for (int i = 0; i < device.RxPdo.Length; i++)
                {
                    if (GlobalVar.slaveDevice[new_slvindex].RxPdoEnable[i])
                        if (GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i].Sm == 1)
                        {
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm1.Pdo[offset] = Convert.ToInt32(EsiUtilities.ParseHexDecString(device.RxPdo[i].Index.Value));
                            offset++;
                        }
                }
                for (int i = 0; i < device.TxPdo.Length; i++)
                {
                    if (GlobalVar.slaveDevice[new_slvindex].TxPdoEnable[i])
                        if (GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i + device.RxPdo.Length].Sm == 1)
                        {
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm1.Pdo[offset] = Convert.ToInt32(EsiUtilities.ParseHexDecString(device.TxPdo[i].Index.Value));
                            offset++;
                        }
                }
            }
            // Same listing for SM 2. offset ends equal to smc[2] because both passes apply the
            // same test that built the count.
            if (smc[2] > 0)
            {
                int offset = 0;
                GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm2.Pdo = new int[smc[2]];
                for (int i = 0; i < device.RxPdo.Length; i++)
                {
                    if (GlobalVar.slaveDevice[new_slvindex].RxPdoEnable[i])
                        if (GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i].Sm == 2)
                        {
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm2.Pdo[offset] = Convert.ToInt32(EsiUtilities.ParseHexDecString(device.RxPdo[i].Index.Value));
                            offset++;
                        }
                }
                for (int i = 0; i < device.TxPdo.Length; i++)
                {
                    if (GlobalVar.slaveDevice[new_slvindex].TxPdoEnable[i])
                        if (GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i + device.RxPdo.Length].Sm == 2)
                        {
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm2.Pdo[offset] = Convert.ToInt32(EsiUtilities.ParseHexDecString(device.TxPdo[i].Index.Value));
                            offset++;
                        }
                }
            }
            // Same listing for SM 3. The array size comes from smc[3], so an entry is never
            // written past its end.
            if (smc[3] > 0)
            {
                int offset = 0;
                GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm3.Pdo = new int[smc[3]];
                for (int i = 0; i < device.RxPdo.Length; i++)
                {
                    if (GlobalVar.slaveDevice[new_slvindex].RxPdoEnable[i])
                        if (GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i].Sm == 3)
                        {
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm3.Pdo[offset] = Convert.ToInt32(EsiUtilities.ParseHexDecString(device.RxPdo[i].Index.Value));
                            offset++;
                        }
                }
                for (int i = 0; i < device.TxPdo.Length; i++)
                {
                    if (GlobalVar.slaveDevice[new_slvindex].TxPdoEnable[i])
                        if (GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i + device.RxPdo.Length].Sm == 3)
                        {
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm3.Pdo[offset] = Convert.ToInt32(EsiUtilities.ParseHexDecString(device.TxPdo[i].Index.Value));
                            offset++;
                        }
                }
            }
            // Same listing for SM 4, with Rx indices before Tx indices.
            if (smc[4] > 0)
            {
                int offset = 0;
                GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm4.Pdo = new int[smc[4]];
                for (int i = 0; i < device.RxPdo.Length; i++)
                {
                    if (GlobalVar.slaveDevice[new_slvindex].RxPdoEnable[i])
                        if (GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i].Sm == 4)
                        {
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm4.Pdo[offset] = Convert.ToInt32(EsiUtilities.ParseHexDecString(device.RxPdo[i].Index.Value));
                            offset++;
                        }
                }
                for (int i = 0; i < device.TxPdo.Length; i++)
                {
                    if (GlobalVar.slaveDevice[new_slvindex].TxPdoEnable[i])
                        if (GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i + device.RxPdo.Length].Sm == 4)
                        {
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm4.Pdo[offset] = Convert.ToInt32(EsiUtilities.ParseHexDecString(device.TxPdo[i].Index.Value));
                            offset++;
                        }
                }
            }
            // Same listing for SM 5.
            if (smc[5] > 0)
            {
                int offset = 0;
                GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm5.Pdo = new int[smc[5]];
                for (int i = 0; i < device.RxPdo.Length; i++)
                {
                    if (GlobalVar.slaveDevice[new_slvindex].RxPdoEnable[i])
                        if (GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i].Sm == 5)
                        {
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm5.Pdo[offset] = Convert.ToInt32(EsiUtilities.ParseHexDecString(device.RxPdo[i].Index.Value));
                            offset++;
                        }
                }
                for (int i = 0; i < device.TxPdo.Length; i++)
                {
                    if (GlobalVar.slaveDevice[new_slvindex].TxPdoEnable[i])
                        if (GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i + device.RxPdo.Length].Sm == 5)
                        {
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm5.Pdo[offset] = Convert.ToInt32(EsiUtilities.ParseHexDecString(device.TxPdo[i].Index.Value));
                            offset++;
                        }
                }
            }
            // Same listing for SM 6.
            if (smc[6] > 0)
            {
                int offset = 0;
                GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm6.Pdo = new int[smc[6]];
                for (int i = 0; i < device.RxPdo.Length; i++)
                {
                    if (GlobalVar.slaveDevice[new_slvindex].RxPdoEnable[i])
                        if (GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i].Sm == 6)
                        {
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm6.Pdo[offset] = Convert.ToInt32(EsiUtilities.ParseHexDecString(device.RxPdo[i].Index.Value));
                            offset++;
                        }
                }
                for (int i = 0; i < device.TxPdo.Length; i++)
                {
                    if (GlobalVar.slaveDevice[new_slvindex].TxPdoEnable[i])
                        if (GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i + device.RxPdo.Length].Sm == 6)
                        {
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm6.Pdo[offset] = Convert.ToInt32(EsiUtilities.ParseHexDecString(device.TxPdo[i].Index.Value));
                            offset++;
                        }
                }
            }
            // Same listing for SM 7.
            if (smc[7] > 0)
            {
                int offset = 0;
                GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm7.Pdo = new int[smc[7]];
                for (int i = 0; i < device.RxPdo.Length; i++)
                {
                    if (GlobalVar.slaveDevice[new_slvindex].RxPdoEnable[i])
                        if (GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i].Sm == 7)
                        {
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm7.Pdo[offset] = Convert.ToInt32(EsiUtilities.ParseHexDecString(device.RxPdo[i].Index.Value));
                            offset++;
                        }
                }
                for (int i = 0; i < device.TxPdo.Length; i++)
                {
                    if (GlobalVar.slaveDevice[new_slvindex].TxPdoEnable[i])
                        if (GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i + device.RxPdo.Length].Sm == 7)
                        {
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm7.Pdo[offset] = Convert.ToInt32(EsiUtilities.ParseHexDecString(device.TxPdo[i].Index.Value));
                            offset++;
                        }
                }
            }
            // Same listing for SM 8.
            if (smc[8] > 0)
            {
                int offset = 0;
                GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm8.Pdo = new int[smc[8]];
                for (int i = 0; i < device.RxPdo.Length; i++)
                {
                    if (GlobalVar.slaveDevice[new_slvindex].RxPdoEnable[i])
                        if (GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i].Sm == 8)
                        {
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm8.Pdo[offset] = Convert.ToInt32(EsiUtilities.ParseHexDecString(device.RxPdo[i].Index.Value));
                            offset++;
                        }
                }
                for (int i = 0; i < device.TxPdo.Length; i++)
                {
                    if (GlobalVar.slaveDevice[new_slvindex].TxPdoEnable[i])
                        if (GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i + device.RxPdo.Length].Sm == 8)
                        {
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm8.Pdo[offset] = Convert.ToInt32(EsiUtilities.ParseHexDecString(device.TxPdo[i].Index.Value));
                            offset++;
                        }
                }
            }
            // Same listing for SM 9, the highest slot that the sync manager loop and smc cover.
            if (smc[9] > 0)
            {
                int offset = 0;
                GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm9.Pdo = new int[smc[9]];
                for (int i = 0; i < device.RxPdo.Length; i++)
                {
                    if (GlobalVar.slaveDevice[new_slvindex].RxPdoEnable[i])
                        if (GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i].Sm == 9)
                        {
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm9.Pdo[offset] = Convert.ToInt32(EsiUtilities.ParseHexDecString(device.RxPdo[i].Index.Value));
                            offset++;
                        }
                }
                for (int i = 0; i < device.TxPdo.Length; i++)
                {
                    if (GlobalVar.slaveDevice[new_slvindex].TxPdoEnable[i])
                        if (GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Items[i + device.RxPdo.Length].Sm == 9)
                        {
                            GlobalVar.AM3120.Config.Slave[new_slvindex].ProcessData.Sm9.Pdo[offset] = Convert.ToInt32(EsiUtilities.ParseHexDecString(device.TxPdo[i].Index.Value));
                            offset++;
                        }
                }
            }

            //Update mailbox info
            GlobalVar.AM3120.Config.Slave[new_slvindex].Mailbox = new EtherCATConfigConfigSlaveMailbox();
            // A CoE mailbox section is created for every slave, even when the ESI has no mailbox.
            GlobalVar.AM3120.Config.Slave[new_slvindex].Mailbox.CoE = new EtherCATConfigConfigSlaveMailboxCoE();
            // Fixed capacity of 2048 init command slots. Unused slots stay null, and
            // coe_initCmd_Cnt records how many are filled. The copy below relies on the ESI
            // listing no more than 2048 commands.
            GlobalVar.AM3120.Config.Slave[new_slvindex].Mailbox.CoE.InitCmds =
            new EtherCATConfigConfigSlaveMailboxCoEInitCmd[2048];
            // The profile is always created. ChannelInfo is filled only when the ESI device has a
            // Profile.
            GlobalVar.AM3120.Config.Slave[new_slvindex].Mailbox.CoE.Profile = new ProfileType();
            
            // Only the first ESI profile is read, and only the first of its Items decides which
            // branch runs.
            if (device.Profile != null)
            {
                if (device.Profile[0].Items != null)
                {
                    // Items holds objects of mixed types, so the runtime type of the first item
                    // picks the conversion.
                    Type itemType = device.Profile[0].Items[0].GetType();
                    // An ESI ChannelInfo item gives one ENI channel, with the ProfileNo taken from
                    // that item.
                    if (itemType.FullName == "EthercatTool.EtherCAT.ESI.ProfileTypeChannelInfo")
                    {
                        GlobalVar.AM3120.Config.Slave[new_slvindex].Mailbox.CoE.Profile.ChannelInfo = new ProfileTypeChannelInfo[1];
                        GlobalVar.AM3120.Config.Slave[new_slvindex].Mailbox.CoE.Profile.ChannelInfo[0] = new ProfileTypeChannelInfo();
                        GlobalVar.AM3120.Config.Slave[new_slvindex].Mailbox.CoE.Profile.ChannelInfo[0].ProfileNo =
                            ((EthercatTool.EtherCAT.ESI.ProfileTypeChannelInfo)device.Profile[0].Items[0]).ProfileNo;
                    }
                    else if (itemType.Name == "Int32")
                    {
                        // An int item is a channel count. That many channels are created, each
                        // with the profile's own ProfileNo. Example: 2 gives two ChannelInfo
                        // entries with the same ProfileNo. Items of any other type leave
                        // ChannelInfo null.
                        GlobalVar.AM3120.Config.Slave[new_slvindex].Mailbox.CoE.Profile.ChannelInfo = new ProfileTypeChannelInfo[(int)device.Profile[0].Items[0]];
                        for (int i = 0; i < (int)device.Profile[0].Items[0]; i++)
                        {
                            GlobalVar.AM3120.Config.Slave[new_slvindex].Mailbox.CoE.Profile.ChannelInfo[i] = new ProfileTypeChannelInfo();
                            GlobalVar.AM3120.Config.Slave[new_slvindex].Mailbox.CoE.Profile.ChannelInfo[i].ProfileNo = device.Profile[0].ProfileNo;
                        }
                    }
                }
                else
                {
                    // With no Items, one channel is created carrying the profile's ProfileNo.
                    GlobalVar.AM3120.Config.Slave[new_slvindex].Mailbox.CoE.Profile.ChannelInfo = new ProfileTypeChannelInfo[1];
                    GlobalVar.AM3120.Config.Slave[new_slvindex].Mailbox.CoE.Profile.ChannelInfo[0] = new ProfileTypeChannelInfo();
                    GlobalVar.AM3120.Config.Slave[new_slvindex].Mailbox.CoE.Profile.ChannelInfo[0].ProfileNo =
                        device.Profile[0].ProfileNo;
                }
            }
            
            // Each level is checked, so devices without a mailbox, without CoE or without init
            // commands skip the copy and keep a count of 0.
            if (device.Mailbox != null && device.Mailbox.CoE != null && device.Mailbox.CoE.InitCmd != null)
            {
                // The count lets later code tell how many of the 2048 slots are filled.
                GlobalVar.slaveDevice[new_slvindex].coe_initCmd_Cnt = device.Mailbox.CoE.InitCmd.Length;
                for (int i = 0; i < device.Mailbox.CoE.InitCmd.Length; i++)
                {
                    // Every copied command is marked complete-access and fixed. DisabledSpecified
                    // is set while Disabled keeps its default.
                    GlobalVar.AM3120.Config.Slave[new_slvindex].Mailbox.CoE.InitCmds[i] = new EtherCATConfigConfigSlaveMailboxCoEInitCmd();
                    GlobalVar.AM3120.Config.Slave[new_slvindex].Mailbox.CoE.InitCmds[i].CompleteAccess = true;
                    GlobalVar.AM3120.Config.Slave[new_slvindex].Mailbox.CoE.InitCmds[i].CompleteAccessSpecified = true;
                    GlobalVar.AM3120.Config.Slave[new_slvindex].Mailbox.CoE.InitCmds[i].Fixed = true;
                    GlobalVar.AM3120.Config.Slave[new_slvindex].Mailbox.CoE.InitCmds[i].Data = device.Mailbox.CoE.InitCmd[i].Data.Value;
                    // The index string has its first two characters removed and is read as hex.
                    // Example: "#x1C12" becomes "1C12", which is 7186. This assumes a
                    // two-character prefix.
                    GlobalVar.AM3120.Config.Slave[new_slvindex].Mailbox.CoE.InitCmds[i].Index = Convert.ToInt32(device.Mailbox.CoE.InitCmd[i].Index.Remove(0, 2), 16);
                    // A SubIndex containing 'x' goes through the hex/decimal parser. Anything else
                    // is read as plain decimal. Example: "#x01" gives 1, and "3" gives 3.
                    if (device.Mailbox.CoE.InitCmd[i].SubIndex.Contains("x"))
                        GlobalVar.AM3120.Config.Slave[new_slvindex].Mailbox.CoE.InitCmds[i].SubIndex = Convert.ToInt32(EsiUtilities.ParseHexDecString(device.Mailbox.CoE.InitCmd[i].SubIndex));
                    else
                        GlobalVar.AM3120.Config.Slave[new_slvindex].Mailbox.CoE.InitCmds[i].SubIndex = Convert.ToInt32(device.Mailbox.CoE.InitCmd[i].SubIndex);
                    GlobalVar.AM3120.Config.Slave[new_slvindex].Mailbox.CoE.InitCmds[i].Comment = device.Mailbox.CoE.InitCmd[i].Comment;
                    GlobalVar.AM3120.Config.Slave[new_slvindex].Mailbox.CoE.InitCmds[i].FixedSpecified = true;
                    GlobalVar.AM3120.Config.Slave[new_slvindex].Mailbox.CoE.InitCmds[i].DisabledSpecified = true;
                }
            }

            //Update Dc info
            GlobalVar.AM3120.Config.Slave[new_slvindex].DC = new EtherCATConfigConfigSlaveDC();
            // Stays 0 when the ESI has no Dc section, which leaves reference clock and both cycle
            // times unspecified.
            int dcmode = 0;
            if (device.Dc != null)
                dcmode = Convert.ToInt32(device.Dc.OpMode[0].AssignActivate.Remove(0, 2), 16);
            // Only the first OpMode's AssignActivate is used, with its two-character prefix
            // removed and read as hex. The shift keeps bits 8 and above. Example: "#x0300" gives
            // 0x300 = 768, and 768 >> 8 = 3, which sets the 0x01 and 0x02 tests below.
            dcmode = dcmode >> 8;
            
            // Bit 0 of the shifted value only toggles whether the reference clock field is
            // written.
            if ((dcmode & 0x01) > 0)
                GlobalVar.AM3120.Config.Slave[new_slvindex].DC.ReferenceClockSpecified = true;
            else
                GlobalVar.AM3120.Config.Slave[new_slvindex].DC.ReferenceClockSpecified = false;
            // Bit 1 turns on CycleTime0, set to the first cyclic entry's cycle time, with shift
            // time 0. GlobalVar.AM3120.Config.Cyclic must have at least one entry.
            if ((dcmode & 0x02) > 0)
            {
                GlobalVar.AM3120.Config.Slave[new_slvindex].DC.CycleTime0Specified = true;
                GlobalVar.AM3120.Config.Slave[new_slvindex].DC.CycleTime0 = GlobalVar.AM3120.Config.Cyclic[0].CycleTime;
                GlobalVar.AM3120.Config.Slave[new_slvindex].DC.ShiftTimeSpecified = true;
                GlobalVar.AM3120.Config.Slave[new_slvindex].DC.ShiftTime = 0;
            }
            else
                GlobalVar.AM3120.Config.Slave[new_slvindex].DC.CycleTime0Specified = false;
            // Bit 2 turns on CycleTime1 the same way. If bits 1 and 2 are both set, ShiftTime is
            // written twice with the same value 0.
            if ((dcmode & 0x04) > 0)
            {
                GlobalVar.AM3120.Config.Slave[new_slvindex].DC.CycleTime1Specified = true;
                GlobalVar.AM3120.Config.Slave[new_slvindex].DC.CycleTime1 = GlobalVar.AM3120.Config.Cyclic[0].CycleTime;
                GlobalVar.AM3120.Config.Slave[new_slvindex].DC.ShiftTimeSpecified = true;
                GlobalVar.AM3120.Config.Slave[new_slvindex].DC.ShiftTime = 0;
            }
            else
                GlobalVar.AM3120.Config.Slave[new_slvindex].DC.CycleTime1Specified = false;
        }

        /// <summary>
        /// Closes the dialog without undoing anything. Devices added before with Add Device stay in
        /// the global tables.
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Wired to the form's Load event in the designer. It has an empty body, so all setup
        /// happens in the constructor.
        /// </summary>
        private void FrmAddSlaveDevice_Load(object sender, EventArgs e)
        {
        }      

        /// <summary>
        /// Returns the same array when it is not null, otherwise a new zero-length array of T.
        /// Callers can then read Length and loop without null checks.
        /// </summary>
        private static T[] OrEmpty<T>(T[] items)
        {
            return items ?? new T[0];
        }

        /// <summary>
        /// Fills the info panel from the clicked node's BaseItem. Clicks on shallower nodes leave
        /// the labels as they were.
        /// </summary>
        private void deviceTreeViewAdv_NodeMouseClick(object sender, TreeNodeAdvMouseEventArgs e)
        {
            // Only nodes below level 1 update the labels. Checking SelectedNode for null first
            // avoids casting a missing Tag.
            if (deviceTreeViewAdv.SelectedNode != null && deviceTreeViewAdv.SelectedNode.Level > 1)
            {
                label_name.Text = ((BaseItem)deviceTreeViewAdv.SelectedNode.Tag).Name;
                label_slvvendor.Text = ((BaseItem)deviceTreeViewAdv.SelectedNode.Tag).Vendor;
                // Vendor id and product id are shown as 8-digit hex without prefix, and the two
                // are shown joined by '_'. Example: "#x2" and "#x10" show as "00000002_00000010".
                label_slvid.Text = Convert.ToInt64(EsiUtilities.ParseHexDecString(((BaseItem)deviceTreeViewAdv.SelectedNode.Tag).VendorId)).ToString("X8") + "_" + Convert.ToInt64(EsiUtilities.ParseHexDecString(((BaseItem)deviceTreeViewAdv.SelectedNode.Tag).Id)).ToString("X8");
                label_slvversion.Text = "Revision=" + 16 + ((BaseItem)deviceTreeViewAdv.SelectedNode.Tag).Version;
                // The description shows the cached ESI file name the device came from, after a
                // fixed prefix.
                label_slvdescription.Text = "EtherCat Slave imported from Slave XML:" + ((BaseItem)deviceTreeViewAdv.SelectedNode.Tag).LocalFile;
            }
        }
    }
}
