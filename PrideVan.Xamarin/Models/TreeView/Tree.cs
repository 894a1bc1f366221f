/*
 * The root of a tree view; it adds nothing to TreeFolder, so it is a folder with child nodes.
 */
namespace PrideVan.Xamarin.Models.TreeView
{
    public class Tree : TreeFolder
    {
    }
}
