using DevExpress.Mvvm;
using System.Windows;


namespace DXKioskApp.Pages
    {
    /// <summary>
    /// Page_3_4.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class Page_3_4
        {
        public Page_3_4()
            {
            InitializeComponent();

            // The MaterialProperties singleton is shared, so bindings here see state set on other
            // pages.
            this.DataContext = MaterialProperties.Instance;

            this.Loaded += PageInput_preResult_Loaded;
            }

        private void PageInput_preResult_Loaded(object sender, RoutedEventArgs e)
            {

            }

        private async void StartButton_Click(object sender, RoutedEventArgs e)
            {
            Messenger.Default.Send<string>("T", ModuleMsgType.MainModel);
            // The machine runs between the "T" and "F" messages; this seven-second wait is that
            // span, and the result page opens only after "F" has been sent. The page takes no
            // input meanwhile but keeps drawing.
            IsEnabled = false;
            await System.Threading.Tasks.Task.Delay(7000);
            IsEnabled = true;
            Messenger.Default.Send<string>("F", ModuleMsgType.MainModel);
            NavigationService.Navigate(new Page_Res_1());
            }

        private void Button_Click(object sender, RoutedEventArgs e)
            {
            NavigationService.Navigate(new Page_3_1(true));
            }
    }
}
