/*
 * Node classes for the combined PDO tree built by PdoParaBrowserModel: one root item per PDO and
 * one folder item per PDO entry. They share an abstract base holding the index text, name, flags,
 * data type, PDO position, parent and owning model. Both constructors build Index by joining the
 * index and the subindex with a colon.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Advantech.Motion;
using Aga.Controls.Tree;
using EthercatTool.EtherCAT.ESI;
using System.Xml.Serialization;

namespace EthercatTool
{
    public abstract class PdoItem
    {
        #region private and public members

        private string _index = "";
        public string Index
        {
            get
            {
                return _index;
            }
            set
            {
                _index = value;
            }
        }

        /// <summary>
        /// Position of the PDO in the slave's ENI ProcessData items; it is set only for root items
        /// and read when a root is expanded.
        /// </summary>
        private int _num;

        public int Num
        {
            get { return _num; }
            set { _num = value; }
        }

        private string _name = "";
        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        private string _flags = "";
        public string Flags
        {
            get
            {
                return _flags;
            }
            set
            {
                _flags = value;
            }
        }

        private string _type = "";
        public string Type
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
            }
        }

        private PdoItem _pdoparent;
        /// <summary>
        /// Gets or sets the element Parent that is the owner of this element.
        /// </summary>
        public PdoItem Pdoparent
        {
            get { return _pdoparent; }
            set { _pdoparent = value; }
        }

        private PdoParaBrowserModel _pdoowner;
        public PdoParaBrowserModel Pdoowner
        {
            get { return _pdoowner; }
            set { _pdoowner = value; }
        }

        #endregion
    }

    public class PdoRootItem : PdoItem
    {
        public PdoRootItem(int num, string index, string subindex, string name, PdoParaBrowserModel owner)
        {
            this.Num = num;
            // The model passes the subindex "16#00", so a root's Index reads like "16#1A00:16#00".
            this.Index = index + ":" + subindex;
            this.Name = name;
            this.Pdoowner = owner;
        }
    }

    public class PdoFolderItem : PdoItem
    {
        public PdoFolderItem(string index, string subindex, string name, string flags, string type, PdoItem parent, PdoParaBrowserModel owner)
        {
            // The subindex is normalised to at least two uppercase hex digits: "#x1a" becomes "1A"
            // and decimal "5" becomes "05". A non-numeric value throws FormatException, and an
            // empty one stays empty, which leaves a trailing colon.
            if (!string.IsNullOrEmpty(subindex))
            {
                if (subindex.Contains("#x"))
                {
                    subindex = Convert.ToInt32(subindex.Remove(0, 2), 16).ToString("X2");
                }
                else
                {
                    subindex = Convert.ToInt32(subindex).ToString("X2");
                }
            }

            this.Index = index + ":" + subindex;
            this.Name = name;
            Flags = flags;
            this.Type = type;
            this.Pdoparent = parent;
            this.Pdoowner = owner;
        }
    }
}
