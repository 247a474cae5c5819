/*
 * A modal dialog for picking one of three material types, or none, exposed through a property that
 * raises change notifications. The caller's current choice seeds the property, and every button
 * stores its choice, sets DialogResult to true and closes, so the caller reads SelectedMaterial
 * once ShowDialog returns.
 */
using System.Windows;
using System.Windows.Controls;

namespace DXKioskApp.Pages
{
    /// <summary>
    /// inputWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class inputWindow : Window, System.ComponentModel.INotifyPropertyChanged
    {
        private MaterialType _selectedMaterial;
        public MaterialType SelectedMaterial
        {
            get => _selectedMaterial;
            set
            {
                // Notifies only on a real change, so reassigning the same value raises nothing.
                if (_selectedMaterial != value)
                {
                    _selectedMaterial = value;
                    OnPropertyChanged(nameof(SelectedMaterial));
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));

        public inputWindow(MaterialType selectedType)
        {
            // Stored before InitializeComponent, so the value is already in place when bindings
            // created there first read it.
            SelectedMaterial = selectedType;
            InitializeComponent();
        }

        private void Button_Kevler29_Click(object sender, RoutedEventArgs e)
        {
            SelectedMaterial = MaterialType.Kevler29;
            DialogResult = true;
            this.Close();
        }

        private void Button_Kevler49_Click(object sender, RoutedEventArgs e)
        {
            SelectedMaterial = MaterialType.Kevler49;
            DialogResult = true;
            this.Close();
        }

        private void Button_Kevler129_Click(object sender, RoutedEventArgs e)
        {
            SelectedMaterial = MaterialType.Kevler129;
            DialogResult = true;
            this.Close();
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            // Closing also yields DialogResult true, so the caller must test for None to detect
            // that no material was chosen.
            SelectedMaterial = MaterialType.None;
            DialogResult = true;
            this.Close();
        }
    }
}
