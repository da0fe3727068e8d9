/*
 * Imports EtherCAT device descriptions into a local cache and shows what is cached in a tree. The
 * constructor lays out the controls in code and builds the first tree model. Import lets the user
 * pick several XML files; each goes through ImportEsi, which loads it with EsiUtilities.LoadEsi,
 * copies it into the install folder and rewrites that file's entries in the cache XML, and then
 * the tree model is rebuilt once. ImportEsi is static, so other code can import files without
 * opening this window.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;
using EthercatTool.EtherCAT.ESI;

namespace EthercatTool
{
    /// <summary>
    /// Device repository: imports ESI files into Cache\EsiFiles and lists them in
    /// Cache\EthercatDeviceCache.xml, which the add-device dialog and the main tree read. The tree
    /// shows vendor, group and device.
    /// </summary>
    public class FrmDeviceRepository : Form
    {
        private TreeViewAdv deviceTreeViewAdv = new TreeViewAdv();
        private NodeStateIcon _icon = new NodeStateIcon();
        private NodeTextBox _name = new NodeTextBox();
        private Button btn_import = new Button();
        private Button btn_close = new Button();

        public FrmDeviceRepository()
        {
            Text = "Device Repository";
            ClientSize = new System.Drawing.Size(480, 460);
            // The node controls read the Icon and Name properties of each node supplied by the
            // model.
            _icon.DataPropertyName = "Icon";
            _name.DataPropertyName = "Name";
            deviceTreeViewAdv.NodeControls.Add(_icon);
            deviceTreeViewAdv.NodeControls.Add(_name);
            deviceTreeViewAdv.SetBounds(8, 8, 464, 404);
            deviceTreeViewAdv.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            btn_import.Text = "Import...";
            btn_import.SetBounds(8, 422, 100, 28);
            btn_import.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btn_import.Click += new EventHandler(btn_import_Click);
            btn_close.Text = "Close";
            btn_close.SetBounds(372, 422, 100, 28);
            btn_close.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btn_close.Click += delegate { Close(); };
            Controls.AddRange(new Control[] { deviceTreeViewAdv, btn_import, btn_close });
            // Building the model here makes the tree show the cached devices as soon as the form
            // opens.
            UpdateDeviceTreeAdv();
        }

        private void UpdateDeviceTreeAdv()
        {
            // Assigning a new Model makes the tree drop its nodes and rebuild them from the new
            // model.
            deviceTreeViewAdv.Model = new SortedTreeModel(new SlaveVendorBrowserModel());
        }

        private void btn_import_Click(object sender, EventArgs e)
        {
            OpenFileDialog oDlg = new OpenFileDialog();
            oDlg.Filter = " Xml files(*.xml)|*.xml";
            oDlg.Multiselect = true;
            // Cancelling leaves both the cache and the tree untouched.
            if (oDlg.ShowDialog() != DialogResult.OK)
                return;
            foreach (string file in oDlg.FileNames)
            {
                // Each file is imported on its own, so a failing file only shows its message and
                // the loop goes on to the next one.
                if (!ImportEsi(file))
                    MessageBox.Show(Path.GetFileName(file) + " is not an EtherCAT device description (ESI) file.", "Device Repository", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            UpdateDeviceTreeAdv();
        }

        /// <summary>
        /// Copies an ESI file into Cache\EsiFiles and replaces its entries in the device cache:
        /// one entry per device group, a Files element (LocalFile, Vendor, NameLcId = group name,
        /// image) followed by its Device elements. Returns false, and changes nothing, for a file
        /// that is no ESI with devices.
        /// </summary>
        public static bool ImportEsi(string file)
        {
            EtherCATInfo esi;
            try
            {
                esi = EsiUtilities.LoadEsi(file);
            }
            catch (Exception)
            {
                return false;
            }
            // A file that parses but lacks a Vendor, Descriptions or Devices is rejected before
            // anything is copied or written.
            if (esi == null || esi.Vendor == null || esi.Descriptions == null || esi.Descriptions.Devices == null)
                return false;

            string localfile = Path.GetFileName(file);
            Directory.CreateDirectory(GlobalVar.InstallSlavePath);
            string target = Path.Combine(GlobalVar.InstallSlavePath, localfile);
            // Comparing full paths skips re-importing a file that already sits in the target
            // folder, because File.Copy onto the same file throws IOException.
            if (Path.GetFullPath(file) != Path.GetFullPath(target))
                File.Copy(file, target, true);

            // The cache path is built by string concatenation, so GetConfigDirectory's result must
            // end with a path separator.
            string cachefile = GlobalVar.GetConfigDirectory() + "Cache\\EthercatDeviceCache.xml";
            XmlDocument doc = new XmlDocument();
            if (File.Exists(cachefile))
                doc.Load(cachefile);
            else
            {
                // When no cache exists yet, it starts as a declaration plus an empty
                // DeviceCacheDescription root.
                doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", ""));
                doc.AppendChild(doc.CreateElement("DeviceCacheDescription"));
            }
            XmlNode root = doc.SelectSingleNode("//DeviceCacheDescription");
            // Removes every entry whose Files/LocalFile equals this file name, so re-importing
            // replaces entries instead of adding duplicates; apostrophes are stripped from the
            // name so the XPath string literal stays closed.
            foreach (XmlNode old in doc.SelectNodes("//DeviceCacheDescription/*[Files/LocalFile='" + localfile.Replace("'", "") + "']"))
                root.RemoveChild(old);

            string vendor = esi.Vendor.Name != null ? esi.Vendor.Name[0].Value : esi.Vendor.Id;
            // Groups are collected in order of first appearance, and devices with no GroupType
            // fall into a "" group; for example, types A, null, A, B give groups A, "" and B, and
            // so three EsiFile entries.
            var groups = new System.Collections.Generic.List<string>();
            foreach (var device in esi.Descriptions.Devices)
                if (!groups.Contains(device.GroupType ?? ""))
                    groups.Add(device.GroupType ?? "");
            foreach (string group in groups)
            {
                // When a matching Group description exists, it supplies the display name and
                // image; otherwise the name falls back to the group type string, or to the vendor
                // for the "" group.
                EtherCATInfoDescriptionsGroup g = esi.Descriptions.Groups == null ? null : Array.Find(esi.Descriptions.Groups, m => m.Type == group);
                XmlElement entry = doc.CreateElement("EsiFile");
                XmlElement files = Add(entry, "Files", null);
                Add(files, "LocalFile", localfile);
                Add(files, "Vendor", vendor);
                Add(files, "NameLcId", g != null && g.Name != null ? g.Name[0].Value : (group != "" ? group : vendor));
                // The image falls back from group to vendor, and BitConverter's "0A-FF" form
                // becomes "0AFF".
                byte[] image = g != null && g.ImageData16x14 != null ? g.ImageData16x14 : esi.Vendor.ImageData16x14;
                if (image != null)
                    Add(files, "ImageData16x14", BitConverter.ToString(image).Replace("-", ""));
                foreach (var device in esi.Descriptions.Devices)
                {
                    // This filter on the same GroupType key keeps each device under exactly one
                    // group entry.
                    if ((device.GroupType ?? "") != group)
                        continue;
                    XmlElement dev = Add(entry, "Device", null);
                    XmlElement ident = Add(dev, "DeviceIdentification", null);
                    // ProductCode and RevisionNo are copied as the ESI's raw strings, for example
                    // "#x...", with no parsing.
                    Add(ident, "Id", device.Type.ProductCode);
                    Add(ident, "VenderId", esi.Vendor.Id);
                    Add(ident, "Version", device.Type.RevisionNo);
                    XmlElement info = Add(dev, "DeviceInfo", null);
                    Add(info, "Name", device.Name[0].Value);
                    Add(info, "Description", localfile);
                    Add(info, "Vendor", vendor);
                    Add(info, "DefaultInstanceName", device.Name[0].Value);
                    if (device.ImageData16x14 != null)
                        Add(info, "ImageData16x14", BitConverter.ToString(device.ImageData16x14).Replace("-", ""));
                }
                root.AppendChild(entry);
            }
            // The cache is saved once after every group has been built, so an exception before
            // this point leaves the file on disk unchanged.
            doc.Save(cachefile);
            return true;
        }

        /// <summary>
        /// Creates the element in the parent's document, sets text only when it is non-null so
        /// container elements stay empty, and returns the element so callers can nest further
        /// children.
        /// </summary>
        private static XmlElement Add(XmlElement parent, string name, string text)
        {
            XmlElement e = parent.OwnerDocument.CreateElement(name);
            if (text != null)
                e.InnerText = text;
            parent.AppendChild(e);
            return e;
        }
    }
}
