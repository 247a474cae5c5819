// Stand-in for the DevExpress.Xpf.Core parts that DXKioskApp calls; DevExpress is not served.
using DevExpress.Mvvm;
using System;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Threading;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/core", "DevExpress.Xpf.Core")]

namespace DevExpress.Xpf.Core
{
    public class SimpleButton : Button
    {
    }

    public class ValueChangedEventArgs<T> : EventArgs
    {
        public ValueChangedEventArgs(T newValue)
        {
            NewValue = newValue;
        }

        public T NewValue { get; }
    }

    public enum SplashScreenState
    {
        Closed,
        Showing,
        Shown,
        Closing
    }

    public enum InputBlockMode
    {
        None
    }

    /// <summary>
    /// Shows a plain window with the view model's title, subtitle and status on a UI thread of its
    /// own, so that it keeps drawing whatever the caller's thread is doing.
    /// </summary>
    public class SplashScreenManager
    {
        private Window window;

        public DXSplashScreenViewModel ViewModel { get; private set; }

        public SplashScreenState State { get; private set; }

        public static SplashScreenManager CreateThemed(DXSplashScreenViewModel viewModel)
        {
            return new SplashScreenManager { ViewModel = viewModel };
        }

        /// <summary>
        /// The window is always centred on the screen; the other arguments are taken for the
        /// callers' sake and not used.
        /// </summary>
        public void Show(Window owner, WindowStartupLocation startupLocation, bool trackOwnerPosition, InputBlockMode inputBlock, int timeout)
        {
            if (State != SplashScreenState.Closed)
            {
                return;
            }
            State = SplashScreenState.Showing;
            var created = new ManualResetEventSlim();
            var thread = new Thread(() =>
            {
                var panel = new StackPanel { Margin = new Thickness(30) };
                panel.Children.Add(new TextBlock { Text = ViewModel.Title, FontSize = 28 });
                panel.Children.Add(new TextBlock { Text = ViewModel.Subtitle });
                panel.Children.Add(new TextBlock { Text = ViewModel.Status });
                window = new Window
                {
                    Content = panel,
                    WindowStyle = WindowStyle.None,
                    SizeToContent = SizeToContent.WidthAndHeight,
                    WindowStartupLocation = WindowStartupLocation.CenterScreen,
                    Topmost = true,
                    ShowInTaskbar = false
                };
                window.ContentRendered += (s, e) => State = SplashScreenState.Shown;
                window.Closed += (s, e) =>
                {
                    State = SplashScreenState.Closed;
                    Dispatcher.CurrentDispatcher.BeginInvokeShutdown(DispatcherPriority.Background);
                };
                window.Show();
                created.Set();
                Dispatcher.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            created.Wait();
        }

        public void Close(bool useFadeEffect)
        {
            if (window == null || State == SplashScreenState.Closed)
            {
                return;
            }
            State = SplashScreenState.Closing;
            window.Dispatcher.BeginInvoke(new Action(window.Close));
        }
    }
}
