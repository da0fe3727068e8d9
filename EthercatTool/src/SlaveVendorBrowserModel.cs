/*
 * Builds a three-level device tree of vendor, group and device from the same XML cache file. For
 * the empty path, AnalysisXMLVendor reads every Files entry into a map from vendor item to its
 * group items, and the vendor keys become the top level. A vendor's children are taken from that
 * map, while a group's children are read from the file on every expansion as
 * SimpleDeviceRepositoryItem leaves. Only the top-level list is cached, so vendors and groups
 * reflect the file as first read, while device lists reflect it each time. A missing cache file is
 * created empty and yields no items.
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
using System.Text.RegularExpressions;

namespace EthercatTool
{
  
    public class SlaveVendorBrowserModel : ITreeModel
    
    {     

        public event EventHandler<TreeModelEventArgs> NodesChanged;
        public event EventHandler<TreeModelEventArgs> NodesInserted;
        public event EventHandler<TreeModelEventArgs> NodesRemoved;
        public event EventHandler<TreePathEventArgs> StructureChanged;
        private BackgroundWorker _worker;

        /// <summary>
        /// Only the "ROOT" entry is ever stored here; vendor and group children are rebuilt on each
        /// call.
        /// </summary>
        private Dictionary<string, List<BaseDeviceRepositoryItem>> _cache = new Dictionary<string, List<BaseDeviceRepositoryItem>>();
        private List<BaseDeviceRepositoryItem> _itemsToRead;
		/// <summary>
		/// Keys are compared by reference, since the item classes do not override Equals or
		/// GetHashCode. AnalysisXMLVendor therefore keeps a separate list of vendor strings to add
		/// one key per vendor; each value lists that vendor's groups without duplicate names.
		/// </summary>
		private Dictionary<VendorDeviceRepositoryItem,List<GroupDeviceRepositoryItem>> itemsVendorGroup=new Dictionary<VendorDeviceRepositoryItem, List<GroupDeviceRepositoryItem>>();

        public SlaveVendorBrowserModel()
        {
            this._itemsToRead = new List<BaseDeviceRepositoryItem>();
            this._worker = new BackgroundWorker();
            this._worker.WorkerReportsProgress = true;
        }

        /// <summary>
        /// Returns vendors for the empty path, the groups of a vendor node, or the devices of a
        /// group node. Any other last node gives null, and so does an IOException while reading
        /// devices.
        /// </summary>
        public IEnumerable GetChildren(TreePath treePath)
        {
		List<BaseDeviceRepositoryItem> items = null;
		if(treePath.IsEmpty())
		{
		//Root children
		if(_cache.ContainsKey("ROOT")) 
		{
		items = _cache["ROOT"];
		}
		else
		{
		items=new List<BaseDeviceRepositoryItem>();
		this._cache.Add("ROOT", items);
		
		//Vendor
		AnalysisXMLVendor();
		// The vendor map is filled only on this first root request, because the root list is
		// cached afterwards.
		foreach(VendorDeviceRepositoryItem key in itemsVendorGroup.Keys){
		items.Add(key);
		}
		}

		}
		else
		{
		VendorDeviceRepositoryItem rootItem = treePath.LastNode as VendorDeviceRepositoryItem;
		if(rootItem != null)
		{//Group Under Vendor

		items=new List<BaseDeviceRepositoryItem>();
		foreach(KeyValuePair<VendorDeviceRepositoryItem,List<GroupDeviceRepositoryItem>> kv in  itemsVendorGroup){//Go Through List
		// A vendor item's Name and Vendor both hold the vendor string, so this selects that
		// vendor's group list and copies it into a new list.
		if(kv.Key.Vendor==rootItem.Name){//Select
		items.AddRange(kv.Value);//Add 
		}
		}
		}
		else{
		GroupDeviceRepositoryItem parent = treePath.LastNode as GroupDeviceRepositoryItem;
		//Device Under Group
		if(parent!=null)
		{
		VendorDeviceRepositoryItem parentVendor = parent.Parent as VendorDeviceRepositoryItem;
		items=new List<BaseDeviceRepositoryItem>();



		string cacheDirectory = GlobalVar.GetConfigDirectory()+"Cache"+"\\";

		int deviceCnt = 0;
		try{
		if(!Directory.Exists(cacheDirectory))
		{
		Directory.CreateDirectory(cacheDirectory);
		}
		string filename=cacheDirectory+"EthercatDeviceCache.xml";
		XmlDocument doc=new XmlDocument();

		
		// A missing file is created empty, as in AnalysisXMLVendor, and no devices are returned.
		if (!File.Exists(filename))
		{//if not exist
		//CreateXMLHead
		XmlNode node=doc.CreateXmlDeclaration("1.0","utf-8","");
		doc.AppendChild(node);
		XmlNode slaveDevicesNode=doc.CreateElement("DeviceCacheDescription");
		doc.AppendChild(slaveDevicesNode);
		doc.Save(filename); 
		}else{//if already exist

		doc.Load(filename);
		XmlNode descriptionNode= doc.SelectSingleNode("DeviceCacheDescription");
		XmlNodeList deviceNodeList = doc.SelectSingleNode("//DeviceCacheDescription").ChildNodes;

		//info need to be filled
		string currentDeviceName="";
		string currentVenderId="";
		string currentDeviceType="";
		string currentDeviceVersion="";
		string currentFileDescription="";
		string currentFilePath="";
		string currentVendor="";
		string currentNameLcId="";

		ItemChoiceType5 type = ItemChoiceType5.ImageData16x14;
		object imagedata = null;
		Image GroupImage = null;
		foreach (XmlNode deviceNode in deviceNodeList) {
		//for each xml description
		XmlElement deviceElement = (XmlElement)deviceNode;
		if (deviceNode.HasChildNodes){
		foreach (XmlNode deviceItemANode in deviceNode.ChildNodes) {
		if (deviceItemANode.Name.Equals("Files") && deviceItemANode.HasChildNodes)
		{
		//load xml path and description first
		foreach (XmlNode deviceANode in deviceItemANode.ChildNodes)
		{
		if (deviceANode.Name.Equals("LocalFile")){
		//GetText
		currentFilePath = deviceANode.InnerText;
		}
		if(deviceANode.Name.Equals("NameLcId")){
		currentNameLcId = deviceANode.InnerText;
		}
		}
		}
		if (deviceItemANode.Name.Equals("Device") && deviceItemANode.HasChildNodes)
		{
		foreach (XmlNode deviceANode in deviceItemANode.ChildNodes)
		{
		if(deviceANode.Name.Equals("DeviceIdentification"))
		{
		if (deviceANode.HasChildNodes)
		{
		foreach (XmlNode n3 in deviceANode.ChildNodes)
		{
		n3.Name.Equals("Type");
		if (n3.Name.Equals("Id")) {
		currentDeviceType = n3.InnerText;
		}
		if (n3.Name.Equals("VenderId")) {
		currentVenderId = n3.InnerText;
		if (!currentVenderId.Contains("#x")) {
		// Decimal ids become "#x" hex here too: "4660" gives "#x1234".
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
		foreach (XmlNode deviceANode in deviceItemANode.ChildNodes)
		{
		//DeviceInfo
		if(deviceANode.Name.Equals("DeviceInfo"))
		{
		if (deviceANode.HasChildNodes)
		{
		foreach (XmlNode xn in deviceANode.ChildNodes)
		{
		if (xn.Name.Equals("Name")) {
		// Tabs and newlines inside a device name are removed, so "A\n\tB" becomes "AB"; spaces and
		// carriage returns stay.
		if (xn.InnerText.Contains("\t") || xn.InnerText.Contains("\n")) { 
		currentDeviceName = Regex.Replace(xn.InnerText, @"[\n\t]", ""); 
		} else {
		currentDeviceName = xn.InnerText;
		}
		}
		xn.Name.Equals("Id");
		if (xn.Name.Equals("Description")) {
		currentFileDescription = xn.InnerText;
		}
		if (xn.Name.Equals("Vendor")) {
		currentVendor = xn.InnerText;
		}
		if (!xn.Name.Equals("DefaultInstanceName")) {
		if (xn.Name.Equals("Image16x14")) { 
		type = ItemChoiceType5.Image16x14;
		imagedata = xn.InnerText;
		}
		else if(xn.Name.Equals("ImageFile16x14"))
		{
		type = ItemChoiceType5.ImageFile16x14;
		imagedata = xn.InnerText;
		}
		else if(xn.Name.Equals("ImageData16x14"))
		{type = ItemChoiceType5.ImageData16x14;											string haxstring = xn.InnerText;
		// Two hex characters per byte as for the vendor icons; an odd last character is dropped.
		if(haxstring!=""){
		string[] sInput = new string[haxstring.Length / 2];											byte[] bOutput = new byte[sInput.Length];
		for (int i = 0; i < sInput.Length; i++)
		{										sInput[i] = haxstring.Substring(2 * i, 2);											bOutput[i] = Convert.ToByte(sInput[i], 16);
		}
		imagedata = bOutput;
		}
		}
		}
		}
		}
		}
		}
		// Only devices whose Files NameLcId and DeviceInfo vendor equal the group's Name and
		// Vendor are listed.
		if(parent.Name==currentNameLcId && parent.Vendor == currentVendor)
		{
		if (imagedata != null) {
		GroupImage = GlobalVar.GetImage(type, imagedata);
		}
		// The expanded group node becomes the device's Parent.
		SimpleDeviceRepositoryItem _node = new SimpleDeviceRepositoryItem(GroupImage, currentFilePath, currentNameLcId, currentDeviceName, currentDeviceType, currentVendor, currentVenderId, currentDeviceVersion, currentFileDescription, parent,this);
		items.Add(_node);
		}
		}
		}
		}       
		}
		}
		 
		//save cache when query needed
		doc.Save(filename);
		}catch (IOException){
		return null;//no device
		}
				
		} 
		}
		}


            return items;
            
        }

        /// <summary>
        /// Only device items are leaves; vendor and group nodes report children.
        /// </summary>
        public bool IsLeaf(TreePath treePath)
        {
            return treePath.LastNode is SimpleDeviceRepositoryItem;
        }

        
       
      

       

		/// <summary>
		/// Rebuilds itemsVendorGroup from every Files element in the cache file. A vendor seen for
		/// the first time gets a VendorDeviceRepositoryItem with the current path and icon. Each
		/// new group name under that vendor gets a GroupDeviceRepositoryItem with a null parent. An
		/// IOException ends the scan silently, keeping whatever was added so far.
		/// </summary>
		private void AnalysisXMLVendor()
		{
		List<string> vendorCnt=new List<string>();
		// Cleared first so that a repeated scan does not keep keys from an earlier one.
		itemsVendorGroup.Clear();
		string cacheDirectory=GlobalVar.GetConfigDirectory()+"Cache"+"\\";
		try {
            if(!Directory.Exists(cacheDirectory))
                Directory.CreateDirectory(cacheDirectory);
            string cacheFileDirectory = GlobalVar.GetConfigDirectory()+"Cache"+"\\"+"EsiFiles"+"\\";
            
            if (!Directory.Exists(cacheFileDirectory))
                Directory.CreateDirectory(cacheFileDirectory);
            string filename=cacheDirectory+"EthercatDeviceCache.xml";
            XmlDocument doc=new XmlDocument();
            if (!File.Exists(filename))
            {
                //CreateXMLHead
                XmlNode node=doc.CreateXmlDeclaration("1.0", "utf-8", "");
                doc.AppendChild(node);
                XmlNode slaveDevicesNode=doc.CreateElement("DeviceCacheDescription");
                doc.AppendChild(slaveDevicesNode);
                doc.Save(filename);

            }else{//if already exist
                //query all xml paths first
                doc.Load(filename);
                XmlNode descriptionNode = doc.SelectSingleNode("DeviceCacheDescription");
                XmlNodeList deviceNodeList = doc.SelectSingleNode("//DeviceCacheDescription").ChildNodes;

                //info need to be filled
                string currentpath="";
                string NameLcId = "";
                string[] currentEsiNameLCIdList = new string[10000];
                List<string> currentEsiNameList = new List<string>();
                string vendor="";
                
                ItemChoiceType5 type = ItemChoiceType5.ImageData16x14;
                object imagedata = null;
                Image GroupImage = null;
                foreach (XmlNode deviceNode in deviceNodeList) {
                     //for each xml description
                     XmlElement deviceElement = (XmlElement)deviceNode;
                     if (deviceNode.HasChildNodes) {
                         foreach (XmlNode deviceItemANode in deviceNode.ChildNodes) {
                             if (deviceItemANode.Name.Equals("Files")) {
                                 //load xml path and description first
                                 if (deviceItemANode.HasChildNodes) {
                                     foreach (XmlNode deviceANode in deviceItemANode.ChildNodes) {
                                         if (deviceANode.Name.Equals("LocalFile")) {
                                             //GetText
                                             currentpath = deviceANode.InnerText;
                                         } else if(deviceANode.Name.Equals("Vendor")) {
                                            vendor = deviceANode.InnerText;
                                         } else if(deviceANode.Name.Equals("Image16x14")) { 
                                             type = ItemChoiceType5.Image16x14;
                                             imagedata = deviceANode.InnerText;
                                         } else if (deviceANode.Name.Equals("ImageFile16x14")) {
                                             type = ItemChoiceType5.ImageFile16x14;
                                             imagedata = deviceANode.InnerText;
                                         } else if (deviceANode.Name.Equals("ImageData16x14")) {
                                             type = ItemChoiceType5.ImageData16x14;                                                                                    			string haxstring = deviceANode.InnerText;
                                             if (haxstring != "") {
                                              	string[] sInput = new string[haxstring.Length / 2];                                                                                         byte[] bOutput = new byte[sInput.Length];
                                                 for (int i = 0; i < sInput.Length; i++) {                                                                                       sInput[i] = haxstring.Substring(2 * i, 2);                                                                                         bOutput[i] = Convert.ToByte(sInput[i], 16);
                                                 }
                                                 imagedata = bOutput;
                                             }
                                         } else if (deviceANode.Name.Equals("NameLcId")) {
                                             NameLcId = deviceANode.InnerText;
                                         }
                                     }
                                 }
                                 if (imagedata != null) {
                                     GroupImage = GlobalVar.GetImage(type, imagedata);
                                 }
                                 // For example, entries for vendor "V" with groups "G1", "G1" and
                                 // "G2" give one vendor key and two groups. The vendor's icon is
                                 // the image in effect at its first entry, and an empty vendor
                                 // string also becomes a key.
                                 if (!vendorCnt.Contains(vendor)) {
                                     vendorCnt.Add(vendor);
                                     this.itemsVendorGroup.Add(new VendorDeviceRepositoryItem(GroupImage, currentpath, vendor,this),new List<GroupDeviceRepositoryItem>());
                                 }
                                 foreach (KeyValuePair<VendorDeviceRepositoryItem,List<GroupDeviceRepositoryItem>> kvs in this.itemsVendorGroup) {//Go Throught List
					                if(kvs.Key.Vendor==vendor){
					                	// Group names are compared only within this vendor's list,
					                	// so the same group name under two vendors yields two
					                	// groups.
					                	GroupDeviceRepositoryItem founded=kvs.Value.Find(m=>m.Name==NameLcId);
					                	if(founded==null){
					                			kvs.Value.Add(new GroupDeviceRepositoryItem(GroupImage,currentpath,NameLcId,vendor,null,this));
					              		}
					                    // Vendor keys are unique, so the scan stops at the first
					                    // match.
					                    break;//find,Break
					                 }
					              }
                             }
                         }
                     }
                }
            }
        } catch (IOException ) {

        }
    }
    }
}
