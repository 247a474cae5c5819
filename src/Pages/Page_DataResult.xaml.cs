/*
 * Shows a selected listing's result images and keeps them in step with the page model held in
 * DataContext. A Result-token message of "29", "49" or "129" puts the listing's ImageUri21 and
 * ImageUri31 images into image2 and image3, sets both Tags to 1 and rebinds the flowchart list.
 * Clicks on either image then flip it between its two images, and the Tag (1, 2, or null before
 * any message) is the state the flip reads. The three buttons call the model's matching Press
 * method when its CanPress check allows it.
 */
using DevExpress.Mvvm;
using DXKioskApp.PageModels;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;


namespace DXKioskApp.Pages
    {
public partial class Page_DataResult : Page
        {
        public Page_DataResult()
            {
            // DataContext is set before InitializeComponent, so XAML bindings resolve against the
            // page model's listing and images.
            DataContext = new Page_DataResultModel();
            Messenger.Default.Register<string>(this, ModuleMsgType.Result, ExecuteMainViewCommands);

            InitializeComponent();


            }
        private string UriPrefix = "/DXKioskApp;component";
        private void ExecuteMainViewCommands(string msg)
            {

            // If DataContext is not the page model, or no listing is selected yet, the message
            // does nothing, so the images keep whatever they showed before.
            Page_DataResultModel model = DataContext as Page_DataResultModel;
            if (model is null)
                return;
            if (model.SelectedListing is null)
                return;
           
            switch (msg)
                {
                // All three grades take the same steps. Tag 1 on both images marks that the "x vs
                // x" views are showing, and the headers are set to match. Any other message falls
                // to default and changes nothing.
                case "29":
                    image2.Source = new BitmapImage(model.SelectedListing.ImageUri21);
                    image3.Source = new BitmapImage(model.SelectedListing.ImageUri31);
                    image2.Tag = 1;
                    image3.Tag = 1;
                    imageGroup2.Header = "상관관계분석 x vs x";
                    imageGroup3.Header = "상관관계분석 리스트 x vs x";
                    layoutImages2.ItemsSource = model.ImageInfos;
                    // Assigning the same DataTemplate instance again would not count as a change.
                    // Going through null makes the list regenerate its items even when ImageInfos
                    // is the same collection as last time, where re-setting ItemsSource alone does
                    // nothing.
                    layoutImages2.ItemTemplate = null;
                    layoutImages2.ItemTemplate = (DataTemplate)Resources["flowchartTemplate"];

                    break;
                case "49":
                    image2.Source = new BitmapImage(model.SelectedListing.ImageUri21);
                    image3.Source = new BitmapImage(model.SelectedListing.ImageUri31);
                    image2.Tag = 1;
                    image3.Tag = 1;
                    imageGroup2.Header = "상관관계분석 x vs x";
                    imageGroup3.Header = "상관관계분석 리스트 x vs x";
                    layoutImages2.ItemsSource = model.ImageInfos;
                    layoutImages2.ItemTemplate = null;
                    layoutImages2.ItemTemplate = (DataTemplate)Resources["flowchartTemplate"];
                    break;
                case "129":
                    image2.Source = new BitmapImage(model.SelectedListing.ImageUri21);
                    image3.Source = new BitmapImage(model.SelectedListing.ImageUri31);
                    image2.Tag = 1;
                    image3.Tag = 1;
                    imageGroup2.Header = "상관관계분석 x vs x";
                    imageGroup3.Header = "상관관계분석 리스트 x vs x";
                    layoutImages2.ItemsSource = model.ImageInfos;
                    layoutImages2.ItemTemplate = null;
                    layoutImages2.ItemTemplate = (DataTemplate)Resources["flowchartTemplate"];
                    break;
                default:
                    break;
                }
            }

        /// <summary>
        /// Each read builds a new image. "{0:D2}" pads 1 to "01", giving the relative pack URI
        /// "/DXKioskApp;component/Resources/Photos/01.png".
        /// </summary>
        public BitmapImage Images2
            {
            get { return new BitmapImage(new Uri(string.Format(UriPrefix + "/Resources/Photos/{0:D2}.png", 1), UriKind.Relative)); }
            }
        public System.Collections.IEnumerable Images
            {
            get
                {
                List<BitmapImage> imgList = new List<BitmapImage>();
                // Counts 1 through 10 inclusive, so the fresh list built on each read holds 01.png
                // to 10.png in that order.
                for (var i = 1; i <= 10; i++)
                    {
                    imgList.Add(new BitmapImage(new Uri(string.Format(
                            UriPrefix + "/Resources/Photos/{0:D2}.png", i), UriKind.Relative)));
                    }

                return imgList;
                }
            }
        private void layoutImagesItemsSizeChanged(object sender, DevExpress.Xpf.Core.ValueChangedEventArgs<Size> e)
            {
        }
        private void layoutImagesItemsSizeChanged2(object sender, DevExpress.Xpf.Core.ValueChangedEventArgs<Size> e)
            {
            // Size is a struct, so this copy is edited and only takes effect when written back at
            // the end. An infinite new width clears the stored width to NaN, and any finite width
            // clears the height instead.
            var size = layoutImages2.MaximizedElementOriginalSize;
            if (double.IsInfinity(e.NewValue.Width))
                {
                size.Width = double.NaN;
                }
            else
                {
                size.Height = double.NaN;
                }
            layoutImages2.MaximizedElementOriginalSize = size;
            }

        private void DXImage_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
            {

            }

        /// <summary>
        /// A hard cast, so unlike the message handler this throws if DataContext is not the page
        /// model. The click only reaches Press29 when CanPress29 returns true, and the 49 and 129
        /// buttons follow the same pattern.
        /// </summary>
        private void Button29_Click(object sender, RoutedEventArgs e)
            {
            Page_DataResultModel model = (Page_DataResultModel)DataContext;
            if (model.CanPress29())
                model.Press29();
            }

        private void Button49_Click(object sender, RoutedEventArgs e)
            {
            Page_DataResultModel model = (Page_DataResultModel)DataContext;
            if (model.CanPress49())
                model.Press49();
            }

        private void Button129_Click(object sender, RoutedEventArgs e)
            {
            Page_DataResultModel model = (Page_DataResultModel)DataContext;
            if (model.CanPress129())
                model.Press129();
            }

        private void Image2_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
            {
            Page_DataResultModel model = DataContext as Page_DataResultModel;
            Image image = (Image)sender;
            if (model?.SelectedListing is null)
                return;
            // A null Tag means no grade message has set this image yet. It is handled like Tag 1
            // and moves straight to the ImageUri22 "x vs y" view.
            if (image.Tag == null)
                {
                image.Tag = 2;
                image.Source = new BitmapImage(model.SelectedListing.ImageUri22);
                imageGroup2.Header = "상관관계분석 x vs y";
                return;
                }
            // The unboxing cast needs a boxed int in Tag, which every assignment in this page
            // gives. After a "49" message Tag is 1: a first click sets 2 and shows ImageUri22, and
            // a second click sets 1 and shows ImageUri21 again.
            if ((int)image.Tag == 1)
                {
                image.Tag = 2;
                image.Source = new BitmapImage(model.SelectedListing.ImageUri22);
                imageGroup2.Header = "상관관계분석 x vs y";
                }
            else if ((int)image.Tag == 2)
                {
                image.Tag = 1;
                image.Source = new BitmapImage(model.SelectedListing.ImageUri21);
                imageGroup2.Header = "상관관계분석 x vs x";
                }
            }

        /// <summary>
        /// Same three-state toggle as Image2_MouseDown, but over ImageUri31 and ImageUri32 and
        /// imageGroup3's header.
        /// </summary>
        private void Image3_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
            {
            Page_DataResultModel model = DataContext as Page_DataResultModel;
            Image image = (Image)sender;
            if (model?.SelectedListing is null)
                return;
            if (image.Tag == null)
                {
                image.Tag = 2;
                imageGroup3.Header = "상관관계분석 리스트 x vs y";
                image.Source = new BitmapImage(model.SelectedListing.ImageUri32);
                return;
                }
            if ((int)image.Tag == 1)
                {
                image.Tag = 2;
                imageGroup3.Header = "상관관계분석 리스트 x vs y";
                image.Source = new BitmapImage(model.SelectedListing.ImageUri32);
                }
            else if ((int)image.Tag == 2)
                {
                image.Tag = 1;
                imageGroup3.Header = "상관관계분석 리스트 x vs x";
                image.Source = new BitmapImage(model.SelectedListing.ImageUri31);
                }
            }
        }
}
