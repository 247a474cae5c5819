/*
 * Shows the second result screen for the ResultNo stored in MaterialProperties: two cropped
 * modeling images, a label, and a chart filled from a CSV of deformation results. SettingImgPath
 * runs from the constructor and again on Loaded, and each time it rebuilds the paths from the
 * current shared values. LoadChartData runs only on Loaded. Next opens Page_Res_3, and Back clears
 * the navigation journal before opening Page_3_1.
 */
using DevExpress.Mvvm;
using DXKioskApp.ExcelService;
using DXKioskApp.PageModels;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace DXKioskApp.Pages
{
    /// <summary>
    /// Page_Res_2.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class Page_Res_2 : Page
    {
        private string _resultData;

        public string resultData
        {
            get { return _resultData; }
            set { _resultData = value; }
        }

        private string _chartName;

        public string chartName
        {
            get { return _chartName; }
            set { _chartName = value; }
        }

        string imagePath1 = @"C:\PROJECT\2024\TORMETRO\Data\1_1.png";
        string imagePath2 = @"C:\PROJECT\2024\TORMETRO\Data\1_1.png";

        public Page_Res_2()
        {
            // Set here before InitializeComponent and again at the end of SettingImgPath, both
            // times as the default string form of InitialStiffness.
            resultData = MaterialProperties.Instance.InitialStiffness.ToString();
            InitializeComponent();
            Loaded += Page_Loaded;

            SettingImgPath();
        }

        /// <summary>
        /// 이미지 경로 설정
        /// </summary>
        private void SettingImgPath()
        {
     
            // Files {ResultNo}_2.png and {ResultNo}_3.png feed resultImage and resultImage2. A
            // missing file is skipped without notice, and that image is left unchanged.
            var filePath1 = System.Windows.Forms.Application.StartupPath + string.Format(@"models\{0}\{1}\modeling image\{2}_2.png", MaterialProperties.Instance.SelectedType, MaterialProperties.Instance.SelectedNo,
            MaterialProperties.Instance.ResultNo);

            imagePath1 = filePath1;

            if (File.Exists(filePath1))
            {
                // The crop rectangle must lie inside the bitmap, otherwise CroppedBitmap throws.
                // Each source image therefore needs a width of at least 1050 pixels (550 + 500)
                // and a height of at least 630 (130 + 500).
                BitmapImage originalBitmap = new BitmapImage(new Uri(filePath1, UriKind.RelativeOrAbsolute));

                // CroppedBitmap을 사용하여 원하는 영역을 잘라냅니다.
                // 예: (550, 130)에서 (500, 500) 픽셀
                CroppedBitmap croppedBitmap = new CroppedBitmap(originalBitmap, new Int32Rect(550, 130, 500, 500));
                resultImage.Source = croppedBitmap;
            }

            // For ResultNo 7 the label text is "id 7".
            chartName = string.Format("id {0}", MaterialProperties.Instance.ResultNo);

            var filePath2 = System.Windows.Forms.Application.StartupPath + string.Format(@"models\{0}\{1}\modeling image\{2}_3.png", MaterialProperties.Instance.SelectedType, MaterialProperties.Instance.SelectedNo,
            MaterialProperties.Instance.ResultNo);
            imagePath2 = filePath2;

            if (File.Exists(filePath2))
            {
                BitmapImage originalBitmap = new BitmapImage(new Uri(imagePath2, UriKind.RelativeOrAbsolute));

                // CroppedBitmap을 사용하여 원하는 영역을 잘라냅니다.
                // 예: (550, 130)에서 (500, 500) 픽셀
                CroppedBitmap croppedBitmap = new CroppedBitmap(originalBitmap, new Int32Rect(550, 130, 500, 500));
                resultImage2.Source = croppedBitmap;
            }

            resultData = MaterialProperties.Instance.InitialStiffness.ToString();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // Repeats the constructor's image setup and then binds the chart, which the
            // constructor does not do.
            SettingImgPath();
            LoadChartData(); // 그래프 데이터 바인딩
        }

        /// <summary>
        /// 이전
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BackButton_Click(object sender, RoutedEventArgs e)
        {
            // Empties the back stack first, so once Page_3_1 opens, the back history leads to no
            // earlier page.
            while (NavigationService?.CanGoBack == true)
            {
                NavigationService?.RemoveBackEntry();
            }
            NavigationService.Navigate(new Page_3_1(true));
        }

        /// <summary>
        /// 그래프 데이터
        /// </summary>
        private void LoadChartData()
        {
            // Reads models\{SelectedType}\{SelectedNo}\reseults\DeformationResult_{ResultNo}.csv.
            // Only the first parsed series is bound, and a null or empty result leaves the chart
            // as it was.
            var csvPath = System.Windows.Forms.Application.StartupPath + string.Format(@"models\{0}\{1}\reseults\DeformationResult_{2}.csv", MaterialProperties.Instance.SelectedType, MaterialProperties.Instance.SelectedNo,
            MaterialProperties.Instance.ResultNo);
            var csvParserInfo = new CsvParserInfo();

            List<PlotSeriesData> plots = csvParserInfo.GetCsvParser(csvPath);

            if (plots != null && plots.Count >= 1)
            {
                chartControl.DataSource = plots[0].data;
            }
        }

        /// <summary>
        /// 다음
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            NavigationService.Navigate(new Page_Res_3());
        }
    }

    /// <summary>
    /// A plain pair of a text argument and a numeric value.
    /// </summary>
    public class ChartData
    {
        public string Argument { get; set; }
        public double Value { get; set; }
    }
}
