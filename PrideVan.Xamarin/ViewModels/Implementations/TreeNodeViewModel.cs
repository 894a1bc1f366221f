using System;
using PrideVan.Xamarin.Models.TreeView;

namespace PrideVan.Xamarin.ViewModels.Implementations
{
    public class TreeNodeViewModel
    {
        public TreeNodeViewModel(TreeNode node)
            => Node = node ?? throw new ArgumentNullException(nameof(node));

        public TreeNode Node { get; private set; }

        /// <summary>
        /// One space per level, then "+" for a collapsed folder, "-" for an expanded one, or a
        /// space for a leaf, then a space and the title. A collapsed folder "Docs" at level 2 gives
        /// "  + Docs".
        /// </summary>
        public string Text
        {
            get
            {
                string text = string.Empty;
                for (int i = 1; i <= Node.Level; i++)
                    text += " ";

                string space;
                var treeFolder = Node;
                switch (treeFolder)
                {
                    case TreeLeaf _:
                        space = " ";
                        break;
                    case TreeFolder treeFolder2:
                        if (treeFolder2.IsExpanded)
                            space = "-";
                        else
                            space = "+";
                        break;
                    default:
                        throw new Exception("Unsupported type of tree node.");
                }

                text += space;

                return text + " " + Node.Title;
            }
        }
    }
}
