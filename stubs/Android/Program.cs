// Stand-in for the Android platform, which can't run here: starts the app and reads a person's
// commands, one a line, from standard input.
using System;

namespace MarkdownDocumentViewer.Xamarin.Android
{
    public static class Program
    {
        public static void Main()
        {
            var host = new AndroidHost(Console.Out);
            host.Start();
            string command;
            while ((command = Console.ReadLine()) != null && host.Execute(command))
            {
            }
        }
    }
}
