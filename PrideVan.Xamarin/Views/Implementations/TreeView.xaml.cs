/*
 * Forwards a tapped cell's node to the tree view model, which toggles folders and notifies click
 * subscribers.
 */
using System;
using PrideVan.Xamarin.ViewModels.Implementations;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PrideVan.Xamarin.Views.Implementations
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TreeView
    {
        public TreeView()
            => InitializeComponent();

        private void TextCell_Tapped(object sender, EventArgs e)
        {
            // Assumes the cell's context is a TreeNodeViewModel and the view's is a
            // TreeViewViewModel; otherwise a cast throws.
            var nodeViewModel = (TreeNodeViewModel)(sender as TextCell).BindingContext;
            ((TreeViewViewModel)BindingContext).ItemClicked(nodeViewModel.Node);
        }
    }
}
