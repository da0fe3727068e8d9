/*
 * Node classes for the output (RxPdo) tree built by OutputPdoParaBrowserModel: one root item per
 * PDO and one folder item per entry. They share an abstract base that holds the name, data type,
 * formatted index, PDO position and owning model. A fixed item whose exclude list is null stays
 * checked whatever is assigned. Folder items take Fix and Checked from their parent when they are
 * created.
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
    public abstract class OutputPdoItem
    {
        #region private and public members
        private bool _fix;
        /// <summary>
        /// Gets if the element is fixed (it can't be deleted).
        /// </summary>
        public bool Fix
        {
            get { return _fix; }
            set { _fix = value; }
        }

        private bool _checked;
        /// <summary>
        /// Gets or sets whether the element is checked.
        /// </summary>
        public bool Checked
        {
            get
            {
                return _checked;
            }
            // Assigning false to a fixed item with a null Exclude is ignored; any non-null exclude
            // array, empty or not, lets the value through.
            set
            {
                if (_fix && _exclude == null)
                {
                    _checked = true;
                }
                else
                {
                    _checked = value;
                }
            }
        }

        /// <summary>
        /// Non-null by default, so the pinning rule applies only once Exclude has been set to null.
        /// </summary>
        private string[] _exclude = new string[1000];
        /// <summary>
        /// Gets or sets the indexes of the PDOs excluded by this element.
        /// </summary>
        public string[] Exclude
        {
            get
            {
                return _exclude;
            }
            set
            {
                _exclude = value;
            }
        }

        private string _outputname = "";
        /// <summary>
        /// 名称
        /// </summary>
        public string OutputName
        {
            get
            {
                return _outputname;
            }
            set
            {
                _outputname = value;
            }
        }

        private string _outputtype = "";
        public string OutputType
        {
            get
            {
                return _outputtype;
            }
            set
            {
                _outputtype = value;
            }
        }

        private string _outputindex = "";
        public string OutputIndex
        {
            get
            {
                return _outputindex;
            }
            set
            {
                _outputindex = value;
            }
        }

        /// <summary>
        /// Index of the PDO in the slave's ENI ProcessData items; GetChildren uses it to list this
        /// PDO's entries.
        /// </summary>
        private int _outputnum;

        public int OutputNum
        {
            get { return _outputnum; }
            set { _outputnum = value; }
        }

        private OutputPdoItem _outputparent;
        /// <summary>
        /// Gets or sets the element Parent that is the owner of this element.
        /// </summary>
        public OutputPdoItem OutputParent
        {
            get { return _outputparent; }
            set { _outputparent = value; }
        }

        private OutputPdoParaBrowserModel _outputowner;
        public OutputPdoParaBrowserModel OutputOwner
        {
            get { return _outputowner; }
            set { _outputowner = value; }
        }


        /// <summary>
        /// The tree displays this name, for example "16#1600 Outputs" for a root item.
        /// </summary>
        public override string ToString()
        {
            return this._outputname;
        }
        #endregion
    }

    public class OutPutPdoRootItem : OutputPdoItem
    {
        public OutPutPdoRootItem(string name, int num, bool fix, bool check, string[] exclude, OutputPdoParaBrowserModel owner)
        {
            this.OutputName = name;
            this.OutputOwner = owner;
            this.OutputNum = num;
            this.Fix = fix;
            // Checked is set while Exclude still holds the default array, so the setter does not
            // pin it here; the check after Exclude is assigned applies the pinning for a fixed
            // item without exclusions.
            this.Checked = check;
            this.Exclude = exclude;
            if (fix && Exclude == null)
            {
                this.Checked = true;
            }
        }
    }

    public class OutputPdoFolderItem : OutputPdoItem
    {
        public OutputPdoFolderItem(string name, string type, string index, string subindex, OutputPdoItem parent, OutputPdoParaBrowserModel owner)
        {
            this.OutputName = name;
            this.OutputType = type;
            // A "#x" subindex becomes decimal text, so "#x01" becomes "1"; the first two
            // characters are taken to be the prefix.
            if (subindex.Contains("#x"))
            {
                subindex = Convert.ToInt32(subindex.Remove(0, 2), 16).ToString();
            }
            if (index.Contains("#x"))
            {
                // Gives "16#7040:1" for index "#x7040"; an index without "#x" leaves OutputIndex
                // empty.
                this.OutputIndex = "16#" + index.Remove(0, 2) + ":" + subindex;
            }
            else
            {
                this.OutputIndex = "";
            }
            this.OutputParent = parent;
            this.OutputOwner = owner;
            // Copied once, so a later change to the parent's Fix or Checked is not passed down.
            this.Fix = parent.Fix;
            this.Checked = parent.Checked;
        }
    }
}
