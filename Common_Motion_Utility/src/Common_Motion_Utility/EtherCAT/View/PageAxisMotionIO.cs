/*
 * Shows four axis signals in a grid, each mapped to a fieldbus port and bit, and writes them back
 * to the axis as one packed channel number. Initialize takes an AxisTag, and RefreshTable builds
 * one row per entry of ioList from that signal's assign property on the axis. The user can type a
 * port and bit, which CellValueChanged checks, or fill them through the Select button, which opens
 * FormMapSelectTree as a modal tree picker. Save packs each row and writes it through the
 * IMotionIO stored in that row, then reloads the grid. The axis set by Initialize is shared by
 * every handler.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Advantech.MotionComponent;
using Advantech.EtherCAT;

namespace Common_Motion_Utility.EtherCAT.View
{
  /// <summary>
  /// Settings page mapping an axis's jog, stop and cam signals to a fieldbus port and bit, stored
  /// on the axis as one channel number.
  /// </summary>
  public class PageAxisMotionIO : UserControl, IOperatePage
  {
    /// <summary>
    /// Each implementation reads and writes one assign property on the axis; the value
    /// uint.MaxValue means the signal is unmapped.
    /// </summary>
    public interface IMotionIO
    {
      /// <summary>
      /// Shown in the ioType column and read back by the Select handler to filter the picker tree
      /// and to choose the map table.
      /// </summary>
      EntryType EntryType { get; }
      /// <summary>
      /// channel is packed as port * 8 + bit.
      /// </summary>
      void SetMappingPort(Axis axis, uint channel);
      uint GetMappingPort(Axis axis);
    }
    /// <summary>
    /// The structs hold no state and only route to one property of the axis passed in, so a default
    /// instance is enough.
    /// </summary>
    public  struct JogPDI: IMotionIO
    {
      #region IMotionIO Members

      public EntryType EntryType
      {
        get { return EntryType.DI; }
      }

      public void SetMappingPort(Advantech.MotionComponent.Axis axis, uint channel)
      {
        axis.JogPAssign = channel;
      }

      public uint GetMappingPort(Advantech.MotionComponent.Axis axis)
      {
        return axis.JogPAssign;
      }
      #endregion
      /// <summary>
      /// The motionIO cell stores the struct itself, so this text is what the grid displays for the
      /// row.
      /// </summary>
      public override string ToString()
      {
        return "External Jog +";
      }
    }
    public struct JogNDI : IMotionIO
    {
      #region IMotionIO Members

      public EntryType EntryType
      {
        get { return EntryType.DI; }
      }

      public void SetMappingPort(Advantech.MotionComponent.Axis axis, uint channel)
      {
        axis.JogNAssign = channel;
      }

      public uint GetMappingPort(Advantech.MotionComponent.Axis axis)
      {
        return axis.JogNAssign;
      }
      #endregion

      public override string ToString()
      {
        return "External Jog -";
      }
    }
    public struct DIStop : IMotionIO
    {
      #region IMotionIO Members

      public EntryType EntryType
      {
        get { return EntryType.DI; }
      }

      public void SetMappingPort(Advantech.MotionComponent.Axis axis, uint channel)
      {
        axis.IN1StopAssign = channel;
      }

      public uint GetMappingPort(Advantech.MotionComponent.Axis axis)
      {
        return axis.IN1StopAssign;
      }
      #endregion

      public override string ToString()
      {
        return "DI Trigger Stop";
      }
    }
    /// <summary>
    /// The only output signal in the list, so the picker offers output ports for its row.
    /// </summary>
    public struct CAMDO : IMotionIO
    {
      #region IMotionIO Members

      public EntryType EntryType
      {
        get { return EntryType.DO; }
      }

      public void SetMappingPort(Advantech.MotionComponent.Axis axis, uint channel)
      {
        axis.CamDOAssign = channel;
      }

      public uint GetMappingPort(Advantech.MotionComponent.Axis axis)
      {
        return axis.CamDOAssign;
      }
      #endregion

      public override string ToString()
      {
        return "CAM DO";
      }
    }
    /// <summary>
    /// The order here sets the row order of the table; RefreshTable rebuilds the rows from this
    /// list.
    /// </summary>
    IMotionIO[] ioList = new IMotionIO[] {
      new JogPDI(),
      new JogNDI(),
      new DIStop(),
      new CAMDO()
    };
    /// <summary>
    /// Replaced only when Initialize receives an AxisTag.
    /// </summary>
    Axis axis;
    IECATInfo ecatInfo;
    /// <summary>
    /// Fixed at construction; the Select handler looks up the picked entry's SysIndex in it.
    /// </summary>
    MapTableFile mapFile;
    public PageAxisMotionIO(MapTableFile mapFile)
    {
      InitializeComponent();
      this.mapFile = mapFile;
    }
    #region IOperatePage Members

    public void Initialize(IDeviceNodeTag devTag)
    {
      // Any other node kind is ignored and leaves the previous axis loaded.
      if (!(devTag is AxisTag)) return;
      var tag = devTag as AxisTag;
      ecatInfo = tag.DeviceInfo;
      axis = tag.Axis;
      // Rebuilt at once so the grid shows the newly loaded axis.
      RefreshTable();
    }
    /// <summary>
    /// Unsaved edits stay in the grid until the next RefreshTable.
    /// </summary>
    public void LeavePage()
    {
    }

    #endregion
    public void RefreshTable()
    {
      // Cleared first so that repeated refreshes do not stack rows.
      dgvTable.Rows.Clear();
      foreach (IMotionIO item in ioList)
      {
        int index = dgvTable.Rows.Add(new DataGridViewRow());
        // Stored as the enum value because the Select handler casts it straight back to EntryType.
        dgvTable.Rows[index].Cells[ioType.Index].Value = item.EntryType;
        // btnSave_Click casts this cell value back to IMotionIO to write the row.
        dgvTable.Rows[index].Cells[motionIO.Index].Value = item;
        uint channel = item.GetMappingPort(axis);
        // An unmapped channel shows both the port and bit cells empty.
        if (channel == uint.MaxValue)
        {
          dgvTable.Rows[index].Cells[port.Index].Value = null;
          dgvTable.Rows[index].Cells[bit.Index].Value = null;
        }
        else
        {
          // This reverses the packing in btnSave_Click: channel 29 gives port 29 / 8 = 3 and bit
          // 29 % 8 = 5.
          dgvTable.Rows[index].Cells[port.Index].Value = channel / 8;
          dgvTable.Rows[index].Cells[bit.Index].Value = channel % 8;
        }
        dgvTable.Rows[index].Cells[select.Index].Value = "Select";
      }
      // The grid is sized to fit every row so the page scrolls as a whole, not the grid.
      dgvTable.Height = dgvTable.Rows.GetRowsHeight(DataGridViewElementStates.Visible)
                      + dgvTable.ColumnHeadersHeight + 2;
      // The page height is the top panel plus the resized grid plus the top padding.
      this.Size = new Size(this.Size.Width, pnlTop.Height + dgvTable.Height + this.Padding.Top);
    }
    private void dgvTable_DataError(object sender, DataGridViewDataErrorEventArgs e)
    {
      // An unconvertible typed value is cleared and the error cancelled, so the grid never keeps a
      // value it cannot store.
      MessageBox.Show("Error: Invalid Input Value.");
      dgvTable.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = null;
      e.Cancel = true;
    }
    private void dgvTable_CellValueChanged(object sender, DataGridViewCellEventArgs e)
    {
      // Header cells report row index -1.
      if (e.RowIndex < 0) return;
      if(e.ColumnIndex==port.Index ||
        e.ColumnIndex==bit.Index)
      {
        object obj = dgvTable.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
        // An empty cell is allowed and means unmapped.
        if (obj == null) return;
        ushort id;
        // Port accepts any ushort from 0 to 65535. Bit must be 0 to 7 so that port * 8 + bit
        // unpacks to the same pair. For example, bit 9 is rejected, and negative or non-numeric
        // text fails TryParse.
        if (ushort.TryParse(obj.ToString(), out id)==false ||
            (e.ColumnIndex==bit.Index && id >= 8))
        {
          MessageBox.Show("Invalid input value");
          // Setting the value raises this handler again, and it returns at the null check.
          dgvTable.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = null;
        }
      }
    }

    private void btnSave_Click(object sender, EventArgs e)
    {
      foreach (DataGridViewRow row in dgvTable.Rows)
      {
        if (row.Index < 0) continue;
        IMotionIO ioItem = row.Cells[motionIO.Index].Value as IMotionIO;
        // Port and bit are only saved as a pair; if either is missing both are cleared and the
        // signal is unmapped.
        if (row.Cells[port.Index].Value == null ||
            row.Cells[bit.Index].Value == null)
        {
          row.Cells[port.Index].Value = null;
          row.Cells[bit.Index].Value = null;
          ioItem.SetMappingPort(axis, uint.MaxValue);
          continue;
        }
        // Packs port 3, bit 5 into channel 3 * 8 + 5 = 29.
        uint channel = Convert.ToUInt32(row.Cells[port.Index].Value);
        uint b = Convert.ToUInt32(row.Cells[bit.Index].Value);
        // For port 3 and bit 5 the stored channel is 29.
        ioItem.SetMappingPort(axis, channel * 8 + b);
      }
      // Reloads from the axis so the table shows what was actually stored.
      RefreshTable();
    }

    private void dgvTable_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {
      if (e.RowIndex < 0) return;
      if (!(dgvTable.Columns[e.ColumnIndex] is DataGridViewButtonColumn)) return;
      FormMapSelectTree frmSelect;
      // The row's DI or DO type drives both the tree filter and the map table used below.
      EntryType type = (EntryType)dgvTable.Rows[e.RowIndex].Cells[ioType.Index].Value;
      Type[] types = new Type[1]{typeof(DIOMapEntry)};
      // The tree is built from DIOMapEntry ports, filtered to the DI or DO type of the clicked
      // row.
      Type createTreeType = typeof(CreatePortTreeByClone<>).MakeGenericType(types);
      object[] itemArray = new object[2]{GlobalVar.SelectedDeviceRoot,type};
      // The generic creator is built at run time with DIOMapEntry as its type argument and
      // constructed with the selected device root and the I/O type.
      var treeCreator = (ICreatePortTreeByClone)Activator.CreateInstance(createTreeType,itemArray);
      // This adds per-bit nodes, whose "Bit N" text the picker parses into its Bit value.
      treeCreator.CreateBitNode = true;
      frmSelect = new FormMapSelectTree(treeCreator);
      // Walks backwards because nodes are removed during the loop. Only master nodes stay; masters
      // with RingIndex 1 are dropped whole, and axis nodes are pruned from the rest.
      for (int i = frmSelect.tree.Nodes[0].Nodes.Count - 1; i >= 0; i--)
      {
        TreeNode node = frmSelect.tree.Nodes[0].Nodes[i];
        if (node.Tag is MasterTag)
        {
          if ((node.Tag as MasterTag).MasterInfo.RingIndex == 1)
          {
            frmSelect.tree.Nodes[0].Nodes.Remove(node);
            continue;
          }
          for (int j = node.Nodes.Count - 1; j >= 0; j--)
          {
            if (node.Nodes[j].Tag is AxisTag)
              node.Nodes.Remove(node.Nodes[j]);
          }
        }
        else
        {
          frmSelect.tree.Nodes[0].Nodes.Remove(node);
        }
      }
      // Blocks until an entry is double-clicked or the window is closed.
      frmSelect.ShowDialog();
      // No selection is made if the picker was closed by the user.
      if (frmSelect.LastSelected == null) return;
      // The port cell gets the entry's SysIndex from the map table for this I/O type.
      uint index = mapFile.Tables[type].EntryDictionary[frmSelect.LastSelected].SysIndex;
      dgvTable.Rows[e.RowIndex].Cells[port.Index].Value = index;
      // A new picker is made on each click, so Bit is 0 unless a "Bit N" node was chosen. Setting
      // these cells fires CellValueChanged, which validates them.
      dgvTable.Rows[e.RowIndex].Cells[bit.Index].Value = (uint)(frmSelect.Bit);
    }

    private void btnSetup_Click(object sender, EventArgs e)
    {
      // Any exception from building or showing the config form is swallowed, so the page stays as
      // it was and no message is shown.
      try
      {
        FormAxisConfig frmConfig = new FormAxisConfig(axis);
        frmConfig.ShowDialog();
      }
      catch (Exception)
      {
      }
    }

    private System.ComponentModel.IContainer components = null;
    private Panel pnlTop;
    private Label lblTitle;
    private DataGridView dgvTable;
    private Button btnSave;
    private Label label1;
    private DataGridViewTextBoxColumn ioType;
    private DataGridViewTextBoxColumn motionIO;
    private DataGridViewTextBoxColumn port;
    private DataGridViewTextBoxColumn bit;
    private DataGridViewButtonColumn select;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the panel, the grid and its five columns, applies text and placement from resources,
    /// and wires the Save button and the three grid events.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageAxisMotionIO));
      DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
      this.pnlTop = new Panel();
      this.btnSave = new Button();
      this.label1 = new Label();
      this.lblTitle = new Label();
      this.dgvTable = new DataGridView();
      this.ioType = new DataGridViewTextBoxColumn();
      this.motionIO = new DataGridViewTextBoxColumn();
      this.port = new DataGridViewTextBoxColumn();
      this.bit = new DataGridViewTextBoxColumn();
      this.select = new DataGridViewButtonColumn();
      this.pnlTop.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgvTable)).BeginInit();
      this.SuspendLayout();
      // 
      // pnlTop
      // 
      this.pnlTop.Controls.Add(this.btnSave);
      this.pnlTop.Controls.Add(this.label1);
      this.pnlTop.Controls.Add(this.lblTitle);
      resources.ApplyResources(this.pnlTop, "pnlTop");
      this.pnlTop.Name = "pnlTop";
      // 
      // btnSave
      // 
      resources.ApplyResources(this.btnSave, "btnSave");
      this.btnSave.Name = "btnSave";
      this.btnSave.UseVisualStyleBackColor = true;
      this.btnSave.Click += new EventHandler(this.btnSave_Click);
      // 
      // label1
      // 
      this.label1.BackColor = Color.Transparent;
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // lblTitle
      // 
      resources.ApplyResources(this.lblTitle, "lblTitle");
      this.lblTitle.ForeColor = Color.Blue;
      this.lblTitle.Name = "lblTitle";
      // 
      // dgvTable
      // 
      this.dgvTable.AllowDrop = true;
      this.dgvTable.AllowUserToAddRows = false;
      this.dgvTable.AllowUserToDeleteRows = false;
      this.dgvTable.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
      this.dgvTable.BackgroundColor = SystemColors.Control;
      dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle1.BackColor = SystemColors.Control;
      dataGridViewCellStyle1.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
      dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
      dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
      dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
      this.dgvTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
      this.dgvTable.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgvTable.Columns.AddRange(new DataGridViewColumn[] {
        this.ioType,
        this.motionIO,
        this.port,
        this.bit,
        this.select});
      dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle2.BackColor = SystemColors.Window;
      dataGridViewCellStyle2.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
      dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
      dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
      dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
      this.dgvTable.DefaultCellStyle = dataGridViewCellStyle2;
      resources.ApplyResources(this.dgvTable, "dgvTable");
      this.dgvTable.MultiSelect = false;
      this.dgvTable.Name = "dgvTable";
      this.dgvTable.RowTemplate.Height = 23;
      this.dgvTable.RowTemplate.ReadOnly = true;
      this.dgvTable.CellValueChanged += new DataGridViewCellEventHandler(this.dgvTable_CellValueChanged);
      this.dgvTable.DataError += new DataGridViewDataErrorEventHandler(this.dgvTable_DataError);
      this.dgvTable.CellContentClick += new DataGridViewCellEventHandler(this.dgvTable_CellContentClick);
      // 
      // ioType
      // 
      dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle3.BackColor = SystemColors.Control;
      this.ioType.DefaultCellStyle = dataGridViewCellStyle3;
      this.ioType.FillWeight = 40F;
      resources.ApplyResources(this.ioType, "ioType");
      this.ioType.MaxInputLength = 15;
      this.ioType.Name = "ioType";
      this.ioType.ReadOnly = true;
      // 
      // motionIO
      // 
      dataGridViewCellStyle4.BackColor = SystemColors.Control;
      this.motionIO.DefaultCellStyle = dataGridViewCellStyle4;
      this.motionIO.FillWeight = 120F;
      resources.ApplyResources(this.motionIO, "motionIO");
      this.motionIO.MaxInputLength = 20;
      this.motionIO.Name = "motionIO";
      this.motionIO.ReadOnly = true;
      // 
      // port
      // 
      dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleRight;
      this.port.DefaultCellStyle = dataGridViewCellStyle5;
      this.port.FillWeight = 30F;
      resources.ApplyResources(this.port, "port");
      this.port.MaxInputLength = 10;
      this.port.Name = "port";
      // 
      // bit
      // 
      dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleRight;
      this.bit.DefaultCellStyle = dataGridViewCellStyle6;
      this.bit.FillWeight = 30F;
      resources.ApplyResources(this.bit, "bit");
      this.bit.MaxInputLength = 10;
      this.bit.Name = "bit";
      // 
      // select
      // 
      this.select.FillWeight = 40F;
      resources.ApplyResources(this.select, "select");
      this.select.Name = "select";
      // 
      // PageAxisMotionIO
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.dgvTable);
      this.Controls.Add(this.pnlTop);
      this.Name = "PageAxisMotionIO";
      this.pnlTop.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dgvTable)).EndInit();
      this.ResumeLayout(false);
    }
  }
  /// <summary>
  /// Modal picker; a double-click on a map entry records it and ends the dialog.
  /// </summary>
  public class FormMapSelectTree : Form
  {
    /// <summary>
    /// Called once, in the picker's constructor, to fill its tree.
    /// </summary>
    public interface ITreeCreator
    {
      void BuildNodes(TreeView tree);
    }


    /// <summary>
    /// Null until an entry is double-clicked, and reset to null when the user closes the window
    /// without picking.
    /// </summary>
    MapEntry lastSelected = null;
    public MapEntry LastSelected
    {
      get { return lastSelected; }
    }
    /// <summary>
    /// Keeps its last value when the chosen node is not a "Bit N" node.
    /// </summary>
    int bit = 0;
    public int Bit
    {
      get { return bit; }
    }
    public FormMapSelectTree(ITreeCreator treeCreator)
    {
      InitializeComponent();
      // The tree is filled before the form is shown, so a caller can prune nodes between
      // construction and ShowDialog.
      treeCreator.BuildNodes(this.tree);
    }
    private void tree_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
    {
      if (e.Node.Tag is MapEntry)
      {
        lastSelected = e.Node.Tag as MapEntry;
        if (e.Node.Text.StartsWith("Bit "))
          bit = Convert.ToInt32(e.Node.Text.Substring(4));
        this.DialogResult = DialogResult.OK;    // ends ShowDialog; Hide() leaves Mono's owner window disabled
      }
    }
    private void FormMapSelectTree_FormClosing(object sender, FormClosingEventArgs e)
    {
      if (e.CloseReason == CloseReason.UserClosing && DialogResult != DialogResult.OK)    // Mono reports UserClosing for a DialogResult close too
      {
        // Closing the window without picking reports no selection.
        lastSelected = null;
      }
    }

    /// <summary>
    /// Example with a 1920 by 1040 working area, the cursor at (1800, 900) and a 205 by 336 form: y
    /// = 915, and 915 + 336 ≥ 1040 gives y = 579; x = 1820, and 1820 + 205 ≥ 1920 gives x = 1615.
    /// </summary>
    private void FormMapSelectTree_Shown(object sender, EventArgs e)
    {
      SuspendLayout();
      // Opens beside the cursor, flipped to the other side when it would run past the primary
      // screen's working area.
      int y = Cursor.Position.Y + 15;
      if ((y +  Size.Height) >= Screen.PrimaryScreen.WorkingArea.Height)
      {
        y -= this.Size.Height;
      }
      int x = Cursor.Position.X + 20;
      if ((x + Size.Width) >= Screen.PrimaryScreen.WorkingArea.Width)
      {
        x -= this.Size.Width;
      }
      this.Location = new Point(x, y);
      // Only the root and its direct children are expanded; deeper levels stay collapsed.
      this.tree.Nodes[0].Expand();
      foreach (TreeNode node in this.tree.Nodes[0].Nodes)
        node.Expand();
      ResumeLayout();
    }

    private System.ComponentModel.IContainer components = null;
    internal TreeView tree;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.tree = new TreeView();
      this.SuspendLayout();
      // 
      // tree
      // 
      this.tree.BackColor = SystemColors.Control;
      this.tree.Dock = DockStyle.Fill;
      this.tree.Location = new Point(0, 0);
      this.tree.Name = "tree";
      this.tree.Size = new Size(205, 336);
      this.tree.TabIndex = 0;
      this.tree.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.tree_NodeMouseDoubleClick);
      // 
      // FormMapSelectTree
      // 
      this.AutoScaleDimensions = new SizeF(6F, 12F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(205, 336);
      this.Controls.Add(this.tree);
      this.DoubleBuffered = true;
      this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
      this.Name = "FormMapSelectTree";
      this.Text = "Select";
      this.TopMost = true;
      this.Shown += new EventHandler(this.FormMapSelectTree_Shown);
      this.FormClosing += new FormClosingEventHandler(this.FormMapSelectTree_FormClosing);
      this.ResumeLayout(false);
    }
  }
}
