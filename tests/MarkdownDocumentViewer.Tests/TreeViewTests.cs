/*
 * Tests a tree of a root, one folder and one leaf. The tree is shown as indented text rows, first
 * through TreeViewViewModel's Items and click handling, then through the TreeView control rendered
 * and tapped via AndroidHost. NewTree hands back the folder so tests can expand or click it
 * directly. A fresh tree is built per test, so folder state never carries over between tests.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MarkdownDocumentViewer.Xamarin.Android;
using PrideVan.Xamarin.Models.TreeView;
using PrideVan.Xamarin.ViewModels.Implementations;
using PrideVan.Xamarin.Views.Implementations;
using Xamarin.Forms;
using Xunit;

namespace MarkdownDocumentViewer.Tests
{
    public class TreeViewTests
    {
        private static Tree NewTree(out TreeFolder docs)
        {
            // Docs starts collapsed, since IsExpanded is not set, and holds the leaf one level
            // deeper.
            docs = new TreeFolder { Title = "Docs", Level = 1, ChildNodes = new List<TreeNode> { new TreeLeaf { Title = "Readme", Level = 2 } } };
            return new Tree { Title = "Root", IsExpanded = true, ChildNodes = new List<TreeNode> { docs } };
        }

        [Fact]
        public void RowsAreIndentedByLevelWithTheFolderState()
        {
            var viewModel = new TreeViewViewModel(NewTree(out var docs), true);
            viewModel.ExpandFolder(docs);

            // Each level indents by one space. Folders show "-" when expanded and leaves show two
            // spaces instead, so Readme at level 2 becomes 2 + 2 = 4 spaces.
            Assert.Equal(new[] { "- Root", " - Docs", "    Readme" }, viewModel.Items.Select(item => item.Text));
        }

        [Fact]
        public void ClickingAFolderTogglesItAndNotifiesSubscribers()
        {
            var viewModel = new TreeViewViewModel(NewTree(out var docs), false);
            var clicked = new List<(TreeNode node, bool isExpanded)>();
            // Recording docs.IsExpanded at callback time shows the toggle happens before
            // subscribers are notified.
            viewModel.SubscribeToNodeClicked(node => clicked.Add((node, docs.IsExpanded)));

            viewModel.ItemClicked(docs);
            Assert.Equal(2, viewModel.Items.Count);
            var readme = viewModel.Items[1].Node;
            viewModel.ItemClicked(readme);
            viewModel.ItemClicked(docs);

            Assert.Single(viewModel.Items);
            // Clicking the leaf notifies subscribers but leaves the rows unchanged. The second
            // click on Docs collapses it back to one row.
            Assert.Equal(new[] { (docs, true), (readme, true), (docs, false) }, clicked.ToArray());
        }

        [Fact]
        public void TappingAFolderRowExpandsAndCollapsesIt()
        {
            new AndroidHost(new StringWriter());
            var page = new ContentPage { Content = new TreeView { BindingContext = new TreeViewViewModel(NewTree(out _), false) } };

            Assert.Equal("==  ==\n>  + Docs\n", AndroidHost.Screen(page));
            // Rows are tapped by their text, so once Docs expands the next tap must use " - Docs".
            AndroidHost.Tap(page, " + Docs");
            Assert.Equal("==  ==\n>  - Docs\n>     Readme\n", AndroidHost.Screen(page));
            AndroidHost.Tap(page, " - Docs");
            Assert.Equal("==  ==\n>  + Docs\n", AndroidHost.Screen(page));
        }
    }
}
