// Stand-in for the phone: it starts the app as the phone does, shows the page as text and taps
// the button whose label is typed, a line at a time.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using Satellitecloudimage;

namespace PhoneHost
{
    static class Program
    {
        static App app;

        static void Main()
        {
            app = new App();
            Run(PhoneApplicationService.Current.OnLaunching);
            // The first page is the one the app's manifest names for its default task.
            XDocument manifest = XDocument.Load(typeof(App).Assembly.GetManifestResourceStream("WMAppManifest.xml"));
            string page = manifest.Descendants("DefaultTask").First().Attribute("NavigationPage").Value;
            Run(() => app.RootFrame.Navigate(new Uri("/" + page, UriKind.Relative)));
            Show();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                Button button = Shown().OfType<Button>()
                    .FirstOrDefault(b => string.Equals((string)b.Content, line.Trim(), StringComparison.OrdinalIgnoreCase));
                if (button == null)
                {
                    Console.WriteLine("No button \"" + line + "\" is shown.");
                    continue;
                }
                Run(button.OnClick);
                Show();
            }
            Run(PhoneApplicationService.Current.OnClosing);
        }

        // What the page shows: the elements of its grid that are not collapsed.
        static IEnumerable<UIElement> Shown()
        {
            var page = (PhoneApplicationPage)((PhoneApplicationFrame)app.RootVisual).Content;
            return ((Grid)page.Content).Children.Where(e => e.Visibility == Visibility.Visible);
        }

        static void Show()
        {
            foreach (UIElement element in Shown())
            {
                if (element is TextBlock text)
                    Console.WriteLine(text.Text);
                else if (element is WebBrowser browser)
                    Console.WriteLine(browser.Source);
            }
            Console.WriteLine(string.Join(" ", Shown().OfType<Button>().Select(b => "[" + b.Content + "]")));
        }

        // As on the phone, an exception that escapes the app's code goes to UnhandledException,
        // and unless a handler sets Handled, the program ends with it.
        static void Run(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                if (!app.OnUnhandledException(e))
                    throw;
            }
        }
    }
}
