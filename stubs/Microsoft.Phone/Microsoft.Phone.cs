// Stand-in for the phone's own controls and application service (Microsoft.Phone.dll).
using System;
using System.Windows;
using System.Windows.Navigation;

namespace Microsoft.Phone.Controls
{
    public class PhoneApplicationFrame : FrameworkElement
    {
        public object Content { get; set; }
        public event EventHandler<NavigationEventArgs> Navigated;
        public event EventHandler<NavigationFailedEventArgs> NavigationFailed;

        // Makes the page whose XAML the address names, shows it, then raises its Loaded.
        public bool Navigate(Uri source)
        {
            // Unlike the phone's frame, which navigates asynchronously and raises Navigated after
            // Navigate has returned, this stub makes the page and raises Navigated and the page's
            // Loaded before Navigate returns.
            PhoneApplicationPage page;
            try
            {
                page = (PhoneApplicationPage)XamlLoader.Create(source);
            }
            catch (Exception e)
            {
                var args = new NavigationFailedEventArgs(e);
                NavigationFailed?.Invoke(this, args);
                if (args.Handled)
                    return false;
                throw;
            }
            Content = page;
            Navigated?.Invoke(this, new NavigationEventArgs());
            page.OnLoaded();
            return true;
        }
    }

    public class PhoneApplicationPage : FrameworkElement
    {
        public object Content { get; set; }
    }

    // There is no browser and no network here: the address is only kept.
    public class WebBrowser : FrameworkElement
    {
        public Uri Source { get; set; }
    }
}

namespace Microsoft.Phone.Shell
{
    public class PhoneApplicationService
    {
        public static PhoneApplicationService Current { get; private set; }

        public PhoneApplicationService()
        {
            Current = this;
        }

        public IdleDetectionMode UserIdleDetectionMode { get; set; }
        public event EventHandler<LaunchingEventArgs> Launching;
        public event EventHandler<ClosingEventArgs> Closing;
#pragma warning disable CS0067 // bound from App.xaml; the phone's stand-in neither pauses nor resumes the app
        public event EventHandler<ActivatedEventArgs> Activated;
        public event EventHandler<DeactivatedEventArgs> Deactivated;
#pragma warning restore CS0067

        // The phone raises these as the app starts and ends.
        public void OnLaunching()
        {
            Launching?.Invoke(this, new LaunchingEventArgs());
        }

        public void OnClosing()
        {
            Closing?.Invoke(this, new ClosingEventArgs());
        }
    }

    public enum IdleDetectionMode
    {
        Enabled,
        Disabled
    }

    public class LaunchingEventArgs : EventArgs
    {
    }

    public class ActivatedEventArgs : EventArgs
    {
    }

    public class DeactivatedEventArgs : EventArgs
    {
    }

    public class ClosingEventArgs : EventArgs
    {
    }
}
