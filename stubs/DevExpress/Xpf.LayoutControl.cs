// Stand-in for the DevExpress layout controls that DXKioskApp's pages use; DevExpress is not served.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;
using DevExpress.Xpf.Core;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/layoutcontrol", "DevExpress.Xpf.LayoutControl")]

namespace DevExpress.Xpf.LayoutControl
{
    /// <summary>
    /// This stub has only Group and GroupBox, while the DevExpress enum also has Tabs.
    /// </summary>
    public enum LayoutGroupView
    {
        Group,
        GroupBox
    }

    /// <summary>
    /// Lays its children out in a row or a column; as a GroupBox it frames them under its header.
    /// </summary>
    public class LayoutGroup : HeaderedItemsControl
    {
        public static readonly DependencyProperty OrientationProperty = StackPanel.OrientationProperty.AddOwner(typeof(LayoutGroup));

        public static readonly DependencyProperty ViewProperty = DependencyProperty.Register(nameof(View), typeof(LayoutGroupView), typeof(LayoutGroup),
            new PropertyMetadata(LayoutGroupView.Group, (d, e) => ((LayoutGroup)d).Template = CreateTemplate((LayoutGroupView)e.NewValue)));

        static LayoutGroup()
        {
            var panel = new FrameworkElementFactory(typeof(StackPanel));
            panel.SetBinding(StackPanel.OrientationProperty, new Binding(nameof(Orientation)) { RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor, typeof(LayoutGroup), 1) });
            ItemsPanelProperty.OverrideMetadata(typeof(LayoutGroup), new FrameworkPropertyMetadata(new ItemsPanelTemplate(panel)));
        }

        public LayoutGroup()
        {
            Template = CreateTemplate(View);
        }

        public Orientation Orientation
        {
            get { return (Orientation)GetValue(OrientationProperty); }
            set { SetValue(OrientationProperty, value); }
        }

        public LayoutGroupView View
        {
            get { return (LayoutGroupView)GetValue(ViewProperty); }
            set { SetValue(ViewProperty, value); }
        }

        private static ControlTemplate CreateTemplate(LayoutGroupView view)
        {
            var items = new FrameworkElementFactory(typeof(ItemsPresenter));
            var template = new ControlTemplate(typeof(LayoutGroup));
            if (view == LayoutGroupView.GroupBox)
            {
                var box = new FrameworkElementFactory(typeof(GroupBox));
                box.SetValue(HeaderedContentControl.HeaderProperty, new TemplateBindingExtension(HeaderProperty));
                box.AppendChild(items);
                template.VisualTree = box;
            }
            else
            {
                template.VisualTree = items;
            }
            return template;
        }
    }

    public class LayoutControl : LayoutGroup
    {
    }

    /// <summary>
    /// Flows its items into rows and reports each change of its size through ItemsSizeChanged.
    /// </summary>
    public class FlowLayoutControl : ItemsControl
    {
        /// <summary>
        /// In this stub the value is only stored: the WrapPanel layout never reads it, so setting
        /// it changes nothing on screen. This is unlike DevExpress, whose FlowLayoutControl uses it
        /// for its maximized element.
        /// </summary>
        public static readonly DependencyProperty MaximizedElementOriginalSizeProperty = DependencyProperty.Register(nameof(MaximizedElementOriginalSize), typeof(Size), typeof(FlowLayoutControl));

        static FlowLayoutControl()
        {
            ItemsPanelProperty.OverrideMetadata(typeof(FlowLayoutControl), new FrameworkPropertyMetadata(new ItemsPanelTemplate(new FrameworkElementFactory(typeof(WrapPanel)))));
        }

        public Size MaximizedElementOriginalSize
        {
            get { return (Size)GetValue(MaximizedElementOriginalSizeProperty); }
            set { SetValue(MaximizedElementOriginalSizeProperty, value); }
        }

        public event EventHandler<ValueChangedEventArgs<Size>> ItemsSizeChanged;

        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            base.OnRenderSizeChanged(sizeInfo);
            ItemsSizeChanged?.Invoke(this, new ValueChangedEventArgs<Size>(sizeInfo.NewSize));
        }
    }
}
