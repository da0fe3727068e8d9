/*
 * Defines the node types of the vendor tree: a shared base holding display and device fields, plus
 * node kinds for vendor, group and device. Each constructor picks a built-in resource icon when
 * none is given and fills the fields the model later matches on. Name also serves as the string
 * form of every node.
 */
using System;
using System.Drawing;

namespace EthercatTool
{
    /// <summary>
    /// All strings start as "", so the model's equality checks and Vendor == "" tests see an empty
    /// string rather than null for fields never set.
    /// </summary>
    public abstract class BaseDeviceRepositoryItem
    {
        public Image Icon { get; set; }

        public string LocalFile { get; set; }="";
        public string NameLcId { get; set; }="";
        public string Name { get; set; }="";
        public string Vendor { get; set; }="";
        public string VendorId { get; set; }="";
        public string Id { get; set; }="";
        public string Version { get; set; }="";

        public string Description { get; set; }="";
        public BaseDeviceRepositoryItem Parent { get; set; }
        public SlaveVendorBrowserModel Owner { get; set; }


        public override string ToString()
        {
            return this.Name;
        }
    }

    public class VendorDeviceRepositoryItem : BaseDeviceRepositoryItem
    {
        /// <summary>
        /// Name and Vendor both receive the vendor string, because the vendor-level lookup compares
        /// a map key's Vendor with the expanded node's Name.
        /// </summary>
        public VendorDeviceRepositoryItem(Image icon, string localfile, string vendor, SlaveVendorBrowserModel owner)
        {
            if (icon == null)
            {
                this.Icon = EthercatTool.Properties.Resources.file;
            }
            else
            {
                this.Icon = icon;
            }
            this.Name = vendor;
            this.Vendor = vendor;
            this.Owner = owner;
            this.LocalFile = localfile;

        }
    }
    public class GroupDeviceRepositoryItem : BaseDeviceRepositoryItem
    {
        /// <summary>
        /// Name and NameLcId both receive the group name, which the device lookup compares with
        /// each entry's NameLcId. parent may be null, as the vendor scan passes it.
        /// </summary>
        public GroupDeviceRepositoryItem(Image icon, string localfile, string group, string vendor, BaseDeviceRepositoryItem parent, SlaveVendorBrowserModel owner)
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
            this.Name = group;
            this.NameLcId = group;
            this.Vendor = vendor;
            this.Parent = parent;
            this.Owner = owner;
            if (parent!=null && parent.Vendor == "") { 
                parent.Vendor = vendor; 
            }
        }
    }
    public class SimpleDeviceRepositoryItem : BaseDeviceRepositoryItem
    {
        /// <summary>
        /// Unlike the group constructor, this one dereferences parent without a check, so parent
        /// must not be null. An empty parent Vendor takes this device's vendor.
        /// </summary>
        public SimpleDeviceRepositoryItem(Image icon, string localfile, string namelcid, string name, string id, string vendor, string vendorid, string version, string description, BaseDeviceRepositoryItem parent, SlaveVendorBrowserModel owner)
        {
            if (icon==null) {
                this.Icon = EthercatTool.Properties.Resources.green;
            } else {
                this.Icon = icon;
            }
            this.LocalFile = localfile;
            this.NameLcId = namelcid;
            this.Name = name;
            this.Id = id;
            this.Vendor = vendor;
            this.VendorId = vendorid;
            this.Version = version;
            this.Description = description;
            this.Parent = parent;
            this.Owner = owner;
            if(parent.Vendor == "" ) { 
                 parent.Vendor = vendor;
            }
        }
    }
}
