/*
 * Builds a two-level device tree for a tree view from an XML device cache file kept under the
 * configuration directory. GetChildren answers the tree: for the empty path it reads every Files
 * entry of the cache file and returns one RootItem per distinct vendor and group name. For a
 * RootItem it reads the file again and returns a FolderItem for each Device entry whose group name
 * and vendor match that root. Each built list is kept in a dictionary keyed by "ROOT" or by
 * vendor-name, so each level is read from disk at most once per model instance. A missing cache
 * file is created with an empty DeviceCacheDescription element and yields no items.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO; 
using System.Xml;     
using Aga.Controls.Tree;
using System.ComponentModel;
using EthercatTool.EtherCAT.ESI;

namespace EthercatTool
{
    /// <summary>
    /// Implements ITreeModel through GetChildren and IsLeaf: RootItem nodes expand into FolderItem
    /// nodes, which are leaves.
    /// </summary>
    public class SlaveBrowserModel : ITreeModel
    
    {     

        public event EventHandler<TreeModelEventArgs> NodesChanged;
        public event EventHandler<TreeModelEventArgs> NodesInserted;
        public event EventHandler<TreeModelEventArgs> NodesRemoved;
        public event EventHandler<TreePathEventArgs> StructureChanged;
        private BackgroundWorker _worker;

        /// <summary>
        /// Child lists already built, keyed "ROOT" for the top level and by the parent's Vendor +
        /// "-" + Name for a group. Once a key is present that level is not read from the file
        /// again, so later edits to the cache file are not seen by this instance.
        /// </summary>
        private Dictionary<string, List<BaseItem>> _cache = new Dictionary<string, List<BaseItem>>();
        /// <summary>
        /// Each FolderItem list built for a group is appended here, and the background worker is
        /// started if it is idle.
        /// </summary>
        private List<BaseItem> _itemsToRead;

        /// <summary>
        /// Creates the empty read list and the background worker that GetChildren starts after
        /// loading a group.
        /// </summary>
        public SlaveBrowserModel()
        {
            this._itemsToRead = new List<BaseItem>();
            this._worker = new BackgroundWorker();
            this._worker.WorkerReportsProgress = true;
        }

        /// <summary>
        /// Returns the child nodes for a path: an empty path yields the root groups, and a path
        /// ending in a BaseItem yields that group's devices. Any other last node yields null. An
        /// IOException while touching the cache directory or file also returns null, and for a
        /// group nothing is cached, so the next call tries again.
        /// </summary>
        public IEnumerable GetChildren(TreePath treePath)
        {
            List<BaseItem> items = null;
            if (treePath.IsEmpty())
            {
                //Root children
                if (_cache.ContainsKey("ROOT")) {
                    items = _cache["ROOT"];
                }else{
                    items = new List<BaseItem>();
                    // The empty list is stored before the file is read. If the read below ends in
                    // an IOException, this call returns null, but every later call gets this
                    // cached and possibly partial list.
                    this._cache.Add("ROOT", items);
                    // The configuration directory string is joined without adding a separator, so
                    // it must already end in one for the path to land inside it.
                    string cacheDirectory = GlobalVar.GetConfigDirectory() + "Cache\\";
                    try{
                        if (!Directory.Exists(cacheDirectory)) {
                            Directory.CreateDirectory(cacheDirectory);
                        }

                        // Makes sure the EsiFiles subfolder exists too, although this method reads
                        // only the single cache file.
                        string cacheFiledirectory = GlobalVar.GetConfigDirectory() + "Cache\\" + "EsiFiles\\";
                        if (!Directory.Exists(cacheFiledirectory)) {
                            Directory.CreateDirectory(cacheFiledirectory);
                        }
                        string filename = cacheDirectory + "EthercatDeviceCache.xml";
                        XmlDocument doc = new XmlDocument();
                        
                        // A missing cache file is written out as a declaration plus an empty
                        // DeviceCacheDescription root, so later runs can load it; items stays
                        // empty for this call.
                        if (!File.Exists(filename)) {//if not exist
							//CreateXMLHead
							XmlNode node = doc.CreateXmlDeclaration("1.0", "utf-8", "");
							doc.AppendChild(node);
							XmlNode slaveDevicesNode = doc.CreateElement("DeviceCacheDescription");
							doc.AppendChild(slaveDevicesNode);
							doc.Save(filename); 
                        }else{//if already exist
							doc.Load(filename);
							XmlNode descriptionNodeX = doc.SelectSingleNode("DeviceCacheDescription");
							// Each child of the DeviceCacheDescription root is one cached
							// description whose Files element holds the group data read below.
							XmlNodeList deviceNodeList = doc.SelectSingleNode("//DeviceCacheDescription").ChildNodes;
							// These values are set only when a matching element is present and are
							// not reset per entry. An entry lacking one of them therefore reuses
							// the value from the previous entry.
							string currentpath = "";
							string NameLcId = "";
							string[] currentEsiNameLCIdList = new string[10000];
							List<string> currentEsiNameList = new List<string>();
							
							string vendor = "";
										
							ItemChoiceType5 type = ItemChoiceType5.ImageData16x14;
							object imagedata = null;
							Image GroupImage = null;
							foreach (XmlNode deviceNodeX in deviceNodeList) {
								 //for each xml description
								 XmlElement deviceElementX = (XmlElement)deviceNodeX;
								 if (deviceNodeX.HasChildNodes) {
									 foreach (XmlNode deviceItemANodeX in deviceNodeX.ChildNodes) {
											// Only Files elements are read at this level; Device
											// elements are handled when a group is expanded.
											if (deviceItemANodeX.Name.Equals("Files")) {
                                             	if (deviceItemANodeX.HasChildNodes) {
                                                 	// Collects the local path, vendor, image and group
                                                 	// name. A later image element replaces an earlier
                                                 	// one, so the last of Image16x14, ImageFile16x14 and
                                                 	// ImageData16x14 in document order wins.
                                                 	foreach (XmlNode n2 in deviceItemANodeX.ChildNodes) {
                                                     	if (n2.Name.Equals("LocalFile")) {
                                                         	currentpath = n2.InnerText;
                                                     	} else if(n2.Name.Equals("Vendor")) {
                                                        	vendor = n2.InnerText;
                                                     	} else if(n2.Name.Equals("Image16x14")) { 
                                                         	type = ItemChoiceType5.Image16x14;
                                                         	imagedata = n2.InnerText;
                                                     	} else if (n2.Name.Equals("ImageFile16x14")) {
                                                         	type = ItemChoiceType5.ImageFile16x14;
                                                         	imagedata = n2.InnerText;
                                                     	} else if (n2.Name.Equals("ImageData16x14")) {
                                                         	type = ItemChoiceType5.ImageData16x14;                                                                                          string haxstring = n2.InnerText;
                                                         	// An empty ImageData16x14 leaves imagedata as it
                                                         	// was.
                                                         	if (haxstring != "") {
                                                         		// The hex text is decoded two characters per byte:
                                                         		// "0A1F" has length 4 and gives the pairs "0A" and
                                                         		// "1F", which become the bytes 0x0A and 0x1F. An odd
                                                         		// trailing character is dropped by the integer
                                                         		// division. A pair that is not hex throws
                                                         		// FormatException, which the IOException handler
                                                         		// does not catch.
                                                         		string[] sInput = new string[haxstring.Length / 2];                                                                                         byte[] bOutput = new byte[sInput.Length];
                                                             	for (int i = 0; i < sInput.Length; i++) {                                                                                       sInput[i] = haxstring.Substring(2 * i, 2);                                                                                         bOutput[i] = Convert.ToByte(sInput[i], 16);
                                                             	}
                                                             	imagedata = bOutput;
                                                         	}
                                                     	} else if (n2.Name.Equals("NameLcId")) {
                                                         	NameLcId = n2.InnerText;
                                                     	}
                                                 	}
                                             	}
                                             	// The dedupe key is vendor-group, or just the group
                                             	// name when no vendor was read. For example, vendor
                                             	// "V" and group "G" give "V-G", so a second Files
                                             	// entry for "V-G" adds no second root.
                                             	string currentESITestName = NameLcId;
                                             	if (vendor != "") {
                                                 	currentESITestName = vendor + "-" + NameLcId;
                                             	}
                                             	if (!currentEsiNameList.Contains(currentESITestName)) {
                                                 	currentEsiNameList.Add(currentESITestName);
                                                 	// GroupImage is replaced only when image data has
                                                 	// been seen. If it is still null, RootItem falls
                                                 	// back to its built-in file icon.
                                                 	if (imagedata != null) {
                                                     	GroupImage = GlobalVar.GetImage(type, imagedata);
                                                 	}
                                                 	// The group name goes into RootItem.Name, and
                                                 	// NameLcId stays empty. Vendor and Name later form
                                                 	// the cache key and the match against device
                                                 	// entries.
                                                 	items.Add(new RootItem(GroupImage, currentpath, NameLcId, vendor, this));
                                             	}
											}
								 		}
								 	}
							}
                        }

                    }
					catch(IOException){
						return null;//no device
					}
                }
            } else {
                // A last node that is not a BaseItem leaves items null, and the method returns
                // null.
                BaseItem parent = treePath.LastNode as BaseItem;
                if (parent != null)
                {                 
                    // The same key is built when the list is stored below: vendor "V" and name "G"
                    // give "V-G", and an empty vendor gives "-G".
                    if (_cache.ContainsKey(parent.Vendor+"-"+parent.Name))
                    {
                        items = _cache[parent.Vendor+"-"+parent.Name];
                    }
                    else
                    {
                        items = new List<BaseItem>();

                        //check xml cache
                        string cacheDirectory = GlobalVar.GetConfigDirectory() + "Cache\\";
                        int deviceCnt = 0;
						try{
	                        if (!Directory.Exists(cacheDirectory))
	                        {
	                            Directory.CreateDirectory(cacheDirectory);
	                        }

	                        string filename = cacheDirectory + "EthercatDeviceCache.xml";
	                        XmlDocument doc = new XmlDocument();
	                        

	                        // As in the root branch, a missing file is created empty and no
	                        // devices are returned.
	                        if (!File.Exists(filename))
	                        {//if not exist
	                            //CreateXMLHead
	                            XmlNode node = doc.CreateXmlDeclaration("1.0", "utf-8", "");
	                            doc.AppendChild(node);
	                            XmlNode slaveDevicesNode = doc.CreateElement("DeviceCacheDescription");
	                            doc.AppendChild(slaveDevicesNode);
	                            doc.Save(filename); 
	                        }else{//if already exist

	                            doc.Load(filename);
	                            XmlNode descriptionNode = doc.SelectSingleNode("DeviceCacheDescription");
	                            XmlNodeList deviceNodeList = doc.SelectSingleNode("//DeviceCacheDescription").ChildNodes;

	                            //info need to be filled
	                            string currentDeviceName = "";
	                            string currentVenderId = "";
	                            string currentDeviceType = "";
	                            string currentDeviceVersion = "";
	                            string currentFileDescription = "";
	                            string currentFilePath = "";
	                            string currentVendor = "";
	                            string currentNameLcId = "";
	                            
	                            ItemChoiceType5 type = ItemChoiceType5.ImageData16x14;
	                            object imagedata = null;
	                            Image GroupImage = null;
	                            foreach (XmlNode deviceNode in deviceNodeList) {
	                                 //for each xml description
	                                 XmlElement deviceElement = (XmlElement)deviceNode;
	                                 if (deviceNode.HasChildNodes){
	                                     foreach (XmlNode deviceItemANode in deviceNode.ChildNodes) {
	                                         if (deviceItemANode.Name.Equals("Files") && deviceItemANode.HasChildNodes) {
	                                             //load xml path and description first
	                                             foreach (XmlNode deviceANode in deviceItemANode.ChildNodes) {
	                                                 if (deviceANode.Name.Equals("LocalFile")) {
	                                                     //GetText
	                                                     currentFilePath = deviceANode.InnerText;
	                                                 }
	                                                 if(deviceANode.Name.Equals("NameLcId")) {
		                                                  currentNameLcId = deviceANode.InnerText;
	                                             	 }
	                                             }
	                                         }
	                                         // A Device element is scanned twice: first
	                                         // DeviceIdentification supplies type, vendor id and
	                                         // version, then DeviceInfo supplies name,
	                                         // description, vendor and image.
	                                         if (deviceItemANode.Name.Equals("Device") && deviceItemANode.HasChildNodes) {
	                                             foreach (XmlNode deviceANode in deviceItemANode.ChildNodes) {
		                                             if(deviceANode.Name.Equals("DeviceIdentification")){
		                                                 if (deviceANode.HasChildNodes) {
		                                                     foreach (XmlNode n3 in deviceANode.ChildNodes) {
		                                                     	n3.Name.Equals("Type");
		                                                     	if (n3.Name.Equals("Id")) {
		                                                         	currentDeviceType = n3.InnerText;
		                                                     	}
		                                                     	if (n3.Name.Equals("VenderId")) {
		                                                         	currentVenderId = n3.InnerText;
		                                                         	// A decimal vendor id becomes lower-case hex with a
		                                                         	// "#x" prefix, so "4660" becomes "#x1234". A value
		                                                         	// that already contains "#x" is kept, and a
		                                                         	// non-numeric one makes int.Parse throw
		                                                         	// FormatException.
		                                                         	if (!currentVenderId.Contains("#x")) {
		                                                            	currentVenderId = "#x" + int.Parse(currentVenderId).ToString("x");
		                                                         	}
		                                                     	}
		                                                  		if (n3.Name.Equals("Version")) {
		                                                        	currentDeviceVersion = n3.InnerText;
		                                                     	}
		                                                     }
		                                                 }
		                                                 deviceCnt++;
		                                             }
	                                             }
	                                             foreach (XmlNode deviceANode in deviceItemANode.ChildNodes) {
	                                             //DeviceInfo
		                                             if(deviceANode.Name.Equals("DeviceInfo")){
			                                             if (deviceANode.HasChildNodes) {
			                                                 foreach (XmlNode xn in deviceANode.ChildNodes) {
			                                                     if (xn.Name.Equals("Name")) {
			                                                     	currentDeviceName = xn.InnerText;
			                                                     }
			                                                     xn.Name.Equals("Id");
			                                                     if (xn.Name.Equals("Description")) {
			                                                         currentFileDescription = xn.InnerText;
			                                                     }
			                                                     // This vendor comes from DeviceInfo, while the
			                                                     // root's vendor came from the Files element. Both
			                                                     // must hold the same text for the device to be
			                                                     // listed.
			                                                     if (xn.Name.Equals("Vendor")) {
			                                                         currentVendor = xn.InnerText;
			                                                     }
			                                                     if (!xn.Name.Equals("DefaultInstanceName")) {
			                                                         if (xn.Name.Equals("Image16x14")) { 
			                                                             type = ItemChoiceType5.Image16x14;
			                                                             imagedata = xn.InnerText;
			                                                         } else if (xn.Name.Equals("ImageFile16x14")) {
			                                                             type = ItemChoiceType5.ImageFile16x14;
			                                                             imagedata = xn.InnerText;
			                                                         } else if (xn.Name.Equals("ImageData16x14")) {
			                                                             type = ItemChoiceType5.ImageData16x14;                                                                                          string haxstring = xn.InnerText;
			                                                             // Same two-characters-per-byte hex decode as for the
			                                                             // root icons.
			                                                             if (haxstring != "") {
			                                                             string[] sInput = new string[haxstring.Length / 2];                                                                                         byte[] bOutput = new byte[sInput.Length];
			                                                                 for (int i = 0; i < sInput.Length; i++) {                                                                                       sInput[i] = haxstring.Substring(2 * i, 2);                                                                                         bOutput[i] = Convert.ToByte(sInput[i], 16);
			                                                                 }
			                                                                 imagedata = bOutput;
			                                                             }
			                                                         }
			                                                     }
			                                                 }
			                                             }
		                                             }
	                                             }
	                                         
												// A FolderItem is built for each Device element
												// whose group name and vendor equal the expanded
												// root's Name and Vendor. Device elements of other
												// groups are read and then dropped.
												if(parent.Name==currentNameLcId && parent.Vendor == currentVendor){						 
		                                             if (imagedata != null) {
		                                                 GroupImage = GlobalVar.GetImage(type, imagedata);
		                                             }
		                                           // FolderItem uses its green icon when GroupImage is
		                                           // null.
		                                           FolderItem _node = new FolderItem(GroupImage, currentFilePath, currentNameLcId, currentDeviceName, currentDeviceType, currentVendor, currentVenderId, currentDeviceVersion, currentFileDescription, parent, this);
		                                             items.Add(_node);
	                                             }
	                                         }
	                                     }
	                                 }       
	                            }
	                        }

	                        //save cache when query needed
	                        doc.Save(filename);
                        	}catch (IOException) {
                        		return null;//no device
                        	} 

                        // Stored only after a successful read, so an IOException above leaves
                        // nothing cached and the next expansion reads the file again.
                        _cache.Add(parent.Vendor+"-"+parent.Name, items);                        
						// New device items are queued, and the worker is started only when it is
						// not already running; a busy worker is not restarted for this batch.
						_itemsToRead.AddRange(items);
                        if (!this._worker.IsBusy)
                            this._worker.RunWorkerAsync();                        
                    }
                }
            }

            return items;
        }

        /// <summary>
        /// Only FolderItem nodes are leaves; RootItem nodes report children.
        /// </summary>
        public bool IsLeaf(TreePath treePath)
        {
            return treePath.LastNode is FolderItem;
        }
    }

    /// <summary>
    /// Common data for both tree levels: a root sets Icon, LocalFile, Name, Vendor and Owner, while
    /// a device item sets every field including Parent. Strings start as "", so checks such as
    /// Vendor == "" work on items that never set them.
    /// </summary>
    public abstract class BaseItem
    {
        private Image _icon;
        private string _localfile = "";
        private string _namelcid = "";
        private string _name = "";
        private string _vendor = "";
        private string _vendorid = "";
        private string _id = "";
        private string _version = "";
        private string _description = "";
        private BaseItem _parent;
        private SlaveBrowserModel _owner;

        protected BaseItem()
        {
        }

        /// <summary>
        /// Gets or sets the icon.
        /// </summary>
        /// <value>
        /// The icon.
        /// </value>
        public Image Icon
        {
            get { return this._icon; }
            set { this._icon = value; }
        }

        public string LocalFile
        {
            get { return this._localfile; }
            set { this._localfile = value; }
        }

        public string NameLcId
        {
            get { return this._namelcid; }
            set { this._namelcid = value; }
        }

        public string Name
        {
            get { return this._name; }
            set { this._name = value; }
        }

        public string Vendor
        {
            get { return this._vendor; }
            set { this._vendor = value; }
        }

        public string VendorId
        {
            get { return this._vendorid; }
            set { this._vendorid = value; }
        }

        public string Id
        {
            get { return this._id; }
            set { this._id = value; }
        }

        public string Version
        {
            get { return this._version; }
            set { this._version = value; }
        }

        public string Description
        {
            get { return this._description; }
            set { this._description = value; }
        }

        public BaseItem Parent
        {
            get { return this._parent; }
            set { this._parent = value; }
        }

        public SlaveBrowserModel Owner
        {
            get { return this._owner; }
            set { this._owner = value; }
        }


        /// <summary>
        /// Returns Name, which is the group name for a RootItem and the device name for a
        /// FolderItem.
        /// </summary>
        public override string ToString()
        {
            return this._name;
        }
    }

    public class RootItem : BaseItem
    {
        /// <summary>
        /// name receives the group's NameLcId text but is stored only in Name. A null icon selects
        /// the built-in file resource.
        /// </summary>
        public RootItem(Image icon, string localfile, string name, string vendor, SlaveBrowserModel owner)
        {
            if (icon == null)
            {
                this.Icon = EthercatTool.Properties.Resources.file;
            }
            else
            {
                this.Icon = icon;
            }
            this.Name = name;
            this.Vendor = vendor;
            this.Owner = owner;
            this.LocalFile = localfile;

        }
    }
    public class FolderItem : BaseItem
    {
        /// <summary>
        /// A null icon selects the built-in green resource.
        /// </summary>
        public FolderItem(Image icon, string localfile, string namelcid, string name, string id, string vendor, string vendorid, string version, string description, BaseItem parent, SlaveBrowserModel owner)
        {
            if (icon == null)
            {
                this.Icon = EthercatTool.Properties.Resources.green;
            }
            else
            {
                this.Icon = icon;
            }
            this.LocalFile = localfile;
            this.NameLcId = namelcid;
            this.Name = name;
            this.Id = id;
            this.Parent = parent;
            this.Owner = owner;
            this.Vendor = vendor;
            this.VendorId = vendorid;
            this.Version = version;
            this.Description = description;

            // parent is dereferenced here, so it must not be null. An empty parent Vendor is
            // filled from this device's vendor.
            if (parent.Vendor == "") {
                 parent.Vendor = vendor;
            }
        }
    }
    
}
