/*
 * Shows the first result screen. On load it reads values for the current inputs from an Excel
 * workbook, stores them in the shared MaterialProperties singleton and shows the matching modeling
 * image. Page_Loaded must finish its writes before SetDynamicValues runs, because the image path
 * is built from ResultNo. The later result pages read the values stored here. Confirm sends a pair
 * of messages to the main model and then opens Page_Res_2; Back opens Page_3_1.
 */
using DevExpress.Mvvm;
using DevExpress.Xpf.Charts;
using DXKioskApp.ExcelService;
using DXKioskApp.PageModels;
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Navigation;
using Point = System.Windows.Point;

namespace DXKioskApp.Pages
{
    /// <summary>
    /// Page_Res_1.xaml에 대한 상호 작용 논리
    /// </summary>
    /// 
    public partial class Page_Res_1 : Page
    {
        private int _result_no;

        public int result_no
        {
            get { return _result_no; }
            set { _result_no = value; }
        }

        public Page_Res_1()
        {
            InitializeComponent();
            // The XAML bindings resolve against the same singleton that Page_Loaded writes to.
            this.DataContext = MaterialProperties.Instance;
            Loaded += Page_Loaded;
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {

            var excelServiceInfo = new ExcelServiceInfo();
            var excelPath = System.Windows.Forms.Application.StartupPath + @"models\모델개발 in-out data list.xlsx";

            // The workbook row is looked up by the selected number together with the two weft and
            // two warp dimensions. The returned no becomes ResultNo, which names every result file
            // read on this page and the following ones.
            var inputValue = excelServiceInfo.GetNumber(excelPath, MaterialProperties.Instance.SelectedNo, MaterialProperties.Instance.WeftH, MaterialProperties.Instance.WeftW,
                MaterialProperties.Instance.WarpH, MaterialProperties.Instance.WarpW);

            result_no = inputValue.no;
            MaterialProperties.Instance.ResultNo = result_no;

            // Only initial stiffness is scaled: a returned 0.25 is stored as 250. The other three
            // values are stored as returned.
            MaterialProperties.Instance.InitialStiffness = inputValue.initialStiffness * 1000;
            MaterialProperties.Instance.YoungModulus = inputValue.youngModulus;
            MaterialProperties.Instance.VonmisesStress = inputValue.vonmisesStress;
            MaterialProperties.Instance.PoissonRatio = inputValue.poissonRatio;

            SetDynamicValues();
        }

        /// <summary>
        /// 결과 설정
        /// </summary>
        private void SetDynamicValues()
        {
            // UriSource must be set between BeginInit and EndInit. The file is
            // models\{SelectedType}\{SelectedNo}\modeling image\{ResultNo}_1.png, so ResultNo 7
            // reads 7_1.png.
            BitmapImage bitmap1 = new BitmapImage();
            var filePath1 = System.Windows.Forms.Application.StartupPath + string.Format(@"models\{0}\{1}\modeling image\{2}_1.png", MaterialProperties.Instance.SelectedType, MaterialProperties.Instance.SelectedNo,
            MaterialProperties.Instance.ResultNo);

            if (File.Exists(filePath1))
            {
                bitmap1.BeginInit();
                bitmap1.UriSource = new Uri(filePath1);
                bitmap1.EndInit();
                FabricImage.Source = bitmap1;
            }
            else
            {
                // A missing file leaves FabricImage unchanged and only shows a notice.
                MessageBox.Show("파일이 존재하지 않습니다.");
            }
        }

        /// <summary>
        /// 다음
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void ConfirmButton_Click(object sender, RoutedEventArgs e)
        {
            // The two messages are sent 7000 ms apart. The page takes no input for that time but
            // keeps drawing, and the next page opens only after "F" has been sent.
            Messenger.Default.Send<string>("T1", ModuleMsgType.MainModel);
            IsEnabled = false;
            await System.Threading.Tasks.Task.Delay(7000);
            IsEnabled = true;
            Messenger.Default.Send<string>("F", ModuleMsgType.MainModel);

            NavigationService.Navigate(new Page_Res_2());
        }

        /// <summary>
        /// 이전
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BackButton_Click(object sender, RoutedEventArgs e)
        {
            // Navigates forward to a new Page_3_1 rather than going back, so this page stays in
            // the navigation journal.
            NavigationService.Navigate(new Page_3_1(true));
        }
    }
}
