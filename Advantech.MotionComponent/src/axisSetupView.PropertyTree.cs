/*
 * Shows or hides named property pages as top-level nodes of treeView1, using one visibility flag
 * per page, and builds the first list of pages from those flags. Each page is known only by its
 * Text, so the setters, InitPropertyTreeView and FindNode must all use the same literal strings. A
 * setter stores its flag, adds the node if missing or removes it if present, sorts the tree,
 * adjusts the selection and then calls InitDT. InitPropertyTreeView appends a node for each flag
 * that is true and sorts once at the end.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Runtime.InteropServices;

using Advantech.Motion;



namespace Advantech.MotionComponent
{
    public partial class axisSetupView : System.Windows.Forms.UserControl
    {
        #region parameter for users
        /// <summary>
        /// The Description, Browsable and Category attributes make this flag appear under "Display"
        /// in the designer's property grid.
        /// </summary>
        [Description("Determines whether the CAM DO properties is visible or hidden."),
        Browsable(true),
        Category("Display")]
        public bool CamDOVisible
        {
            get
            {
                return m_CamDOVisible;
            }
            set
            {
                // The flag is stored before the tree is changed, so the getter reports the new
                // value even if a later step throws.
                m_CamDOVisible = value;

                // Setting true when the node already exists adds nothing, because FindNode finds
                // it first. Setting false when it is absent removes nothing. In both cases the
                // sort, the selection step and InitDT still run.
                if (m_CamDOVisible == true)
                {
                    String strItem = "Cam DO";
                    if (FindNode(strItem) == null)
                    {
                        TreeNode node = new TreeNode();
                        node.Text = strItem;
                        treeView1.Nodes.Add(node);
                    }
                }
                else
                {
                    String strItem = "Cam DO";
                    // The node is located by its exact text, so this literal must match the one
                    // used in InitPropertyTreeView or the node would never be found and removed.
                    TreeNode node = FindNode(strItem);
                    if (node != null)
                    {
                        treeView1.Nodes.Remove(node);
                    }
                }

                //make visible properties in the order
                treeView1.Sort();

                // After a change, this setter always moves the selection to the first node,
                // whatever was selected before. The other setters keep the previous index where
                // they can. With no nodes left, the selection is not touched.
                if (treeView1.Nodes.Count > 0)
                {
                    treeView1.SelectedNode = treeView1.Nodes[0];
                }
                // InitDT runs last, after the node list and the selection are settled, so it sees
                // the final tree.
                InitDT();
            }
        }

        /// <summary>
        /// Same add, remove and sort steps as CamDOVisible, but the selection is restored by index
        /// instead of being reset to the first node.
        /// </summary>
        [Description("Determines whether the simulate start properties is visible or hidden."),
        Browsable(true),
        Category("Display")]
        public bool SimulateStartVisible
        {
            get
            {
                return m_SimulateStartVisible;
            }
            // After sorting, the selection is handled in this order. If SelectedNodeIndex is past
            // the last node, it is clamped to Count - 1; for example, 5 with five nodes (indices 0
            // to 4) becomes 4. With an empty tree it becomes -1. Otherwise, an index that is not
            // -1 selects the node now at that position. When the index is -1 and nodes exist, the
            // first node is selected.
            set
            {
                m_SimulateStartVisible = value;

                if (m_SimulateStartVisible == true)
                {
                    String strItem = "Simulate Start";
                    // The FindNode check keeps the tree to one node per page when the flag is set
                    // to true repeatedly.
                    if (FindNode(strItem) == null)
                    {
                        TreeNode node = new TreeNode();
                        node.Text = strItem;
                        treeView1.Nodes.Add(node);
                    }
                }
                else
                {
                    String strItem = "Simulate Start";
                    // Removal affects only the top-level node with this text; FindNode does not
                    // search child nodes.
                    TreeNode node = FindNode(strItem);
                    if (node != null)
                    {
                        treeView1.Nodes.Remove(node);
                    }
                }

                //make visible properties in the order
                treeView1.Sort();

                //initailize treeiew and grid
                if (SelectedNodeIndex > treeView1.Nodes.Count - 1)
                    SelectedNodeIndex = treeView1.Nodes.Count - 1;
                else if (SelectedNodeIndex != -1)
                    treeView1.SelectedNode = treeView1.Nodes[SelectedNodeIndex];
                else if (treeView1.Nodes.Count > 0)
                    treeView1.SelectedNode = treeView1.Nodes[0];

                // Called after the selection step, so InitDT works with the adjusted index and
                // selected node.
                InitDT();
            }
        }

        [Description("Determines whether the DI filter properties is visible or hidden."),
        Browsable(true),
        Category("Display")]
        public bool DIFilterVisible
        {
            get
            {
                return m_DIFilterVisible;
            }
            // Same pattern as SimulateStartVisible: store the flag, add or remove the "DI Filter"
            // node, sort, restore the selection by index, then call InitDT.
            set
            {
                m_DIFilterVisible = value;

                if (m_DIFilterVisible == true)
                {
                    String strItem = "DI Filter";
                    // A second "DI Filter" node would be found first by FindNode, and only one of
                    // the two would ever be removed, so the existence check matters here.
                    if (FindNode(strItem) == null)
                    {
                        TreeNode node = new TreeNode();
                        node.Text = strItem;
                        treeView1.Nodes.Add(node);
                    }
                }
                else
                {
                    String strItem = "DI Filter";
                    TreeNode node = FindNode(strItem);
                    if (node != null)
                    {
                        treeView1.Nodes.Remove(node);
                    }
                }

                //make visible properties in the order
                treeView1.Sort();

                //initailize treeiew and grid
                if (SelectedNodeIndex > treeView1.Nodes.Count - 1)
                    SelectedNodeIndex = treeView1.Nodes.Count - 1;
                else if (SelectedNodeIndex != -1)
                    treeView1.SelectedNode = treeView1.Nodes[SelectedNodeIndex];
                else if (treeView1.Nodes.Count > 0)
                    treeView1.SelectedNode = treeView1.Nodes[0];

                // InitDT is reached even when the flag did not change, so assigning the same value
                // still refreshes.
                InitDT();
            }
        }

        [Description("Determines whether the Jog properties is visible or hidden."),
        Browsable(true),
        Category("Display")]
        public bool JogVisible
        {
            get
            {
                return m_JogVisible;
            }
            // Same pattern as the setters above, for the "Jog" node; only the text literal and the
            // flag differ.
            set
            {
                m_JogVisible = value;

                if (m_JogVisible == true)
                {
                    String strItem = "Jog";
                    if (FindNode(strItem) == null)
                    {
                        TreeNode node = new TreeNode();
                        node.Text = strItem;
                        treeView1.Nodes.Add(node);
                    }
                }
                else
                {
                    String strItem = "Jog";
                    // Text comparison is exact and case-sensitive, so "jog" would not match the
                    // "Jog" node added here or in InitPropertyTreeView.
                    TreeNode node = FindNode(strItem);
                    if (node != null)
                    {
                        treeView1.Nodes.Remove(node);
                    }
                }

                //make visible properties in the order
                treeView1.Sort();

                //initailize treeiew and grid
                if (SelectedNodeIndex > treeView1.Nodes.Count - 1)
                    SelectedNodeIndex = treeView1.Nodes.Count - 1;
                else if (SelectedNodeIndex != -1)
                    treeView1.SelectedNode = treeView1.Nodes[SelectedNodeIndex];
                else if (treeView1.Nodes.Count > 0)
                    treeView1.SelectedNode = treeView1.Nodes[0];

                // Called once per assignment, so setting several visibility flags in a row calls
                // InitDT once for each.
                InitDT();
            }
        }

        [Description("Determines whether the Home speed properties is visible or hidden."),
        Browsable(true),
        Category("Display")]
        public bool HomeSpeedVisible
        {
            get
            {
                return m_HomeSpeedVisible;
            }
            // Same pattern again, for the "Home Speed" node; the space in the text must match
            // InitPropertyTreeView exactly.
            set
            {
                m_HomeSpeedVisible = value;

                if (m_HomeSpeedVisible == true)
                {
                    String strItem = "Home Speed";
                    if (FindNode(strItem) == null)
                    {
                        TreeNode node = new TreeNode();
                        node.Text = strItem;
                        treeView1.Nodes.Add(node);
                    }
                }
                else
                {
                    String strItem = "Home Speed";
                    // If the node is absent, nothing is removed, and the tree is still re-sorted
                    // and the selection re-applied below.
                    TreeNode node = FindNode(strItem);
                    if (node != null)
                    {
                        treeView1.Nodes.Remove(node);
                    }
                }

                //make visible properties in the order
                treeView1.Sort();

                //initailize treeiew and grid
                if (SelectedNodeIndex > treeView1.Nodes.Count - 1)
                    SelectedNodeIndex = treeView1.Nodes.Count - 1;
                else if (SelectedNodeIndex != -1)
                    treeView1.SelectedNode = treeView1.Nodes[SelectedNodeIndex];
                else if (treeView1.Nodes.Count > 0)
                    treeView1.SelectedNode = treeView1.Nodes[0];

                // Runs after the index clamp, so with an empty tree InitDT sees SelectedNodeIndex
                // at -1 and no node selected.
                InitDT();
            }
        }

        #endregion

        //client set visible properties in treeview
        void InitPropertyTreeView()
        {
            // Nodes are appended here without a FindNode check, unlike in the setters. Calling
            // this on a tree that already holds pages would add a second node with the same text.
            if (m_BasicInfoVisible == true)
            {
                TreeNode node = new TreeNode();
                node.Text = "Basic Info";
                treeView1.Nodes.Add(node);
            }
            // The order of these blocks does not decide the final order, because the Sort call at
            // the end reorders every top-level node by text.
            if (m_SpeedPatternVisible == true)
            {
                TreeNode node = new TreeNode();
                node.Text = "Speed Pattern";
                treeView1.Nodes.Add(node);
            }
            if (m_PulseInVisible == true)
            {
                TreeNode node = new TreeNode();
                node.Text = "Pulse In";
                treeView1.Nodes.Add(node);
            }
            if (m_PulseOutVisible == true)
            {
                TreeNode node = new TreeNode();
                node.Text = "Pulse Out";
                treeView1.Nodes.Add(node);
            }
            if (m_AlarmVisible == true)
            {
                TreeNode node = new TreeNode();
                node.Text = "Alarm";
                treeView1.Nodes.Add(node);
            }
            if (m_IN1StopVisible == true)
            {
                TreeNode node = new TreeNode();
                node.Text = "IN1 Stop";
                treeView1.Nodes.Add(node);
            }
            if (m_IN2StopVisible == true)
            {
                TreeNode node = new TreeNode();
                node.Text = "IN2 Stop";
                treeView1.Nodes.Add(node);
            }
            if (m_IN4StopVisible == true)
            {
                TreeNode node = new TreeNode();
                node.Text = "IN4 Stop";
                treeView1.Nodes.Add(node);
            }
            if (m_IN5StopVisible == true)
            {
                TreeNode node = new TreeNode();
                node.Text = "IN5 Stop";
                treeView1.Nodes.Add(node);
            }
            if (m_InPositionVisible == true)
            {
                TreeNode node = new TreeNode();
                node.Text = "In Position";
                treeView1.Nodes.Add(node);
            }
            if (m_ErcVisible == true)
            {
                TreeNode node = new TreeNode();
                node.Text = "ERC";
                treeView1.Nodes.Add(node);
            }
            if (m_SdVisible == true)
            {
                TreeNode node = new TreeNode();
                node.Text = "SD";
                treeView1.Nodes.Add(node);
            }
            if (m_HlmtVisible == true)
            {
                TreeNode node = new TreeNode();
                node.Text = "HLMT";
                treeView1.Nodes.Add(node);
            }
            if (m_SlmtVisible == true)
            {
                TreeNode node = new TreeNode();
                node.Text = "SLMT";
                treeView1.Nodes.Add(node);
            }
            if (m_HomeVisible == true)
            {
                TreeNode node = new TreeNode();
                node.Text = "Home";
                treeView1.Nodes.Add(node);
            }
            if (m_BacklashVisible == true)
            {
                TreeNode node = new TreeNode();
                node.Text = "Backlash";
                treeView1.Nodes.Add(node);
            }
            if (m_VibrationVisible == true)
            {
                TreeNode node = new TreeNode();
                node.Text = "Vibration";
                treeView1.Nodes.Add(node);
            }
            if (m_ExtDriveVisible == true)
            {
                TreeNode node = new TreeNode();
                node.Text = "External Drive";
                treeView1.Nodes.Add(node);
            }
            if (m_AuxOutVisible == true)
            {
                TreeNode node = new TreeNode();
                node.Text = "Aux/Gen Output";
                treeView1.Nodes.Add(node);
            }
            if (m_ComparatorVisible == true)
            {
                TreeNode node = new TreeNode();
                node.Text = "Comparator";
                treeView1.Nodes.Add(node);
            }
            if (m_LatchVisible == true)
            {
                TreeNode node = new TreeNode();
                node.Text = "Latch";
                treeView1.Nodes.Add(node);
            }
            // Cam DO and the four pages after it also have public setters above. The texts here
            // must stay identical to theirs so the setters can find and remove these nodes later.
            if (m_CamDOVisible == true)
            {
                TreeNode node = new TreeNode();
                node.Text = "Cam DO";
                treeView1.Nodes.Add(node);
            }
            if (m_SimulateStartVisible == true)
            {
                TreeNode node = new TreeNode();
                node.Text = "Simulate Start";
                treeView1.Nodes.Add(node);
            }
            if (m_DIFilterVisible == true)
            {
                TreeNode node = new TreeNode();
                node.Text = "DI Filter";
                treeView1.Nodes.Add(node);
            }
            if (m_JogVisible == true)
            {
                TreeNode node = new TreeNode();
                node.Text = "Jog";
                treeView1.Nodes.Add(node);
            }
            // This is the last flag checked; once every flag has been handled, the tree is sorted
            // a single time.
            if (m_HomeSpeedVisible == true)
            {
                TreeNode node = new TreeNode();
                node.Text = "Home Speed";
                treeView1.Nodes.Add(node);
            }
            //make visible properties in the order
            treeView1.Sort();
        }

        /// <summary>
        /// Linear search over top-level nodes that returns the first node whose Text equals
        /// strValue exactly, or null if none does. Child nodes are not searched.
        /// </summary>
        TreeNode FindNode(string strValue)
        {
            // Returning the first match means that when duplicate texts exist, only the earliest
            // node in the current order is ever found.
            foreach (TreeNode node in treeView1.Nodes)
            {
                if (node.Text == strValue)
                {
                    return node;
                }
            }
            // Null tells the setters the page is not shown. They use this to decide whether to add
            // a node and whether there is one to remove.
            return null;
        }
    }
}
