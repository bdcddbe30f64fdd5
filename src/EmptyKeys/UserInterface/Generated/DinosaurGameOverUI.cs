namespace EmptyKeys.UserInterface.Generated
{
    using EmptyKeys.UserInterface;
    using EmptyKeys.UserInterface.Animations;
    using EmptyKeys.UserInterface.Controls;
    using EmptyKeys.UserInterface.Controls.Primitives;
    using EmptyKeys.UserInterface.Data;
    using EmptyKeys.UserInterface.Media;
    using EmptyKeys.UserInterface.Media.Effects;
    using EmptyKeys.UserInterface.Renderers;
    using EmptyKeys.UserInterface.Themes;
    using EmptyKeys.UserInterface.Generated;
    using System.CodeDom.Compiler;
    

    [GeneratedCode("Empty Keys UI Generator", "3.0.0.0")]
    public class DinosaurGameOverUI : UIRoot
    {
        private Grid e_0;
        private TextBlock e_1;
        private Border e_2;
        private StackPanel e_3;
        private TextBlock e_4;
        private Grid e_5;
        private StackPanel e_6;
        private TextBlock e_7;
        private ItemsControl e_8;
        private TextBlock e_10;
        private StackPanel e_11;
        private TextBlock e_12;
        private ItemsControl e_13;
        private TextBlock e_15;
        private StackPanel e_16;
        private TextBlock e_17;
        private ItemsControl e_18;
        private TextBlock e_20;
        private TextBlock e_21;
        private StackPanel e_22;
        private TextBlock e_23;
        private TextBlock e_24;
        private TextBlock e_25;
        private StackPanel e_26;
        private TextBlock e_27;
        private TextBlock e_28;
        private TextBlock e_29;
        private TextBlock e_30;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="DinosaurGameOverUI"/> class.
        /// </summary>
        public DinosaurGameOverUI()
        {
            Initialize();
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="DinosaurGameOverUI" /> class.
        /// </summary>
        /// <param name="width">The user control width.</param>
        /// <param name="height">The user control height.</param>
        public DinosaurGameOverUI(int width, int height) : 
                base(width, height)
        {
            Initialize();
        }
        
        /// <summary>
        /// Initializes this instance.
        /// </summary>
        private void Initialize()
        {
            var rootStyle = RootStyle.CreateRootStyle();
            rootStyle.TargetType = this.GetType();
            this.Style = rootStyle;
            this.InitializeComponent();
        }
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        private void InitializeComponent()
        {
            this.Background = new SolidColorBrush(new ColorW(255, 255, 255, 0));
            Binding binding_OwnedWindows = new Binding("Windows");
            this.SetBinding(OwnedWindowsContentProperty, binding_OwnedWindows);
            InitializeElementResources(this);

            this.e_0 = new Grid();
            this.Content = this.e_0;
            this.e_0.Name = "e_0";

            RowDefinition currentRow;

            currentRow = new RowDefinition();
            this.e_0.RowDefinitions.Add(currentRow);

            currentRow = new RowDefinition();
            currentRow.Height = new GridLength(1f, GridUnitType.Auto);
            this.e_0.RowDefinitions.Add(currentRow);

            currentRow = new RowDefinition();
            currentRow.Height = new GridLength(0.5f, GridUnitType.Star);
            this.e_0.RowDefinitions.Add(currentRow);

            ColumnDefinition currentColumn;

            currentColumn = new ColumnDefinition();
            this.e_0.ColumnDefinitions.Add(currentColumn);

            currentColumn = new ColumnDefinition();
            currentColumn.Width = new GridLength(1f, GridUnitType.Auto);
            this.e_0.ColumnDefinitions.Add(currentColumn);

            currentColumn = new ColumnDefinition();
            this.e_0.ColumnDefinitions.Add(currentColumn);
            
            this.e_1 = new TextBlock();
            this.e_0.Children.Add(this.e_1);
            this.e_1.Name = "e_1";
            this.e_1.HorizontalAlignment = HorizontalAlignment.Left;
            this.e_1.VerticalAlignment = VerticalAlignment.Top;
            this.e_1.FontSize = 170.6667f;
            Grid.SetColumn(this.e_1, 1);
            Grid.SetRow(this.e_1, 0);
            Binding e_1_FontFamilyBinding = new Binding("Font");
            this.e_1.SetBinding(TextBlock.FontFamilyProperty, e_1_FontFamilyBinding);
            Binding e_1_ForegroundBinding = new Binding("Foreground");
            this.e_1.SetBinding(TextBlock.ForegroundProperty, e_1_ForegroundBinding);
            Binding e_1_TextBinding = new Binding("GameOverText");
            this.e_1.SetBinding(TextBlock.TextProperty, e_1_TextBinding);
            
            this.e_2 = new Border();
            this.e_0.Children.Add(this.e_2);
            this.e_2.Name = "e_2";
            this.e_2.MaxWidth = 1000f;
            Grid.SetColumn(this.e_2, 1);
            Grid.SetRow(this.e_2, 1);
            
            this.e_3 = new StackPanel();
            this.e_2.Child = this.e_3;
            this.e_3.Name = "e_3";
            this.e_3.Margin = new Thickness(100f, 50f, 100f, 50f);
            this.e_3.HorizontalAlignment = HorizontalAlignment.Left;
            this.e_3.VerticalAlignment = VerticalAlignment.Top;
            
            this.e_4 = new TextBlock();
            this.e_3.Children.Add(this.e_4);
            this.e_4.Name = "e_4";
            this.e_4.TextWrapping = TextWrapping.Wrap;
            Binding e_4_TextBinding = new Binding("GameOverMessage");
            this.e_4.SetBinding(TextBlock.TextProperty, e_4_TextBinding);
            
            this.e_5 = new Grid();
            this.e_3.Children.Add(this.e_5);
            this.e_5.Name = "e_5";
            this.e_5.Margin = new Thickness(0f, 30f, 0f, 0f);

            RowDefinition currentRow1;

            currentRow1 = new RowDefinition();
            this.e_5.RowDefinitions.Add(currentRow1);

            currentRow1 = new RowDefinition();
            this.e_5.RowDefinitions.Add(currentRow1);

            currentRow1 = new RowDefinition();
            this.e_5.RowDefinitions.Add(currentRow1);

            ColumnDefinition currentColumn1;

            currentColumn1 = new ColumnDefinition();
            currentColumn1.Width = new GridLength(1f, GridUnitType.Auto);
            this.e_5.ColumnDefinitions.Add(currentColumn1);

            currentColumn1 = new ColumnDefinition();
            currentColumn1.Width = new GridLength(1f, GridUnitType.Auto);
            this.e_5.ColumnDefinitions.Add(currentColumn1);

            currentColumn1 = new ColumnDefinition();
            currentColumn1.Width = new GridLength(1f, GridUnitType.Auto);
            this.e_5.ColumnDefinitions.Add(currentColumn1);
            
            this.e_6 = new StackPanel();
            this.e_5.Children.Add(this.e_6);
            this.e_6.Name = "e_6";
            Grid.SetColumn(this.e_6, 0);
            Grid.SetRow(this.e_6, 0);
            Binding e_6_VisibilityBinding = new Binding("FoundItems");
            this.e_6.SetBinding(UIElement.VisibilityProperty, e_6_VisibilityBinding);
            
            this.e_7 = new TextBlock();
            this.e_6.Children.Add(this.e_7);
            this.e_7.Name = "e_7";
            this.e_7.Text = "";
            
            this.e_8 = new ItemsControl();
            this.e_6.Children.Add(this.e_8);
            this.e_8.Name = "e_8";
            this.e_8.Margin = new Thickness(0f, 10f, 0f, 0f);
            this.e_8.ItemTemplate = new DataTemplate(e_8_dtMethod);
            Binding e_8_ItemsSourceBinding = new Binding("Collectibles");
            this.e_8.SetBinding(ItemsControl.ItemsSourceProperty, e_8_ItemsSourceBinding);
            
            this.e_10 = new TextBlock();
            this.e_6.Children.Add(this.e_10);
            this.e_10.Name = "e_10";
            this.e_10.Margin = new Thickness(0f, 20f, 0f, 0f);
            this.e_10.Text = "Total";
            
            this.e_11 = new StackPanel();
            this.e_5.Children.Add(this.e_11);
            this.e_11.Name = "e_11";
            this.e_11.Margin = new Thickness(50f, 0f, 0f, 0f);
            Grid.SetColumn(this.e_11, 1);
            Grid.SetRow(this.e_11, 0);
            Binding e_11_VisibilityBinding = new Binding("FoundItems");
            this.e_11.SetBinding(UIElement.VisibilityProperty, e_11_VisibilityBinding);
            
            this.e_12 = new TextBlock();
            this.e_11.Children.Add(this.e_12);
            this.e_12.Name = "e_12";
            this.e_12.Text = "Quantity";
            
            this.e_13 = new ItemsControl();
            this.e_11.Children.Add(this.e_13);
            this.e_13.Name = "e_13";
            this.e_13.Margin = new Thickness(0f, 10f, 0f, 0f);
            this.e_13.ItemTemplate = new DataTemplate(e_13_dtMethod);
            Binding e_13_ItemsSourceBinding = new Binding("Collectibles");
            this.e_13.SetBinding(ItemsControl.ItemsSourceProperty, e_13_ItemsSourceBinding);
            
            this.e_15 = new TextBlock();
            this.e_11.Children.Add(this.e_15);
            this.e_15.Name = "e_15";
            this.e_15.Margin = new Thickness(0f, 20f, 0f, 0f);
            Binding e_15_TextBinding = new Binding("TotalQuantity");
            this.e_15.SetBinding(TextBlock.TextProperty, e_15_TextBinding);
            
            this.e_16 = new StackPanel();
            this.e_5.Children.Add(this.e_16);
            this.e_16.Name = "e_16";
            this.e_16.Margin = new Thickness(50f, 0f, 0f, 0f);
            Grid.SetColumn(this.e_16, 2);
            Grid.SetRow(this.e_16, 0);
            Binding e_16_VisibilityBinding = new Binding("FoundItems");
            this.e_16.SetBinding(UIElement.VisibilityProperty, e_16_VisibilityBinding);
            
            this.e_17 = new TextBlock();
            this.e_16.Children.Add(this.e_17);
            this.e_17.Name = "e_17";
            this.e_17.Text = "Value";
            
            this.e_18 = new ItemsControl();
            this.e_16.Children.Add(this.e_18);
            this.e_18.Name = "e_18";
            this.e_18.Margin = new Thickness(0f, 10f, 0f, 0f);
            this.e_18.ItemTemplate = new DataTemplate(e_18_dtMethod);
            Binding e_18_ItemsSourceBinding = new Binding("Collectibles");
            this.e_18.SetBinding(ItemsControl.ItemsSourceProperty, e_18_ItemsSourceBinding);
            
            this.e_20 = new TextBlock();
            this.e_16.Children.Add(this.e_20);
            this.e_20.Name = "e_20";
            this.e_20.Margin = new Thickness(0f, 20f, 0f, 0f);
            Binding e_20_TextBinding = new Binding("TotalValue");
            this.e_20.SetBinding(TextBlock.TextProperty, e_20_TextBinding);
            
            this.e_21 = new TextBlock();
            this.e_5.Children.Add(this.e_21);
            this.e_21.Name = "e_21";
            this.e_21.Margin = new Thickness(0f, 50f, 0f, 0f);
            this.e_21.Text = "Game Statistics:";
            Grid.SetColumn(this.e_21, 0);
            Grid.SetRow(this.e_21, 1);
            Grid.SetColumnSpan(this.e_21, 3);
            
            this.e_22 = new StackPanel();
            this.e_5.Children.Add(this.e_22);
            this.e_22.Name = "e_22";
            this.e_22.Margin = new Thickness(0f, 20f, 0f, 0f);
            Grid.SetColumn(this.e_22, 0);
            Grid.SetRow(this.e_22, 2);
            
            this.e_23 = new TextBlock();
            this.e_22.Children.Add(this.e_23);
            this.e_23.Name = "e_23";
            this.e_23.Text = "Total Turns";
            
            this.e_24 = new TextBlock();
            this.e_22.Children.Add(this.e_24);
            this.e_24.Name = "e_24";
            this.e_24.Margin = new Thickness(0f, 10f, 0f, 0f);
            this.e_24.Text = "Total Time";
            
            this.e_25 = new TextBlock();
            this.e_22.Children.Add(this.e_25);
            this.e_25.Name = "e_25";
            this.e_25.Margin = new Thickness(0f, 10f, 0f, 0f);
            this.e_25.Text = "Killed By";
            Binding e_25_VisibilityBinding = new Binding("WasKilled");
            this.e_25.SetBinding(UIElement.VisibilityProperty, e_25_VisibilityBinding);
            
            this.e_26 = new StackPanel();
            this.e_5.Children.Add(this.e_26);
            this.e_26.Name = "e_26";
            this.e_26.Margin = new Thickness(50f, 20f, 0f, 0f);
            Grid.SetColumn(this.e_26, 1);
            Grid.SetRow(this.e_26, 2);
            Grid.SetColumnSpan(this.e_26, 2);
            
            this.e_27 = new TextBlock();
            this.e_26.Children.Add(this.e_27);
            this.e_27.Name = "e_27";
            Binding e_27_TextBinding = new Binding("TotalActions");
            this.e_27.SetBinding(TextBlock.TextProperty, e_27_TextBinding);
            
            this.e_28 = new TextBlock();
            this.e_26.Children.Add(this.e_28);
            this.e_28.Name = "e_28";
            this.e_28.Margin = new Thickness(0f, 10f, 0f, 0f);
            Binding e_28_TextBinding = new Binding("TotalGameTime");
            this.e_28.SetBinding(TextBlock.TextProperty, e_28_TextBinding);
            
            this.e_29 = new TextBlock();
            this.e_26.Children.Add(this.e_29);
            this.e_29.Name = "e_29";
            this.e_29.Margin = new Thickness(0f, 10f, 0f, 0f);
            Binding e_29_VisibilityBinding = new Binding("WasKilled");
            this.e_29.SetBinding(UIElement.VisibilityProperty, e_29_VisibilityBinding);
            Binding e_29_TextBinding = new Binding("KilledByMessage");
            this.e_29.SetBinding(TextBlock.TextProperty, e_29_TextBinding);
            
            this.e_30 = new TextBlock();
            this.e_0.Children.Add(this.e_30);
            this.e_30.Name = "e_30";
            this.e_30.HorizontalAlignment = HorizontalAlignment.Left;
            this.e_30.VerticalAlignment = VerticalAlignment.Top;
            Grid.SetColumn(this.e_30, 1);
            Grid.SetRow(this.e_30, 2);
            Binding e_30_ForegroundBinding = new Binding("Foreground");
            this.e_30.SetBinding(TextBlock.ForegroundProperty, e_30_ForegroundBinding);
            Binding e_30_TextBinding = new Binding("OptionsText");
            this.e_30.SetBinding(TextBlock.TextProperty, e_30_TextBinding);
            FontManager.Instance.AddFont("Segoe UI", 170.6667f, EmptyKeys.UserInterface.Media.FontStyle.Normal, "Segoe_UI_128_Regular");
        }
        
        /// <summary>
        /// InitializeElementResources
        /// </summary>
        private static void InitializeElementResources(UIElement elem)
        {
            elem.Resources.MergedDictionaries.Add(WindowResources.Instance);
            elem.Resources.MergedDictionaries.Add(InventoryUI.Instance);
            elem.Resources.MergedDictionaries.Add(HelpUI.Instance);
        }

        /// <summary>
        /// Data Template factory: e_8_dtMethod
        /// </summary>
        private static UIElement e_8_dtMethod(UIElement parent)
        {
            TextBlock widget = new TextBlock();
            widget.Parent = parent;
            widget.Name = "e_9";
            widget.Margin = new Thickness(0f, 10f, 0f, 0f);
            Binding widgetBinding1 = new Binding("Name");
            widget.SetBinding(TextBlock.TextProperty, widgetBinding1);
            return widget;
        }

        /// <summary>
        /// Data Template factory: e_13_dtMethod
        /// </summary>
        private static UIElement e_13_dtMethod(UIElement parent)
        {
            TextBlock widget = new TextBlock();
            widget.Parent = parent;
            widget.Name = "e_14";
            widget.Margin = new Thickness(0f, 10f, 0f, 0f);
            Binding widgetBinding1 = new Binding("Quantity");
            widget.SetBinding(TextBlock.TextProperty, widgetBinding1);
            return widget;
        }

        /// <summary>
        /// Data Template factory: e_18_dtMethod
        /// </summary>
        private static UIElement e_18_dtMethod(UIElement parent)
        {
            TextBlock widget = new TextBlock();
            widget.Parent = parent;
            widget.Name = "e_19";
            widget.Margin = new Thickness(0f, 10f, 0f, 0f);
            Binding widgetBinding1 = new Binding("Value");
            widget.SetBinding(TextBlock.TextProperty, widgetBinding1);
            return widget;
        }
        
    }
}
