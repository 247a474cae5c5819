using DevExpress.Mvvm;
using DXKioskApp.Pages;
using DXKioskApp.Util;
using System.Windows;

namespace DXKioskApp
{
    /// <summary>
    /// MainWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();

            // "T" and "T1" are sent before a run and "F" after it.
            Messenger.Default.Register<string>(this, ModuleMsgType.MainModel, ExecuteMainModelCommands);

            MainFrame.Navigate(new Page_3_1());
        }

        private void ExecuteMainModelCommands(string msg)
        {
            if (msg == "T" || msg == "T1")
            {
                StartRunner.SplashRunner.ShowApplicationSplashScreen();
            }
            else if (msg == "F")
            {
                StartRunner.SplashRunner.CloseApplicationSplashScreen();
            }
        }
    }
}
