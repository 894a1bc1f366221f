/*
 * A tree node with no children; only its type sets it apart from a folder.
 */
namespace PrideVan.Xamarin.Models.TreeView
{
    public class TreeLeaf : TreeNode
    {
    }
}
