/*
 * Holds the fields of one CoE parameter entry for a tree browser: index, name, flag, data type,
 * raw bytes, bit size, PDO mapping, current and default value, plus links to a parent item and the
 * owning browser model. CoeParaRootItem's constructor builds the display strings from the raw
 * index and value text it is given.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Aga.Controls.Tree.NodeControls;
using System.Windows.Forms;

namespace EthercatTool
{
    public abstract class CoeParaItem
    {
        int _sdoenumnum;
        /// <summary>
        /// Starts with 100 slots, and the setter swaps in a whole new array.
        /// </summary>
        sdoValueEnum[] _sdovalueenum = new sdoValueEnum[100];
        int _coeparaindex;
        String _coeindex = "";
        String _parentindex = "";
        String _coename = "";
        String _coeflag="";
        String _type = "";
        byte[] _data;
        int _bitsize;
        String _pdoMapping = "";
        CoeParaItem _coeparent;
        CoeParaBrowserModel _coeowner;
        String _coevalue = "";
        String _coeDefault = "";

        protected CoeParaItem()
        {
        }

        public sdoValueEnum[] SdoValueEnum
        {
            get { return _sdovalueenum; }
            set { _sdovalueenum = value; }
        }
        public int SdoEnumNum
        {
            get { return _sdoenumnum; }
            set { _sdoenumnum = value; }
        }
        public int Coeparaindex
        {
            get { return _coeparaindex; }
            set { _coeparaindex = value; }
        }

        public byte[] Data
        {
            get { return _data; }
            set { _data = value; }
        }

        public String Coeindex
        {
            get { return _coeindex; }
            set { _coeindex = value; }
        }
        public String Parentindex
        {
            get { return _parentindex; }
            set { _parentindex = value; }
        }   
        public String Coename
        {
            get { return _coename; }
            set { _coename = value; }
        }
        public String Coeflag
        {
            get { return _coeflag; }
            set { _coeflag = value; }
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
        public string PdoMapping
        {
            get { return _pdoMapping; }
            set { _pdoMapping = value; }
        }
      
        public String Coevalue
        {
            get { return _coevalue; }
            set { _coevalue = value; }
        }
        public String Coedefault
        {
            get { return _coeDefault; }
            set { _coeDefault = value; }
        }
       
        public CoeParaItem CoeParent
        {
            get { return _coeparent; }
            set { _coeparent = value; }
        }
        public CoeParaBrowserModel CoeOwner
        {
            get { return _coeowner; }
            set { _coeowner = value; }
        }
        /// <summary>
        /// Text shown for the item is its Coename, so anything that renders it through ToString
        /// displays the name.
        /// </summary>
        public override String ToString()
        {
            return _coename;
        }
    }

    public class CoeParaRootItem : CoeParaItem
    {
        /// <summary>
        /// Coedefault keeps the raw value text, while Coevalue gets a display form that depends on
        /// datatype.
        /// </summary>
        public CoeParaRootItem(String index, String name, int paraindex, string coetype, String datatype, String value, int bitsize, String pdoMapping, CoeParaBrowserModel owner)
        {
            int int_index = 0;
            if (index != null)
            {
                // The first two characters are dropped and the rest is read as hex; an index such
                // as 0x1000 gives 4096.
                int_index = Convert.ToInt32("0x" + index.Remove(0, 2), 16);
            }
         
            // Display form uses the same digits behind a 16# prefix, so 0x1000 becomes 16#1000.
            this.Coeindex = "16#" + index.Remove(0,2 ) ;
        
            this.Coeparaindex = int_index;
            this.CoeOwner = owner;
            this.Coename = name;
            this.Coeflag = coetype;
            this.Type = datatype;
            this.Coedefault = value;
            if (value != "")
            {
                try
                {
                    // Values are read past their first three characters: for BOOL only "0" gives
                    // False, and any other type appends the decimal, so 16#1F becomes 16#1F(31).
                    if (datatype.IndexOf("STRING") != -1)
                        this.Coevalue = value;
                    else if (datatype == "BOOL")
                        this.Coevalue = (value.Remove(0, 3) == "0") ? Boolean.FalseString : Boolean.TrueString;

                    else
                        this.Coevalue = value + "(" + Convert.ToInt64(value.Remove(0, 3), 16).ToString() + ")";
                }
                catch (Exception ex)
                {
                    // Text that cannot be parsed as hex is kept unchanged as the display value.
                    this.Coevalue = value;
                }
            }
            else
            {
                this.Coevalue = value;
            }
            this.Bitsize = bitsize;
            this.PdoMapping = pdoMapping;
           
            // Coeparaindex ends up as paraindex, replacing the number parsed from the index above.
            this.Coeparaindex = paraindex;
        }
    }
}
