/*
 * A page for choosing one of three values (50, 100 or 150) for each of two dimensions, width and
 * height. The choice is held in six boolean properties that raise PropertyChanged only when their
 * value changes. Each Checked handler sets its own flag, clears the other two flags of its group
 * and swaps the button styles, so at most one button per group shows the highlighted style. On
 * start, getValue turns each group's flags into a number, which is stored in
 * MaterialProperties.Instance.WarpW and WarpH before the page navigates to Page_3_4. When built
 * with bLoad true, SetValue reads those stored values back into the flags, styles and labels.
 */
using DevExpress.Xpf.Core;
using System;
using System.ComponentModel;
using System.Security.Policy;
using System.Timers;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Navigation;

namespace DXKioskApp.Pages
{
	/// <summary>
	/// Page_3_3.xaml에 대한 상호 작용 논리
	/// </summary>
	public partial class Page_3_3 : Page, INotifyPropertyChanged
	{
        /// <summary>
        /// Each pair below is a private backing property and a public property whose setter
        /// compares before assigning, so setting the same value again raises no PropertyChanged
        /// notification.
        /// </summary>
        private bool _Widthcheck50 { get; set; }
        public bool Widthcheck50
        {
            get => _Widthcheck50;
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
            get => _Widthcheck100;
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
            get => _Widthcheck150;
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
            get => _Heightcheck50;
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
            get => _Heightcheck100;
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
            get => _Heightcheck150;
            set
            {
                if (_Heightcheck150 != value)
                {
                    _Heightcheck150 = value;
                    OnPropertyChanged("Heightcheck150");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged with the given name; the null-conditional call does nothing when
        /// no handler is attached.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }


        /// <summary>
        /// Passing true restores an earlier selection from the shared MaterialProperties instance;
        /// the default false leaves all six flags false and the controls as InitializeComponent
        /// created them.
        /// </summary>
        public Page_3_3(bool bLoad = false)
        {
            InitializeComponent();
            // SetValue must run after InitializeComponent because it assigns styles and text on
            // the named buttons and text blocks that InitializeComponent creates.
            if (bLoad) {
                SetValue();
            }
         
	    }

        private void StartButton_Click(object sender, RoutedEventArgs e)
        {
    

            // A result of 0 means no width flag is set, so the page shows a message and stays put
            // instead of storing a width.
            int v = getValue("W");
            if (v == 0)
            {
                MessageBox.Show("Width 입력된 값이 없습니다. 체크박스를 선택해주세요.");
                return;
            }

            // The width is stored before the height is checked, so if the height check then fails,
            // the new WarpW stays in MaterialProperties while WarpH keeps its old value and no
            // navigation happens.
            MaterialProperties.Instance.WarpW = v;

            v = getValue("H");
            if (v == 0)
            {
                MessageBox.Show("Height 입력된 값이 없습니다. 체크박스를 선택해주세요.");
                return;
            }

            MaterialProperties.Instance.WarpH = v;

            // Navigation happens only when both groups have a selection, so Page_3_4 is reached
            // only after WarpW and WarpH have both been written with 50, 100 or 150.
            NavigationService.Navigate(new Page_3_4());

        }

        /// <summary>
        /// Mirrors the Checked handlers from stored data: for each group it sets exactly the flag
        /// matching the stored value, highlights that button, resets the other two buttons and
        /// writes the label text.
        /// </summary>
        private void SetValue()
        {
            // For example, a stored WarpW of 100 sets only Widthcheck100, gives w100button the
            // highlighted style and shows 100 in the width label.
            int w = MaterialProperties.Instance.WarpW;

            if (w == 50)
            {
                Widthcheck50 = true;

                Widthcheck100 = false;

                Widthcheck150 = false;

                w50button.Style = (Style)Resources["RoundedButtonEmptyStyleafter"];
                w100button.Style = (Style)Resources["RoundedButtoninputEmptyStyle"];
                w150button.Style = (Style)Resources["RoundedButtoninputEmptyStyle"];

                txtWidth.Text = "경사의 너비(Width) : 50";
            }

            else if (w == 100)
            {
                Widthcheck50 = false;

                Widthcheck100 = true;

                Widthcheck150 = false;

                w50button.Style = (Style)Resources["RoundedButtoninputEmptyStyle"];
                w100button.Style = (Style)Resources["RoundedButtonEmptyStyleafter"];
                w150button.Style = (Style)Resources["RoundedButtoninputEmptyStyle"];
                txtWidth.Text = "경사의 너비(Width) : 100";
            }

            else if (w == 150)
            {
                Widthcheck50 = false;

                Widthcheck100 = false;

                Widthcheck150 = true;

                w50button.Style = (Style)Resources["RoundedButtoninputEmptyStyle"];
                w100button.Style = (Style)Resources["RoundedButtoninputEmptyStyle"];
                w150button.Style = (Style)Resources["RoundedButtonEmptyStyleafter"];
                txtWidth.Text = "경사의 너비(Width) : 150";
            }
            else
            {
                // Any stored value other than 50, 100 or 150, including 0, clears all three width
                // flags and styles so nothing appears selected.
                Widthcheck50 = false;

                Widthcheck100 = false;

                Widthcheck150 = false;

                w50button.Style = (Style)Resources["RoundedButtoninputEmptyStyle"];
                w100button.Style = (Style)Resources["RoundedButtoninputEmptyStyle"];
                w150button.Style = (Style)Resources["RoundedButtoninputEmptyStyle"];
                txtWidth.Text = "경사의 너비(Width) :";
            }

            // The local w is reused here for the height value, and the same four-way branch is
            // applied to the height group.
            w = MaterialProperties.Instance.WarpH;

            if (w == 50)
            {
                Heightcheck50 = true;

                Heightcheck100 = false;

                Heightcheck150 = false;

                h50button.Style = (Style)Resources["RoundedButtonEmptyStyleafter"];
                h100button.Style = (Style)Resources["RoundedButtoninputEmptyStyle"];
                h150button.Style = (Style)Resources["RoundedButtoninputEmptyStyle"];
                txtHeight.Text = "경사의 높이(Height) : 50";
            }

            else if (w == 100)
            {
                Heightcheck50 = false;

                Heightcheck100 = true;

                Heightcheck150 = false;

                h50button.Style = (Style)Resources["RoundedButtoninputEmptyStyle"];
                h100button.Style = (Style)Resources["RoundedButtonEmptyStyleafter"];
                h150button.Style = (Style)Resources["RoundedButtoninputEmptyStyle"];
                txtHeight.Text = "경사의 높이(Height) : 100";
            }

            else if (w == 150)
            {
                Heightcheck50 = false;

                Heightcheck100 = false;

                Heightcheck150 = true;

                h50button.Style = (Style)Resources["RoundedButtoninputEmptyStyle"];
                h100button.Style = (Style)Resources["RoundedButtoninputEmptyStyle"];
                h150button.Style = (Style)Resources["RoundedButtonEmptyStyleafter"];
                txtHeight.Text = "경사의 높이(Height) : 150";
            }
            else
            {
                // As with width, an unmatched height such as 0 or 75 leaves no height button
                // selected.
                Heightcheck50 = false;

                Heightcheck100 = false;

                Heightcheck150 = false;

                h50button.Style = (Style)Resources["RoundedButtoninputEmptyStyle"];
                h100button.Style = (Style)Resources["RoundedButtoninputEmptyStyle"];
                h150button.Style = (Style)Resources["RoundedButtoninputEmptyStyle"];
                txtHeight.Text = "경사의 높이(Height) : ";
            }
        }

        /// <summary>
        /// Maps one group's flags to a number: "H" reads the height flags, "W" reads the width
        /// flags, and any other string returns 0. The checks run in the order 50, 100, 150, so if
        /// several flags were true the smallest value would win; with no flag set the result stays
        /// 0.
        /// </summary>
        public Int32 getValue(string type)
        {
            Int32 nums = 0;

            if (type == "H")
            {
                if (Heightcheck50)
                {
                    nums = 50;
                }
                else if (Heightcheck100)
                {
                    nums = 100;
                }
                else if (Heightcheck150)
                {
                    nums = 150;
                }
            }
            else if (type == "W")
            {
                if (Widthcheck50)
                {
                    nums = 50;
                }
                else if (Widthcheck100)
                {
                    nums = 100;
                }
                else if (Widthcheck150)
                {
                    nums = 150;
                }
            }
            return nums;
        }

        /// <summary>
        /// Selects 50 for height. The flag and label are only changed when the flag was false, but
        /// the styles and the clearing of the other two flags run every time.
        /// </summary>
        private void HCheckEdit50_Checked(object sender, RoutedEventArgs e)
        {
            // When Heightcheck50 is already true, the label is not rewritten, so its text stays
            // whatever was set last.
            if (!Heightcheck50)
            {
                Heightcheck50 = true;
                txtHeight.Text = "경사의 높이(Height) : 50";
            }

            h50button.Style = (Style)Resources["RoundedButtonEmptyStyleafter"];

            // Clearing the other two flags keeps the height group to a single true flag, which is
            // what getValue relies on to return the chosen value.
            Heightcheck100 = false;
            h100button.Style = (Style)Resources["RoundedButtoninputEmptyStyle"];

            Heightcheck150 = false;
            h150button.Style = (Style)Resources["RoundedButtoninputEmptyStyle"];

        }

        /// <summary>
        /// Same steps as the 50 handler, with 100 as the selected height and the 50 and 150 buttons
        /// reset.
        /// </summary>
        private void HCheckEdit100_Checked(object sender, RoutedEventArgs e)
        {
            if (!Heightcheck100)
            {
                Heightcheck100 = true;
                txtHeight.Text = "경사의 높이(Height) : 100";
            }

            h100button.Style = (Style)Resources["RoundedButtonEmptyStyleafter"];

            Heightcheck50 = false;
            h50button.Style = (Style)Resources["RoundedButtoninputEmptyStyle"];

            Heightcheck150 = false;
            h150button.Style = (Style)Resources["RoundedButtoninputEmptyStyle"];

        }

        /// <summary>
        /// Same steps for a height of 150; the 50 and 100 flags are cleared and their buttons get
        /// the unselected style.
        /// </summary>
        private void HCheckEdit150_Checked(object sender, RoutedEventArgs e)
        {
            if (!Heightcheck150)
            {
                Heightcheck150 = true;
                txtHeight.Text = "경사의 높이(Height) : 150";
            }

            h150button.Style = (Style)Resources["RoundedButtonEmptyStyleafter"];

            Heightcheck50 = false;
            h50button.Style = (Style)Resources["RoundedButtoninputEmptyStyle"];

            Heightcheck100 = false;
            h100button.Style = (Style)Resources["RoundedButtoninputEmptyStyle"];
        }

        /// <summary>
        /// Selects 50 for width, following the same order as the height handlers: set the flag and
        /// label if needed, highlight this button, then clear and restyle the other two.
        /// </summary>
        private void WCheckEdit50_Checked(object sender, RoutedEventArgs e)
        {
            if (!Widthcheck50)
            {
                Widthcheck50 = true;
                txtWidth.Text = "경사의 너비(Width) : 50";
            }

            w50button.Style = (Style)Resources["RoundedButtonEmptyStyleafter"];

            Widthcheck100 = false;
            w100button.Style = (Style)Resources["RoundedButtoninputEmptyStyle"];

            Widthcheck150 = false;
            w150button.Style = (Style)Resources["RoundedButtoninputEmptyStyle"];

        }

        /// <summary>
        /// Same steps for a width of 100, keeping the width group to a single true flag for
        /// getValue.
        /// </summary>
        private void WCheckEdit100_Checked(object sender, RoutedEventArgs e)
        {
            if (!Widthcheck100)
            {
                Widthcheck100 = true;
                txtWidth.Text = "경사의 너비(Width) : 100";
            }

            w100button.Style = (Style)Resources["RoundedButtonEmptyStyleafter"];

            Widthcheck50 = false;
            w50button.Style = (Style)Resources["RoundedButtoninputEmptyStyle"];

            Widthcheck150 = false;
            w150button.Style = (Style)Resources["RoundedButtoninputEmptyStyle"];

        }

        /// <summary>
        /// Same steps for a width of 150.
        /// </summary>
        private void WCheckEdit150_Checked(object sender, RoutedEventArgs e)
        {
            if (!Widthcheck150)
            {
                Widthcheck150 = true;
                txtWidth.Text = "경사의 너비(Width) : 150";
            }

            // The highlighted style is applied even when the flag was already true, so the button
            // still shows as selected if its style had been changed elsewhere.
            w150button.Style = (Style)Resources["RoundedButtonEmptyStyleafter"];

            Widthcheck50 = false;
            w50button.Style = (Style)Resources["RoundedButtoninputEmptyStyle"];

            Widthcheck100 = false;
            w100button.Style = (Style)Resources["RoundedButtoninputEmptyStyle"];
        }
    }
}
