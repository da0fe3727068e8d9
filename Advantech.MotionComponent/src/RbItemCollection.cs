using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Advantech.MotionComponent
{
    public class RbItemCollection : System.Collections.CollectionBase
    {
        #region Private Var

        private Robot m_Parent;
        private bool m_bSuspendEvents;

        #endregion
        #region Constructor

        // Constructors
        public RbItemCollection(Robot newParent)
        {
            // Passed in by Robot as itself, so each collection belongs to one robot.
            this.Parent = newParent;
        }

        #endregion
        #region Property

        [Description("Axis list information."), Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool SuspendEvents
        {
            get { return this.m_bSuspendEvents; }
            set { m_bSuspendEvents = value; }
        }

        [Description("Parent"), Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Robot Parent
        {
            get { return m_Parent; }
            set { m_Parent = value; }
        }
        #endregion
        #region Axis Property
        // Retrieves an Axis from this collection given a specified
        // index

        [Description("Item Collection"), Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Axis this[int nItemIndex]
        {
            get	// Get the item from the protected (inherited) List.
            {
                // The cast throws InvalidCastException if something other than an Axis reached the
                // list through the inherited IList.
                return (Axis)this.List[nItemIndex];
            }
            set
            {
                this.List[nItemIndex] = value;
            }
        }

        // From CollectionBase, adds a range of Axis items to this
        // collection.
        public void AddRange(Axis[] items)
        {
            // Use inherited locking and add delegate.
            lock (this.List.SyncRoot)
            {
                // A null item makes CollectionBase throw ArgumentNullException, and the items
                // before it stay added.
                for (int i = 0; i < items.Length; i++)
                {
                    this.Add(items[i]);
                }
            }
        }

        // From CollectionBase, adds an Axis item to this collection.
        public int Add(Axis item)
        {
            return Insert(-1, item);
        }

        public int Insert(int nIndex, Axis item)
        {
            // A negative index appends and returns the index that List.Add gave. An index above
            // Count throws ArgumentOutOfRangeException.
            if (nIndex < 0)
            {
                nIndex = List.Add(item);
            }
            else
            {
                this.List.Insert(nIndex, item);
            }
            return nIndex;
        }

        public void Remove(int nItemIndex)
        {
            // An out-of-range index is ignored silently, unlike List.RemoveAt, which throws.
            if (nItemIndex >= this.Count || nItemIndex < 0)
            {
                return;
            }
            this.List.RemoveAt(nItemIndex);
        }

        // From CollectionBase, removes the Axis item at a
        // specified index.
        public void Remove(Axis item)
        {
            // CollectionBase throws ArgumentException if the item is not in the list, and
            // ArgumentNullException for null.
            this.List.Remove(item);
        }

        // From CollectionBase, retrieves the index of the specified
        // Axis item, or -1 if the item does not exist in
        // the collection.
        public int FindItemIndex(Axis item)
        {
            // Linear scan; with a duplicate, the lowest index is returned.
            for (int i = 0; i < Count; i++)
            {
                if (item == this[i])
                {
                    return i;
                }
            }
            return -1;
        }
        #endregion
    }
}
