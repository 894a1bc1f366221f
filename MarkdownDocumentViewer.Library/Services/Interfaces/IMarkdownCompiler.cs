/*
 * Defines the contract for turning Markdown text into an HTML string, with no reference to a
 * specific parser.
 */
namespace MarkdownDocumentViewer.Library.Services.Interfaces
{
    public interface IMarkdownCompiler
    {
        string CompileToHtml(string markdownString);
    }
}
