// Working replacement for Infragistics UltraWinTree: a keyed tree with per-node images, built on a WinForms TreeView.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
    /// <summary>A tree of keyed nodes shown in a TreeView that fills the control.</summary>
    public class UltraTree : Control
    {
        internal readonly TreeView view = new TreeView();
        private UltraTreeNode lastActive;
        private bool quiet;

        /// <summary>Creates an empty tree.</summary>
        public UltraTree()
        {
            view.Dock = DockStyle.Fill;
            view.HideSelection = false;
            view.AfterSelect += (s, e) => NoteActive();
            Controls.Add(view);
            Nodes = new TreeNodesCollection(this, view.Nodes, null);
        }

        /// <summary>The top-level nodes.</summary>
        public TreeNodesCollection Nodes { get; private set; }

        /// <summary>Images that node appearances refer to by index.</summary>
        public ImageList ImageList
        {
            get { return view.ImageList; }
            set { view.ImageList = value; }
        }

        /// <summary>The selected node; setting it selects that node (null clears the selection).</summary>
        public UltraTreeNode ActiveNode
        {
            get { return view.SelectedNode == null || view.SelectedNode.TreeView != view ? null : (UltraTreeNode)view.SelectedNode.Tag; }
            set
            {
                view.SelectedNode = value == null ? null : value.treeNode;
                NoteActive();
            }
        }

        /// <summary>Raised when ActiveNode changes, by the user or by code.</summary>
        public event EventHandler AfterActivate;

        /// <summary>The node with this key anywhere in the tree, or null.</summary>
        public UltraTreeNode GetNodeByKey(string key)
        {
            return Nodes.Find(key);
        }

        /// <summary>Expands every node.</summary>
        public void ExpandAll()
        {
            view.ExpandAll();
        }

        private void NoteActive()
        {
            UltraTreeNode active = ActiveNode;
            if (!quiet && active != lastActive)
            {
                lastActive = active;
                AfterActivate?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>A node is being removed: drop the selection inside it without raising AfterActivate.</summary>
        internal void Forget(UltraTreeNode node)
        {
            UltraTreeNode active = ActiveNode;
            if (active != null && active.IsUnder(node))
            {
                quiet = true;
                view.SelectedNode = null;
                quiet = false;
                lastActive = null;
            }
        }

        /// <summary>The index in ImageList of an Image, adding it to the list (created if needed).</summary>
        internal int ImageIndexOf(System.Drawing.Image image)
        {
            if (view.ImageList == null)
            {
                view.ImageList = new ImageList();
            }
            ImageList.ImageCollection images = view.ImageList.Images;
            images.Add(image);
            return images.Count - 1;
        }
    }

    /// <summary>The child nodes of a tree or of a node.</summary>
    public class TreeNodesCollection
    {
        private readonly UltraTree tree;
        private readonly TreeNodeCollection treeNodes;
        private readonly UltraTreeNode parent;
        private readonly List<UltraTreeNode> nodes = new List<UltraTreeNode>();

        internal TreeNodesCollection(UltraTree tree, TreeNodeCollection treeNodes, UltraTreeNode parent)
        {
            this.tree = tree;
            this.treeNodes = treeNodes;
            this.parent = parent;
        }

        /// <summary>Adds a node at the end.</summary>
        public UltraTreeNode Add(string key, string text)
        {
            UltraTreeNode node = new UltraTreeNode(tree, parent, key, text);
            nodes.Add(node);
            treeNodes.Add(node.treeNode);
            return node;
        }

        /// <summary>Number of nodes.</summary>
        public int Count
        {
            get { return nodes.Count; }
        }

        /// <summary>Node at index.</summary>
        public UltraTreeNode this[int index]
        {
            get { return nodes[index]; }
        }

        /// <summary>Removes every node.</summary>
        public void Clear()
        {
            foreach (UltraTreeNode node in nodes)
            {
                tree.Forget(node);
            }
            nodes.Clear();
            treeNodes.Clear();
        }

        internal UltraTreeNode Find(string key)
        {
            foreach (UltraTreeNode node in nodes)
            {
                UltraTreeNode found = node.Key == key ? node : node.Nodes.Find(key);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }
    }

    /// <summary>A node: key, text, children, and an image chosen by Override.NodeAppearance.Image.</summary>
    public class UltraTreeNode
    {
        internal readonly TreeNode treeNode;
        private readonly UltraTree tree;

        internal UltraTreeNode(UltraTree tree, UltraTreeNode parent, string key, string text)
        {
            this.tree = tree;
            Parent = parent;
            Key = key;
            treeNode = new TreeNode(text);
            treeNode.Tag = this;
            Nodes = new TreeNodesCollection(tree, treeNode.Nodes, this);
            Override = new NodeOverride();
            Override.NodeAppearance.Changed += (s, e) => ApplyImage();
        }

        /// <summary>Key for GetNodeByKey.</summary>
        public string Key { get; set; }

        /// <summary>Shown text.</summary>
        public string Text
        {
            get { return treeNode.Text; }
            set { treeNode.Text = value; }
        }

        /// <summary>Child nodes.</summary>
        public TreeNodesCollection Nodes { get; private set; }

        /// <summary>Parent node, null for a top-level node.</summary>
        public UltraTreeNode Parent { get; private set; }

        /// <summary>Free data.</summary>
        public object Tag { get; set; }

        /// <summary>Per-node look.</summary>
        public NodeOverride Override { get; private set; }

        /// <summary>Whether the children are shown.</summary>
        public bool Expanded
        {
            get { return treeNode.IsExpanded; }
            set
            {
                if (value)
                {
                    treeNode.Expand();
                }
                else
                {
                    treeNode.Collapse();
                }
            }
        }

        internal bool IsUnder(UltraTreeNode ancestor)
        {
            for (UltraTreeNode n = this; n != null; n = n.Parent)
            {
                if (n == ancestor)
                {
                    return true;
                }
            }
            return false;
        }

        private void ApplyImage()
        {
            object image = Override.NodeAppearance.Image;
            int index = -1;
            if (image is int)
            {
                index = (int)image;
            }
            else if (image is System.Drawing.Image)
            {
                index = tree.ImageIndexOf((System.Drawing.Image)image);
            }
            treeNode.ImageIndex = index;
            treeNode.SelectedImageIndex = index;
        }
    }

    /// <summary>Per-node look settings.</summary>
    public class NodeOverride
    {
        internal NodeOverride()
        {
            NodeAppearance = new Appearance();
        }

        /// <summary>The node's appearance; its Image picks the node icon.</summary>
        public Appearance NodeAppearance { get; private set; }
    }
}
