/*
 * Converts Markdown text into an HTML string by calling Markdig's static converter with its
 * default pipeline, with no extensions added.
 */
using Markdig;
using MarkdownDocumentViewer.Library.Services.Interfaces;

namespace MarkdownDocumentViewer.Library.Services.Implementations
{
    public class MarkdownCompiler : IMarkdownCompiler
    {
        public string CompileToHtml(string markdownString)
        {
            return Markdown.ToHtml(markdownString);
        }

    }
}
