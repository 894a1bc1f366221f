/*
 * A tree node that holds child nodes in ChildNodes and tracks whether it is expanded.
 */
using System.Collections.Generic;

namespace PrideVan.Xamarin.Models.TreeView
{
    public class TreeFolder : TreeNode
    {
        public bool IsExpanded { get; set; }

        public IList<TreeNode> ChildNodes { get; set; }
    }
}
