/*
 * A menu entry: the Type string that MenuPage passes to NavigateFromMenu, plus the displayed
 * title.
 */
namespace PrideVan.Xamarin.Models
{
    public class MenuItem
    {
        public string Type { get; set; }
        public string Title { get; set; }
    }
}
