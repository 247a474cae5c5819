// Stand-in for the DevExpress chart control; DevExpress is not served and its renderer is not
// rebuilt, so the control only holds the data it is given.
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/charts", "DevExpress.Xpf.Charts")]

namespace DevExpress.Xpf.Charts
{
    public class ChartControl : Control
    {
        public object DataSource { get; set; }
    }
}
