// The counter setup pages the main program's counter dialog hosts. Both list their setting groups in a tree and
// show the selected group's settings in a property grid. counterSetupView edits a Counter and
// loads/saves it as INI (section "Counter Config"); CounterSetupViewNew edits a counter channel of
// an EtherCAT counter slave (AMAX-4270/5080/5081) on selDevice through its channel properties.
namespace Advantech.MotionComponent
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Advantech.Motion;

    /// <summary>
    /// Shows the visible groups of a subclass as tree nodes and, in the grid, only the target's
    /// properties of the selected group. A subclass calls InitTree from its constructor to fill the
    /// tree.
    /// </summary>
    public abstract class CounterGroupView : UserControl
    {
        private TreeView treeView1 = new TreeView();
        private PropertyGrid propertyGrid1 = new PropertyGrid();
        private bool m_PulseInVisible = true, m_LatchVisible = true, m_ComparatorVisible = true;
        private int m_SelectedNodeIndex;

        protected CounterGroupView()
        {
            SplitContainer split = new SplitContainer();
            split.Dock = DockStyle.Fill;
            treeView1.Dock = DockStyle.Fill;
            // Keeps the selected group highlighted while the grid has the focus.
            treeView1.HideSelection = false;
            treeView1.AfterSelect += treeView1_AfterSelect;
            propertyGrid1.Dock = DockStyle.Fill;
            propertyGrid1.ToolbarVisible = false;
            split.Panel1.Controls.Add(treeView1);
            split.Panel2.Controls.Add(propertyGrid1);
            this.Controls.Add(split);
            this.Size = new System.Drawing.Size(520, 400);
        }

        /// <summary>The object whose properties the grid shows (grouped by their Category).</summary>
        protected abstract object Target { get; }

        /// <summary>Tree node text = property category, in tree order, with its visibility.</summary>
        protected abstract string[] Groups { get; }
        /// <summary>
        /// Decides whether a group from Groups gets a tree node. It is asked again on every
        /// rebuild.
        /// </summary>
        protected abstract bool IsGroupVisible(string group);

        [Category("Appearance")]
        public bool PulseInVisible { get { return m_PulseInVisible; } set { m_PulseInVisible = value; InitTree(); } }
        [Category("Appearance")]
        public bool LatchVisible { get { return m_LatchVisible; } set { m_LatchVisible = value; InitTree(); } }
        [Category("Appearance")]
        public bool ComparatorVisible { get { return m_ComparatorVisible; } set { m_ComparatorVisible = value; InitTree(); } }

        [Category("Application")]
        public int SelectedNodeIndex
        {
            get { return m_SelectedNodeIndex; }
            set
            {
                // The index is kept even when out of range. The tree selection only moves for a
                // valid index, and InitTree clamps the kept value on the next rebuild.
                m_SelectedNodeIndex = value;
                if (value >= 0 && value < treeView1.Nodes.Count)
                    treeView1.SelectedNode = treeView1.Nodes[value];
            }
        }

        protected void InitTree()
        {
            // The index counts visible nodes, not groups. Hiding a group above the selection
            // leaves the same index on the next group down.
            treeView1.Nodes.Clear();
            foreach (string group in Groups)
                if (IsGroupVisible(group))
                    treeView1.Nodes.Add(group);
            // Clamps to the last node. For example, index 4 with four visible nodes becomes 3.
            // With no node left it becomes -1 and nothing is selected.
            SelectedNodeIndex = Math.Min(m_SelectedNodeIndex, treeView1.Nodes.Count - 1);
            // Needed also when no node ends up selected, so the grid drops the group it showed
            // before.
            ShowGroup();
        }

        protected void ShowGroup()
        {
            // No selection or no target leaves the grid empty rather than listing every property.
            if (treeView1.SelectedNode == null || Target == null)
            {
                propertyGrid1.SelectedObject = null;
                return;
            }
            // A fresh wrapper each time, so the grid lists the newly selected category.
            propertyGrid1.SelectedObject = new GroupOf(Target, treeView1.SelectedNode.Text);
        }

        /// <summary>The target as the grid sees it: only its properties of one category.</summary>
        private class GroupOf : ICustomTypeDescriptor
        {
            private object target;
            /// <summary>
            /// Only properties whose Category equals the node text pass this filter, so a tree
            /// node's text must match a Category attribute exactly.
            /// </summary>
            private Attribute[] category;

            public GroupOf(object target, string group)
            {
                this.target = target;
                category = new Attribute[] { new CategoryAttribute(group) };
            }

            /// <summary>
            /// The attributes the grid passes are not applied. The category filter alone decides
            /// what is listed.
            /// </summary>
            public PropertyDescriptorCollection GetProperties(Attribute[] attributes) { return TypeDescriptor.GetProperties(target, category); }
            public PropertyDescriptorCollection GetProperties() { return GetProperties(null); }
            /// <summary>
            /// Edits go to the real target, not to this wrapper.
            /// </summary>
            public object GetPropertyOwner(PropertyDescriptor pd) { return target; }
            public AttributeCollection GetAttributes() { return TypeDescriptor.GetAttributes(target); }
            public string GetClassName() { return TypeDescriptor.GetClassName(target); }
            public string GetComponentName() { return TypeDescriptor.GetComponentName(target); }
            public TypeConverter GetConverter() { return TypeDescriptor.GetConverter(target); }
            /// <summary>
            /// No default event, property or editor, and no events, so the grid shows properties
            /// only.
            /// </summary>
            public EventDescriptor GetDefaultEvent() { return null; }
            public PropertyDescriptor GetDefaultProperty() { return null; }
            public object GetEditor(Type editorBaseType) { return null; }
            public EventDescriptorCollection GetEvents(Attribute[] attributes) { return EventDescriptorCollection.Empty; }
            public EventDescriptorCollection GetEvents() { return EventDescriptorCollection.Empty; }
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Remembered so InitTree can reselect the same position after a rebuild.
            m_SelectedNodeIndex = e.Node.Index;
            ShowGroup();
        }
    }

    /// <summary>
    /// Edits a Counter and loads or saves it in the INI section "Counter Config". Until Counter is
    /// set the grid stays empty.
    /// </summary>
    public class counterSetupView : CounterGroupView
    {
        private Counter m_Counter;
        /// <summary>
        /// The DI Filter group starts hidden. The other groups start visible.
        /// </summary>
        private bool m_ExtDriveVisible = true, m_DIFilterVisible;

        public counterSetupView()
        {
            InitTree();
        }

        [Category("System"), Description("The counter this view edits.")]
        public Counter Counter { get { return m_Counter; } set { m_Counter = value; ShowGroup(); } }

        [Category("Appearance")]
        public bool ExtDriveVisible { get { return m_ExtDriveVisible; } set { m_ExtDriveVisible = value; InitTree(); } }
        [Category("Appearance")]
        public bool DIFilterVisible { get { return m_DIFilterVisible; } set { m_DIFilterVisible = value; InitTree(); } }

        [Category("Behavior")]
        public bool ShowNumKeypad { get; set; }

        protected override object Target { get { return m_Counter; } }
        /// <summary>
        /// This order is the tree order that SelectedNodeIndex counts in.
        /// </summary>
        protected override string[] Groups { get { return new[] { "Pulse In", "Latch", "Compare", "External Drive", "DI Filter" }; } }

        protected override bool IsGroupVisible(string group)
        {
            switch (group)
            {
                case "Pulse In": return PulseInVisible;
                case "Latch": return LatchVisible;
                case "Compare": return ComparatorVisible;
                case "External Drive": return ExtDriveVisible;
                // Any group name not listed above, "DI Filter" included, follows DIFilterVisible.
                default: return DIFilterVisible;
            }
        }

        public uint LoadConfig(string ConfigPath)
        {
            // Without a counter nothing is read, the grid is left as is and the error code is
            // returned.
            if (m_Counter == null)
                return (uint)XAdvDA_ErrorCode.ERR_DA_INVALID_DA_AXIS_PARAM;
            uint ret = m_Counter.LoadConfig(ConfigPath, "Counter Config");
            // Redraws the grid so it shows the loaded values.
            ShowGroup();
            return ret;
        }

        public uint SaveConfig(string ConfigPath)
        {
            if (m_Counter == null)
                return (uint)XAdvDA_ErrorCode.ERR_DA_INVALID_DA_AXIS_PARAM;
            return m_Counter.SaveConfig(ConfigPath, "Counter Config");
        }
    }

    /// <summary>
    /// The grid shows this control's own properties. While selDevice has an open handle, each one
    /// reads from and writes to channel channelID. Otherwise it uses only a local cache.
    /// </summary>
    public class CounterSetupViewNew : CounterGroupView
    {
        /// <summary>The device the channel belongs to; without it the settings are only kept here.</summary>
        [Browsable(false)]
        public MotionDevice selDevice;
        [Browsable(false)]
        public ushort channelID;
        [Browsable(false)]
        public string SlaveName;
        [Browsable(false)]
        public uint ProductCode;

        /// <summary>
        /// One slot per setting, indexed by the number each property passes. Properties passing the
        /// same number share a slot.
        /// </summary>
        private double[] m_Values = new double[24];

        public CounterSetupViewNew()
        {
            InitTree();
        }

        protected override object Target { get { return this; } }
        protected override string[] Groups { get { return new[] { "Pulse In", "Latch", "Comparator" }; } }

        protected override bool IsGroupVisible(string group)
        {
            // Any group other than "Pulse In" and "Latch" follows ComparatorVisible.
            return group == "Pulse In" ? PulseInVisible : group == "Latch" ? LatchVisible : ComparatorVisible;
        }

        // Slot i caches the value of the setting; with a device it is read from / written to the channel.
        private double Get(int slot, PropertyID id)
        {
            // Each grid refresh reads every listed property from the channel. The call's result is
            // not checked, and the slot is returned either way.
            if (selDevice != null && selDevice.Handle != IntPtr.Zero)
                Motion.mAcm_GetChannelProperty(selDevice.Handle, channelID, (uint)id, ref m_Values[slot]);
            return m_Values[slot];
        }

        private void Set(int slot, PropertyID id, double value)
        {
            // The cache takes the value first, even if the device write below fails. With the
            // device open, the next read replaces it from the channel.
            m_Values[slot] = value;
            if (selDevice == null || selDevice.Handle == IntPtr.Zero)
                return;
            uint result = Motion.mAcm_SetChannelProperty(selDevice.Handle, channelID, (uint)id, value);
            // The code is shown in lowercase hex. For example, a result of 4096 appears as
            // [0x1000].
            if (result != (uint)ErrorCode.SUCCESS)
                MessageBox.Show("Set " + id + "=" + value + " failed with Error Code[0x" + Convert.ToString((int)result, 16) + "]", "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// The three per-model properties share slot 0 and one property ID, so setting any one
        /// changes what all three show.
        /// </summary>
        [Category("Pulse In")]
        public PulseInMode PulseInMode4270 { get { return (PulseInMode)Get(0, PropertyID.CFG_CH_DaqCntPulseInMode); } set { Set(0, PropertyID.CFG_CH_DaqCntPulseInMode, (double)value); } }
        [Category("Pulse In")]
        public PulseInMode PulseInMode5080 { get { return (PulseInMode)Get(0, PropertyID.CFG_CH_DaqCntPulseInMode); } set { Set(0, PropertyID.CFG_CH_DaqCntPulseInMode, (double)value); } }
        [Category("Pulse In")]
        public PulseInMode PulseInMode5081 { get { return (PulseInMode)Get(0, PropertyID.CFG_CH_DaqCntPulseInMode); } set { Set(0, PropertyID.CFG_CH_DaqCntPulseInMode, (double)value); } }
        /// <summary>
        /// The same holds for the three filter properties on slot 1. They differ only in the enum
        /// they cast the stored number to.
        /// </summary>
        [Category("Pulse In")]
        public Input_Filter_TimeFor4270 PulseInFilter4270 { get { return (Input_Filter_TimeFor4270)Get(1, PropertyID.CFG_CH_DaqCntPulseInFilter); } set { Set(1, PropertyID.CFG_CH_DaqCntPulseInFilter, (double)value); } }
        [Category("Pulse In")]
        public Input_Filter_TimeFor5080 PulseInFilter5080 { get { return (Input_Filter_TimeFor5080)Get(1, PropertyID.CFG_CH_DaqCntPulseInFilter); } set { Set(1, PropertyID.CFG_CH_DaqCntPulseInFilter, (double)value); } }
        [Category("Pulse In")]
        public Input_Filter_TimeFor5081 PulseInFilter5081 { get { return (Input_Filter_TimeFor5081)Get(1, PropertyID.CFG_CH_DaqCntPulseInFilter); } set { Set(1, PropertyID.CFG_CH_DaqCntPulseInFilter, (double)value); } }
        [Category("Pulse In")]
        public PulseInLogic PulseInLogic { get { return (PulseInLogic)Get(2, PropertyID.CFG_CH_DaqCntPulseInLogic); } set { Set(2, PropertyID.CFG_CH_DaqCntPulseInLogic, (double)value); } }
        [Category("Pulse In")]
        public DevPulseInMaxFreq PulseInMaxFreq { get { return (DevPulseInMaxFreq)Get(3, PropertyID.CFG_CH_DaqCntPulseInMaxFreq); } set { Set(3, PropertyID.CFG_CH_DaqCntPulseInMaxFreq, (double)value); } }
        [Category("Pulse In")]
        public PulseInDirReverse PulseInDirReverse { get { return (PulseInDirReverse)Get(4, PropertyID.CFG_CH_DaqCntPulseInDirReverse); } set { Set(4, PropertyID.CFG_CH_DaqCntPulseInDirReverse, (double)value); } }

        [Category("Latch")]
        public LatchEnable LatchEnabled { get { return (LatchEnable)Get(5, PropertyID.CFG_CH_DaqCntLatchEnable); } set { Set(5, PropertyID.CFG_CH_DaqCntLatchEnable, (double)value); } }
        [Category("Latch")]
        public LatchBufEdge LatchEdge { get { return (LatchBufEdge)Get(6, PropertyID.CFG_CH_DaqCntLatchEdge); } set { Set(6, PropertyID.CFG_CH_DaqCntLatchEdge, (double)value); } }
        [Category("Latch")]
        public LatchLogic LatchLogic { get { return (LatchLogic)Get(7, PropertyID.CFG_CH_DaqCntLatchLogic); } set { Set(7, PropertyID.CFG_CH_DaqCntLatchLogic, (double)value); } }
        [Category("Latch")]
        public double LatchMinDist { get { return Get(8, PropertyID.CFG_CH_DaqCntLatchMinDist); } set { Set(8, PropertyID.CFG_CH_DaqCntLatchMinDist, value); } }

        [Category("Comparator")]
        public CmpEnable CmpSetEnable { get { return (CmpEnable)Get(9, PropertyID.CFG_CH_DaqCntCmpEnable); } set { Set(9, PropertyID.CFG_CH_DaqCntCmpEnable, (double)value); } }
        [Category("Comparator")]
        public CmpEnable CmpDoEnable { get { return (CmpEnable)Get(10, PropertyID.CFG_CH_DaqCmpDoEnable); } set { Set(10, PropertyID.CFG_CH_DaqCmpDoEnable, (double)value); } }
        [Category("Comparator")]
        public CmpPulseMode CmpDoOutputMode { get { return (CmpPulseMode)Get(11, PropertyID.CFG_CH_DaqCmpDoOutputMode); } set { Set(11, PropertyID.CFG_CH_DaqCmpDoOutputMode, (double)value); } }
        [Category("Comparator")]
        public CmpPulseLogic CmpDoLogic { get { return (CmpPulseLogic)Get(12, PropertyID.CFG_CH_DaqCmpDoLogic); } set { Set(12, PropertyID.CFG_CH_DaqCmpDoLogic, (double)value); } }
        [Category("Comparator")]
        public EncoderCmpOutWidth CmpDoPulseWidth { get { return (EncoderCmpOutWidth)Get(13, PropertyID.CFG_CH_DaqCmpDoPulseWidth); } set { Set(13, PropertyID.CFG_CH_DaqCmpDoPulseWidth, (double)value); } }
        [Category("Comparator")]
        public double CmpDoDelay { get { return Get(14, PropertyID.CFG_CH_DaqCmpDoDelay); } set { Set(14, PropertyID.CFG_CH_DaqCmpDoDelay, value); } }
        /// <summary>
        /// The cast drops any fraction of the stored number.
        /// </summary>
        [Category("Comparator")]
        public uint MultiCmpDeviation { get { return (uint)Get(15, PropertyID.CFG_CH_DaqCntMultiCmpDeviation); } set { Set(15, PropertyID.CFG_CH_DaqCntMultiCmpDeviation, value); } }
    }
}
