/*
 * Node classes for the input (TxPdo) tree built by InputPdoParaBrowserModel: one root item per PDO
 * and one folder item per PDO entry. They share an abstract base that holds the display name, data
 * type, formatted index, the PDO's position in the ENI item list and the owning model. The check
 * state is guarded, so a fixed item whose exclude list is null cannot be unchecked. Folder items
 * copy Fix and the check state from their parent root when they are constructed.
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
    public abstract class InputPdoItem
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

        private bool _inputchecked;
        /// <summary>
        /// Gets or sets whether the element is checked.
        /// </summary>
        public bool Inputchecked
        {
            get
            {
                return _inputchecked;
            }
            // A fixed item with a null exclude list is pinned to checked, so assigning false is
            // ignored; with any exclude array, even an empty one, the value is stored as given.
            set
            {
                if (_fix && _exclude==null)
                {
                    _inputchecked = true;
                }
                else
                {
                    _inputchecked = value;
                }
            }
        }

        /// <summary>
        /// Starts as a non-null 1000-slot array, so the pinning rule applies only after Exclude has
        /// been set to null explicitly.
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

        private string _inputname = "";
        /// <summary>
        /// 名称
        /// </summary>
        public string InputName
        {
            get
            {
                return _inputname;
            }
            set
            {
                _inputname = value;
            }
        }

        private string _inputtype = "";
        public string InputType
        {
            get
            {
                return _inputtype;
            }
            set
            {
                _inputtype = value;
            }
        }

        private string _inputindex = "";
        public string InputIndex
        {
            get
            {
                return _inputindex;
            }
            set
            {
                _inputindex = value;
            }
        }

        /// <summary>
        /// Position of the PDO within the slave's ENI ProcessData items; GetChildren uses it to
        /// find the entries to list under this node.
        /// </summary>
        private int _inputnum;

        public int InputNum
        {
            get { return _inputnum; }
            set { _inputnum = value; }
        }

        private InputPdoItem _inputparent;
        /// <summary>
        /// Gets or sets the element Parent that is the owner of this element.
        /// </summary>
        public InputPdoItem InputParent
        {
            get { return _inputparent; }
            set { _inputparent = value; }
        }

        private InputPdoParaBrowserModel _inputowner;
        public InputPdoParaBrowserModel InputOwner
        {
            get { return _inputowner; }
            set { _inputowner = value; }
        }


        /// <summary>
        /// The tree displays this text; for a root item it is the "16#" index plus PDO name built
        /// by the model.
        /// </summary>
        public override string ToString()
        {
            return this._inputname;
        }
        #endregion
    }

    public class InputPdoRootItem : InputPdoItem
    {
        /// <summary>
        /// Exclude is assigned before Inputchecked, so the setter already sees the final exclude
        /// list; the closing check pins a fixed item without exclusions again.
        /// </summary>
        public InputPdoRootItem(string name,int num, bool fix,bool check,string[] exclude,InputPdoParaBrowserModel owner)
        {
            this.InputName = name;
            this.InputOwner = owner;
            this.InputNum = num;
            this.Fix = fix;
            this.Exclude = exclude;
            this.Inputchecked = check;
            if (fix && Exclude == null)
            {
                this.Inputchecked = true;
            }
        }
    }

    public class InputPdoFolderItem : InputPdoItem
    {
        public InputPdoFolderItem(string name, string type,string index,string subindex, InputPdoItem parent, InputPdoParaBrowserModel owner)
        {
            this.InputName = name;
            this.InputType = type;
            // A hex subindex becomes decimal text, so "#x0A" becomes "10", while a decimal
            // subindex is kept as it is. Contains is tested but Remove drops the first two
            // characters, so the prefix is expected at the start.
            if (subindex.Contains("#x"))
            {
                subindex = Convert.ToInt32(subindex.Remove(0, 2), 16).ToString();
            }
            if (index.Contains("#x"))
            {
                // Gives "16#6041:0" for index "#x6041" and subindex "#x00"; an index without the
                // prefix leaves InputIndex empty.
                this.InputIndex = "16#" + index.Remove(0, 2)+":"+subindex;
            }
            else
            {
                this.InputIndex = "";
            }
            this.InputParent = parent;
            this.InputOwner = owner;
            // These values are copied at construction, so later changes to the parent's Fix or
            // check state do not reach existing child items.
            this.Fix = parent.Fix;
            this.Inputchecked = parent.Inputchecked;
        }
    }
}
