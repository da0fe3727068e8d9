using System;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;
namespace Common_Motion_Utility.EtherCAT.View
{
    partial class FrmPdoInformation
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPdoInformation));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.button1 = new System.Windows.Forms.Button();
            this.treeViewAdv1 = new Aga.Controls.Tree.TreeViewAdv();
            this.trName = new Aga.Controls.Tree.TreeColumn();
            this.trIndex = new Aga.Controls.Tree.TreeColumn();
            this.trSubIndex = new Aga.Controls.Tree.TreeColumn();
            this.trSize = new Aga.Controls.Tree.TreeColumn();
            this.trValue = new Aga.Controls.Tree.TreeColumn();
            this.nodeName = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeIndex = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeSubIndex = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeSize = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeValue = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.colNam = new Aga.Controls.Tree.TreeColumn();
            this.colIndex = new Aga.Controls.Tree.TreeColumn();
            this.colSubIndex = new Aga.Controls.Tree.TreeColumn();
            this.colValue = new Aga.Controls.Tree.TreeColumn();
            this.pdoName = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.pdoIndex = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.pdoSubIndex = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.pdoValue = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.displayModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tspHexValue = new System.Windows.Forms.ToolStripMenuItem();
            this.tspDecValue = new System.Windows.Forms.ToolStripMenuItem();
            this.tspBothValue = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            this.splitContainer1.Panel1.Controls.Add(this.button1);
            // 
            // splitContainer1.Panel2
            // 
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.Controls.Add(this.treeViewAdv1);
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // treeViewAdv1
            // 
            resources.ApplyResources(this.treeViewAdv1, "treeViewAdv1");
            this.treeViewAdv1.BackColor = System.Drawing.SystemColors.Window;
            this.treeViewAdv1.Columns.Add(this.trName);
            this.treeViewAdv1.Columns.Add(this.trIndex);
            this.treeViewAdv1.Columns.Add(this.trSubIndex);
            this.treeViewAdv1.Columns.Add(this.trSize);
            this.treeViewAdv1.Columns.Add(this.trValue);
            this.treeViewAdv1.DefaultToolTipProvider = null;
            this.treeViewAdv1.DragDropMarkColor = System.Drawing.Color.Black;
            this.treeViewAdv1.FirstVisibleRow = 0;
            this.treeViewAdv1.FullRowSelectActiveColor = System.Drawing.Color.Empty;
            this.treeViewAdv1.FullRowSelectInactiveColor = System.Drawing.Color.Empty;
            this.treeViewAdv1.LineColor = System.Drawing.SystemColors.ControlDark;
            this.treeViewAdv1.LoadOnDemand = true;
            this.treeViewAdv1.Model = null;
            this.treeViewAdv1.Name = "treeViewAdv1";
            this.treeViewAdv1.NodeControls.Add(this.nodeName);
            this.treeViewAdv1.NodeControls.Add(this.nodeIndex);
            this.treeViewAdv1.NodeControls.Add(this.nodeSubIndex);
            this.treeViewAdv1.NodeControls.Add(this.nodeSize);
            this.treeViewAdv1.NodeControls.Add(this.nodeValue);
            this.treeViewAdv1.NodeFilter = null;
            this.treeViewAdv1.SelectedNode = null;
            this.treeViewAdv1.UseColumns = true;
            this.treeViewAdv1.NodeMouseClick += new System.EventHandler<Aga.Controls.Tree.TreeNodeAdvMouseEventArgs>(this.treeViewAdv1_NodeMouseClick);
            this.treeViewAdv1.Expanded += new System.EventHandler<Aga.Controls.Tree.TreeViewAdvEventArgs>(this.treeViewAdv1_Expanded);
            this.treeViewAdv1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeViewAdv1_MouseUp);
            // 
            // trName
            // 
            resources.ApplyResources(this.trName, "trName");
            this.trName.MaxColumnWidth = 400;
            this.trName.MinColumnWidth = 200;
            this.trName.SortOrder = System.Windows.Forms.SortOrder.None;
            // 
            // trIndex
            // 
            resources.ApplyResources(this.trIndex, "trIndex");
            this.trIndex.SortOrder = System.Windows.Forms.SortOrder.None;
            // 
            // trSubIndex
            // 
            resources.ApplyResources(this.trSubIndex, "trSubIndex");
            this.trSubIndex.SortOrder = System.Windows.Forms.SortOrder.None;
            // 
            // trSize
            // 
            resources.ApplyResources(this.trSize, "trSize");
            this.trSize.SortOrder = System.Windows.Forms.SortOrder.None;
            // 
            // trValue
            // 
            resources.ApplyResources(this.trValue, "trValue");
            this.trValue.MinColumnWidth = 100;
            this.trValue.SortOrder = System.Windows.Forms.SortOrder.None;
            this.trValue.UseCompatibleTextRendering = true;
            // 
            // nodeName
            // 
            this.nodeName.DataPropertyName = "PdoName";
            this.nodeName.IncrementalSearchEnabled = true;
            this.nodeName.LeftMargin = 3;
            this.nodeName.ParentColumn = this.trName;
            // 
            // nodeIndex
            // 
            this.nodeIndex.DataPropertyName = "PdoIndex";
            this.nodeIndex.IncrementalSearchEnabled = true;
            this.nodeIndex.LeftMargin = 3;
            this.nodeIndex.ParentColumn = this.trIndex;
            // 
            // nodeSubIndex
            // 
            this.nodeSubIndex.DataPropertyName = "PdoSubIndex";
            this.nodeSubIndex.IncrementalSearchEnabled = true;
            this.nodeSubIndex.LeftMargin = 3;
            this.nodeSubIndex.ParentColumn = this.trSubIndex;
            // 
            // nodeSize
            // 
            this.nodeSize.DataPropertyName = "PdoSize";
            this.nodeSize.IncrementalSearchEnabled = true;
            this.nodeSize.LeftMargin = 3;
            this.nodeSize.ParentColumn = this.trSize;
            // 
            // nodeValue
            // 
            this.nodeValue.DataPropertyName = "PdoValue";
            this.nodeValue.IncrementalSearchEnabled = true;
            this.nodeValue.LeftMargin = 3;
            this.nodeValue.ParentColumn = this.trValue;
            // 
            // colNam
            // 
            resources.ApplyResources(this.colNam, "colNam");
            this.colNam.MinColumnWidth = 100;
            this.colNam.SortOrder = System.Windows.Forms.SortOrder.None;
            // 
            // colIndex
            // 
            resources.ApplyResources(this.colIndex, "colIndex");
            this.colIndex.MinColumnWidth = 300;
            this.colIndex.SortOrder = System.Windows.Forms.SortOrder.None;
            // 
            // colSubIndex
            // 
            resources.ApplyResources(this.colSubIndex, "colSubIndex");
            this.colSubIndex.MinColumnWidth = 150;
            this.colSubIndex.SortOrder = System.Windows.Forms.SortOrder.None;
            // 
            // colValue
            // 
            resources.ApplyResources(this.colValue, "colValue");
            this.colValue.MinColumnWidth = 250;
            this.colValue.SortOrder = System.Windows.Forms.SortOrder.None;
            // 
            // pdoName
            // 
            this.pdoName.DataPropertyName = "PdoName";
            this.pdoName.IncrementalSearchEnabled = true;
            this.pdoName.LeftMargin = 3;
            this.pdoName.ParentColumn = this.colNam;
            // 
            // pdoIndex
            // 
            this.pdoIndex.DataPropertyName = "PdoIndex";
            this.pdoIndex.IncrementalSearchEnabled = true;
            this.pdoIndex.LeftMargin = 3;
            this.pdoIndex.ParentColumn = this.colIndex;
            // 
            // pdoSubIndex
            // 
            this.pdoSubIndex.DataPropertyName = "PdoSubIndex";
            this.pdoSubIndex.IncrementalSearchEnabled = true;
            this.pdoSubIndex.LeftMargin = 3;
            this.pdoSubIndex.ParentColumn = this.colSubIndex;
            // 
            // pdoValue
            // 
            this.pdoValue.DataPropertyName = "PdoValue";
            this.pdoValue.IncrementalSearchEnabled = true;
            this.pdoValue.LeftMargin = 3;
            this.pdoValue.ParentColumn = this.colValue;
            // 
            // contextMenuStrip1
            // 
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.displayModeToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            // 
            // displayModeToolStripMenuItem
            // 
            resources.ApplyResources(this.displayModeToolStripMenuItem, "displayModeToolStripMenuItem");
            this.displayModeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tspHexValue,
            this.tspDecValue,
            this.tspBothValue});
            this.displayModeToolStripMenuItem.Name = "displayModeToolStripMenuItem";
            // 
            // tspHexValue
            // 
            resources.ApplyResources(this.tspHexValue, "tspHexValue");
            this.tspHexValue.CheckOnClick = true;
            this.tspHexValue.Name = "tspHexValue";
            this.tspHexValue.Click += new System.EventHandler(this.hexToolStripMenuItem_Click);
            // 
            // tspDecValue
            // 
            resources.ApplyResources(this.tspDecValue, "tspDecValue");
            this.tspDecValue.Checked = true;
            this.tspDecValue.CheckOnClick = true;
            this.tspDecValue.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tspDecValue.Name = "tspDecValue";
            this.tspDecValue.Click += new System.EventHandler(this.hexToolStripMenuItem_Click);
            // 
            // tspBothValue
            // 
            resources.ApplyResources(this.tspBothValue, "tspBothValue");
            this.tspBothValue.CheckOnClick = true;
            this.tspBothValue.Name = "tspBothValue";
            this.tspBothValue.Click += new System.EventHandler(this.hexToolStripMenuItem_Click);
            // 
            // FrmPdoInformation
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "FrmPdoInformation";
            this.Load += new System.EventHandler(this.FrmPdoInformation_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Button button1;
        private TreeColumn colNam;
        private TreeColumn colIndex;
        private TreeColumn colSubIndex;
        private TreeColumn colValue;
        private NodeTextBox pdoName;
        private NodeTextBox pdoIndex;
        private NodeTextBox pdoSubIndex;
        private NodeTextBox pdoValue;
        private TreeViewAdv treeViewAdv1;
        private TreeColumn trName;
        private TreeColumn trIndex;
        private TreeColumn trSubIndex;
        private TreeColumn trValue;
        private NodeTextBox nodeName;
        private NodeTextBox nodeIndex;
        private NodeTextBox nodeSubIndex;
        private NodeTextBox nodeValue;
        private TreeColumn trSize;
        private NodeTextBox nodeSize;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem displayModeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tspHexValue;
        private System.Windows.Forms.ToolStripMenuItem tspDecValue;
        private System.Windows.Forms.ToolStripMenuItem tspBothValue;
        private System.Windows.Forms.SplitContainer splitContainer1;
    }
}
