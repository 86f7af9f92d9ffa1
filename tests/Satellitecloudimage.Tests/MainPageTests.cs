using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;
using Xunit;

namespace Satellitecloudimage.Tests
{
    // Application.Current is static, so every test stays in this one class and runs in turn.
    public class MainPageTests
    {
        App app;
        PhoneApplicationPage page;

        // As the phone starts the app: App, then its RootFrame navigated to the first page.
        void Start()
        {
            app = new App();
            app.RootFrame.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
            page = (PhoneApplicationPage)app.RootFrame.Content;
        }

        T Find<T>(string name)
        {
            return (T)page.FindName(name);
        }

        // The image of the half hour nine hours and minutesBack minutes behind the clock.
        static string Address(int minutesBack)
        {
            DateTime time = DateTime.Now.AddHours(-9).AddMinutes(-minutesBack);
            return "http://i.weather.com.cn/i/product/pic/l/sevp_nsmc_wxcl_asc_e99_achn_lno_py_"
                + time.ToString("yyyyMMddHH") + (time.Minute >= 30 ? "30" : "00") + "00000.jpg";
        }

        // The clock moves during the step, so the address taken just before or just after it will do.
        void AssertShows(int minutesBack, Action step)
        {
            string before = Address(minutesBack);
            step();
            string shown = Find<WebBrowser>("cloudphoto").Source.ToString();
            Assert.Contains(shown, new[] { before, Address(minutesBack) });
        }

        void Tap(string name)
        {
            Find<Button>(name).OnClick();
        }

        [Fact]
        public void OpensOnTheStartImage()
        {
            AssertShows(0, Start);
            Assert.Same(app.RootFrame, app.RootVisual);
            Assert.Equal(Visibility.Collapsed, Find<Button>("next").Visibility);
            Assert.False(string.IsNullOrEmpty(Find<TextBlock>("phototime").Text));
        }

        [Fact]
        public void PreviousStepsBackHalfAnHourAndShowsNext()
        {
            Start();
            AssertShows(30, () => Tap("befor"));
            AssertShows(60, () => Tap("befor"));
            Assert.Equal(Visibility.Visible, Find<Button>("next").Visibility);
        }

        [Fact]
        public void NextStepsForwardAndHidesItselfAtTheStart()
        {
            Start();
            Tap("befor");
            Tap("befor");
            AssertShows(30, () => Tap("next"));
            Assert.Equal(Visibility.Visible, Find<Button>("next").Visibility);
            AssertShows(0, () => Tap("next"));
            Assert.Equal(Visibility.Collapsed, Find<Button>("next").Visibility);
        }

        [Fact]
        public void NowGoesBackToTheStart()
        {
            Start();
            Tap("befor");
            AssertShows(0, () => Tap("now"));
            Assert.Equal(Visibility.Collapsed, Find<Button>("next").Visibility);
        }
    }
}
