namespace EmptyKeys.UserInterface.Generated
{
    using EmptyKeys.UserInterface;
    using EmptyKeys.UserInterface.Controls;
    using EmptyKeys.UserInterface.Data;
    using EmptyKeys.UserInterface.Media;
    using EmptyKeys.UserInterface.Media.Animation;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Empty Keys UI Generator", "3.0.0.0")]
    public class TitleScreenUI : UIRoot
    {
        private Grid e_0;
        private Image e_1;
        private TextBlock e_2;
        private TextBlock e_3;
        private StackPanel e_4;
        private TextBlock e_5;
        private TextBlock e_6;

        public TitleScreenUI() : 
                base()
        {
            this.Initialize();
        }

        public TitleScreenUI(int width, int height) : 
                base(width, height)
        {
            this.Initialize();
        }

        private void Initialize()
        {
            Style style = EmptyKeys.UserInterface.Themes.RootStyle.CreateRootStyle();
            style.TargetType = this.GetType();
            this.Style = style;
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Background = new SolidColorBrush(new ColorW(255, 255, 255, 0));
            Binding e_0_1 = new Binding("Font");
            this.SetBinding(FontFamilyProperty, e_0_1);
            Binding e_0_2 = new Binding("Foreground");
            this.SetBinding(ForegroundProperty, e_0_2);
            Binding e_0_3 = new Binding("Windows");
            this.SetBinding(OwnedWindowsContentProperty, e_0_3);
            this.e_0 = new Grid();
            this.Content = e_0;
            this.e_0.Name = "e_0";
            RowDefinition e_0_rowDef_1 = new RowDefinition();
            e_0_rowDef_1.MaxHeight = 100;
            this.e_0.RowDefinitions.Add(e_0_rowDef_1);
            RowDefinition e_0_rowDef_2 = new RowDefinition();
            e_0_rowDef_2.Height = new GridLength(1, GridUnitType.Auto);
            this.e_0.RowDefinitions.Add(e_0_rowDef_2);
            RowDefinition e_0_rowDef_3 = new RowDefinition();
            e_0_rowDef_3.Height = new GridLength(1, GridUnitType.Auto);
            this.e_0.RowDefinitions.Add(e_0_rowDef_3);
            RowDefinition e_0_rowDef_4 = new RowDefinition();
            this.e_0.RowDefinitions.Add(e_0_rowDef_4);
            RowDefinition e_0_rowDef_5 = new RowDefinition();
            e_0_rowDef_5.Height = new GridLength(1, GridUnitType.Auto);
            this.e_0.RowDefinitions.Add(e_0_rowDef_5);
            RowDefinition e_0_rowDef_6 = new RowDefinition();
            e_0_rowDef_6.MaxHeight = 100;
            this.e_0.RowDefinitions.Add(e_0_rowDef_6);
            this.e_1 = new Image();
            this.e_0.Children.Add(this.e_1);
            this.e_1.Name = "e_1";
            Grid.SetRow(this.e_1, 1);
            Binding e_1_1 = new Binding("GraphicHeight");
            this.e_1.SetBinding(UIElement.HeightProperty, e_1_1);
            Binding e_1_2 = new Binding("Graphic");
            this.e_1.SetBinding(Image.SourceProperty, e_1_2);
            this.e_2 = new TextBlock();
            this.e_0.Children.Add(this.e_2);
            this.e_2.Name = "e_2";
            this.e_2.HorizontalAlignment = HorizontalAlignment.Left;
            this.e_2.VerticalAlignment = VerticalAlignment.Center;
            this.e_2.FontSize = 170.6667f;
            Grid.SetRow(this.e_2, 2);
            Binding e_2_3 = new Binding("TitleText");
            this.e_2.SetBinding(UIElement.VisibilityProperty, e_2_3);
            Binding e_2_4 = new Binding("TitleText");
            this.e_2.SetBinding(TextBlock.TextProperty, e_2_4);
            this.e_3 = new TextBlock();
            this.e_0.Children.Add(this.e_3);
            this.e_3.Name = "e_3";
            this.e_3.MaxWidth = 800;
            this.e_3.HorizontalAlignment = HorizontalAlignment.Left;
            this.e_3.VerticalAlignment = VerticalAlignment.Center;
            this.e_3.TextWrapping = TextWrapping.Wrap;
            Grid.SetRow(this.e_3, 3);
            Binding e_3_1 = new Binding("Description");
            this.e_3.SetBinding(TextBlock.TextProperty, e_3_1);
            this.e_4 = new StackPanel();
            this.e_0.Children.Add(this.e_4);
            this.e_4.Name = "e_4";
            this.e_4.VerticalAlignment = VerticalAlignment.Center;
            Grid.SetRow(this.e_4, 4);
            this.e_5 = new TextBlock();
            this.e_4.Children.Add(this.e_5);
            this.e_5.Name = "e_5";
            this.e_5.HorizontalAlignment = HorizontalAlignment.Left;
            Binding e_5_1 = new Binding("OptionsText");
            this.e_5.SetBinding(TextBlock.TextProperty, e_5_1);
            this.e_6 = new TextBlock();
            this.e_4.Children.Add(this.e_6);
            this.e_6.Name = "e_6";
            this.e_6.Margin = new Thickness(0, 20, 0, 0);
            this.e_6.HorizontalAlignment = HorizontalAlignment.Left;
            this.e_6.Text = "Use \'F1\' or \'?\' while playing for help";
            Binding e_6_1 = new Binding("ShowHelp");
            this.e_6.SetBinding(UIElement.VisibilityProperty, e_6_1);
            FontManager.Instance.AddFont("Segoe UI", 170.6667f, FontStyle.Regular, "Segoe_UI_128_Regular");
        }
    }
}
