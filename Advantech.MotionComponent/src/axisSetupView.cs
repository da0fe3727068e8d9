/*
 * A Windows Forms user control that pairs a tree of named setting sections with a two-column
 * name/value grid bound to the DataTable DT. Each boolean display property adds or removes one
 * top-level tree node with a fixed text. It then re-sorts the tree, restores the selection by
 * index and calls InitDT. SelectedNodeIndex holds the shared selection state as an index into
 * treeView1.Nodes and clamps itself to the node range, with -1 meaning no selection. The
 * constructor must run InitializeComponent before anything else, because every later step uses the
 * tree, grid and panels it creates.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Resources;
using System.Globalization;
using System.Threading;

namespace Advantech.MotionComponent
{
    [ToolboxBitmap(typeof(axisSetupView), "Resources.axisSetupView.bmp"), 
   DefaultProperty("Axis")]
    public partial class axisSetupView : System.Windows.Forms.UserControl
    {
        private Axis m_Axis;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel panel1;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Backing table for dataGridView1. The constructor gives it a read-only Name column and an
        /// editable Configuration Value column, and routes its RowChanged event to DT_RowChanged.
        /// </summary>
        private DataTable DT = new DataTable();
        /// <summary>
        /// One drop-down list shared by the whole grid. It starts hidden and is added to
        /// dataGridView1's own Controls collection, so its position is measured in grid coordinates
        /// rather than control coordinates.
        /// </summary>
        private ComboBox cmb_Temp = new ComboBox();
        private bool IsDTInit = true;

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ImageList imageList_Pic;
        private System.Windows.Forms.ImageList imageList_PulseOutReverse;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblDesp;
        private System.Windows.Forms.Panel panel3;
        /// <summary>
        /// Only stored and returned by ShowNumKeypad; nothing in this class reacts when it changes.
        /// </summary>
        private bool m_ShowNumKeypad;
        /// <summary>
        /// Index into treeView1.Nodes, kept by SelectedNodeIndex, where -1 means nothing is
        /// selected. Its starting value 0 matches the first-node selection the constructor makes
        /// when the tree has nodes.
        /// </summary>
        private int m_SelectedNodeIndex;


        /// <summary>
        /// One flag per section display property below. A true flag means its setter keeps a
        /// top-level node with that section's text in treeView1. The flags in this group start as
        /// true.
        /// </summary>
        private bool m_IN1StopVisible = true;
        private bool m_IN2StopVisible = true;
        private bool m_IN4StopVisible = true;
        private bool m_IN5StopVisible = true;
        private bool m_BasicInfoVisible = true;
        private bool m_SpeedPatternVisible = true;
        private bool m_PulseInVisible = true;
        private bool m_PulseOutVisible = true;
        private bool m_AlarmVisible = true;
        private bool m_InPositionVisible = true;
        private bool m_ErcVisible = true;
        private bool m_SdVisible = true;
        private bool m_HlmtVisible = true;
        private bool m_SlmtVisible = true;
        private bool m_HomeVisible = true;
        /// <summary>
        /// Flags without an initializer start as false; m_LatchVisible, further down, is set to
        /// true explicitly.
        /// </summary>
        private bool m_BacklashVisible;
        private bool m_VibrationVisible;
        private bool m_ExtDriveVisible;
        private bool m_AuxOutVisible;
        private bool m_ComparatorVisible;
        private bool m_CamDOVisible;
        private bool m_SimulateStartVisible;
        private bool m_DIFilterVisible;
        private bool m_LatchVisible = true;
        private bool m_JogVisible;
        private bool m_HomeSpeedVisible;
        /// <summary>
        /// Builds the designer controls, fills the tree, binds the grid to DT and hosts the combo
        /// box inside the grid. The order matters: the grid's columns exist only after DataSource
        /// is assigned, so the column indexing must follow that line, and the RowChanged hook is
        /// attached only after the table schema is complete.
        /// </summary>
        public axisSetupView()
        {
            // This call is required by the Win Form Designer.
            InitializeComponent();

            // This runs before DT has any columns and before the grid is bound.
            InitPropertyTreeView();
            // When the current UI culture's name is empty, en-GB is set instead. This changes the
            // UI culture of the whole calling thread, not just this control.
            if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() == "")
                System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-GB");

            // Picks the first section so a tree with nodes does not start with nothing selected,
            // which agrees with m_SelectedNodeIndex starting at 0.
            if (treeView1.Nodes.Count > 0)
                treeView1.SelectedNode = treeView1.Nodes[0];


            // Column 0 holds the item label and column 1 the value the user edits; the grid
            // columns are indexed in this same order.
            DT.Columns.Add("Name");
            DT.Columns.Add("Configuration Value");

            // Binding makes the grid generate one column per DT column, which is why Columns[0]
            // and Columns[1] can be used on the lines that follow.
            dataGridView1.DataSource = DT;
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            // Ties the first grid column to the Name column explicitly, by reading the column's
            // name back from DT.
            dataGridView1.Columns[0].DataPropertyName = DT.Columns[0].ToString();
            // Switched off after binding, so the two generated columns remain but later
            // data-source changes do not add further columns.
            dataGridView1.AutoGenerateColumns = false;
            // The label column sizes to its visible text, and the value column takes up all
            // remaining width.
            dataGridView1.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGridView1.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            // Read-only is set on both the table column and the grid column, so Name cells cannot
            // be edited in the grid or overwritten through the table.
            DT.Columns[0].ReadOnly = true;
            dataGridView1.Columns[0].ReadOnly = true;


            // DropDownList style limits the combo to its listed items and allows no free typing.
            cmb_Temp.DropDownStyle = ComboBoxStyle.DropDownList;
            cmb_Temp.Visible = false;
            cmb_Temp.SelectedIndexChanged += new EventHandler(cmb_Temp_SelectedIndexChanged);
            // Once it is a child of the grid, the combo can be placed over a cell; it stays hidden
            // until it is shown from elsewhere.
            dataGridView1.Controls.Add(cmb_Temp);

            // From here on, every row added to or changed in DT raises DT_RowChanged, including
            // rows filled in by InitDT.
            DT.RowChanged += new DataRowChangeEventHandler(DT_RowChanged);

            // panel1 starts collapsed to zero height.
            panel1.Height = 0;

            // With StandardTab set to true, the Tab key moves focus to the next control instead of
            // the next grid cell.
            dataGridView1.StandardTab = true;

        }

        /// <summary>
        /// A plain stored flag that defaults to false. Setting it has no side effect here, and the
        /// getter returns the last value set.
        /// </summary>
        [Category("Application"),
        Description("Set/Get the index of left Treeview's selected node."),
        Browsable(true)
        ]
        public bool ShowNumKeypad
        {
            set
            {
                m_ShowNumKeypad = value;
            }
            get
            {
                return m_ShowNumKeypad;
            }

        }


        /// <summary>
        /// Selects a top-level tree node by position and clamps the index to the node range.
        /// Negative values and an empty tree both clear the selection and store -1, and values past
        /// the end select the last node. The getter returns the stored field and never reads
        /// treeView1.SelectedNode back. Example: with 4 nodes, setting 9 selects Nodes[3] and
        /// stores 3, while setting -5 clears the selection and stores -1.
        /// </summary>
        [
        Category("Layout"),
        Description("Set/Get the index of left Treeview's selected node."),
        Browsable(true)
        ]
        public int SelectedNodeIndex
        {
            set
            {
                // The raw value is stored first and corrected below, so the field ends up holding
                // the index that is actually selected.
                m_SelectedNodeIndex = value;
                if (m_SelectedNodeIndex >= 0)
                {
                    if (treeView1.Nodes.Count > 0)
                    {
                        // High values are clamped rather than rejected. For example, 7 with 3
                        // nodes selects Nodes[2] and stores 2.
                        if (m_SelectedNodeIndex >= treeView1.Nodes.Count)
                        {
                            treeView1.SelectedNode = treeView1.Nodes[treeView1.Nodes.Count - 1];
                            m_SelectedNodeIndex = treeView1.Nodes.Count - 1;
                        }
                        else
                            treeView1.SelectedNode = treeView1.Nodes[m_SelectedNodeIndex];
                    }
                    else
                    {
                        // A non-negative index with no nodes cannot select anything, so -1 is
                        // stored.
                        treeView1.SelectedNode = null;
                        m_SelectedNodeIndex = -1;
                    }
                }
                else
                {
                    // Every negative value, not only -1, is normalized to -1, so the display
                    // setters only need to test for -1.
                    treeView1.SelectedNode = null;
                    m_SelectedNodeIndex = -1;
                }
            }
            get
            {
                return m_SelectedNodeIndex;
            }

        }




        /// <summary>
        /// Shows or hides the "IN1 Stop" tree node. Setting true adds the node only when FindNode
        /// returns null for that text, so repeating true never creates a duplicate. Setting false
        /// removes the node only if it is found. In every case the tree is re-sorted, the selection
        /// is restored by index and InitDT is called, even when no node was added or removed.
        /// </summary>
        [
      Category("Display"),
      Description("Determines whether the  IN1StopVisible properties is visible or hidden."),
      Browsable(true)
      ]
        public bool IN1StopVisible
        {

            set
            {
                m_IN1StopVisible = value;
                if (m_IN1StopVisible)
                {
                    string strIN1StopTemp = "IN1 Stop";
                    // A null result from FindNode is treated as absent. The new node is appended
                    // at the end and then moved into place by the Sort call below.
                    if (this.FindNode(strIN1StopTemp) == null)
                    {
                        TreeNode indexIN1StopTemp = new TreeNode();
                        indexIN1StopTemp.Text = strIN1StopTemp;
                        treeView1.Nodes.Add(indexIN1StopTemp);
                    }
                }
                else
                {
                    // The same literal must be used here as in the add branch; otherwise this
                    // setter could never find, and so never remove, the node it added.
                    string strIN1StopTemp = "IN1 Stop";
                    TreeNode indexIN1Stop = this.FindNode(strIN1StopTemp);
                    if (indexIN1Stop != null)
                        this.treeView1.Nodes.Remove(indexIN1Stop);
                }
                // The tree is re-sorted after every toggle, so a node's position can shift
                // whenever another section is added or removed. The stored index can then point at
                // a different section than before.
                treeView1.Sort();
                // The selection is restored by index, not by node. Example: with 5 nodes and index
                // 4, hiding one leaves 4 nodes; since 4 > 3, the index is set to 3 through
                // SelectedNodeIndex, which selects Nodes[3]. If the last node goes away, Count - 1
                // is -1 and the setter clears the selection. When the index is already -1 and
                // nodes exist, Nodes[0] is selected on the tree but the stored index stays -1.
                if (SelectedNodeIndex > treeView1.Nodes.Count - 1)
                    SelectedNodeIndex = treeView1.Nodes.Count - 1;
                else if (SelectedNodeIndex != -1)
                    treeView1.SelectedNode = treeView1.Nodes[SelectedNodeIndex];
                else if (treeView1.Nodes.Count > 0)
                    treeView1.SelectedNode = treeView1.Nodes[0];
                // InitDT runs only after the node set and the selection are settled.
                InitDT();
            }

            get
            {
                return m_IN1StopVisible;
            }

        }
        /// <summary>
        /// The same add, sort, reselect and InitDT cycle as IN1StopVisible, for the node text "IN2
        /// Stop". It starts as true.
        /// </summary>
        [
    Category("Display"),
    Description("Determines whether the  IN2StopVisible properties is visible or hidden."),
    Browsable(true)
    ]
        public bool IN2StopVisible
        {

            set
            {
                m_IN2StopVisible = value;
                if (m_IN2StopVisible)
                {
                    // The text literal is the only link between this flag and its node.
                    string strIN2StopTemp = "IN2 Stop";
                    if (this.FindNode(strIN2StopTemp) == null)
                    {
                        TreeNode indexIN2StopTemp = new TreeNode();
                        indexIN2StopTemp.Text = strIN2StopTemp;
                        treeView1.Nodes.Add(indexIN2StopTemp);
                    }
                }
                else
                {
                    string strIN2StopTemp = "IN2 Stop";
                    TreeNode indexIN2Stop = this.FindNode(strIN2StopTemp);
                    if (indexIN2Stop != null)
                        this.treeView1.Nodes.Remove(indexIN2Stop);
                }
                treeView1.Sort();
                // Because this assigns through the SelectedNodeIndex property rather than the
                // field, the clamping there also applies when the tree shrinks.
                if (SelectedNodeIndex > treeView1.Nodes.Count - 1)
                    SelectedNodeIndex = treeView1.Nodes.Count - 1;
                else if (SelectedNodeIndex != -1)
                    treeView1.SelectedNode = treeView1.Nodes[SelectedNodeIndex];
                else if (treeView1.Nodes.Count > 0)
                    treeView1.SelectedNode = treeView1.Nodes[0];
                // Called even when the flag already had this value and the tree did not change.
                InitDT();
            }

            get
            {
                return m_IN2StopVisible;
            }

        }
        /// <summary>
        /// Toggles the "IN4 Stop" node in the same way. Setting it to its current value still
        /// re-sorts, reselects and calls InitDT.
        /// </summary>
        [
    Category("Display"),
    Description("Determines whether the  IN4StopVisible properties is visible or hidden."),
    Browsable(true)
    ]
        public bool IN4StopVisible
        {

            set
            {
                m_IN4StopVisible = value;
                if (m_IN4StopVisible)
                {
                    string strIN4StopTemp = "IN4 Stop";
                    // If the node already exists it is left as it is, so its place in the
                    // collection changes only through the Sort below.
                    if (this.FindNode(strIN4StopTemp) == null)
                    {
                        TreeNode indexIN4StopTemp = new TreeNode();
                        indexIN4StopTemp.Text = strIN4StopTemp;
                        treeView1.Nodes.Add(indexIN4StopTemp);
                    }
                }
                else
                {
                    string strIN4StopTemp = "IN4 Stop";
                    TreeNode indexIN4Stop = this.FindNode(strIN4StopTemp);
                    if (indexIN4Stop != null)
                        this.treeView1.Nodes.Remove(indexIN4Stop);
                }
                treeView1.Sort();
                // Example for a growing tree: the index is 2 and a newly added node sorts ahead of
                // it. The index stays 2 and now selects the node that used to sit at position 1.
                if (SelectedNodeIndex > treeView1.Nodes.Count - 1)
                    SelectedNodeIndex = treeView1.Nodes.Count - 1;
                else if (SelectedNodeIndex != -1)
                    treeView1.SelectedNode = treeView1.Nodes[SelectedNodeIndex];
                else if (treeView1.Nodes.Count > 0)
                    treeView1.SelectedNode = treeView1.Nodes[0];
                InitDT();
            }

            get
            {
                return m_IN4StopVisible;
            }

        }
        /// <summary>
        /// Toggles the "IN5 Stop" node with the same pattern; it starts as true.
        /// </summary>
        [
    Category("Display"),
    Description("Determines whether the  IN5StopVisible properties is visible or hidden."),
    Browsable(true)
    ]
        public bool IN5StopVisible
        {

            set
            {
                m_IN5StopVisible = value;
                if (m_IN5StopVisible)
                {
                    string strIN5StopTemp = "IN5 Stop";
                    if (this.FindNode(strIN5StopTemp) == null)
                    {
                        TreeNode indexIN5StopTemp = new TreeNode();
                        indexIN5StopTemp.Text = strIN5StopTemp;
                        treeView1.Nodes.Add(indexIN5StopTemp);
                    }
                }
                else
                {
                    string strIN5StopTemp = "IN5 Stop";
                    TreeNode indexIN5Stop = this.FindNode(strIN5StopTemp);
                    if (indexIN5Stop != null)
                        this.treeView1.Nodes.Remove(indexIN5Stop);
                }
                treeView1.Sort();
                if (SelectedNodeIndex > treeView1.Nodes.Count - 1)
                    SelectedNodeIndex = treeView1.Nodes.Count - 1;
                else if (SelectedNodeIndex != -1)
                    treeView1.SelectedNode = treeView1.Nodes[SelectedNodeIndex];
                else if (treeView1.Nodes.Count > 0)
                    treeView1.SelectedNode = treeView1.Nodes[0];
                // Runs on every set, after the tree and its selection have been updated.
                InitDT();
            }

            get
            {
                return m_IN5StopVisible;
            }

        }

        /// <summary>
        /// Adds or removes the "Basic Info" node, which starts visible, using the same find, sort,
        /// reselect and InitDT sequence as the stop-input setters.
        /// </summary>
        [
        Category("Display"),
        Description("Determines whether the  PhyID and PPU properties is visible or hidden."),
        Browsable(true)
        ]
        public bool BasicInfoVisible
        {

            set
            {
                m_BasicInfoVisible = value;
                if (m_BasicInfoVisible)
                {
                    // The node text contains a space, unlike the property name, so lookups must
                    // use this exact literal.
                    string strBasicInfoTemp = "Basic Info";
                    if (this.FindNode(strBasicInfoTemp) == null)
                    {
                        TreeNode indexBasicInfoTemp = new TreeNode();
                        indexBasicInfoTemp.Text = strBasicInfoTemp;
                        treeView1.Nodes.Add(indexBasicInfoTemp);
                    }
                }
                else
                {
                    string strBasicInfoTemp = "Basic Info";
                    TreeNode indexBasicInfo = this.FindNode(strBasicInfoTemp);
                    if (indexBasicInfo != null)
                        this.treeView1.Nodes.Remove(indexBasicInfo);
                }
                treeView1.Sort();
                // An empty tree after removal gives Count - 1 = -1, and SelectedNodeIndex then
                // clears the selection.
                if (SelectedNodeIndex > treeView1.Nodes.Count - 1)
                    SelectedNodeIndex = treeView1.Nodes.Count - 1;
                else if (SelectedNodeIndex != -1)
                    treeView1.SelectedNode = treeView1.Nodes[SelectedNodeIndex];
                else if (treeView1.Nodes.Count > 0)
                    treeView1.SelectedNode = treeView1.Nodes[0];
                InitDT();
            }

            get
            {
                return m_BasicInfoVisible;
            }

        }
        /// <summary>
        /// Toggles the "Speed Pattern" node, which starts visible.
        /// </summary>
        [
        Category("Display"),
        Description("Determines whether the Speed Pattern properties is visible or hidden."),
        Browsable(true)
        ]
        public bool SpeedPatternVisible
        {

            set
            {
                m_SpeedPatternVisible = value;
                if (m_SpeedPatternVisible)
                {
                    string strSpeedPatternTemp = "Speed Pattern";
                    // A true value adds the node only when FindNode reports it missing.
                    if (this.FindNode(strSpeedPatternTemp) == null)
                    {
                        TreeNode indexSpeedPatternTemp = new TreeNode();
                        indexSpeedPatternTemp.Text = strSpeedPatternTemp;
                        treeView1.Nodes.Add(indexSpeedPatternTemp);
                    }
                }
                else
                {
                    string strSpeedPatternTemp = "Speed Pattern";
                    TreeNode indexSpeedPattern = this.FindNode(strSpeedPatternTemp);
                    if (indexSpeedPattern != null)
                        this.treeView1.Nodes.Remove(indexSpeedPattern);
                }
                treeView1.Sort();
                // A removal can leave the stored index one past the new end, and this branch pulls
                // it back to the last node.
                if (SelectedNodeIndex > treeView1.Nodes.Count - 1)
                    SelectedNodeIndex = treeView1.Nodes.Count - 1;
                else if (SelectedNodeIndex != -1)
                    treeView1.SelectedNode = treeView1.Nodes[SelectedNodeIndex];
                else if (treeView1.Nodes.Count > 0)
                    treeView1.SelectedNode = treeView1.Nodes[0];
                InitDT();
            }

            get
            {
                return m_SpeedPatternVisible;
            }

        }

        /// <summary>
        /// Toggles the "Pulse In" node, which starts visible.
        /// </summary>
        [
        Category("Display"),
        Description("Determines whether the Pulse In properties is visible or hidden."),
        Browsable(true)
        ]
        public bool PulseInVisible
        {

            set
            {
                m_PulseInVisible = value;
                if (m_PulseInVisible)
                {
                    // The same literal is repeated in the remove branch below, and both must stay
                    // identical.
                    string strPulseInTemp = "Pulse In";
                    if (this.FindNode(strPulseInTemp) == null)
                    {
                        TreeNode indexPulseInTemp = new TreeNode();
                        indexPulseInTemp.Text = strPulseInTemp;
                        treeView1.Nodes.Add(indexPulseInTemp);
                    }
                }
                else
                {
                    string strPulseInTemp = "Pulse In";
                    TreeNode indexPulseIn = this.FindNode(strPulseInTemp);
                    if (indexPulseIn != null)
                        this.treeView1.Nodes.Remove(indexPulseIn);
                }
                // Re-sorting places a newly added "Pulse In" node among the existing sections
                // instead of leaving it at the end.
                treeView1.Sort();
                if (SelectedNodeIndex > treeView1.Nodes.Count - 1)
                    SelectedNodeIndex = treeView1.Nodes.Count - 1;
                else if (SelectedNodeIndex != -1)
                    treeView1.SelectedNode = treeView1.Nodes[SelectedNodeIndex];
                else if (treeView1.Nodes.Count > 0)
                    treeView1.SelectedNode = treeView1.Nodes[0];
                InitDT();
            }

            get
            {
                return m_PulseInVisible;
            }

        }
        /// <summary>
        /// Toggles the "Pulse Out" node, which starts visible.
        /// </summary>
        [
        Category("Display"),
        Description("Determines whether the Pulse Out properties is visible or hidden."),
        Browsable(true)
        ]
        public bool PulseOutVisible
        {

            set
            {
                m_PulseOutVisible = value;
                if (m_PulseOutVisible)
                {
                    // Node text used both to find an existing node and to label a new one.
                    string strPulseOutTemp = "Pulse Out";
                    if (this.FindNode(strPulseOutTemp) == null)
                    {
                        TreeNode indexPulseOutTemp = new TreeNode();
                        indexPulseOutTemp.Text = strPulseOutTemp;
                        treeView1.Nodes.Add(indexPulseOutTemp);
                    }
                }
                else
                {
                    string strPulseOutTemp = "Pulse Out";
                    TreeNode indexPulseOut = this.FindNode(strPulseOutTemp);
                    if (indexPulseOut != null)
                        this.treeView1.Nodes.Remove(indexPulseOut);
                }
                treeView1.Sort();
                // If nodes remain and the index is still in range, the same position is selected
                // again after sorting.
                if (SelectedNodeIndex > treeView1.Nodes.Count - 1)
                    SelectedNodeIndex = treeView1.Nodes.Count - 1;
                else if (SelectedNodeIndex != -1)
                    treeView1.SelectedNode = treeView1.Nodes[SelectedNodeIndex];
                else if (treeView1.Nodes.Count > 0)
                    treeView1.SelectedNode = treeView1.Nodes[0];
                InitDT();
            }

            get
            {
                return m_PulseOutVisible;
            }

        }
        /// <summary>
        /// Toggles the "Alarm" node, which starts visible.
        /// </summary>
        [
        Category("Display"),
        Description("Determines whether the Alarm properties is visible or hidden."),
        Browsable(true)
        ]
        public bool AlarmVisible
        {

            set
            {
                m_AlarmVisible = value;
                if (m_AlarmVisible)
                {
                    string strAlarmTemp = "Alarm";
                    if (this.FindNode(strAlarmTemp) == null)
                    {
                        TreeNode indexAlarmTemp = new TreeNode();
                        indexAlarmTemp.Text = strAlarmTemp;
                        treeView1.Nodes.Add(indexAlarmTemp);
                    }
                }
                else
                {
                    string strAlarmTemp = "Alarm";
                    TreeNode indexAlarm = this.FindNode(strAlarmTemp);
                    if (indexAlarm != null)
                        this.treeView1.Nodes.Remove(indexAlarm);
                }
                treeView1.Sort();
                // The same index-based restore as the other setters: an index past the end is
                // clamped, a valid index is reapplied, and -1 falls back to the first node.
                if (SelectedNodeIndex > treeView1.Nodes.Count - 1)
                    SelectedNodeIndex = treeView1.Nodes.Count - 1;
                else if (SelectedNodeIndex != -1)
                    treeView1.SelectedNode = treeView1.Nodes[SelectedNodeIndex];
                else if (treeView1.Nodes.Count > 0)
                    treeView1.SelectedNode = treeView1.Nodes[0];
                InitDT();
            }

            get
            {
                return m_AlarmVisible;
            }

        }
        /// <summary>
        /// Toggles the "In Position" node, which starts visible; the node text has a space that the
        /// property name lacks.
        /// </summary>
        [
        Category("Display"),
        Description("Determines whether the InPosition properties is visible or hidden."),
        Browsable(true)
        ]
        public bool InPositionVisible
        {

            set
            {
                m_InPositionVisible = value;
                if (m_InPositionVisible)
                {
                    string strInPositionTemp = "In Position";
                    if (this.FindNode(strInPositionTemp) == null)
                    {
                        TreeNode indexInPositionTemp = new TreeNode();
                        indexInPositionTemp.Text = strInPositionTemp;
                        treeView1.Nodes.Add(indexInPositionTemp);
                    }
                }
                else
                {
                    string strInPositionTemp = "In Position";
                    TreeNode indexInPosition = this.FindNode(strInPositionTemp);
                    if (indexInPosition != null)
                        this.treeView1.Nodes.Remove(indexInPosition);
                }
                treeView1.Sort();
                // A valid stored index is reapplied directly to the tree, because sorting may have
                // moved a different node into that position.
                if (SelectedNodeIndex > treeView1.Nodes.Count - 1)
                    SelectedNodeIndex = treeView1.Nodes.Count - 1;
                else if (SelectedNodeIndex != -1)
                    treeView1.SelectedNode = treeView1.Nodes[SelectedNodeIndex];
                else if (treeView1.Nodes.Count > 0)
                    treeView1.SelectedNode = treeView1.Nodes[0];
                InitDT();
            }

            get
            {
                return m_InPositionVisible;
            }

        }
        /// <summary>
        /// Toggles the "ERC" node, which starts visible; the node text is all upper case.
        /// </summary>
        [
        Category("Display"),
        Description("Determines whether the ERC properties is visible or hidden."),
        Browsable(true)
        ]
        public bool ErcVisible
        {

            set
            {
                m_ErcVisible = value;
                if (m_ErcVisible)
                {
                    string strErcTemp = "ERC";
                    if (this.FindNode(strErcTemp) == null)
                    {
                        TreeNode indexErcTemp = new TreeNode();
                        indexErcTemp.Text = strErcTemp;
                        treeView1.Nodes.Add(indexErcTemp);
                    }
                }
                else
                {
                    string strErcTemp = "ERC";
                    TreeNode indexErc = this.FindNode(strErcTemp);
                    if (indexErc != null)
                        this.treeView1.Nodes.Remove(indexErc);
                }
                treeView1.Sort();
                // When the stored index is -1, Nodes[0] is chosen if any nodes exist, but
                // m_SelectedNodeIndex is left at -1.
                if (SelectedNodeIndex > treeView1.Nodes.Count - 1)
                    SelectedNodeIndex = treeView1.Nodes.Count - 1;
                else if (SelectedNodeIndex != -1)
                    treeView1.SelectedNode = treeView1.Nodes[SelectedNodeIndex];
                else if (treeView1.Nodes.Count > 0)
                    treeView1.SelectedNode = treeView1.Nodes[0];
                InitDT();
            }

            get
            {
                return m_ErcVisible;
            }

        }
        /// <summary>
        /// Toggles the "SD" node, which starts visible.
        /// </summary>
        [
        Category("Display"),
        Description("Determines whether the slow down(SD) properties is visible or hidden."),
        Browsable(true)
        ]
        public bool SdVisible
        {

            set
            {
                m_SdVisible = value;
                if (m_SdVisible)
                {
                    string strSdTemp = "SD";
                    if (this.FindNode(strSdTemp) == null)
                    {
                        TreeNode indexSdTemp = new TreeNode();
                        indexSdTemp.Text = strSdTemp;
                        treeView1.Nodes.Add(indexSdTemp);
                    }
                }
                else
                {
                    string strSdTemp = "SD";
                    TreeNode indexSd = this.FindNode(strSdTemp);
                    if (indexSd != null)
                        this.treeView1.Nodes.Remove(indexSd);
                }
                treeView1.Sort();
                // Clamping goes through the property setter, which also sets
                // treeView1.SelectedNode for the new index.
                if (SelectedNodeIndex > treeView1.Nodes.Count - 1)
                    SelectedNodeIndex = treeView1.Nodes.Count - 1;
                else if (SelectedNodeIndex != -1)
                    treeView1.SelectedNode = treeView1.Nodes[SelectedNodeIndex];
                else if (treeView1.Nodes.Count > 0)
                    treeView1.SelectedNode = treeView1.Nodes[0];
                InitDT();
            }

            get
            {
                return m_SdVisible;
            }

        }
        /// <summary>
        /// Toggles the "HLMT" node, which starts visible.
        /// </summary>
        [
        Category("Display"),
        Description("Determines whether the hardware limit(HLMT) properties is visible or hidden."),
        Browsable(true)
        ]
        public bool HlmtVisible
        {

            set
            {
                m_HlmtVisible = value;
                if (m_HlmtVisible)
                {
                    string strHlmtTemp = "HLMT";
                    if (this.FindNode(strHlmtTemp) == null)
                    {
                        TreeNode indexHlmtTemp = new TreeNode();
                        indexHlmtTemp.Text = strHlmtTemp;
                        treeView1.Nodes.Add(indexHlmtTemp);
                    }
                }
                else
                {
                    string strHlmtTemp = "HLMT";
                    TreeNode indexHlmt = this.FindNode(strHlmtTemp);
                    if (indexHlmt != null)
                        this.treeView1.Nodes.Remove(indexHlmt);
                }
                treeView1.Sort();
                // Removing the node that sat at the last index leaves the stored index past the
                // end, and this branch corrects it.
                if (SelectedNodeIndex > treeView1.Nodes.Count - 1)
                    SelectedNodeIndex = treeView1.Nodes.Count - 1;
                else if (SelectedNodeIndex != -1)
                    treeView1.SelectedNode = treeView1.Nodes[SelectedNodeIndex];
                else if (treeView1.Nodes.Count > 0)
                    treeView1.SelectedNode = treeView1.Nodes[0];
                InitDT();
            }

            get
            {
                return m_HlmtVisible;
            }

        }
        /// <summary>
        /// Toggles the "SLMT" node, which starts visible.
        /// </summary>
        [
        Category("Display"),
        Description("Determines whether the software limit(SLMT) properties is visible or hidden."),
        Browsable(true)
        ]
        public bool SlmtVisible
        {

            set
            {
                m_SlmtVisible = value;
                if (m_SlmtVisible)
                {
                    string strSlmtTemp = "SLMT";
                    if (this.FindNode(strSlmtTemp) == null)
                    {
                        TreeNode indexSlmtTemp = new TreeNode();
                        indexSlmtTemp.Text = strSlmtTemp;
                        treeView1.Nodes.Add(indexSlmtTemp);
                    }
                }
                else
                {
                    string strSlmtTemp = "SLMT";
                    TreeNode indexSlmt = this.FindNode(strSlmtTemp);
                    if (indexSlmt != null)
                        this.treeView1.Nodes.Remove(indexSlmt);
                }
                treeView1.Sort();
                // Example: with 3 nodes and index 0, adding a node that sorts first keeps index 0,
                // which now selects the new node.
                if (SelectedNodeIndex > treeView1.Nodes.Count - 1)
                    SelectedNodeIndex = treeView1.Nodes.Count - 1;
                else if (SelectedNodeIndex != -1)
                    treeView1.SelectedNode = treeView1.Nodes[SelectedNodeIndex];
                else if (treeView1.Nodes.Count > 0)
                    treeView1.SelectedNode = treeView1.Nodes[0];
                InitDT();
            }

            get
            {
                return m_SlmtVisible;
            }

        }
        /// <summary>
        /// Toggles the "Home" node, which starts visible.
        /// </summary>
        [
        Category("Display"),
        Description("Determines whether the Home properties is visible or hidden."),
        Browsable(true)
        ]
        public bool HomeVisible
        {

            set
            {
                m_HomeVisible = value;
                if (m_HomeVisible)
                {
                    string strHomeTemp = "Home";
                    if (this.FindNode(strHomeTemp) == null)
                    {
                        TreeNode indexHomeTemp = new TreeNode();
                        indexHomeTemp.Text = strHomeTemp;
                        treeView1.Nodes.Add(indexHomeTemp);
                    }
                }
                else
                {
                    string strHomeTemp = "Home";
                    TreeNode indexHome = this.FindNode(strHomeTemp);
                    if (indexHome != null)
                        this.treeView1.Nodes.Remove(indexHome);
                }
                treeView1.Sort();
                // After the sort, the selection is restored by position, whichever node now
                // occupies it.
                if (SelectedNodeIndex > treeView1.Nodes.Count - 1)
                    SelectedNodeIndex = treeView1.Nodes.Count - 1;
                else if (SelectedNodeIndex != -1)
                    treeView1.SelectedNode = treeView1.Nodes[SelectedNodeIndex];
                else if (treeView1.Nodes.Count > 0)
                    treeView1.SelectedNode = treeView1.Nodes[0];
                InitDT();
            }

            get
            {
                return m_HomeVisible;
            }

        }
        /// <summary>
        /// Toggles the "Backlash" node. Its flag starts false, so setting it to true adds the node
        /// whenever FindNode does not already find it.
        /// </summary>
        [
        Category("Display"),
        Description("Determines whether the Backlash properties is visible or hidden."),
        Browsable(true)
        ]
        public bool BacklashVisible
        {

            set
            {
                m_BacklashVisible = value;
                if (m_BacklashVisible)
                {
                    string strBacklashTemp = "Backlash";
                    if (this.FindNode(strBacklashTemp) == null)
                    {
                        TreeNode indexBacklashTemp = new TreeNode();
                        indexBacklashTemp.Text = strBacklashTemp;
                        treeView1.Nodes.Add(indexBacklashTemp);
                    }
                }
                else
                {
                    string strBacklashTemp = "Backlash";
                    TreeNode indexBacklash = this.FindNode(strBacklashTemp);
                    if (indexBacklash != null)
                        this.treeView1.Nodes.Remove(indexBacklash);
                }
                treeView1.Sort();
                // The reselection steps are the same as in the setters that start true; the
                // default value does not change them.
                if (SelectedNodeIndex > treeView1.Nodes.Count - 1)
                    SelectedNodeIndex = treeView1.Nodes.Count - 1;
                else if (SelectedNodeIndex != -1)
                    treeView1.SelectedNode = treeView1.Nodes[SelectedNodeIndex];
                else if (treeView1.Nodes.Count > 0)
                    treeView1.SelectedNode = treeView1.Nodes[0];
                InitDT();
            }

            get
            {
                return m_BacklashVisible;
            }

        }
        /// <summary>
        /// Toggles the "Vibration" node; its flag starts false.
        /// </summary>
        [
        Category("Display"),
        Description("Determines whether the Vibration properties is visible or hidden."),
        Browsable(true)
        ]
        public bool VibrationVisible
        {

            set
            {
                m_VibrationVisible = value;
                if (m_VibrationVisible)
                {
                    string strVibrationTemp = "Vibration";
                    if (this.FindNode(strVibrationTemp) == null)
                    {
                        TreeNode indexVibrationTemp = new TreeNode();
                        indexVibrationTemp.Text = strVibrationTemp;
                        treeView1.Nodes.Add(indexVibrationTemp);
                    }
                }
                else
                {
                    string strVibrationTemp = "Vibration";
                    TreeNode indexVibration = this.FindNode(strVibrationTemp);
                    if (indexVibration != null)
                        this.treeView1.Nodes.Remove(indexVibration);
                }
                treeView1.Sort();
                // An index that is still in range is kept as a number, not tied to the node it
                // selected before.
                if (SelectedNodeIndex > treeView1.Nodes.Count - 1)
                    SelectedNodeIndex = treeView1.Nodes.Count - 1;
                else if (SelectedNodeIndex != -1)
                    treeView1.SelectedNode = treeView1.Nodes[SelectedNodeIndex];
                else if (treeView1.Nodes.Count > 0)
                    treeView1.SelectedNode = treeView1.Nodes[0];
                InitDT();
            }

            get
            {
                return m_VibrationVisible;
            }

        }
        /// <summary>
        /// Toggles the "External Drive" node, whose text differs from the property name; its flag
        /// starts false.
        /// </summary>
        [
        Category("Display"),
        Description("Determines whether the External Drive properties is visible or hidden."),
        Browsable(true)
        ]
        public bool ExtDriveVisible
        {

            set
            {
                m_ExtDriveVisible = value;
                if (m_ExtDriveVisible)
                {
                    string strExtDriveTemp = "External Drive";
                    if (this.FindNode(strExtDriveTemp) == null)
                    {
                        TreeNode indexExtDriveTemp = new TreeNode();
                        indexExtDriveTemp.Text = strExtDriveTemp;
                        treeView1.Nodes.Add(indexExtDriveTemp);
                    }
                }
                else
                {
                    string strExtDriveTemp = "External Drive";
                    TreeNode indexExtDrive = this.FindNode(strExtDriveTemp);
                    if (indexExtDrive != null)
                        this.treeView1.Nodes.Remove(indexExtDrive);
                }
                treeView1.Sort();
                // With 0 nodes left, Count - 1 is -1, so the first branch hands -1 to
                // SelectedNodeIndex, which clears the selection.
                if (SelectedNodeIndex > treeView1.Nodes.Count - 1)
                    SelectedNodeIndex = treeView1.Nodes.Count - 1;
                else if (SelectedNodeIndex != -1)
                    treeView1.SelectedNode = treeView1.Nodes[SelectedNodeIndex];
                else if (treeView1.Nodes.Count > 0)
                    treeView1.SelectedNode = treeView1.Nodes[0];
                InitDT();
            }

            get
            {
                return m_ExtDriveVisible;
            }

        }
        /// <summary>
        /// Toggles the "Aux/Gen Output" node; its flag starts false, and the node text contains a
        /// slash.
        /// </summary>
        [
        Category("Display"),
        Description("Determines whether the Aux/Gen Output properties is visible or hidden."),
        Browsable(true)
        ]
        public bool AuxOutVisible
        {

            set
            {
                m_AuxOutVisible = value;
                if (m_AuxOutVisible)
                {
                    string strAuxOutTemp = "Aux/Gen Output";
                    if (this.FindNode(strAuxOutTemp) == null)
                    {
                        TreeNode indexAuxOutTemp = new TreeNode();
                        indexAuxOutTemp.Text = strAuxOutTemp;
                        treeView1.Nodes.Add(indexAuxOutTemp);
                    }
                }
                else
                {
                    string strAuxOutTemp = "Aux/Gen Output";
                    TreeNode indexAuxOut = this.FindNode(strAuxOutTemp);
                    if (indexAuxOut != null)
                        this.treeView1.Nodes.Remove(indexAuxOut);
                }
                treeView1.Sort();
                // Example: index 6 with 6 nodes remaining fails the range check, so it becomes 5
                // and Nodes[5] is selected.
                if (SelectedNodeIndex > treeView1.Nodes.Count - 1)
                    SelectedNodeIndex = treeView1.Nodes.Count - 1;
                else if (SelectedNodeIndex != -1)
                    treeView1.SelectedNode = treeView1.Nodes[SelectedNodeIndex];
                else if (treeView1.Nodes.Count > 0)
                    treeView1.SelectedNode = treeView1.Nodes[0];
                InitDT();
            }

            get
            {
                return m_AuxOutVisible;
            }

        }
        /// <summary>
        /// Toggles the "Comparator" node; its flag starts false.
        /// </summary>
        [
        Category("Display"),
        Description("Determines whether the Comparator properties is visible or hidden."),
        Browsable(true)
        ]
        public bool ComparatorVisible
        {

            set
            {
                m_ComparatorVisible = value;
                if (m_ComparatorVisible)
                {
                    string strComparatorTemp = "Comparator";
                    if (this.FindNode(strComparatorTemp) == null)
                    {
                        TreeNode indexComparatorTemp = new TreeNode();
                        indexComparatorTemp.Text = strComparatorTemp;
                        treeView1.Nodes.Add(indexComparatorTemp);
                    }
                }
                else
                {
                    string strComparatorTemp = "Comparator";
                    TreeNode indexComparator = this.FindNode(strComparatorTemp);
                    if (indexComparator != null)
                        this.treeView1.Nodes.Remove(indexComparator);
                }
                treeView1.Sort();
                // An index of -1 stored earlier is not replaced here, even though the tree may
                // select Nodes[0].
                if (SelectedNodeIndex > treeView1.Nodes.Count - 1)
                    SelectedNodeIndex = treeView1.Nodes.Count - 1;
                else if (SelectedNodeIndex != -1)
                    treeView1.SelectedNode = treeView1.Nodes[SelectedNodeIndex];
                else if (treeView1.Nodes.Count > 0)
                    treeView1.SelectedNode = treeView1.Nodes[0];
                InitDT();
            }

            get
            {
                return m_ComparatorVisible;
            }

        }
        /// <summary>
        /// Toggles the "Latch" node. Its flag is explicitly initialized to true, unlike the other
        /// flags declared near it.
        /// </summary>
        [
        Category("Display"),
        Description("Determines whether the Latch properties is visible or hidden."),
        Browsable(true)
        ]
        public bool LatchVisible
        {

            set
            {
                m_LatchVisible = value;
                if (m_LatchVisible)
                {
                    // Adding is skipped when FindNode already returns a node with this text, so
                    // the tree keeps at most one "Latch" node from this setter.
                    string strLatchTemp = "Latch";
                    if (this.FindNode(strLatchTemp) == null)
                    {
                        TreeNode indexLatchTemp = new TreeNode();
                        indexLatchTemp.Text = strLatchTemp;
                        treeView1.Nodes.Add(indexLatchTemp);
                    }
                }
                else
                {
                    string strLatchTemp = "Latch";
                    TreeNode indexLatch = this.FindNode(strLatchTemp);
                    if (indexLatch != null)
                        this.treeView1.Nodes.Remove(indexLatch);
                }
                treeView1.Sort();
                // Reselection by index, as in every display setter, happens before InitDT is
                // called.
                if (SelectedNodeIndex > treeView1.Nodes.Count - 1)
                    SelectedNodeIndex = treeView1.Nodes.Count - 1;
                else if (SelectedNodeIndex != -1)
                    treeView1.SelectedNode = treeView1.Nodes[SelectedNodeIndex];
                else if (treeView1.Nodes.Count > 0)
                    treeView1.SelectedNode = treeView1.Nodes[0];
                // Last step of every display setter, after the node set and the selection are
                // final.
                InitDT();
            }

            get
            {
                return m_LatchVisible;
            }

        }

    }
}
