/*
 * Flattens a tree into the Items list, listing only nodes reachable through expanded folders.
 * Expanding, collapsing or toggling a folder changes its flag and rebuilds the whole list. A click
 * toggles a folder first and then publishes the node through a subject, so subscribers see the
 * list already rebuilt.
 */
using System;
using System.Collections.ObjectModel;
using System.Reactive.Subjects;
using PrideVan.Xamarin.Models.TreeView;

namespace PrideVan.Xamarin.ViewModels.Implementations
{
    public class TreeViewViewModel
    {
        private readonly Tree tree;
        private readonly bool displayRoot;
        private readonly ISubject<TreeNode> nodeClickedSubject = new Subject<TreeNode>();

        public TreeViewViewModel(Tree tree, bool displayRoot)
        {
            this.tree = tree ?? throw new ArgumentNullException(nameof(tree));
            this.displayRoot = displayRoot;
            Items = new ObservableCollection<TreeNodeViewModel>();
            BuildItems();
        }

        public ObservableCollection<TreeNodeViewModel> Items { get; set; }

        protected void BuildItems()
        {
            // Walks depth-first in child order, adding a node before its children; a folder's
            // children are visited only while it is expanded.
            void AddNode(TreeNode node, bool displayNodeItself)
            {
                if (displayNodeItself)
                    Items.Add(new TreeNodeViewModel(node));

                switch (node)
                {
                    case TreeFolder treeFolder:
                        {
                            if (treeFolder.IsExpanded)
                                foreach (var childNode in treeFolder.ChildNodes)
                                    AddNode(childNode, true);
                            break;
                        }
                    case TreeLeaf _:
                        break;
                    default:
                        throw new Exception("Unsupported type of tree node.");
                }
            }

            Items.Clear();
            // With displayRoot false the root is skipped but its children still appear if the root
            // is expanded; a collapsed hidden root leaves Items empty.
            AddNode(tree, displayRoot);
        }

        public void ExpandFolder(TreeFolder folder)
        {
            // Rebuilds only when the flag actually changes, avoiding a needless clear and refill
            // of Items.
            if (!folder.IsExpanded)
            {
                folder.IsExpanded = true;
                BuildItems();
            }
        }

        public void CollapseFolder(TreeFolder folder)
        {
            if (folder.IsExpanded)
            {
                folder.IsExpanded = false;
                BuildItems();
            }
        }

        public void ToggleFolder(TreeFolder folder)
        {
            if (folder.IsExpanded)
                CollapseFolder(folder);
            else
                ExpandFolder(folder);
        }

        public void ItemClicked(TreeNode node)
        {
            if (node is TreeFolder treeFolder)
                ToggleFolder(treeFolder);

            nodeClickedSubject.OnNext(node);
        }

        public void SubscribeToNodeClicked(Action<TreeNode> action)
            => nodeClickedSubject.Subscribe(action);
    }
}
