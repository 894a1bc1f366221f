namespace MarkdownDocumentViewer.Common.Xamarin.Models
{
    /// <summary>
    /// Enum representing type of menu item
    /// </summary>
    public enum MenuItemType
    {
        /// <summary>
        /// Editor View
        /// </summary>
        Editor,
        /// <summary>
        /// About View
        /// </summary>
        About,
    }
}
