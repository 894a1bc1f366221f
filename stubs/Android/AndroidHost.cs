// Stand-in for the Android platform, which can't run here: a text-mode host that creates App as
// the platform does, shows its pages as text and passes a person's commands on to them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PrideVan.Xamarin.Views.Implementations.Advertisement;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace MarkdownDocumentViewer.Xamarin.Android
{
    public class AndroidHost
    {
        public const double Width = 360;
        public const double Height = 640;

        private readonly MainThread mainThread = new MainThread();
        private readonly TextWriter output;
        private List<Page> shownPages = new List<Page>();

        public AndroidHost(TextWriter output)
        {
            this.output = output;
            Device.PlatformServices = new PlatformServices(mainThread);
            Device.Info = new PhoneInfo();
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, ShowAlert);
        }

        public App App { get; private set; }

        public void Start()
        {
            mainThread.Run(() =>
            {
                App = new App();
                App.SendStart();
            });
            ShowScreen();
        }

        /// <summary>
        /// Carries out one command and prints the screen; false once the app has closed.
        /// </summary>
        public bool Execute(string command)
        {
            string verb = command.Split(' ')[0];
            string argument = command.Substring(Math.Min(command.Length, verb.Length + 1));
            bool isRunning = true;
            try
            {
                mainThread.Run(() =>
                {
                    switch (verb)
                    {
                        case "menu":
                            ((MasterDetailPage)App.MainPage).IsPresented = true;
                            break;
                        case "tap":
                            if (!Tap(ShownPage, argument))
                                output.WriteLine($"Nothing on the screen shows \"{argument}\".");
                            break;
                        case "type":
                            if (ShownViews(ShownPage).OfType<Editor>().FirstOrDefault() is Editor editor)
                                editor.Text = argument.Replace("\\n", "\n");
                            else
                                output.WriteLine("No editor on the screen.");
                            break;
                        case "back":
                            // Android closes the app when no page handles the back key.
                            isRunning = App.MainPage.SendBackButtonPressed();
                            break;
                        case "link":
                            if (ShownViews(ShownPage).OfType<WebView>().FirstOrDefault() is WebView webView)
                            {
                                // A real Android WebView would go on to load the page when
                                // Navigating is not cancelled; this host only sends the event and
                                // prints whether it was cancelled.
                                var navigatingArgs = new WebNavigatingEventArgs(WebNavigationEvent.NewPage, new UrlWebViewSource { Url = argument }, argument);
                                ((IWebViewController)webView).SendNavigating(navigatingArgs);
                                output.WriteLine(navigatingArgs.Cancel ? $"Navigation to {argument} cancelled." : $"Navigating to {argument}.");
                            }
                            else
                                output.WriteLine("No web view on the screen.");
                            break;
                        case "quit":
                            isRunning = false;
                            break;
                        default:
                            output.WriteLine("Commands: menu, tap TEXT, type TEXT, back, link URL, quit.");
                            break;
                    }
                });
            }
            catch (Exception exception)
            {
                // An exception that the app leaves unhandled stops it, as on Android.
                output.WriteLine($"The app stopped: {exception.GetType().Name}: {exception.Message}");
                return false;
            }
            if (isRunning)
                ShowScreen();
            return isRunning;
        }

        /// <summary>
        /// Presses the button, or taps the list row, that shows the text; false when none does.
        /// </summary>
        public static bool Tap(Page page, string text)
        {
            switch (ShownViews(page).FirstOrDefault(view => view is Button button && button.Text == text || view is Cell cell && CellText(cell) == text))
            {
                case Button button:
                    ((IButtonController)button).SendClicked();
                    return true;
                case Cell cell:
                    var listView = (ListView)cell.Parent;
                    listView.NotifyRowTapped(listView.TemplatedItems.IndexOf(cell), cell);
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// The page's title, then one line for each view shown on it, in order.
        /// </summary>
        public static string Screen(Page page)
            => $"== {page.Title} ==\n" + string.Concat(ShownViews(page).Select(view => Describe(view) + "\n"));

        /// <summary>
        /// The side menu while it is open, else the detail's current page.
        /// </summary>
        private Page ShownPage
        {
            get
            {
                var mainPage = (MasterDetailPage)App.MainPage;
                return mainPage.IsPresented ? mainPage.Master : ((NavigationPage)mainPage.Detail).CurrentPage;
            }
        }

        /// <summary>
        /// Sends Disappearing to the pages that went and Appearing to those that came, lays a new
        /// page out at the phone's size, and prints the shown page.
        /// </summary>
        private void ShowScreen()
        {
            mainThread.Run(() =>
            {
                var mainPage = (MasterDetailPage)App.MainPage;
                var pages = new List<Page> { mainPage, mainPage.Detail, ((NavigationPage)mainPage.Detail).CurrentPage };
                if (mainPage.IsPresented)
                    pages.Add(mainPage.Master);

                foreach (var page in shownPages.Except(pages))
                    page.SendDisappearing();
                foreach (var page in pages.Except(shownPages))
                {
                    page.IsPlatformEnabled = true;
                    page.Layout(new Rectangle(0, 0, Width, Height));
                    page.SendAppearing();
                }
                shownPages = pages;
            });
            output.Write(Screen(ShownPage));
        }

        private void ShowAlert(Page page, AlertArguments alert)
        {
            // Alerts of an app from an earlier host are not this host's to answer.
            if (page.Parent != App)
                return;
            output.WriteLine($"Alert: {alert.Title} | {alert.Message} | [{alert.Accept ?? alert.Cancel}]");
            // On Android an alert stays open until the person taps a button; this host prints it
            // and at once answers true, as if the first button shown were tapped.
            alert.SetResult(true);
        }

        private static IEnumerable<Element> ShownViews(Element element)
        {
            if (element is VisualElement visualElement && !visualElement.IsVisible)
                yield break;

            switch (element)
            {
                case Label _:
                case Button _:
                case Editor _:
                case WebView _:
                case ActivityIndicator _:
                case AdMobView _:
                    yield return element;
                    break;
                case ListView listView:
                    foreach (var cell in listView.TemplatedItems)
                        yield return cell;
                    break;
                default:
                    foreach (var child in ((IElementController)element).LogicalChildren.SelectMany(ShownViews))
                        yield return child;
                    break;
            }
        }

        private static string CellText(Cell cell)
            => cell is TextCell textCell
                   ? textCell.Text
                   : string.Join(" ", ShownViews(((ViewCell)cell).View).OfType<Label>().Select(label => label.Text));

        private static string Describe(Element view) => view switch
        {
            Label label => label.Text,
            Button button => button.IsEnabled ? $"[{button.Text}]" : $"[{button.Text}] (disabled)",
            Editor editor => $"Editor, {editor.HeightRequest} high:\n{editor.Text}",
            WebView webView => $"WebView, {webView.HeightRequest} high:\n{((HtmlWebViewSource)webView.Source).Html}",
            ActivityIndicator indicator => indicator.IsRunning ? "(loading...)" : string.Empty,
            AdMobView adMobView => $"AdMob ad unit: {adMobView.AdUnitId}",
            Cell cell => "> " + CellText(cell),
            _ => string.Empty
        };
    }
}
