// What Silverlight's XAML build generates from App.xaml.
using System;
using System.Windows;

namespace Satellitecloudimage
{
    public partial class App : Application
    {
        private bool _contentLoaded;

        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;
            _contentLoaded = true;
            Application.LoadComponent(this, new Uri("/Satellitecloudimage;component/App.xaml", UriKind.Relative));
        }
    }
}
