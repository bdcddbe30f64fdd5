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
    public class FetchTitleUI : UIRoot
    {
        private Grid e_0;
        
        private TextBlock e_1;
        
        private StackPanel e_2;
        
        private TextBlock e_3;
        
        private Grid e_4;
        
        private ImageSelectionPanelUI e_5;
        
        private Border e_6;
        
        private StackPanel e_7;
        
        private StackPanel e_8;
        
        private TextBlock e_9;
        
        private TextBlock e_10;
        
        private StackPanel e_11;
        
        private TextBlock e_12;
        
        private TextBlock e_13;
        
        private StackPanel e_14;
        
        private TextBlock e_15;
        
        private TextBlock e_16;
        
        private StackPanel e_17;
        
        private TextBlock e_18;
        
        private TextBlock e_19;
        
        private TextBlock e_20;
        
        public FetchTitleUI()
        {
            this.Initialize();
        }
        
        public FetchTitleUI(int width, int height) : 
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
            
            // e_1
            this.e_1 = new TextBlock();
            this.e_0.Children.Add(this.e_1);
            this.e_1.Name = "e_1";
            this.e_1.Margin = new Thickness(0F, 100F, 0F, 0F);
            this.e_1.HorizontalAlignment = EmptyKeys.UserInterface.HorizontalAlignment.Left;
            this.e_1.VerticalAlignment = EmptyKeys.UserInterface.VerticalAlignment.Bottom;
            this.e_1.FontSize = 170.6667F;
            Grid.SetRow(this.e_1, 0);
            Binding sourceBinding_e_1 = new Binding("Font");
            this.e_1.SetBinding(Control.FontFamilyProperty, sourceBinding_e_1);
            Binding sourceBinding_e_1_Foreground = new Binding("Foreground");
            this.e_1.SetBinding(Control.ForegroundProperty, sourceBinding_e_1_Foreground);
            Binding sourceBinding_e_1_Text = new Binding("TitleText");
            this.e_1.SetBinding(EmptyKeys.UserInterface.Controls.TextBlock.TextProperty, sourceBinding_e_1_Text);
            
            // e_2
            this.e_2 = new StackPanel();
            this.e_0.Children.Add(this.e_2);
            this.e_2.Name = "e_2";
            this.e_2.Width = 1050F;
            this.e_2.HorizontalAlignment = EmptyKeys.UserInterface.HorizontalAlignment.Left;
            this.e_2.VerticalAlignment = EmptyKeys.UserInterface.VerticalAlignment.Bottom;
            Grid.SetRow(this.e_2, 1);
            
            // e_3
            this.e_3 = new TextBlock();
            this.e_2.Children.Add(this.e_3);
            this.e_3.Name = "e_3";
            this.e_3.HorizontalAlignment = EmptyKeys.UserInterface.HorizontalAlignment.Left;
            this.e_3.Text = "Choose your character...";
            Binding sourceBinding_e_3 = new Binding("Foreground");
            this.e_3.SetBinding(Control.ForegroundProperty, sourceBinding_e_3);
            // e_4
            this.e_4 = new Grid();
            this.e_2.Children.Add(this.e_4);
            this.e_4.Name = "e_4";
            this.e_4.Margin = new Thickness(0F, 50F, 0F, 0F);
            ColumnDefinition e_4_col0 = new ColumnDefinition();
            e_4_col0.Width = new GridLength(1, GridUnitType.Auto);
            this.e_4.ColumnDefinitions.Add(e_4_col0);
            ColumnDefinition e_4_col1 = new ColumnDefinition();
            this.e_4.ColumnDefinitions.Add(e_4_col1);
            // e_5
            this.e_5 = new ImageSelectionPanelUI();
            this.e_4.Children.Add(this.e_5);
            this.e_5.Name = "e_5";
            this.e_5.HorizontalAlignment = EmptyKeys.UserInterface.HorizontalAlignment.Left;
            Grid.SetColumn(this.e_5, 0);
            Binding sourceBinding_e_5 = new Binding("CharacterSelection");
            this.e_5.SetBinding(UIElement.DataContextProperty, sourceBinding_e_5);
            
            // e_6
            this.e_6 = new Border();
            this.e_4.Children.Add(this.e_6);
            this.e_6.Name = "e_6";
            this.e_6.Margin = new Thickness(50F, 0F, 0F, 0F);
            this.e_6.BorderBrush = new SolidColorBrush(new ColorW(255, 255, 255, 255));
            this.e_6.BorderThickness = new Thickness(4F, 4F, 4F, 4F);
            Grid.SetColumn(this.e_6, 1);
            // e_7
            this.e_7 = new StackPanel();
            this.e_6.Child = this.e_7;
            this.e_7.Name = "e_7";
            this.e_7.Margin = new Thickness(20F, 10F, 20F, 10F);
            // e_8
            this.e_8 = new StackPanel();
            this.e_7.Children.Add(this.e_8);
            this.e_8.Name = "e_8";
            this.e_8.Orientation = EmptyKeys.UserInterface.Orientation.Horizontal;
            // e_9
            this.e_9 = new TextBlock();
            this.e_8.Children.Add(this.e_9);
            this.e_9.Name = "e_9";
            this.e_9.Text = "Description:";
            this.e_9.TextWrapping = EmptyKeys.UserInterface.Controls.TextWrapping.Wrap;
            Binding sourceBinding_e_9 = new Binding("Foreground");
            this.e_9.SetBinding(Control.ForegroundProperty, sourceBinding_e_9);
            // e_10
            this.e_10 = new TextBlock();
            this.e_8.Children.Add(this.e_10);
            this.e_10.Name = "e_10";
            this.e_10.Margin = new Thickness(10F, 0F, 0F, 0F);
            Binding sourceBinding_e_10 = new Binding("Foreground");
            this.e_10.SetBinding(Control.ForegroundProperty, sourceBinding_e_10);
            Binding sourceBinding_e_10_Text = new Binding("CharacterSelection.SelectedItem.Tag.Description");
            this.e_10.SetBinding(EmptyKeys.UserInterface.Controls.TextBlock.TextProperty, sourceBinding_e_10_Text);
            
            // e_11
            this.e_11 = new StackPanel();
            this.e_7.Children.Add(this.e_11);
            this.e_11.Name = "e_11";
            this.e_11.Orientation = EmptyKeys.UserInterface.Orientation.Horizontal;
            // e_12
            this.e_12 = new TextBlock();
            this.e_11.Children.Add(this.e_12);
            this.e_12.Name = "e_12";
            this.e_12.Text = "Attack:";
            Binding sourceBinding_e_12 = new Binding("Foreground");
            this.e_12.SetBinding(Control.ForegroundProperty, sourceBinding_e_12);
            // e_13
            this.e_13 = new TextBlock();
            this.e_11.Children.Add(this.e_13);
            this.e_13.Name = "e_13";
            this.e_13.Margin = new Thickness(10F, 0F, 0F, 0F);
            Binding sourceBinding_e_13 = new Binding("Foreground");
            this.e_13.SetBinding(Control.ForegroundProperty, sourceBinding_e_13);
            Binding sourceBinding_e_13_Text = new Binding("CharacterSelection.SelectedItem.Tag.Attack");
            this.e_13.SetBinding(EmptyKeys.UserInterface.Controls.TextBlock.TextProperty, sourceBinding_e_13_Text);
            
            // e_14
            this.e_14 = new StackPanel();
            this.e_7.Children.Add(this.e_14);
            this.e_14.Name = "e_14";
            this.e_14.Orientation = EmptyKeys.UserInterface.Orientation.Horizontal;
            // e_15
            this.e_15 = new TextBlock();
            this.e_14.Children.Add(this.e_15);
            this.e_15.Name = "e_15";
            this.e_15.Text = "Defense:";
            Binding sourceBinding_e_15 = new Binding("Foreground");
            this.e_15.SetBinding(Control.ForegroundProperty, sourceBinding_e_15);
            // e_16
            this.e_16 = new TextBlock();
            this.e_14.Children.Add(this.e_16);
            this.e_16.Name = "e_16";
            this.e_16.Margin = new Thickness(10F, 0F, 0F, 0F);
            Binding sourceBinding_e_16 = new Binding("Foreground");
            this.e_16.SetBinding(Control.ForegroundProperty, sourceBinding_e_16);
            Binding sourceBinding_e_16_Text = new Binding("CharacterSelection.SelectedItem.Tag.Defense");
            this.e_16.SetBinding(EmptyKeys.UserInterface.Controls.TextBlock.TextProperty, sourceBinding_e_16_Text);
            
            // e_17
            this.e_17 = new StackPanel();
            this.e_7.Children.Add(this.e_17);
            this.e_17.Name = "e_17";
            this.e_17.Orientation = EmptyKeys.UserInterface.Orientation.Horizontal;
            // e_18
            this.e_18 = new TextBlock();
            this.e_17.Children.Add(this.e_18);
            this.e_18.Name = "e_18";
            this.e_18.Text = "Health:";
            Binding sourceBinding_e_18 = new Binding("Foreground");
            this.e_18.SetBinding(Control.ForegroundProperty, sourceBinding_e_18);
            // e_19
            this.e_19 = new TextBlock();
            this.e_17.Children.Add(this.e_19);
            this.e_19.Name = "e_19";
            this.e_19.Margin = new Thickness(10F, 0F, 0F, 0F);
            Binding sourceBinding_e_19 = new Binding("Foreground");
            this.e_19.SetBinding(Control.ForegroundProperty, sourceBinding_e_19);
            Binding sourceBinding_e_19_Text = new Binding("CharacterSelection.SelectedItem.Tag.Health");
            this.e_19.SetBinding(EmptyKeys.UserInterface.Controls.TextBlock.TextProperty, sourceBinding_e_19_Text);
            
            // e_20
            this.e_20 = new TextBlock();
            this.e_0.Children.Add(this.e_20);
            this.e_20.Name = "e_20";
            this.e_20.Margin = new Thickness(0F, 0F, 0F, 50F);
            this.e_20.HorizontalAlignment = EmptyKeys.UserInterface.HorizontalAlignment.Left;
            this.e_20.VerticalAlignment = EmptyKeys.UserInterface.VerticalAlignment.Top;
            Grid.SetRow(this.e_20, 2);
            Binding sourceBinding_e_20 = new Binding("Foreground");
            this.e_20.SetBinding(Control.ForegroundProperty, sourceBinding_e_20);
            Binding sourceBinding_e_20_Text = new Binding("OptionsText");
            this.e_20.SetBinding(EmptyKeys.UserInterface.Controls.TextBlock.TextProperty, sourceBinding_e_20_Text);
            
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
