/*
 * Lets the user pick a width and a height, each 50, 100 or 150, stores them in
 * MaterialProperties.Instance and moves on to Page_3_3. Each axis has three bool properties that
 * raise PropertyChanged. The Checked handlers set the chosen flag, clear the other two and swap
 * the button styles between the selected and unselected resources. When the page is created with
 * bLoad true, SetValue restores the saved WeftW and WeftH into the same flags, styles and labels.
 * StartButton_Click reads the flags back through getValue, where 0 means no choice was made.
 */
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using DevExpress.Xpf.Core;

namespace DXKioskApp.Pages
{
    /// <summary>
    /// Page_3_2.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class Page_3_2 : Page , System.ComponentModel.INotifyPropertyChanged
    {

        private bool _Widthcheck50 { get; set; }
        /// <summary>
        /// Forms one width choice together with Widthcheck100 and Widthcheck150. The handlers and
        /// SetValue always set all three, so at most one of them is true.
        /// </summary>
        public bool Widthcheck50
        {
            get { return _Widthcheck50; }
            set
            {
                if (_Widthcheck50 != value)
                {
                    _Widthcheck50 = value;
                    OnPropertyChanged("Widthcheck50");
                }
            }
        }


        private bool _Widthcheck100 { get; set; }
        public bool Widthcheck100
        {
            get { return _Widthcheck100; }
            set
            {
                if (_Widthcheck100 != value)
                {
                    _Widthcheck100 = value;
                    OnPropertyChanged("Widthcheck100");
                }
            }
        }
        private bool _Widthcheck150 { get; set; }
        public bool Widthcheck150
        {
            get { return _Widthcheck150; }
            set
            {
                if (_Widthcheck150 != value)
                {
                    _Widthcheck150 = value;
                    OnPropertyChanged("Widthcheck150");
                }
            }
        }
        private bool _Heightcheck50 { get; set; }
        public bool Heightcheck50
        {
            get { return _Heightcheck50; }
            set
            {
                if (_Heightcheck50 != value)
                {
                    _Heightcheck50 = value;
                    OnPropertyChanged("Heightcheck50");
                }
            }
        }
        private bool _Heightcheck100 { get; set; }
        public bool Heightcheck100
        {
            get { return _Heightcheck100; }
            set
            {
                if (_Heightcheck100 != value)
                {
                    _Heightcheck100 = value;
                    OnPropertyChanged("Heightcheck100");
                }
            }
        }
        private bool _Heightcheck150 { get; set; }
        public bool Heightcheck150
        {
            get { return _Heightcheck150; }
            set
            {
                if (_Heightcheck150 != value)
                {
                    _Heightcheck150 = value;
                    OnPropertyChanged("Heightcheck150");
                }
            }
        }

        // Notify
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Property names are passed as literals and must match exactly for bindings to refresh.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// InitializeComponent must run first, because SetValue assigns styles and text to named
        /// controls that exist only after the XAML is loaded.
        /// </summary>
        public Page_3_2(bool bLoad = false)
        {
            InitializeComponent();

            if(bLoad)
            {
                SetValue();
            }
        }

        /// <summary>
        /// Width is validated and stored before height is checked. A missing height therefore shows
        /// a message and stays on the page, but the new WeftW has already been written.
        /// </summary>
        private void StartButton_Click(object sender, RoutedEventArgs e)
        {
            int size = getValue("W");
            if (size == 0)
            {
                MessageBox.Show("Width 입력된 값이 없습니다. 체크박스를 선택해주세요.");
                return;
            }
            else
                MaterialProperties.Instance.WeftW = size;

            size = getValue("H");
            if (size == 0)
            {
                MessageBox.Show("Height 입력된 값이 없습니다. 체크박스를 선택해주세요.");
                return;
            }
            else
                MaterialProperties.Instance.WeftH=size;
            // Navigation happens only after both values are nonzero and saved.
            NavigationService.Navigate(new Page_3_3(true));
        }

        /// <summary>
        /// Maps a saved size back onto the controls. For example, WeftW 100 sets Widthcheck100,
        /// gives w100button the selected style, gives the other two the unselected style and labels
        /// the width with 100.
        /// </summary>
        private void SetValue()
        {
            int w = MaterialProperties.Instance.WeftW;
            if (w == 50)
            {
                Widthcheck50 = true;

              Widthcheck100 = false;
                Widthcheck150 = false;

                w50button.Style = this.Resources["RoundedButtonEmptyStyleafter"] as Style;
                w100button.Style = this.Resources["RoundedButtoninputEmptyStyle"] as Style;
                w150button.Style = this.Resources["RoundedButtoninputEmptyStyle"] as Style;

                txtWidth.Text = "위사의 너비(Width) : 50";
            }
            else if (w == 100)
            {
                Widthcheck50 = false;

                Widthcheck100 = true;
                Widthcheck150 = false;

                w50button.Style = this.Resources["RoundedButtoninputEmptyStyle"] as Style;
                w100button.Style = this.Resources["RoundedButtonEmptyStyleafter"] as Style;
                w150button.Style = this.Resources["RoundedButtoninputEmptyStyle"] as Style;
                txtWidth.Text = "위사의 너비(Width) : 100";
            }
            else if (w == 150)
            {
                Widthcheck50 = false;
               Widthcheck100 = false;
              Widthcheck150 = true;

                w50button.Style = this.Resources["RoundedButtoninputEmptyStyle"] as Style;
                w100button.Style = this.Resources["RoundedButtoninputEmptyStyle"] as Style;
                w150button.Style = this.Resources["RoundedButtonEmptyStyleafter"] as Style;
                txtWidth.Text = "위사의 너비(Width) : 150";
            }
            else
            {
                // Any value other than 50, 100 or 150, including 0 for nothing saved, clears all
                // three flags and leaves the label without a number.
                Widthcheck50 = false;
                Widthcheck100 = false;
                Widthcheck150 = false;

                w50button.Style = this.Resources["RoundedButtoninputEmptyStyle"] as Style;
                w100button.Style = this.Resources["RoundedButtoninputEmptyStyle"] as Style;
                w150button.Style = this.Resources["RoundedButtoninputEmptyStyle"] as Style;

                txtWidth.Text = "위사의 너비(Width) : ";
            }

            // Height follows the same mapping as width, using WeftH, the h buttons and txtHeight.
            int h = MaterialProperties.Instance.WeftH;
            if (h == 50)
            {
             Heightcheck50 = true;
                Heightcheck100 = false;
                Heightcheck150 = false;

                h50button.Style = this.Resources["RoundedButtonEmptyStyleafter"] as Style;
                h100button.Style = this.Resources["RoundedButtoninputEmptyStyle"] as Style;
                h150button.Style = this.Resources["RoundedButtoninputEmptyStyle"] as Style;

                txtHeight.Text = "위사의 높이(Height) : 50";
            }
            else if (h == 100)
            {
                Heightcheck50 = false;
                    Heightcheck100 = true;
                Heightcheck150 = false;

                h50button.Style = this.Resources["RoundedButtoninputEmptyStyle"] as Style;
                h100button.Style = this.Resources["RoundedButtonEmptyStyleafter"] as Style;
                h150button.Style = this.Resources["RoundedButtoninputEmptyStyle"] as Style;

                txtHeight.Text = "위사의 높이(Height) : 100";
            }
            else if (h == 150)
            {
                Heightcheck50 = false;
                Heightcheck100 = false;
                  Heightcheck150 = true;

                h50button.Style = this.Resources["RoundedButtoninputEmptyStyle"] as Style;
                h100button.Style = this.Resources["RoundedButtoninputEmptyStyle"] as Style;
                h150button.Style = this.Resources["RoundedButtonEmptyStyleafter"] as Style;
                txtHeight.Text = "위사의 높이(Height) : 150";
            }
            else
            {
                Heightcheck50 = false;
                Heightcheck100 = false;
                Heightcheck150 = false;

                h50button.Style = this.Resources["RoundedButtoninputEmptyStyle"] as Style;
                h100button.Style = this.Resources["RoundedButtoninputEmptyStyle"] as Style;
                h150button.Style = this.Resources["RoundedButtoninputEmptyStyle"] as Style;

                txtHeight.Text = "위사의 높이(Height) :";
            }
            
        }
        /// <summary>
        /// Checks the flags in order 50, 100, 150 and returns the first true one. It returns 0 when
        /// none is set or when type is neither "H" nor "W".
        /// </summary>
        public int getValue(string type)
        {
            int result = 0;
            // The comparison is exact and case-sensitive, so "h" gives 0.
            if (type == "H")
            {
             if (Heightcheck50 == true)
                    result = 50;
                else if (Heightcheck100 == true)
                    result = 100;
                else if (Heightcheck150 == true)
                    result = 150;
            }
            else if (type == "W")
            {
                if (Widthcheck50 == true)
                    result = 50;
                else if (Widthcheck100 == true)
                    result = 100;
                else if (Widthcheck150 == true)
                    result = 150;
            }
            return result;
        }

        #region Height
        // H check_50 Checked
        private void HCheckEdit50_Checked(object sender, RoutedEventArgs e)
        {
            // The flag is set and the label rewritten only when the flag is still false. If the
            // flag was already true, only the styles and the other two flags are updated.
            if (!Heightcheck50)
            {
                Heightcheck50 = true;
                txtHeight.Text = "위사의 높이(Height) : 50";
            }
            h50button.Style = this.Resources["RoundedButtonEmptyStyleafter"] as Style;

            // Clearing the other two flags keeps the height choice exclusive, which getValue
            // relies on to return the value the user actually picked.
            Heightcheck100 = false;
            h100button.Style = this.Resources["RoundedButtoninputEmptyStyle"] as Style;

            Heightcheck150 = false;
            h150button.Style = this.Resources["RoundedButtoninputEmptyStyle"] as Style;

        }

        // H Check_100 Checked
        private void HCheckEdit100_Checked(object sender, RoutedEventArgs e)
        {
            // Mirrors HCheckEdit50_Checked for 100: it selects this flag and button, then clears
            // 50 and 150.
            if (!Heightcheck100)
            {
                Heightcheck100 = true;
                txtHeight.Text = "위사의 높이(Height) : 100";
            }

            h100button.Style = this.Resources["RoundedButtonEmptyStyleafter"] as Style;

            Heightcheck50 = false;
            h50button.Style = this.Resources["RoundedButtoninputEmptyStyle"] as Style;

            Heightcheck150 = false;
            h150button.Style = this.Resources["RoundedButtoninputEmptyStyle"] as Style;
        }

        // H Check_150 Checked
        private void HCheckEdit150_Checked(object sender, RoutedEventArgs e)
        {
            // Mirrors the other height handlers for 150.
            if (!Heightcheck150)
            {
                Heightcheck150 = true;
                txtHeight.Text = "위사의 높이(Height) : 150";
            }

                h150button.Style = this.Resources["RoundedButtonEmptyStyleafter"] as Style;

            Heightcheck50 = false;
            h50button.Style = this.Resources["RoundedButtoninputEmptyStyle"] as Style;

            Heightcheck100 = false;
            h100button.Style = this.Resources["RoundedButtoninputEmptyStyle"] as Style;
        }
        #endregion Height

        #region Width
        // W check_50 Checked
        private void WCheckEdit50_Checked(object sender, RoutedEventArgs e)
        {
            // Width handlers follow the same pattern as height, using the w buttons and txtWidth.
            if (!Widthcheck50)
            {
                Widthcheck50 = true;
                txtWidth.Text = "위사의 너비(Width) : 50";
            }

            w50button.Style = this.Resources["RoundedButtonEmptyStyleafter"] as Style;

            Widthcheck100 = false;
            w100button.Style = this.Resources["RoundedButtoninputEmptyStyle"] as Style;

            Widthcheck150 = false;
            w150button.Style = this.Resources["RoundedButtoninputEmptyStyle"] as Style;

        }

        // W check_100 Checked
        private void WCheckEdit100_Checked(object sender, RoutedEventArgs e)
        {
            // Selects width 100 and clears 50 and 150.
            if (!Widthcheck100)
            {
                Widthcheck100 = true;
                txtWidth.Text = "위사의 너비(Width) : 100";
            }

            w100button.Style = this.Resources["RoundedButtonEmptyStyleafter"] as Style;

            Widthcheck50 = false;
            w50button.Style = this.Resources["RoundedButtoninputEmptyStyle"] as Style;

            Widthcheck150 = false;
            w150button.Style = this.Resources["RoundedButtoninputEmptyStyle"] as Style;
        }

        // W Check_150 Checked
        private void WCheckEdit150_Checked(object sender, RoutedEventArgs e)
        {
            // Selects width 150 and clears 50 and 100.
            if (!Widthcheck150)
            {
                Widthcheck150 = true;
                txtWidth.Text = "위사의 너비(Width) : 150";
            }

            w150button.Style = this.Resources["RoundedButtonEmptyStyleafter"] as Style;

            Widthcheck50 = false;
            w50button.Style = this.Resources["RoundedButtoninputEmptyStyle"] as Style;

            Widthcheck100 = false;
            w100button.Style = this.Resources["RoundedButtoninputEmptyStyle"] as Style;
        }
        #endregion Width
    }
}
