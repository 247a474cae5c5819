/*
 * Shows the third result screen: a cropped modeling image and a looping video for the ResultNo in
 * MaterialProperties. Both are set up from the constructor and again on Loaded, so the paths
 * follow the shared values at each of those times. A click on the video toggles between pause and
 * play, with the page's own isPlaying flag recording which is current. Back opens Page_3_1, and
 * Next opens Page_DataResult.
 */
using DXKioskApp.PageModels;
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;

namespace DXKioskApp.Pages
{
	/// <summary>
	/// Page_Res_3.xaml에 대한 상호 작용 논리
	/// </summary>
	public partial class Page_Res_3 : Page
    {
        private string _resultData;

        public string resultData
        {
            get { return _resultData; }
            set { _resultData = value; }
        }

        /// <summary>
        /// Computed at construction from the shared values. SettingVideoPath overwrites it only
        /// when the video file exists; otherwise it keeps this first path.
        /// </summary>
        string videoPath = System.Windows.Forms.Application.StartupPath + string.Format(@"models\{0}\{1}\mp4\largeDeformation_{2}.mp4", MaterialProperties.Instance.SelectedType, MaterialProperties.Instance.SelectedNo,
            MaterialProperties.Instance.ResultNo);

        // 비디오를 재생할지 여부를 나타내는 변수
        private bool isPlaying = false;

        public Page_Res_3()
        {       
            // Subscribing before InitializeComponent is fine, because Loaded fires only after the
            // page enters the visual tree.
            Loaded += Page_Loaded;
            InitializeComponent();
            this.DataContext = MaterialProperties.Instance;

            SetDynamicValues();
            SettingVideoPath();
        }


        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            SettingVideoPath();
            SetDynamicValues();
        }

        private void SettingVideoPath()
        {
            var filePath1 = System.Windows.Forms.Application.StartupPath + string.Format(@"models\{0}\{1}\mp4\largeDeformation_{2}.mp4", MaterialProperties.Instance.SelectedType, MaterialProperties.Instance.SelectedNo,
            MaterialProperties.Instance.ResultNo);

            // If the file is missing nothing changes: the player gets no new source and isPlaying
            // keeps its value.
            if(File.Exists(filePath1))
            {
                videoPath = filePath1;
                
                videoPlayer.Source = new Uri(videoPath, UriKind.Absolute);
                // isPlaying is set together with Play, so the next click pauses.
                isPlaying = true;
                videoPlayer.Play();
            }            
        }

        private void SetInputdata()
        {
           
        }

        private void SetDynamicValues()
        {
            var filePath1 = System.Windows.Forms.Application.StartupPath + string.Format(@"models\{0}\{1}\modeling image\{2}_1.png", MaterialProperties.Instance.SelectedType, MaterialProperties.Instance.SelectedNo,
            MaterialProperties.Instance.ResultNo);

            // Applies the same 550, 130, 500 by 500 crop that Page_Res_2 uses, here to
            // {ResultNo}_1.png. A missing file leaves FabricImage unchanged.
            if (File.Exists(filePath1))
            {
                BitmapImage originalBitmap = new BitmapImage(new Uri(filePath1, UriKind.RelativeOrAbsolute));

                // CroppedBitmap을 사용하여 원하는 영역을 잘라냅니다.
                // 예: (550, 130)에서 (500, 500) 픽셀
                CroppedBitmap croppedBitmap = new CroppedBitmap(originalBitmap, new Int32Rect(550, 130, 500, 500));
                FabricImage.Source = croppedBitmap;
            }
        }


        private void videoPlayer_MediaOpened(object sender, RoutedEventArgs e)
        {
        }

        private void videoPlayer_MediaEnded(object sender, RoutedEventArgs e)
        {
            // 비디오가 끝나면 다시 처음으로 돌아가서 재생합니다.
            videoPlayer.Position = TimeSpan.Zero;
            videoPlayer.Play();
        }

        /// <summary>
        /// 이전
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            NavigationService.Navigate(new Page_3_1(true));
        }

        /// <summary>
        /// 다음
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ResultButton_Click(object sender, RoutedEventArgs e)
        {          
            NavigationService.Navigate(new Page_DataResult());
        }

        private void videoPlayer_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // 비디오 플레이어를 클릭했을 때
            if (videoPlayer.IsLoaded)
            {
                // MediaElement exposes no playing flag, so isPlaying is the page's own record of
                // state and is flipped along with each Pause or Play call.
                if (isPlaying)
                {
                    // 재생 중이면 일시 정지
                    videoPlayer.Pause();
                    isPlaying = false;
                }
                else
                {
                    // 일시 정지 상태이면 다시 재생
                    videoPlayer.Play();
                    isPlaying = true;
                }
            }
        }
    }
}
