namespace EmptyKeys.UserInterface.Generated
{
    using EmptyKeys.UserInterface;
    using EmptyKeys.UserInterface.Charts;
    using EmptyKeys.UserInterface.Controls;
    using EmptyKeys.UserInterface.Controls.DataGrid;
    using EmptyKeys.UserInterface.Controls.Primitives;
    using EmptyKeys.UserInterface.Designer;
    using EmptyKeys.UserInterface.Generated;
    using EmptyKeys.UserInterface.Input;
    using EmptyKeys.UserInterface.Interfaces;
    using EmptyKeys.UserInterface.Media;
    using EmptyKeys.UserInterface.Media.Animation;
    using EmptyKeys.UserInterface.Media.Effects;
    using EmptyKeys.UserInterface.Media.Imaging;
    using EmptyKeys.UserInterface.Renderers;
    using EmptyKeys.UserInterface.RenderTargets;
    using EmptyKeys.UserInterface.Shapes;
    using EmptyKeys.UserInterface.Themes;
    using EmptyKeys.UserInterface.Threading;
    using EmptyKeys.UserInterface.Transitions;
    using EmptyKeys.UserInterface.Data;
    using System.CodeDom.Compiler;


    [GeneratedCodeAttribute("Empty Keys UI Generator", "3.0.0.0")]
    public class GameplayUI : UIRoot
    {
        private Grid e_0;
        private Border TopMask;
        private Border BottomMask;
        private Border StatPanelMask;
        private Border RightMask;
        private Border GameplayWindow;
        private Grid RightPanels;
        private HeaderedContentControl e_1;
        private Grid e_7;
        private StackPanel e_8;
        private TextBlock e_9;
        private TextBlock e_10;
        private TextBlock e_11;
        private TextBlock e_12;
        private StackPanel e_13;
        private TextBlock e_14;
        private TextBlock e_15;
        private TextBlock e_16;
        private TextBlock e_17;
        private HeaderedContentControl e_18;
        private ScrollViewer e_24;
        private ItemsControl e_25;

        public GameplayUI()
        {
            this.Initialize();
        }

        public GameplayUI(int width, int height) : 
                base(width, height)
        {
            this.Initialize();
        }

        private void Initialize()
        {
            Style style = RootStyle.CreateRootStyle();
            style.TargetType = this.GetType();
            this.Style = style;
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Background = new SolidColorBrush(new ColorW(255, 255, 255, 0));
            Binding binding_OwnedWindows = new Binding("Windows");
            this.SetBinding(UIRoot.OwnedWindowsContentProperty, binding_OwnedWindows);
            GameplayUI.InitializeElementGameplayRootResources(this);
            

            this.e_0 = new Grid();
            this.Content = e_0;
            this.e_0.Name = "e_0";
            RowDefinition e_0_d_S_0 = new RowDefinition();
            e_0_d_S_0.Height = new GridLength(10F, GridUnitType.Pixel);
            this.e_0.RowDefinitions.Add(e_0_d_S_0);
            RowDefinition e_0_d_S_1 = new RowDefinition();
            this.e_0.RowDefinitions.Add(e_0_d_S_1);
            RowDefinition e_0_d_S_2 = new RowDefinition();
            e_0_d_S_2.Height = new GridLength(10F, GridUnitType.Pixel);
            this.e_0.RowDefinitions.Add(e_0_d_S_2);
            ColumnDefinition e_0_d_S_3 = new ColumnDefinition();
            e_0_d_S_3.Width = new GridLength(0.25F, GridUnitType.Star);
            this.e_0.ColumnDefinitions.Add(e_0_d_S_3);
            ColumnDefinition e_0_d_S_4 = new ColumnDefinition();
            this.e_0.ColumnDefinitions.Add(e_0_d_S_4);
            ColumnDefinition e_0_d_S_5 = new ColumnDefinition();
            e_0_d_S_5.Width = new GridLength(10F, GridUnitType.Pixel);
            this.e_0.ColumnDefinitions.Add(e_0_d_S_5);
            this.TopMask = new Border();
            this.e_0.Children.Add(this.TopMask);
            this.TopMask.Name = "TopMask";
            Grid.SetColumn(this.TopMask, 0);
            Grid.SetRow(this.TopMask, 0);
            Grid.SetColumnSpan(this.TopMask, 3);
            Binding e_1_b_S_0 = new Binding("Background");
            TopMask.SetBinding(Control.BackgroundProperty, e_1_b_S_0);
            this.BottomMask = new Border();
            this.e_0.Children.Add(this.BottomMask);
            this.BottomMask.Name = "BottomMask";
            Grid.SetColumn(this.BottomMask, 0);
            Grid.SetRow(this.BottomMask, 2);
            Grid.SetColumnSpan(this.BottomMask, 3);
            Binding e_2_b_S_0 = new Binding("Background");
            BottomMask.SetBinding(Control.BackgroundProperty, e_2_b_S_0);
            this.StatPanelMask = new Border();
            this.e_0.Children.Add(this.StatPanelMask);
            this.StatPanelMask.Name = "StatPanelMask";
            Grid.SetColumn(this.StatPanelMask, 0);
            Grid.SetRow(this.StatPanelMask, 0);
            Grid.SetRowSpan(this.StatPanelMask, 3);
            Binding e_3_b_S_0 = new Binding("Background");
            StatPanelMask.SetBinding(Control.BackgroundProperty, e_3_b_S_0);
            this.RightMask = new Border();
            this.e_0.Children.Add(this.RightMask);
            this.RightMask.Name = "RightMask";
            Grid.SetColumn(this.RightMask, 2);
            Grid.SetRow(this.RightMask, 0);
            Grid.SetRowSpan(this.RightMask, 3);
            Binding e_4_b_S_0 = new Binding("Background");
            RightMask.SetBinding(Control.BackgroundProperty, e_4_b_S_0);
            this.GameplayWindow = new Border();
            this.e_0.Children.Add(this.GameplayWindow);
            this.GameplayWindow.Name = "GameplayWindow";
            this.GameplayWindow.BorderThickness = new Thickness(2F, 2F, 2F, 2F);
            Grid.SetColumn(this.GameplayWindow, 1);
            Grid.SetRow(this.GameplayWindow, 1);
            Binding e_5_b_S_0 = new Binding("Foreground");
            GameplayWindow.SetBinding(Control.BorderBrushProperty, e_5_b_S_0);
            this.RightPanels = new Grid();
            this.e_0.Children.Add(this.RightPanels);
            this.RightPanels.Name = "RightPanels";
            this.RightPanels.Margin = new Thickness(10F, 10F, 10F, 10F);
            RowDefinition e_6_d_S_0 = new RowDefinition();
            e_6_d_S_0.Height = new GridLength(1F, GridUnitType.Auto);
            this.RightPanels.RowDefinitions.Add(e_6_d_S_0);
            RowDefinition e_6_d_S_1 = new RowDefinition();
            e_6_d_S_1.Height = new GridLength(1F, GridUnitType.Star);
            this.RightPanels.RowDefinitions.Add(e_6_d_S_1);
            Grid.SetColumn(this.RightPanels, 0);
            Grid.SetRow(this.RightPanels, 0);
            Grid.SetRowSpan(this.RightPanels, 3);
            this.e_1 = new HeaderedContentControl();
            this.RightPanels.Children.Add(this.e_1);
            this.e_1.Name = "e_1";
            Style e_1_Style = new Style(typeof(HeaderedContentControl));
            System.Func<UIElement, UIElement> e_1_s_S_0_ct = e_1_s_S_0_ctMethod;
            ControlTemplate e_1_t_S_0 = new ControlTemplate(typeof(HeaderedContentControl), e_1_s_S_0_ct);
            Setter e_1_setter_S_0 = new Setter(HeaderedContentControl.TemplateProperty, e_1_t_S_0);
            e_1_Style.Setters.Add(e_1_setter_S_0);
            this.e_1.Style = e_1_Style;
            this.e_1.Header = "Player";
            Grid.SetRow(this.e_1, 0);
            Binding e_8_b_S_0 = new Binding("PlayerVm");
            this.e_1.SetBinding(UIElement.DataContextProperty, e_8_b_S_0);
            Binding e_9_b_S_0 = new Binding("Foreground");
            this.e_1.SetBinding(Control.ForegroundProperty, e_9_b_S_0);
            Binding e_10_b_S_0 = new Binding("Foreground");
            this.e_1.SetBinding(Control.BorderBrushProperty, e_10_b_S_0);
            Binding e_11_b_S_0 = new Binding("Background");
            this.e_1.SetBinding(Control.BackgroundProperty, e_11_b_S_0);
            this.e_7 = new Grid();
            this.e_1.Content = this.e_7;
            this.e_7.Name = "e_7";
            ColumnDefinition e_7_d_S_0 = new ColumnDefinition();
            this.e_7.ColumnDefinitions.Add(e_7_d_S_0);
            ColumnDefinition e_7_d_S_1 = new ColumnDefinition();
            this.e_7.ColumnDefinitions.Add(e_7_d_S_1);
            this.e_8 = new StackPanel();
            this.e_7.Children.Add(this.e_8);
            this.e_8.Name = "e_8";
            Grid.SetColumn(this.e_8, 0);
            this.e_9 = new TextBlock();
            this.e_8.Children.Add(this.e_9);
            this.e_9.Name = "e_9";
            this.e_9.Text = "Attack";
            this.e_10 = new TextBlock();
            this.e_8.Children.Add(this.e_10);
            this.e_10.Name = "e_10";
            this.e_10.Text = "Defense";
            this.e_11 = new TextBlock();
            this.e_8.Children.Add(this.e_11);
            this.e_11.Name = "e_11";
            this.e_11.Text = "Health";
            this.e_12 = new TextBlock();
            this.e_8.Children.Add(this.e_12);
            this.e_12.Name = "e_12";
            this.e_12.Text = "Speed";
            this.e_13 = new StackPanel();
            this.e_7.Children.Add(this.e_13);
            this.e_13.Name = "e_13";
            Grid.SetColumn(this.e_13, 1);
            this.e_14 = new TextBlock();
            this.e_13.Children.Add(this.e_14);
            this.e_14.Name = "e_14";
            Binding e_12_b_S_0 = new Binding("Attack");
            this.e_14.SetBinding(TextBlock.TextProperty, e_12_b_S_0);
            this.e_15 = new TextBlock();
            this.e_13.Children.Add(this.e_15);
            this.e_15.Name = "e_15";
            Binding e_13_b_S_0 = new Binding("Defense");
            this.e_15.SetBinding(TextBlock.TextProperty, e_13_b_S_0);
            this.e_16 = new TextBlock();
            this.e_13.Children.Add(this.e_16);
            this.e_16.Name = "e_16";
            Binding e_14_b_S_0 = new Binding("Health");
            this.e_16.SetBinding(TextBlock.TextProperty, e_14_b_S_0);
            this.e_17 = new TextBlock();
            this.e_13.Children.Add(this.e_17);
            this.e_17.Name = "e_17";
            Binding e_15_b_S_0 = new Binding("Speed");
            this.e_17.SetBinding(TextBlock.TextProperty, e_15_b_S_0);
            this.e_18 = new HeaderedContentControl();
            this.RightPanels.Children.Add(this.e_18);
            this.e_18.Name = "e_18";
            this.e_18.Margin = new Thickness(0F, 10F, 0F, 0F);
            Style e_18_Style = new Style(typeof(HeaderedContentControl));
            System.Func<UIElement, UIElement> e_18_s_S_0_ct = e_18_s_S_0_ctMethod;
            ControlTemplate e_18_t_S_0 = new ControlTemplate(typeof(HeaderedContentControl), e_18_s_S_0_ct);
            Setter e_18_setter_S_0 = new Setter(HeaderedContentControl.TemplateProperty, e_18_t_S_0);
            e_18_Style.Setters.Add(e_18_setter_S_0);
            this.e_18.Style = e_18_Style;
            this.e_18.Header = "Logs";
            Grid.SetRow(this.e_18, 1);
            Binding e_17_b_S_0 = new Binding("Foreground");
            this.e_18.SetBinding(Control.ForegroundProperty, e_17_b_S_0);
            Binding e_18_b_S_0 = new Binding("Foreground");
            this.e_18.SetBinding(Control.BorderBrushProperty, e_18_b_S_0);
            Binding e_19_b_S_0 = new Binding("Background");
            this.e_18.SetBinding(Control.BackgroundProperty, e_19_b_S_0);
            this.e_24 = new ScrollViewer();
            this.e_18.Content = this.e_24;
            this.e_24.Name = "e_24";
            this.e_24.Margin = new Thickness(0F, -10F, -10F, -10F);
            Binding e_20_b_S_0 = new Binding("ScrollAction");
            this.e_24.SetBinding(ScrollViewer.ActionProperty, e_20_b_S_0);
            this.e_25 = new ItemsControl();
            this.e_24.Content = this.e_25;
            this.e_25.Name = "e_25";
            System.Func<UIElement, UIElement> e_21_dt = e_25_dtMethod;
            DataTemplate e_21_t_dt = new DataTemplate(e_21_dt);
            this.e_25.ItemTemplate = e_21_t_dt;
            Binding e_22_b_S_0 = new Binding("LogMessages");
            this.e_25.SetBinding(ItemsControl.ItemsSourceProperty, e_22_b_S_0);
        }

        private static void InitializeElementGameplayRootResources(UIElement elem)
        {
            elem.Resources.MergedDictionaries.Add(EmptyKeys.UserInterface.Generated.WindowResources.Instance);
            elem.Resources.MergedDictionaries.Add(EmptyKeys.UserInterface.Generated.InventoryUI.Instance);
            elem.Resources.MergedDictionaries.Add(EmptyKeys.UserInterface.Generated.HelpUI.Instance);
        }

        private static UIElement e_1_s_S_0_ctMethod(UIElement parent)
        {
            Border e_1_s_S_0 = new Border();
            e_1_s_S_0.Parent = parent;
            e_1_s_S_0.Name = "e_2";
            e_1_s_S_0.BorderThickness = new Thickness(2F, 2F, 2F, 2F);
            Binding e_1_s_S_0_b1_S_0 = new Binding("BorderBrush");
            e_1_s_S_0_b1_S_0.Source = parent;
            e_1_s_S_0.SetBinding(Control.BorderBrushProperty, e_1_s_S_0_b1_S_0);
            Binding e_1_s_S_0_b2_S_0 = new Binding("Background");
            e_1_s_S_0_b2_S_0.Source = parent;
            e_1_s_S_0.SetBinding(Control.BackgroundProperty, e_1_s_S_0_b2_S_0);
            Grid e_1_s_S_1 = new Grid();
            e_1_s_S_0.Child = e_1_s_S_1;
            e_1_s_S_1.Name = "e_3";
            RowDefinition e_1_s_S_1_d_S_0 = new RowDefinition();
            e_1_s_S_1_d_S_0.Height = new GridLength(1F, GridUnitType.Auto);
            e_1_s_S_1.RowDefinitions.Add(e_1_s_S_1_d_S_0);
            RowDefinition e_1_s_S_1_d_S_1 = new RowDefinition();
            e_1_s_S_1.RowDefinitions.Add(e_1_s_S_1_d_S_1);
            Border e_1_s_S_2 = new Border();
            e_1_s_S_1.Children.Add(e_1_s_S_2);
            e_1_s_S_2.Name = "e_4";
            e_1_s_S_2.Background = new SolidColorBrush(new ColorW(255, 255, 255, 0));
            e_1_s_S_2.BorderThickness = new Thickness(0F, 0F, 0F, 2F);
            Binding e_1_s_S_2_b_S_0 = new Binding("BorderBrush");
            e_1_s_S_2_b_S_0.Source = parent;
            e_1_s_S_2.SetBinding(Control.BorderBrushProperty, e_1_s_S_2_b_S_0);
            ContentPresenter e_1_s_S_3 = new ContentPresenter();
            e_1_s_S_2.Child = e_1_s_S_3;
            e_1_s_S_3.Name = "e_5";
            e_1_s_S_3.HorizontalAlignment = HorizontalAlignment.Left;
            Grid.SetRow(e_1_s_S_3, 0);
            Binding e_1_s_S_3_b_S_0 = new Binding("Header");
            e_1_s_S_3_b_S_0.Source = parent;
            e_1_s_S_3.SetBinding(ContentPresenter.ContentProperty, e_1_s_S_3_b_S_0);
            ContentPresenter e_1_s_S_4 = new ContentPresenter();
            e_1_s_S_1.Children.Add(e_1_s_S_4);
            e_1_s_S_4.Name = "e_6";
            e_1_s_S_4.Margin = new Thickness(20F, 20F, 20F, 20F);
            Grid.SetRow(e_1_s_S_4, 1);
            Binding e_1_s_S_4_b_S_0 = new Binding("Content");
            e_1_s_S_4_b_S_0.Source = parent;
            e_1_s_S_4.SetBinding(ContentPresenter.ContentProperty, e_1_s_S_4_b_S_0);
            return e_1_s_S_0;
        }

        private static UIElement e_18_s_S_0_ctMethod(UIElement parent)
        {
            Border e_18_s_S_0 = new Border();
            e_18_s_S_0.Parent = parent;
            e_18_s_S_0.Name = "e_19";
            e_18_s_S_0.BorderThickness = new Thickness(2F, 2F, 2F, 2F);
            Binding e_18_s_S_0_b1_S_0 = new Binding("BorderBrush");
            e_18_s_S_0_b1_S_0.Source = parent;
            e_18_s_S_0.SetBinding(Control.BorderBrushProperty, e_18_s_S_0_b1_S_0);
            Binding e_18_s_S_0_b2_S_0 = new Binding("Background");
            e_18_s_S_0_b2_S_0.Source = parent;
            e_18_s_S_0.SetBinding(Control.BackgroundProperty, e_18_s_S_0_b2_S_0);
            Grid e_18_s_S_1 = new Grid();
            e_18_s_S_0.Child = e_18_s_S_1;
            e_18_s_S_1.Name = "e_20";
            RowDefinition e_18_s_S_1_d_S_0 = new RowDefinition();
            e_18_s_S_1_d_S_0.Height = new GridLength(1F, GridUnitType.Auto);
            e_18_s_S_1.RowDefinitions.Add(e_18_s_S_1_d_S_0);
            RowDefinition e_18_s_S_1_d_S_1 = new RowDefinition();
            e_18_s_S_1.RowDefinitions.Add(e_18_s_S_1_d_S_1);
            Border e_18_s_S_2 = new Border();
            e_18_s_S_1.Children.Add(e_18_s_S_2);
            e_18_s_S_2.Name = "e_21";
            e_18_s_S_2.Background = new SolidColorBrush(new ColorW(255, 255, 255, 0));
            e_18_s_S_2.BorderThickness = new Thickness(0F, 0F, 0F, 2F);
            Binding e_18_s_S_2_b_S_0 = new Binding("BorderBrush");
            e_18_s_S_2_b_S_0.Source = parent;
            e_18_s_S_2.SetBinding(Control.BorderBrushProperty, e_18_s_S_2_b_S_0);
            ContentPresenter e_18_s_S_3 = new ContentPresenter();
            e_18_s_S_2.Child = e_18_s_S_3;
            e_18_s_S_3.Name = "e_22";
            e_18_s_S_3.HorizontalAlignment = HorizontalAlignment.Left;
            Grid.SetRow(e_18_s_S_3, 0);
            Binding e_18_s_S_3_b_S_0 = new Binding("Header");
            e_18_s_S_3_b_S_0.Source = parent;
            e_18_s_S_3.SetBinding(ContentPresenter.ContentProperty, e_18_s_S_3_b_S_0);
            ContentPresenter e_18_s_S_4 = new ContentPresenter();
            e_18_s_S_1.Children.Add(e_18_s_S_4);
            e_18_s_S_4.Name = "e_23";
            e_18_s_S_4.Margin = new Thickness(20F, 20F, 20F, 20F);
            Grid.SetRow(e_18_s_S_4, 1);
            Binding e_18_s_S_4_b_S_0 = new Binding("Content");
            e_18_s_S_4_b_S_0.Source = parent;
            e_18_s_S_4.SetBinding(ContentPresenter.ContentProperty, e_18_s_S_4_b_S_0);
            return e_18_s_S_0;
        }

        private static UIElement e_25_dtMethod(UIElement parent)
        {
            TextBlock e_25_dt = new TextBlock();
            e_25_dt.Parent = parent;
            e_25_dt.Name = "e_26";
            e_25_dt.Margin = new Thickness(0F, 10F, 20F, 0F);
            e_25_dt.TextWrapping = TextWrapping.Wrap;
            Binding e_25_dt_b_S_0 = new Binding();
            e_25_dt.SetBinding(TextBlock.TextProperty, e_25_dt_b_S_0);
            return e_25_dt;
        }
    }
}
