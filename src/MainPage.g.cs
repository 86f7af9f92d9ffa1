// What Silverlight's XAML build generates from MainPage.xaml.
using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;

namespace Satellitecloudimage
{
    public partial class MainPage : PhoneApplicationPage
    {
        internal Grid LayoutRoot;
        internal Image image1;
        internal WebBrowser cloudphoto;
        internal TextBlock textBlock1;
        internal TextBlock phototime;
        internal Button befor;
        internal Button now;
        internal Button next;

        private bool _contentLoaded;

        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;
            _contentLoaded = true;
            Application.LoadComponent(this, new Uri("/Satellitecloudimage;component/MainPage.xaml", UriKind.Relative));
            LayoutRoot = (Grid)FindName("LayoutRoot");
            image1 = (Image)FindName("image1");
            cloudphoto = (WebBrowser)FindName("cloudphoto");
            textBlock1 = (TextBlock)FindName("textBlock1");
            phototime = (TextBlock)FindName("phototime");
            befor = (Button)FindName("befor");
            now = (Button)FindName("now");
            next = (Button)FindName("next");
        }
    }
}
