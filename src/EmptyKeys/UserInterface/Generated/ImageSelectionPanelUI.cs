namespace EmptyKeys.UserInterface.Generated
{
    using System;
    using EmptyKeys.UserInterface;
    using EmptyKeys.UserInterface.Controls;
    using EmptyKeys.UserInterface.Controls.Primitives;
    using EmptyKeys.UserInterface.Data;
    using EmptyKeys.UserInterface.Media;
    using EmptyKeys.UserInterface.Media.Animation;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Empty Keys UI Generator", "3.0.0.0")]
    public class ImageSelectionPanelUI : UserControl
    {
        private StackPanel e_0;
        private TextBlock e_1;
        private ListBox e_2;

        public ImageSelectionPanelUI()
        {
            Style style = EmptyKeys.UserInterface.Themes.UserControlStyle.CreateUserControlStyle();
            style.TargetType = this.GetType();
            this.Style = style;
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.e_0 = new StackPanel();
            this.Content = e_0;
            this.e_0.Name = "e_0";
            this.e_1 = new TextBlock();
            this.e_0.Children.Add(this.e_1);
            this.e_1.Name = "e_1";
            this.e_1.Margin = new Thickness(0, 0, 0, 20);
            this.e_1.HorizontalAlignment = HorizontalAlignment.Left;
            Binding e_1_1 = new Binding("HasSelectionText");
            this.e_1.SetBinding(TextBlock.VisibilityProperty, e_1_1);
            Binding e_1_2 = new Binding("SelectionText");
            this.e_1.SetBinding(TextBlock.TextProperty, e_1_2);
            this.e_2 = new ListBox();
            this.e_0.Children.Add(this.e_2);
            this.e_2.Name = "e_2";
            ControlTemplate e_2_ip = new ControlTemplate(e_2_iptMethod);
            this.e_2.ItemsPanel = e_2_ip;
            Func<UIElement, UIElement> e_2_dtf = new Func<UIElement, UIElement>(e_2_dtMethod);
            this.e_2.ItemTemplate = new DataTemplate(e_2_dtf);
            Binding e_2_1 = new Binding("Items");
            this.e_2.SetBinding(ItemsControl.ItemsSourceProperty, e_2_1);
            Binding e_2_2 = new Binding("SelectedItem");
            this.e_2.SetBinding(Selector.SelectedItemProperty, e_2_2);
        }

        private static UIElement e_2_iptMethod(UIElement parent)
        {
            StackPanel e_3 = new StackPanel();
            e_3.Parent = parent;
            e_3.Name = "e_3";
            e_3.IsItemsHost = true;
            e_3.Orientation = Orientation.Horizontal;
            return e_3;
        }

        private static UIElement e_2_dtMethod(UIElement parent)
        {
            StackPanel e_4 = new StackPanel();
            e_4.Parent = parent;
            e_4.Name = "e_4";
            Border e_5 = new Border();
            e_4.Children.Add(e_5);
            e_5.Name = "e_5";
            Style e_5_1 = new Style(typeof(Border));
            Setter e_5_1_1 = new Setter(Control.BorderBrushProperty, new SolidColorBrush(new ColorW(255, 255, 255, 0)));
            e_5_1.Setters.Add(e_5_1_1);
            Trigger e_5_1_t_1 = new Trigger();
            e_5_1_t_1.Property = UIElement.IsMouseOverProperty;
            e_5_1_t_1.Value = true;
            Setter e_5_1_t_setter_1 = new Setter(Control.BorderBrushProperty, new SolidColorBrush(new ColorW(105, 105, 105, 255)));
            e_5_1_t_1.Setters.Add(e_5_1_t_setter_1);
            e_5_1.Triggers.Add(e_5_1_t_1);
            e_5.Style = e_5_1;
            e_5.BorderThickness = new Thickness(5, 5, 5, 5);
            Border e_6 = new Border();
            e_5.Child = e_6;
            e_6.Name = "e_6";
            e_6.Background = new SolidColorBrush(new ColorW(0, 0, 0, 255));
            Image e_7 = new Image();
            e_6.Child = e_7;
            e_7.Name = "e_7";
            e_7.Margin = new Thickness(5, 5, 5, 5);
            Binding e_7_1 = new Binding("Image.PixelWidth");
            e_7.SetBinding(UIElement.WidthProperty, e_7_1);
            Binding e_7_2 = new Binding("Image.PixelHeight");
            e_7.SetBinding(UIElement.HeightProperty, e_7_2);
            Binding e_7_3 = new Binding("Image");
            e_7.SetBinding(Image.SourceProperty, e_7_3);
            TextBlock e_8 = new TextBlock();
            e_4.Children.Add(e_8);
            e_8.Name = "e_8";
            e_8.Margin = new Thickness(0, 5, 0, 5);
            e_8.HorizontalAlignment = HorizontalAlignment.Left;
            e_8.TextAlignment = TextAlignment.Left;
            Binding e_8_1 = new Binding("Text");
            e_8.SetBinding(TextBlock.TextProperty, e_8_1);
            return e_4;
        }
    }
}
