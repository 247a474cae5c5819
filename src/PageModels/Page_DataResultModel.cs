/*
 * Holds a list of listings and one current selection, and turns that selection into sets of image
 * resources packaged with the app. The constructor takes the list from Listings.DataSource and
 * selects its first entry, so a selection exists from the start. NextListing, Press29, Press49 and
 * Press129 change the selection and then send the new id as a string through the default Messenger
 * under the ModuleMsgType.Result token. Images and ImageInfos are rebuilt from SelectedListing on
 * every read, and the CanPress methods compare against it. ImageInfo pairs a bitmap with caption
 * text, and Listing is a plain record of texts, an id and image URIs.
 */
using DevExpress.Mvvm;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media.Imaging;

namespace DXKioskApp.PageModels
{
    public class Page_DataResultModel
    {
        /// <summary>
        /// Put in front of every resource path below. For listing 49 and file number 41 the result
        /// is "/DXKioskApp;component/Resources/Photos/49/41.png", the assembly-relative form WPF
        /// uses for resources compiled into an assembly, and it is resolved as a relative URI.
        /// </summary>
        string UriPrefix = "/DXKioskApp;component";

        /// <summary>
        /// Enumerable.First throws InvalidOperationException on an empty sequence, so construction
        /// needs at least one listing. Source holds a reference to the data source's list, not a
        /// copy of it.
        /// </summary>
        public Page_DataResultModel()
        {
            this.Source = Listings.DataSource;
            this.SelectedListing = this.Source.First();
        }


        /// <summary>
        /// Each read builds a new list of new BitmapImage objects, so callers never share bitmaps
        /// between reads. Within the chosen folder the file numbers are 41, 42, 43, 61, 62 and 63.
        /// The {0:D2} format leaves these two-digit values unchanged, so 41 becomes "41.png".
        /// </summary>
        public System.Collections.IEnumerable Images
        {
            get
            {
                List<BitmapImage> images = new List<BitmapImage>();
                // A null selection falls back to listing 29's folder, so a cleared selection still
                // yields six pictures.
                if (SelectedListing == null)
                {
                    images.Add(new BitmapImage(new Uri(string.Format(UriPrefix + "/Resources/Photos/29/{0:D2}.png", 41), UriKind.Relative)));
                    images.Add(new BitmapImage(new Uri(string.Format(UriPrefix + "/Resources/Photos/29/{0:D2}.png", 42), UriKind.Relative)));
                    images.Add(new BitmapImage(new Uri(string.Format(UriPrefix + "/Resources/Photos/29/{0:D2}.png", 43), UriKind.Relative)));
                    images.Add(new BitmapImage(new Uri(string.Format(UriPrefix + "/Resources/Photos/29/{0:D2}.png", 61), UriKind.Relative)));
                    images.Add(new BitmapImage(new Uri(string.Format(UriPrefix + "/Resources/Photos/29/{0:D2}.png", 62), UriKind.Relative)));
                    images.Add(new BitmapImage(new Uri(string.Format(UriPrefix + "/Resources/Photos/29/{0:D2}.png", 63), UriKind.Relative)));
                }
                else
                {
                    // Ids are matched one at a time. A listing whose id is not 29, 49 or 129 fails
                    // all three tests, and the returned list stays empty.
                    if (this.SelectedListing.id == 29)
                    {
                        images.Add(new BitmapImage(new Uri(string.Format(UriPrefix + "/Resources/Photos/29/{0:D2}.png", 41), UriKind.Relative)));
                        images.Add(new BitmapImage(new Uri(string.Format(UriPrefix + "/Resources/Photos/29/{0:D2}.png", 42), UriKind.Relative)));
                        images.Add(new BitmapImage(new Uri(string.Format(UriPrefix + "/Resources/Photos/29/{0:D2}.png", 43), UriKind.Relative)));
                        images.Add(new BitmapImage(new Uri(string.Format(UriPrefix + "/Resources/Photos/29/{0:D2}.png", 61), UriKind.Relative)));
                        images.Add(new BitmapImage(new Uri(string.Format(UriPrefix + "/Resources/Photos/29/{0:D2}.png", 62), UriKind.Relative)));
                        images.Add(new BitmapImage(new Uri(string.Format(UriPrefix + "/Resources/Photos/29/{0:D2}.png", 63), UriKind.Relative)));

                    }
                    else if (this.SelectedListing.id == 49)
                    {
                        images.Add(new BitmapImage(new Uri(string.Format(UriPrefix + "/Resources/Photos/49/{0:D2}.png", 41), UriKind.Relative)));
                        images.Add(new BitmapImage(new Uri(string.Format(UriPrefix + "/Resources/Photos/49/{0:D2}.png", 42), UriKind.Relative)));
                        images.Add(new BitmapImage(new Uri(string.Format(UriPrefix + "/Resources/Photos/49/{0:D2}.png", 43), UriKind.Relative)));
                        images.Add(new BitmapImage(new Uri(string.Format(UriPrefix + "/Resources/Photos/49/{0:D2}.png", 61), UriKind.Relative)));
                        images.Add(new BitmapImage(new Uri(string.Format(UriPrefix + "/Resources/Photos/49/{0:D2}.png", 62), UriKind.Relative)));
                        images.Add(new BitmapImage(new Uri(string.Format(UriPrefix + "/Resources/Photos/49/{0:D2}.png", 63), UriKind.Relative)));
                    }
                    else if (this.SelectedListing.id == 129)
                    {
                        images.Add(new BitmapImage(new Uri(string.Format(UriPrefix + "/Resources/Photos/129/{0:D2}.png", 41), UriKind.Relative)));
                        images.Add(new BitmapImage(new Uri(string.Format(UriPrefix + "/Resources/Photos/129/{0:D2}.png", 42), UriKind.Relative)));
                        images.Add(new BitmapImage(new Uri(string.Format(UriPrefix + "/Resources/Photos/129/{0:D2}.png", 43), UriKind.Relative)));
                        images.Add(new BitmapImage(new Uri(string.Format(UriPrefix + "/Resources/Photos/129/{0:D2}.png", 61), UriKind.Relative)));
                        images.Add(new BitmapImage(new Uri(string.Format(UriPrefix + "/Resources/Photos/129/{0:D2}.png", 62), UriKind.Relative)));
                        images.Add(new BitmapImage(new Uri(string.Format(UriPrefix + "/Resources/Photos/129/{0:D2}.png", 63), UriKind.Relative)));
                    }
                }

                return images;
            }
        }

        /// <summary>
        /// Chooses the folder and files the same way Images does, in the same order, but wraps each
        /// bitmap in an ImageInfo with a caption. Files 41, 42 and 43 get the first caption prefix,
        /// and 61, 62 and 63 get the second. Each prefix is followed in turn by poisson ratio,
        /// stiffness and young's modulus. Position i here therefore matches position i in Images.
        /// </summary>
        public System.Collections.IEnumerable ImageInfos
        {
            get
            {
                List<ImageInfo> images = new List<ImageInfo>();

                // Null is again treated like listing 29, which keeps this list in step with
                // Images.
                if (SelectedListing == null)
                {
                    images.Add(new ImageInfo(new BitmapImage(new Uri(string.Format(UriPrefix + "/Resources/Photos/29/{0:D2}.png", 41), UriKind.Relative)), "예측모델 그래프 poisson ratio"));
                    images.Add(new ImageInfo(new BitmapImage(new Uri(string.Format(UriPrefix + "/Resources/Photos/29/{0:D2}.png", 42), UriKind.Relative)), "예측모델 그래프 stiffness"));
                    images.Add(new ImageInfo(new BitmapImage(new Uri(string.Format(UriPrefix + "/Resources/Photos/29/{0:D2}.png", 43), UriKind.Relative)), "예측모델 그래프 young's modulus"));
                    images.Add(new ImageInfo(new BitmapImage(new Uri(string.Format(UriPrefix + "/Resources/Photos/29/{0:D2}.png", 61), UriKind.Relative)), "민감도 분석 poisson ratio"));
                    images.Add(new ImageInfo(new BitmapImage(new Uri(string.Format(UriPrefix + "/Resources/Photos/29/{0:D2}.png", 62), UriKind.Relative)), "민감도 분석 stiffness"));
                    images.Add(new ImageInfo(new BitmapImage(new Uri(string.Format(UriPrefix + "/Resources/Photos/29/{0:D2}.png", 63), UriKind.Relative)), "민감도 분석 young's modulus"));
                }
                else
                {
                    if (this.SelectedListing.id == 29)
                    {
                        images.Add(new ImageInfo(new BitmapImage(new Uri(string.Format(UriPrefix + "/Resources/Photos/29/{0:D2}.png", 41), UriKind.Relative)), "예측모델 그래프 poisson ratio"));
                        images.Add(new ImageInfo(new BitmapImage(new Uri(string.Format(UriPrefix + "/Resources/Photos/29/{0:D2}.png", 42), UriKind.Relative)), "예측모델 그래프 stiffness"));
                        images.Add(new ImageInfo(new BitmapImage(new Uri(string.Format(UriPrefix + "/Resources/Photos/29/{0:D2}.png", 43), UriKind.Relative)), "예측모델 그래프 young's modulus"));
                        images.Add(new ImageInfo(new BitmapImage(new Uri(string.Format(UriPrefix + "/Resources/Photos/29/{0:D2}.png", 61), UriKind.Relative)), "민감도 분석 poisson ratio"));
                        images.Add(new ImageInfo(new BitmapImage(new Uri(string.Format(UriPrefix + "/Resources/Photos/29/{0:D2}.png", 62), UriKind.Relative)), "민감도 분석 stiffness"));
                        images.Add(new ImageInfo(new BitmapImage(new Uri(string.Format(UriPrefix + "/Resources/Photos/29/{0:D2}.png", 63), UriKind.Relative)), "민감도 분석 young's modulus"));

                    }
                    else if (this.SelectedListing.id == 49)
                    {
                        images.Add(new ImageInfo(new BitmapImage(new Uri(string.Format(UriPrefix + "/Resources/Photos/49/{0:D2}.png", 41), UriKind.Relative)), "예측모델 그래프 poisson ratio"));
                        images.Add(new ImageInfo(new BitmapImage(new Uri(string.Format(UriPrefix + "/Resources/Photos/49/{0:D2}.png", 42), UriKind.Relative)), "예측모델 그래프 stiffness"));
                        images.Add(new ImageInfo(new BitmapImage(new Uri(string.Format(UriPrefix + "/Resources/Photos/49/{0:D2}.png", 43), UriKind.Relative)), "예측모델 그래프 young's modulus"));
                        images.Add(new ImageInfo(new BitmapImage(new Uri(string.Format(UriPrefix + "/Resources/Photos/49/{0:D2}.png", 61), UriKind.Relative)), "민감도 분석 poisson ratio"));
                        images.Add(new ImageInfo(new BitmapImage(new Uri(string.Format(UriPrefix + "/Resources/Photos/49/{0:D2}.png", 62), UriKind.Relative)), "민감도 분석 stiffness"));
                        images.Add(new ImageInfo(new BitmapImage(new Uri(string.Format(UriPrefix + "/Resources/Photos/49/{0:D2}.png", 63), UriKind.Relative)), "민감도 분석 young's modulus"));
                    }
                    else if (this.SelectedListing.id == 129)
                    {
                        images.Add(new ImageInfo(new BitmapImage(new Uri(string.Format(UriPrefix + "/Resources/Photos/129/{0:D2}.png", 41), UriKind.Relative)), "예측모델 그래프 poisson ratio"));
                        images.Add(new ImageInfo(new BitmapImage(new Uri(string.Format(UriPrefix + "/Resources/Photos/129/{0:D2}.png", 42), UriKind.Relative)), "예측모델 그래프 stiffness"));
                        images.Add(new ImageInfo(new BitmapImage(new Uri(string.Format(UriPrefix + "/Resources/Photos/129/{0:D2}.png", 43), UriKind.Relative)), "예측모델 그래프 young's modulus"));
                        images.Add(new ImageInfo(new BitmapImage(new Uri(string.Format(UriPrefix + "/Resources/Photos/129/{0:D2}.png", 61), UriKind.Relative)), "민감도 분석 poisson ratio"));
                        images.Add(new ImageInfo(new BitmapImage(new Uri(string.Format(UriPrefix + "/Resources/Photos/129/{0:D2}.png", 62), UriKind.Relative)), "민감도 분석 stiffness"));
                        images.Add(new ImageInfo(new BitmapImage(new Uri(string.Format(UriPrefix + "/Resources/Photos/129/{0:D2}.png", 63), UriKind.Relative)), "민감도 분석 young's modulus"));
                    }
                }

                return images;
            }
        }

        /// <summary>
        /// Assigned only in the constructor. The private setter keeps other classes from replacing
        /// the list that NextListing and the Press methods index into.
        /// </summary>
        private IList<Listing> Source
        {
            get;
            set;
        }

        /// <summary>
        /// Setting this directly sends no message; only the four methods below set it and then
        /// broadcast. Null is allowed, and Images, ImageInfos and the CanPress methods all handle
        /// it.
        /// </summary>
        public virtual Listing SelectedListing
        {
            get;
            set;
        }

        /// <summary>
        /// IndexOf returns -1 when the selection is not in Source, so ++index selects the first
        /// listing. After the last listing the first one is selected again.
        /// </summary>
        public void NextListing()
        {
            // With three listings and the second one selected, index is 1, ++index makes 2, and 2
            // % 3 = 2 selects the third. From the third, 3 % 3 = 0 selects the first.
            int index = this.SelectedIndex();
            this.SelectedListing = Source[++index % Source.Count];

            // The id is sent as its decimal string, the same form the Press methods send as
            // literals. Both routes therefore produce the same message for the same listing.
            Messenger.Default.Send<string>(this.SelectedListing.id.ToString(), ModuleMsgType.Result);
        }

        public void Press29()
        {
            // First with a predicate throws InvalidOperationException when no listing has id 29.
            // In that case the selection is not changed and no message is sent.
            this.SelectedListing = Source.First(f => f.id == 29);

            Messenger.Default.Send<string>("29", ModuleMsgType.Result);
        }

        public bool CanPress29()
        {
            // Returns true when nothing is selected or another listing is selected, and false only
            // when listing 29 is already the current one.
            bool result = true;

            if(this.SelectedListing != null)
            {
                if (this.SelectedListing.id == 29)
                    result = false;
            }

            return result;
        }

        /// <summary>
        /// Follows the same steps as Press29 with id 49, including the exception when no listing
        /// matches.
        /// </summary>
        public void Press49()
        {
            this.SelectedListing = Source.First(f => f.id == 49);

            Messenger.Default.Send<string>("49", ModuleMsgType.Result);
        }

        /// <summary>
        /// Same rule as CanPress29, applied to id 49.
        /// </summary>
        public bool CanPress49()
        {
            bool result = true;

            if (this.SelectedListing != null)
            {
                if (this.SelectedListing.id == 49)
                    result = false;
            }

            return result;
        }

        /// <summary>
        /// Follows the same steps as Press29 with id 129, including the exception when no listing
        /// matches.
        /// </summary>
        public void Press129()
        {
            this.SelectedListing = Source.First(f => f.id == 129);

            Messenger.Default.Send<string>("129", ModuleMsgType.Result);
        }

        /// <summary>
        /// Same rule as CanPress29, applied to id 129.
        /// </summary>
        public bool CanPress129()
        {
            bool result = true;

            if (this.SelectedListing != null)
            {
                if (this.SelectedListing.id == 129)
                    result = false;
            }

            return result;
        }

        /// <summary>
        /// IList.IndexOf compares items with Equals, and Listing does not override it, so only the
        /// exact object held in Source is found. Any other Listing object, even one with the same
        /// values, gives -1.
        /// </summary>
        int SelectedIndex()
        {
            return Source.IndexOf(SelectedListing);
        }
    }

    /// <summary>
    /// Pairs one bitmap with the text shown for it; the constructor's str argument becomes tooltip.
    /// </summary>
    public class ImageInfo
    {
        public BitmapImage image { get; set; }
        public string tooltip { get; set; }

        public ImageInfo(BitmapImage image, string str)
        {
            this.image = image;
            this.tooltip = str;
        }
    }

    public class Listing
    {

        /// <summary>
        /// The string is parsed as a relative URI, so an absolute one makes the Uri constructor
        /// throw UriFormatException. Images starts as an empty list rather than null.
        /// </summary>
        public Listing(string uri)
        {
            this.ImageUri = new Uri(uri, UriKind.Relative);
            this.Images = new List<BitmapImage>();
        }

        public string Description
        {
            get;
            set;
        }

        public string Description2
        {
            get;
            set;
        }

        public string Description3
        {
            get;
            set;
        }

        public string Description4
        {
            get;
            set;
        }

        public int id
        {
            get;
            set;
        }

        public string Title
        {
            get;
            set;
        }

        public Uri ImageUri
        {
            get;
            private set;
        }

        /// <summary>
        /// ImageUri21, ImageUri31, ImageUri22 and ImageUri32 have public setters and stay null
        /// until assigned, unlike ImageUri, which is fixed in the constructor.
        /// </summary>
        public Uri ImageUri21
        {
            get;
            set;
        }

        public Uri ImageUri31
        {
            get;
            set;
        }

        public Uri ImageUri22
        {
            get;
            set;
        }

        public Uri ImageUri32
        {
            get;
            set;
        }


        public List<BitmapImage> Images
        {
            get;
            set;
        }
    }
}
