/*
 * Copies a TreeNode and all its descendants into plain objects with public properties and a child
 * list, and builds an equal TreeNode tree back from them. The constructor walks the children
 * depth-first in their order, and ToTreeNode rebuilds them in that same order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PartsComposition
{
	/// <summary>
	/// A TreeNode and its children in a form that can be saved.
	/// </summary>
	public class TreeNodeData
	{
		public string Text { get; set; }
		public string Name { get; set; }
		public string Tag { get; set; }
		public int ImageIndex { get; set; }
		public int SelectedImageIndex { get; set; }
		public bool Expanded { get; set; }
		public List<TreeNodeData> Nodes { get; set; }

		public TreeNodeData()
		{
			Nodes = new List<TreeNodeData>();
		}

		public TreeNodeData(TreeNode node) : this()
		{
			Text = node.Text;
			Name = node.Name;
			// Tag is cast to string, so a node whose Tag holds any other type throws
			// InvalidCastException, while a null Tag stays null.
			Tag = (string)node.Tag;
			ImageIndex = node.ImageIndex;
			SelectedImageIndex = node.SelectedImageIndex;
			Expanded = node.IsExpanded;
			foreach (TreeNode child in node.Nodes)
				Nodes.Add(new TreeNodeData(child));
		}

		public TreeNode ToTreeNode()
		{
			TreeNode node = new TreeNode(Text, ImageIndex, SelectedImageIndex) { Name = Name, Tag = Tag };
			foreach (TreeNodeData child in Nodes)
				node.Nodes.Add(child.ToTreeNode());
			// The children are added before Expand, so a saved expanded node opens with its whole
			// subtree in place.
			if (Expanded) node.Expand();
			return node;
		}
	}
}
