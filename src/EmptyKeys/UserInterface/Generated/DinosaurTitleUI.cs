namespace EmptyKeys.UserInterface.Generated
{
    using EmptyKeys.UserInterface;
    using EmptyKeys.UserInterface.Controls;
    using EmptyKeys.UserInterface.Data;
    using EmptyKeys.UserInterface.Designer;
    using EmptyKeys.UserInterface.Media;
    using EmptyKeys.UserInterface.Media.Animation;
    using EmptyKeys.UserInterface.Shapes;
    using EmptyKeys.UserInterface.Themes;
    
    
    [System.CodeDom.Compiler.GeneratedCode("Empty Keys UI Generator", "3.0.0.0")]
    public class DinosaurTitleUI : UIRoot
    {
        private Grid e_0;
        
        private StackPanel e_1;
        
        private TextBlock e_2;
        
        private TextBlock e_3;
        
        private StackPanel e_4;
        
        private TextBlock e_5;
        
        private TextBlock e_6;
        
        private TextBlock e_7;
        
        private TextBlock e_8;
        
        private TextBlock e_9;
        
        public DinosaurTitleUI()
        {
            this.Initialize();
        }
        
        public DinosaurTitleUI(int width, int height) : 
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
            Binding sourceBinding_OwnedWindowsContent = new Binding("Windows");
            this.SetBinding(EmptyKeys.UserInterface.Controls.UIRoot.OwnedWindowsContentProperty, sourceBinding_OwnedWindowsContent);
            Binding sourceBinding_Foreground = new Binding("Foreground");
            
            this.SetBinding(Control.ForegroundProperty, sourceBinding_Foreground);
            
            InitializeElementResources(this);
            
            // e_0
            this.e_0 = new Grid();
            this.Content = this.e_0;
            this.e_0.Name = "e_0";
            RowDefinition e_0_row0 = new RowDefinition();
            e_0_row0.Height = new GridLength(1, GridUnitType.Auto);
            this.e_0.RowDefinitions.Add(e_0_row0);
            RowDefinition e_0_row1 = new RowDefinition();
            this.e_0.RowDefinitions.Add(e_0_row1);
            RowDefinition e_0_row2 = new RowDefinition();
            e_0_row2.Height = new GridLength(1, GridUnitType.Auto);
            this.e_0.RowDefinitions.Add(e_0_row2);
            ColumnDefinition e_0_col0 = new ColumnDefinition();
            e_0_col0.Width = new GridLength(0.4F, GridUnitType.Star);
            this.e_0.ColumnDefinitions.Add(e_0_col0);
            ColumnDefinition e_0_col1 = new ColumnDefinition();
            this.e_0.ColumnDefinitions.Add(e_0_col1);
            ColumnDefinition e_0_col2 = new ColumnDefinition();
            e_0_col2.Width = new GridLength(0.4F, GridUnitType.Star);
            this.e_0.ColumnDefinitions.Add(e_0_col2);
            
            // e_1
            this.e_1 = new StackPanel();
            this.e_0.Children.Add(this.e_1);
            this.e_1.Name = "e_1";
            this.e_1.Margin = new Thickness(0F, 50F, 0F, 0F);
            Grid.SetColumn(this.e_1, 1);
            Grid.SetRow(this.e_1, 0);
            
            // e_2
            this.e_2 = new TextBlock();
            this.e_1.Children.Add(this.e_2);
            this.e_2.Name = "e_2";
            this.e_2.HorizontalAlignment = EmptyKeys.UserInterface.HorizontalAlignment.Left;
            this.e_2.Text = "65 Million";
            Binding sourceBinding_e_2 = new Binding("Font");
            this.e_2.SetBinding(Control.FontFamilyProperty, sourceBinding_e_2);
            this.e_2.TextWrapping = EmptyKeys.UserInterface.Controls.TextWrapping.Wrap;
            this.e_2.FontSize = 170.6667F;
            // e_3
            this.e_3 = new TextBlock();
            this.e_1.Children.Add(this.e_3);
            this.e_3.Name = "e_3";
            this.e_3.Margin = new Thickness(0F, 10F, 0F, 0F);
            this.e_3.HorizontalAlignment = EmptyKeys.UserInterface.HorizontalAlignment.Left;
            this.e_3.Text = "Years Ago";
            Binding sourceBinding_e_3 = new Binding("Font");
            this.e_3.SetBinding(Control.FontFamilyProperty, sourceBinding_e_3);
            this.e_3.TextWrapping = EmptyKeys.UserInterface.Controls.TextWrapping.Wrap;
            this.e_3.FontSize = 170.6667F;
            // e_4
            this.e_4 = new StackPanel();
            this.e_0.Children.Add(this.e_4);
            this.e_4.Name = "e_4";
            this.e_4.VerticalAlignment = EmptyKeys.UserInterface.VerticalAlignment.Bottom;
            Grid.SetColumn(this.e_4, 1);
            Grid.SetRow(this.e_4, 1);
            
            // e_5
            this.e_5 = new TextBlock();
            this.e_4.Children.Add(this.e_5);
            this.e_5.Name = "e_5";
            this.e_5.Text = "You are Dr. Emmett DeLorean. The year is 2442. Time travel is possible. You have voluntee" +
                "red to travel back in time to collect as much dinosaur material as you can withou" +
                "t becoming a fossil yourself.";
            this.e_5.TextWrapping = EmptyKeys.UserInterface.Controls.TextWrapping.Wrap;
            // e_6
            this.e_6 = new TextBlock();
            this.e_4.Children.Add(this.e_6);
            this.e_6.Name = "e_6";
            this.e_6.Margin = new Thickness(0F, 50F, 0F, 0F);
            this.e_6.Text = "The rules are simple. While your solar-powered time machine recharges, collect what" +
                "ever prehistoric artifacts you can find (anything gold colored). Once charged, w" +
                "alk into it to get back home. Use your stun gun (also solar-powered) in case of " +
                "emergencies, but be careful. It needs to recharge before you can use it again. " +
                "Fame and fortune await, if you can make it back alive.";
            this.e_6.TextWrapping = EmptyKeys.UserInterface.Controls.TextWrapping.Wrap;
            // e_7
            this.e_7 = new TextBlock();
            this.e_4.Children.Add(this.e_7);
            this.e_7.Name = "e_7";
            this.e_7.Margin = new Thickness(0F, 50F, 0F, 0F);
            this.e_7.Text = "Point value breakdown:";
            this.e_7.TextWrapping = EmptyKeys.UserInterface.Controls.TextWrapping.Wrap;
            // e_8
            this.e_8 = new TextBlock();
            this.e_4.Children.Add(this.e_8);
            this.e_8.Name = "e_8";
            this.e_8.Text = "Tooth (10), Bone (50), Feather (100), Feces (250), Mosquito (500), Egg (1000)";
            this.e_8.TextWrapping = EmptyKeys.UserInterface.Controls.TextWrapping.Wrap;
            // e_9
            this.e_9 = new TextBlock();
            this.e_0.Children.Add(this.e_9);
            this.e_9.Name = "e_9";
            this.e_9.Margin = new Thickness(0F, 0F, 0F, 50F);
            this.e_9.HorizontalAlignment = EmptyKeys.UserInterface.HorizontalAlignment.Left;
            Grid.SetColumn(this.e_9, 1);
            Grid.SetRow(this.e_9, 2);
            Binding sourceBinding_e_9 = new Binding("OptionsText");
            this.e_9.SetBinding(EmptyKeys.UserInterface.Controls.TextBlock.TextProperty, sourceBinding_e_9);
            
            FontManager.Instance.AddFont("Segoe UI", 170.6667F, EmptyKeys.UserInterface.Media.FontStyle.Regular, "Segoe_UI_128_Regular");
        }
        
        private static void InitializeElementResources(UIElement elem)
        {
            elem.Resources.MergedDictionaries.Add(WindowResources.Instance);
            elem.Resources.MergedDictionaries.Add(InventoryUI.Instance);
            elem.Resources.MergedDictionaries.Add(HelpUI.Instance);
        }
    }
}
