/*
 * Shows the property table of a chosen fiber grade and passes that choice on to the next page.
 * Page_Loaded first fills both grids with placeholder rows, which is the only step that makes the
 * grids visible. It then either reloads a grade the constructor restored from
 * MaterialProperties.Instance or opens the inputWindow dialog. LoadData refills dataInfos1,
 * dataInfos2, selectedName and the description text for a MaterialType. Button_Click writes the
 * choice back to MaterialProperties.Instance and navigates to Page_3_2. DataInfo is the row object
 * that both grids hold.
 */
using System;
using System.Collections.ObjectModel;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;


namespace DXKioskApp.Pages
{
    /// <summary>
    /// Page_3_1.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class Page_3_1 : Page, System.ComponentModel.INotifyPropertyChanged
    {
        // 텍스트가 있는지
        private bool _bTextVisibility { get; set; }
        /// <summary>
        /// Raises PropertyChanged only when the value actually changes. The constructor sets it to
        /// false, and every matched branch of LoadData sets it to true.
        /// </summary>
        public bool bTextVisibility
        {
            get { return _bTextVisibility; }
            set
            {
                if (_bTextVisibility != value)
                {
                    _bTextVisibility = value;
                    OnPropertyChanged("bTextVisibility");
                }
            }
        }

        // 원단이 선택되었는지
        private bool bSelected;

        // 선택된 원단
        public MaterialType selectedType;
        public string _selectedName { get; set; }
        /// <summary>
        /// Uses the same change-only notification. The constructor fills it from
        /// MaterialProperties.Instance, and each matched branch of LoadData overwrites it with a
        /// fixed display name.
        /// </summary>
        public string selectedName
        {
            get { return _selectedName; }
            set
            {
                if (_selectedName != value)
                {
                    _selectedName = value;
                    OnPropertyChanged("selectedName");
                }
            }
        }

        // Grid1 표시데이터
        public ObservableCollection<DataInfo> dataInfos1
        {
            // Assigned once in the constructor, then only cleared and refilled. This plain
            // auto-property raises no PropertyChanged, so replacing the collection instead of
            // refilling it would leave anything bound to the old instance stale.
            get; set;
        }

        // Grid2 표시데이터
        public ObservableCollection<DataInfo> dataInfos2
        {
            // Follows the same rule as dataInfos1: it holds the second grid's rows and is never
            // reassigned after construction.
            get; set;
        }


        // Notify
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The names passed here are string literals, so they must match the property names exactly
        /// or bindings will not refresh.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }


        /// <summary>
        /// When bLoad is true, the page restores the grade last confirmed through Button_Click
        /// instead of starting empty.
        /// </summary>
        public Page_3_1(bool bLoad = false)
        {
            // Both collections exist before InitializeComponent, so LoadData and any handler can
            // clear them without a null check.
            this.dataInfos1 = new ObservableCollection<DataInfo>();
            this.dataInfos2 = new ObservableCollection<DataInfo>();
            bTextVisibility = false;

            InitializeComponent();

            // The completion toggle stays disabled and both grids stay hidden until a LoadData
            // call switches them on; only the None branch makes the grids visible.
            btn_complete.IsEnabled = false;
            dataGrid1.Visibility = Visibility.Hidden;
            dataGrid2.Visibility = Visibility.Hidden;

            if (bLoad)
            {
                // SelectedNo holds the integer that Button_Click stored as (int)selectedType, so
                // casting it back recovers the enum. The formatted name survives only if LoadData
                // falls into its default branch, which also leaves both lists empty.
                this.selectedType = (MaterialType)MaterialProperties.Instance.SelectedNo;
                this.selectedName = string.Format("{0} {1}", MaterialProperties.Instance.SelectedType, MaterialProperties.Instance.SelectedNo);
                LoadData(selectedType);
            }
        }


        // 선택된 원단에 따라 화면 데이터 바인딩
        public void LoadData(MaterialType _material)
        {
            // Both lists are cleared and selectedType is recorded before the switch. An unmatched
            // value therefore ends with empty grids while selectedType still holds that value.
            dataInfos1.Clear();
            dataInfos2.Clear();
            selectedType = _material;
            switch (_material)
            {
                // Adds placeholder rows in the same order and shape as the grade branches, so the
                // grid layout does not shift. This branch also empties the description and enables
                // the toggle, even though Button_Click refuses None.
                case MaterialType.None:
                    selectedName = "None";

                    // Line breaks inside a cell are written as \n or \r\n. Each Value string has
                    // one line per Unit line, e.g. "lb/in.3\n(g/cm3)" pairs with "-\r\n(-)".
                    dataInfos1.Add(new DataInfo(0, "Type", "denier\n(dtex)\n", "-\n(-)"));
                    dataInfos1.Add(new DataInfo(0, "Density", "lb/in.3\n(g/cm3)", "-\r\n(-)"));
                    dataInfos1.Add(new DataInfo(0, "Moisture Levels\r\nAs Shipped**", " %", "-"));

                    dataInfos2.Add(new DataInfo(0, "Breaking Strength", "lb\r\n(N)", "-\r\n(-)"));
                    dataInfos2.Add(new DataInfo(0, "Breaking Tenacity", "g/d\r\n(cN/tex)", "-\r\n(-)"));
                    dataInfos2.Add(new DataInfo(0, "Breaking Tenacity", "psi\r\n(MPa)", "-\r\n(-)"));
                    dataInfos2.Add(new DataInfo(0, "Tensile Modulus", " g/d\r\n(cN/tex)", "-\r\n(-)"));
                    dataInfos2.Add(new DataInfo(0, "Tensile Modulus", "psi\r\n(MPa)", "-\r\n(-)"));
                    dataInfos2.Add(new DataInfo(0, "Elongation at Break", "%", "-"));
                    dataInfos2.Add(new DataInfo(0, "Resin Impregnated Strands††\r\nTensile Strength", "psi\r\n(MPa)", "-\r\n(-)"));
                    dataInfos2.Add(new DataInfo(0, "Tensile Modulus", "psi\r\n(MPa)", "-\r\n(-)"));

                    // 화면표시
                    dataGrid1.Visibility = Visibility.Visible;
                    dataGrid2.Visibility = Visibility.Visible;
                    bTextVisibility = true;
                    // Completion becomes possible only after a branch has filled the grids.
                    btn_complete.IsChecked = true;
                    btn_complete.IsEnabled = true;

                    txtblock_content.Text = "";
                    break;

                // The grade branches never touch grid visibility, so the grids only appear because
                // Page_Loaded runs the None branch before any grade is loaded.
                case MaterialType.Kevler29:
                    dataInfos1.Clear();
                    dataInfos2.Clear();
                    selectedName = "Kevler 29";

                    // The Type row has three unit lines (denier, dtex, filament count), so the
                    // value also has three lines.
                    dataInfos1.Add(new DataInfo(0, "Type", "denier\n(dtex)\n# of filaments*", "1,500\n(1,670)\n1,000"));
                    dataInfos1.Add(new DataInfo(0, "Density", "lb/in.3\n(g/cm3)", "0.052\r\n(1.44)"));
                    dataInfos1.Add(new DataInfo(0, "Moisture Levels\r\nAs Shipped**", " %", "7.0"));

                    dataInfos2.Add(new DataInfo(0, "Breaking Strength", "lb\r\n(N)", "76.0\r\n(338)"));
                    dataInfos2.Add(new DataInfo(0, "Breaking Tenacity", "g/d\r\n(cN/tex)", "23.0\r\n(203)"));
                    dataInfos2.Add(new DataInfo(0, "Breaking Tenacity", "psi\r\n(MPa)", "424,000\r\n(2,920)"));
                    dataInfos2.Add(new DataInfo(0, "Tensile Modulus", " g/d\r\n(cN/tex)", "555\r\n(4,900)"));
                    dataInfos2.Add(new DataInfo(0, "Tensile Modulus", "psi\r\n(MPa)", "10.2 x 106\r\n(70,500)"));
                    dataInfos2.Add(new DataInfo(0, "Elongation at Break", "%", "3.6 "));
                    dataInfos2.Add(new DataInfo(0, "Resin Impregnated Strands††\r\nTensile Strength", "psi\r\n(MPa)", "525,000\r\n(3,600)"));
                    dataInfos2.Add(new DataInfo(0, "Tensile Modulus", "psi\r\n(MPa)", "12.0 x 106\r\n(83,000)"));

                    // txtblock_content shows this Korean description of the grade's uses under the
                    // grids.
                    txtblock_content.Text = "1500 Denier/1000 Filament 구조인 Kevlar® 29 원사는 탄도 응용 분야, 로프 및 케이블,\n" +
                                            "절단 방지 장갑과 같은 보호복, 헬멧, 차량 장갑 및 플레이트와 같은 생명 보호 용도, 타이어\n" +
                                            "및 자동차 호스의 고무 보강재로 사용됩니다";

                    // 화면표시
                    bTextVisibility = true;
                    btn_complete.IsChecked = true;
                    btn_complete.IsEnabled = true;
                    break;

                case MaterialType.Kevler49:
                    dataInfos1.Clear();
                    dataInfos2.Clear();
                    selectedName = "Kevler 49";

                    dataInfos1.Add(new DataInfo(0, "Type", "denier\n(dtex)\n# of filaments*", "1,140\r\n(1,270)\r\n768"));
                    dataInfos1.Add(new DataInfo(0, "Density", "lb/in.3\n(g/cm3)", "0.052\r\n(1.44)"));
                    dataInfos1.Add(new DataInfo(0, "Moisture Levels\r\nAs Shipped**", " %", "3.5"));

                    dataInfos2.Add(new DataInfo(0, "Breaking Strength", "lb\r\n(N)", "59.3\r\n(264)"));
                    dataInfos2.Add(new DataInfo(0, "Breaking Tenacity", "g/d\r\n(cN/tex)", "23.6\r\n(208)"));
                    dataInfos2.Add(new DataInfo(0, "Breaking Tenacity", "psi\r\n(MPa)", "435,000\r\n(3,000)"));
                    dataInfos2.Add(new DataInfo(0, "Tensile Modulus", " g/d\r\n(cN/tex)", "885\r\n(7,810)"));
                    dataInfos2.Add(new DataInfo(0, "Tensile Modulus", "psi\r\n(MPa)", "6.3 x 106\r\n(112,400)"));
                    dataInfos2.Add(new DataInfo(0, "Elongation at Break", "%", "2.4"));
                    dataInfos2.Add(new DataInfo(0, "Resin Impregnated Strands††\r\nTensile Strength", "psi\r\n(MPa)", "525,000\r\n(3,600)"));
                    dataInfos2.Add(new DataInfo(0, "Tensile Modulus", "psi\r\n(MPa)", "18.0 x 106\r\n(124,000)"));

                    txtblock_content.Text = "1140 Denier/768 Filament 구조인 Kevlar® 49는 주로 광섬유 케이블, 섬유 가공, 플라스틱\n" +
                                            "보강재, 로프, 케이블 및 해양 스포츠 용품 및 항공우주 응용 분야의 복합재에 사용되는\n" +
                                            " 고탄성 유형입니다.";
                    // 화면표시
                    bTextVisibility = true;
                    btn_complete.IsChecked = true;
                    btn_complete.IsEnabled = true;
                    break;

                // Uses the same Type row as Kevler49 and differs in density, strength and modulus
                // values.
                case MaterialType.Kevler129:
                    dataInfos1.Clear();
                    dataInfos2.Clear();
                    selectedName = "Kevler 129";

                    dataInfos1.Add(new DataInfo(0, "Type", "denier\n(dtex)\n# of filaments*", "1,140\r\n(1,270)\r\n768"));
                    dataInfos1.Add(new DataInfo(0, "Density", "lb/in.3\n(g/cm3)", "0.0531\r\n(1.47)"));
                    dataInfos1.Add(new DataInfo(0, "Moisture Levels\r\nAs Shipped**", " %", "3.5"));

                    dataInfos2.Add(new DataInfo(0, "Breaking Strength", "lb\r\n(N)", "68.6\r\n(305)"));
                    dataInfos2.Add(new DataInfo(0, "Breaking Tenacity", "g/d\r\n(cN/tex)", "26.5\r\n(233)"));
                    dataInfos2.Add(new DataInfo(0, "Breaking Tenacity", "psi\r\n(MPa)", "400,000\r\n(2,755)"));
                    dataInfos2.Add(new DataInfo(0, "Tensile Modulus", " g/d\r\n(cN/tex)", "750\r\n(6,618)"));
                    dataInfos2.Add(new DataInfo(0, "Tensile Modulus", "psi\r\n(MPa)", "5.3 x 106\r\n(95,200)"));
                    dataInfos2.Add(new DataInfo(0, "Elongation at Break", "%", "3.3 "));
                    dataInfos2.Add(new DataInfo(0, "Resin Impregnated Strands††\r\nTensile Strength", "psi\r\n(MPa)", "500,000\r\n(3,450)"));
                    dataInfos2.Add(new DataInfo(0, "Tensile Modulus", "psi\r\n(MPa)", "26.0 x 106\r\n(179,000)"));

                    txtblock_content.Text = "Kevlar® 129는 주로 보호복, 벨트, 호스, 복합 구조물, 케이블 피복, 개스킷, 브레이크 패드,\n" +
                                            "클러치 라이닝, 마찰 패드, 슬롯 절연, 위상 차단 절연, 인터턴 절연 구조체에 많이 사용됩니다";
                    // 화면표시
                    bTextVisibility = true;
                    btn_complete.IsChecked = true;
                    btn_complete.IsEnabled = true;
                    break;

                // For any other value, the grids stay empty while the name, description,
                // visibility and toggle state keep their previous values.
                default:
                    break;
            }
        }

        // 원단 선택 팝업
        void SelectMaterial()
        {
            // Kevler29 is passed to the dialog's constructor. Setting the Owner to this page's
            // hosting window ties the modal dialog to that window.
            var dlg = new inputWindow(MaterialType.Kevler29);
            dlg.Owner = Window.GetWindow(this);

            // ShowDialog returns a nullable bool, and only true counts. A None result is ignored
            // as well, so cancelling keeps whatever grade is currently loaded.
            if (dlg.ShowDialog() == true)
            {
                var re = dlg.SelectedMaterial;
                if (!re.Equals(MaterialType.None))
                {
                    LoadData(re);
                }
            }
        }

        private void WondanButton_Click(object sender, RoutedEventArgs e)
        {
            SelectMaterial();
        }

        // 선택완료 버튼 이벤트
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // selectedType is None until a grade branch runs, including right after Page_Loaded's
            // placeholder load when the dialog was cancelled.
            if (selectedType != MaterialType.None)
            {
                // The name is the fixed text "Kevler", a space, then the enum's integer, the same
                // format the constructor uses. The constructor casts SelectedNo back to
                // MaterialType, so this page can rebuild the selection later.
                MaterialProperties.Instance.SelectedType = "Kevler";
                MaterialProperties.Instance.SelectedNo = (int)selectedType;
                MaterialProperties.Instance.Name = string.Format("{0} {1}", MaterialProperties.Instance.SelectedType, MaterialProperties.Instance.SelectedNo);

                // Passing true makes Page_3_2 restore its width and height from
                // MaterialProperties.Instance.
                NavigationService.Navigate(new Page_3_2(true));
            }
            else
            {
                MessageBox.Show("원단이 선택되지 않았습니다.");
            }
        }

        // 선택완료는 감지만
        private void btn_completed_Checked(object sender, RoutedEventArgs e)
        {
            // The flag is set here and never cleared anywhere in this class.
            bSelected = true;
        }

        // 로딩시 최초 원단선택 팝업 띄워주기
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded runs after the constructor, so a grade restored there is loaded again after
            // the placeholder rows; this is also the only path that makes the hidden grids visible.
            MaterialType restoredType = selectedType;
            // LoadData(None) resets selectedType to None, so the restored value must be captured
            // first.
            LoadData(MaterialType.None);
            if (restoredType != MaterialType.None)
            {
                LoadData(restoredType);
                return;
            }
            // The dialog opens only when no grade was restored, so returning to this page with a
            // saved grade does not prompt again.
            SelectMaterial();
        }
    }

    /// <summary>
    /// Holds one grid row. All four values are stored as given, and the grids display the strings
    /// unchanged, including embedded line breaks.
    /// </summary>
    public class DataInfo
    {
        /// <summary>
        /// Every row built in this page passes 0 here.
        /// </summary>
        public int column
        {
            get; set;
        }
        public string Name
        {
            get; set;
        }
        public string Unit
        {
            get; set;
        }

        public string Value
        {
            get; set;
        }

        public DataInfo(int column, string name, string unit, string value)
        {
            this.column = column;
            Name = name;
            Unit = unit;
            Value = value;
        }
    }
}
