// Stand-in for the outside TreeViewAdv control library (Aga.Controls.Tree.NodeControls): the cell controls, written from their callers.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Aga.Controls.Tree.NodeControls
{
    public class NodeControlValueEventArgs : EventArgs
    {
        public NodeControlValueEventArgs(TreeNodeAdv node) { Node = node; }
        public TreeNodeAdv Node { get; private set; }
        public object Value { get; set; }
    }

    /// <summary>One cell part of a row, shown in ParentColumn and bound to the Tag's property DataPropertyName.</summary>
    public abstract class NodeControl : Component
    {
        public TreeColumn ParentColumn { get; set; }
        public int LeftMargin { get; set; }
        public string DataPropertyName { get; set; }
        public bool EditEnabled { get; set; }

        public event EventHandler<NodeControlValueEventArgs> IsVisibleValueNeeded;

        internal bool IsVisible(TreeNodeAdv node)
        {
            NodeControlValueEventArgs args = new NodeControlValueEventArgs(node) { Value = true };
            if (IsVisibleValueNeeded != null) IsVisibleValueNeeded(this, args);
            return (bool)args.Value;
        }

        protected PropertyDescriptor Property(TreeNodeAdv node)
        {
            return node.Tag == null || DataPropertyName == null ? null : TypeDescriptor.GetProperties(node.Tag)[DataPropertyName];
        }

        protected object GetValue(TreeNodeAdv node)
        {
            PropertyDescriptor p = Property(node);
            return p == null ? null : p.GetValue(node.Tag);
        }

        internal abstract int MeasureWidth(TreeNodeAdv node, Font font);
        internal abstract void Draw(Graphics g, TreeNodeAdv node, Rectangle r, Font font, Color fore);
        internal virtual void MouseDown(TreeNodeAdv node) { }
    }

    public class NodeTextBox : NodeControl
    {
        private const TextFormatFlags Flags = TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix;

        public bool IncrementalSearchEnabled { get; set; }
        /// <summary>The cell's font; the tree's font while null.</summary>
        public Font Font { get; set; }

        private string Text(TreeNodeAdv node) { return Convert.ToString(GetValue(node)); }

        internal override int MeasureWidth(TreeNodeAdv node, Font font) { return TextRenderer.MeasureText(Text(node), Font ?? font).Width + 2; }

        internal override void Draw(Graphics g, TreeNodeAdv node, Rectangle r, Font font, Color fore)
        {
            TextRenderer.DrawText(g, Text(node), Font ?? font, r, fore, Flags);
        }
    }

    public class NodeCheckBox : NodeControl
    {
        /// <summary>Raised after a click has toggled the bound value; Path leads to the clicked node.</summary>
        public event EventHandler<TreePathEventArgs> CheckStateChanged;

        internal override int MeasureWidth(TreeNodeAdv node, Font font) { return 16; }

        internal override void Draw(Graphics g, TreeNodeAdv node, Rectangle r, Font font, Color fore)
        {
            ControlPaint.DrawCheckBox(g, r.X + 1, r.Y + (r.Height - 13) / 2, 13, 13, Convert.ToBoolean(GetValue(node)) ? ButtonState.Checked : ButtonState.Normal);
        }

        internal override void MouseDown(TreeNodeAdv node)
        {
            if (!EditEnabled || Property(node) == null) return;
            Property(node).SetValue(node.Tag, !Convert.ToBoolean(GetValue(node)));
            if (CheckStateChanged != null) CheckStateChanged(this, new TreePathEventArgs(node.Tree.GetPath(node)));
        }
    }

    public class NodeStateIcon : NodeControl
    {
        public ImageScaleMode ScaleMode { get; set; }

        internal override int MeasureWidth(TreeNodeAdv node, Font font)
        {
            Image image = GetValue(node) as Image;
            return image == null ? 16 : image.Width;
        }

        internal override void Draw(Graphics g, TreeNodeAdv node, Rectangle r, Font font, Color fore)
        {
            Image image = GetValue(node) as Image;
            if (image != null) g.DrawImageUnscaledAndClipped(image, new Rectangle(r.X, r.Y + Math.Max(0, (r.Height - image.Height) / 2), image.Width, Math.Min(image.Height, r.Height)));
        }
    }
}
