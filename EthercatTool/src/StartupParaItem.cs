/*
 * Holds the data for one row of the startup parameter tree. An abstract base carries plain
 * properties for the indices, name, access flag, type, bit size, default text and a 100-slot
 * enumeration table, and two concrete rows build on it. StartupParaRootItem describes a dictionary
 * object at subindex 00. StartupParaFolderItem describes one writable subindex and copies its
 * Parentindex from the root item it sits under, so the root item must exist first. Both keep a
 * link to the StartupParaBrowserModel that created them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EthercatTool.EtherCAT.ESI;

namespace EthercatTool
{
    public abstract class StartupParaItem
    {
        #region Declaration

        String _index = "";
        String _parentindex = "";
        String _subindex = "";
        String _name = "";
        String _flags = "";
        String _type = "";
        String _default = "";

        /// <summary>
        /// Each item gets its own 100-slot table; SdoEnumNum says how many leading slots are
        /// filled.
        /// </summary>
        sdoValueEnum[] _sdovalueenum = new sdoValueEnum[100];
        int _sdoenumnum = 0;

        // Property
        int _startuoparaindex;
        Byte[] _data;
        int _bitsize;

        StartupParaItem _startupparent;
        StartupParaBrowserModel _startupowner;
        #endregion

        #region Properties

        public sdoValueEnum[] SdoValueEnum
        {
            get { return this._sdovalueenum; }
            set { this._sdovalueenum = value; }
        }

        public int SdoEnumNum
        {
            get { return this._sdoenumnum; }
            set { this._sdoenumnum = value; }
        }

        /// <summary>
        /// The object's position in its dictionary's Objects array; root items set it, and the
        /// model reads it back when expanding them. Folder items leave it at 0.
        /// </summary>
        public int Startuoparaindex
        {
            get { return _startuoparaindex; }
            set { _startuoparaindex = value; }
        }

        public Byte[] Data
        {
            get { return _data; }
            set { _data = value; }
        }

        public String Index
        {
            get { return _index; }
            set { _index = value; }
        }

        public String Parentindex
        {
            get { return _parentindex; }
            set { _parentindex = value; }
        }

        public String Subindex
        {
            get { return _subindex; }
            set { _subindex = value; }
        }

        public String Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public String Flags
        {
            get { return _flags; }
            set { _flags = value; }
        }

        public String Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public int Bitsize
        {
            get { return _bitsize; }
            set { _bitsize = value; }
        }

        public String Default
        {
            get { return _default; }
            set { _default = value; }
        }

        public StartupParaItem StartupParent
        {
            get { return _startupparent; }
            set { _startupparent = value; }
        }
        public StartupParaBrowserModel StartupOwner
        {
            get { return _startupowner; }
            set { _startupowner = value; }
        }

        #endregion

        /// <summary>
        /// Any code that turns an item into a string gets its name.
        /// </summary>
        public override string ToString()
        {
            return _name;
        }
    }

    public class StartupParaRootItem : StartupParaItem
    {
        public StartupParaRootItem(String index, String name, int paraindex, String flag, String type, String value, int bitsize, StartupParaBrowserModel owner)
        {
            // The first two characters of the ESI index text are dropped: "#x1018" gives
            // Parentindex "1018" and Index "16#1018:16#00".
            this.Parentindex = (index.Remove(0, 2));
            this.Subindex = "16#00";
            this.Index = "16#"+ index.Remove(0, 2) + ":16#00";
            this.StartupOwner = owner;

            this.Name = name;
            this.Flags = flag;
            this.Type = type;
            this.Default = value;
            this.Bitsize = bitsize;
            this.Startuoparaindex = paraindex;
        }

    }

    public class StartupParaFolderItem : StartupParaItem
    {
        public StartupParaFolderItem(String index, String name, String flags, String type, int bitsize, String defaults, int enumnum, String[] text, int[] value, 
            StartupParaItem parent, StartupParaBrowserModel owner)
        {
            // A null index becomes subindex 0. The number is written as upper-case hex padded to
            // two digits, so 10 gives "16#0A"; Index and Subindex hold the same text.
            int xx = 0;
            if (index != null)
            {
                xx = int.Parse(index);
            }
            this.Index = "16#" + Convert.ToString(xx, 16).ToUpper().PadLeft(2, '0');
            this.Subindex = "16#" + Convert.ToString(xx, 16).ToUpper().PadLeft(2, '0');
            this.Name = name;
            this.Flags = flags;
            this.Type = type;
            this.Bitsize = bitsize;
            this.Default = defaults;
            // parent must not be null; its Parentindex ties this subindex to its object.
            this.Parentindex = parent.Parentindex;
            this.StartupParent = parent;
            this.StartupOwner = owner;
            this.SdoEnumNum = enumnum;
            // enumnum must not exceed 100 or the lengths of text and value, or the loop runs past
            // an array end.
            for (int i = 0; i < enumnum; i++)
            {
                this.SdoValueEnum[i].text = text[i];
                this.SdoValueEnum[i].value = value[i];
            }
        }
    }

}
