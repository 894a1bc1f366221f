using System;
using System.IO;
using Autofac;
using Autofac.Extras.CommonServiceLocator;
using CommonServiceLocator;
using MarkdownDocumentViewer.Common.Xamarin.Pages.Implementations;
using MarkdownDocumentViewer.Common.Xamarin.ViewModels.Interfaces;
using MarkdownDocumentViewer.Xamarin.Android;
using MarkdownDocumentViewer.Xamarin.Registrations.Modules;
using PrideVan.ImplementationsOfRegistrationAbstractions.Autofac.Services.Implementations;
using PrideVan.RegistrationAbstractions.StaticHelpers;
using PrideVan.Xamarin.Pages.Implementations;
using PrideVan.Xamarin.Pages.Interfaces;
using Xamarin.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MarkdownDocumentViewer.Tests
{
    /// <summary>
    /// Each test starts the app on the Android stand-in and uses it as a person does.
    /// </summary>
    public class AppTests
    {
        /// <summary>
        /// Each \\n is a backslash and an n, not a line break, because a command is one line; the
        /// host's type command turns each into a newline, which is why the editor later shows "#
        /// Title" on a line of its own.
        /// </summary>
        private const string Markdown = "# Title\\n\\nSome *emphasis* and a [link](https://example.com).";
        private const string Html = "<h1>Title</h1>\n<p>Some <em>emphasis</em> and a <a href=\"https://example.com\">link</a>.</p>";

        private readonly StringWriter screen = new StringWriter();
        private readonly StringWriter tracking = new StringWriter();
        private readonly AndroidHost host;

        public AppTests()
        {
            // Redirected before the host starts, so the AppCenter.Start line written while the app
            // launches already lands in tracking.
            Console.SetError(tracking);
            host = new AndroidHost(screen);
            host.Start();
        }

        private string Do(string command, string consoleInput = "")
        {
            // With the default empty input the picker's ReadLine returns null, which it treats as
            // a cancelled pick, so a command that opens the picker without input cancels it.
            Console.SetIn(new StringReader(consoleInput));
            // Cleared first so that the result holds only what this command printed.
            screen.GetStringBuilder().Clear();
            host.Execute(command);
            return screen.ToString();
        }

        [Fact]
        public void StartShowsTheEditorWithTheMenuAndTracksTheLoadTime()
        {
            Assert.StartsWith("== Markdown Editor ==\n[Load from file]\n[Clear]\n", screen.ToString());
            Assert.Contains("[Compile] (disabled)", screen.ToString());
            // The check stops at Duration=, so the measured value is not compared.
            Assert.Contains("Analytics.TrackEvent: LoadNextPage {DistributionPlatform=Store, Category=Performance, Duration=", tracking.ToString());
            Assert.Contains("AppCenter.Start:", tracking.ToString());

            Assert.Equal("== Menu ==\n> Editor\n> About\n", Do("menu"));
        }

        [Fact]
        public void CompileShowsTheHtmlAndGoingBackKeepsTheText()
        {
            Do("type " + Markdown);
            string compiled = Do("tap Compile");

            Assert.StartsWith("== Compiled Markdown ==\nWebView, 480 high:\n" + Html, compiled);
            Assert.Contains("Navigation {DistributionPlatform=Store, Category=Action, PageTitle=Compiled Markdown}", tracking.ToString());
            // The host prints the navigation result before the screen, so only the first line is
            // compared.
            Assert.Equal("Navigation to https://example.com cancelled.", Do("link https://example.com").Split('\n')[0]);

            string editor = Do("tap Go back to editor");
            Assert.StartsWith("== Markdown Editor ==", editor);
            Assert.Contains("Editor, 440 high:\n# Title\n", editor);

            Do("tap Compile");
            Assert.Contains("Editor, 440 high:\n# Title\n", Do("back"));
        }

        [Fact]
        public void CompileWithEmptyTextAlertsAndStaysOnTheEditor()
        {
            // The Compile button is shown disabled while the editor is empty, so the test runs the
            // view model's command directly.
            var editorPage = (EditorPage)((NavigationPage)((MasterDetailPage)host.App.MainPage).Detail).CurrentPage;
            ((IEditorViewModel)editorPage.BindingContext).CompileCommand.Execute(null);

            Assert.EndsWith("Alert:  | The Markdown document text to compile is empty. | [Ok]\n", screen.ToString());
            Assert.StartsWith("== Markdown Editor ==", Do("tap Clear"));
        }

        [Fact]
        public void LoadFromFileFillsTheEditorAndACancelledPickKeepsTheText()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "# From a file");

            Assert.Contains("Editor, 440 high:\n# From a file\n[Compile]\n", Do("tap Load from file", path));
            // With no console input the pick is cancelled, and the text loaded before stays.
            Assert.Contains("Editor, 440 high:\n# From a file\n[Compile]\n", Do("tap Load from file"));
            Assert.Contains("Editor, 440 high:\n\n[Compile] (disabled)\n", Do("tap Clear"));
        }

        [Fact]
        public void AFailingReadIsTrackedAsAnErrorAndKeepsTheText()
        {
            Do("type # Kept");

            // A new GUID as the file name points at a file that does not exist, so opening it
            // throws FileNotFoundException.
            Assert.Contains("Editor, 440 high:\n# Kept\n[Compile]\n", Do("tap Load from file", Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".md")));
            Assert.Contains("Crashes.TrackError: FileNotFoundException", tracking.ToString());
        }

        [Fact]
        public void TheMenusAboutShowsNameVersionAndAuthor()
        {
            Do("menu");

            Assert.Equal("== About ==\nMarkdown Document Viewer\nversion 1.2.1\nby Example Software Studio.\nAdMob ad unit: <ADMOB_ABOUT_AD_UNIT_ID>\n", Do("tap About"));
            Assert.Contains("AboutPage {DistributionPlatform=Store, Category=Presentation}", tracking.ToString());
        }

        [Fact]
        public void EachPageShowsItsOwnAdUnit()
        {
            Assert.Contains("AdMob ad unit: <ADMOB_EDITOR_AD_UNIT_ID>", screen.ToString());
            Do("type text");
            Assert.Contains("AdMob ad unit: <ADMOB_COMPILED_VIEWER_AD_UNIT_ID>", Do("tap Compile"));
        }

        [Fact]
        public void TheAutofacBranchResolvesTheSameMainPage()
        {
            var containerBuilder = new ContainerBuilder();
            new AutofacRegistrator(containerBuilder).RegisterModule<MarkdownDocumentViewerXamarinModule>();
            var lifetimeScope = containerBuilder.Build().BeginLifetimeScope();
            ServiceLocator.SetLocatorProvider(() => new AutofacServiceLocator(lifetimeScope));

            var mainPage = (MainPage)ServiceLocator.Current.GetInstance<IMainPage>();

            Assert.IsType<MenuPage>(mainPage.Master);
            Assert.IsType<EditorPage>(((NavigationPage)mainPage.Detail).CurrentPage);
            // The host was started in the constructor, so the App already exists when this module
            // registers; the assertion requires the module's "currentApplication" instance to be
            // that same object.
            Assert.Same(host.App, ServiceLocator.Current.GetInstance<Application>("currentApplication"));
        }
    }
}
