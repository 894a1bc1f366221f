/*
 * Base for every tree entry: a title, an integer Level and a string-keyed dictionary of arbitrary
 * metadata values.
 */
using System.Collections.Generic;

namespace PrideVan.Xamarin.Models.TreeView
{
    public class TreeNode
    {
        public string Title { get; set; }

        public int Level { get; set; }

        public IDictionary<string, object> Metadata { get; set; }
    }
}
