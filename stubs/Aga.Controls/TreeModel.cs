// Stand-in for the outside TreeViewAdv control library (Aga.Controls.Tree): the tree model types, written from its callers.
using System;
using System.Collections;

namespace Aga.Controls.Tree
{
    public interface ITreeModel
    {
        IEnumerable GetChildren(TreePath treePath);
        bool IsLeaf(TreePath treePath);
        event EventHandler<TreeModelEventArgs> NodesChanged;
        event EventHandler<TreeModelEventArgs> NodesInserted;
        event EventHandler<TreeModelEventArgs> NodesRemoved;
        event EventHandler<TreePathEventArgs> StructureChanged;
    }

    /// <summary>The Tag objects from a top-level node down to one node; empty for the root.</summary>
    public class TreePath
    {
        private readonly object[] _path;

        public TreePath() { _path = new object[0]; }
        public TreePath(object[] path) { _path = path; }

        public object FirstNode { get { return _path.Length > 0 ? _path[0] : null; } }
        public object LastNode { get { return _path.Length > 0 ? _path[_path.Length - 1] : null; } }
        public bool IsEmpty() { return _path.Length == 0; }
    }

    public class TreePathEventArgs : EventArgs
    {
        public TreePathEventArgs(TreePath path) { Path = path; }
        public TreePath Path { get; private set; }
    }

    public class TreeModelEventArgs : TreePathEventArgs
    {
        public TreeModelEventArgs(TreePath parent) : base(parent) { }
    }

    /// <summary>Wraps a model; callers give it no comparer, so children keep the inner model's order.</summary>
    public class SortedTreeModel : ITreeModel
    {
        private readonly ITreeModel _inner;

        public SortedTreeModel(ITreeModel innerModel) { _inner = innerModel; }

        public IEnumerable GetChildren(TreePath treePath) { return _inner.GetChildren(treePath); }
        public bool IsLeaf(TreePath treePath) { return _inner.IsLeaf(treePath); }

        public event EventHandler<TreeModelEventArgs> NodesChanged { add { _inner.NodesChanged += value; } remove { _inner.NodesChanged -= value; } }
        public event EventHandler<TreeModelEventArgs> NodesInserted { add { _inner.NodesInserted += value; } remove { _inner.NodesInserted -= value; } }
        public event EventHandler<TreeModelEventArgs> NodesRemoved { add { _inner.NodesRemoved += value; } remove { _inner.NodesRemoved -= value; } }
        public event EventHandler<TreePathEventArgs> StructureChanged { add { _inner.StructureChanged += value; } remove { _inner.StructureChanged -= value; } }
    }
}
