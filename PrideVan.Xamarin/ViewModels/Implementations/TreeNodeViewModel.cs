/*
 * Wraps a tree node for display, turning its depth and kind into an indented one-line label.
 */
using System;
using PrideVan.Xamarin.Models.TreeView;

namespace PrideVan.Xamarin.ViewModels.Implementations
{
    public class TreeNodeViewModel
    {
        public TreeNodeViewModel(TreeNode node)
            => Node = node ?? throw new ArgumentNullException(nameof(node));

        public TreeNode Node { get; private set; }

        public string Text
        {
            get
            {
                // The label is Level spaces, a sign, a space and the title: an expanded folder at
                // level 2 titled Docs gives "  - Docs", a collapsed one "  + Docs", a leaf "
                // Docs"; Level 0 or below adds no indent.
                string text = string.Empty;
                for (int i = 1; i <= Node.Level; i++)
                    text += " ";

                string sign;
                switch (Node)
                {
                    case TreeLeaf _:
                        sign = " ";
                        break;
                    case TreeFolder treeFolder:
                        if (treeFolder.IsExpanded)
                            sign = "-";
                        else
                            sign = "+";
                        break;
                    default:
                        throw new Exception("Unsupported type of tree node.");
                }

                text += sign;

                return text + " " + Node.Title;
            }
        }
    }
}
