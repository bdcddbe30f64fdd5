using EmptyKeys.UserInterface;
using EmptyKeys.UserInterface.Controls;
using EmptyKeys.UserInterface.Media;
using EmptyKeys.UserInterface.Data;
using System.CodeDom.Compiler;

namespace EmptyKeys.UserInterface.Generated
{
    [GeneratedCodeAttribute("Empty Keys UI Generator", "3.0.0.0")]
    public class DinosaurGameplayUI : UIRoot
    {
        private Grid e_0;
		private Border TopMask;
		private Border BottomMask;
		private Border LeftMask;
		private Border RightMask;
		private Border GameplayWindow;
		private DockPanel RightPanels;
		private HeaderedContentControl e_1;
		private Grid e_7;
		private StackPanel e_8;
		private TextBlock e_9;
		private TextBlock e_10;
		private TextBlock e_11;
		private StackPanel e_12;
		private TextBlock e_13;
		private TextBlock e_14;
		private TextBlock e_15;
		private HeaderedContentControl e_16;
		private Grid e_22;
		private StackPanel e_23;
		private TextBlock e_24;
		private StackPanel e_25;
		private TextBlock e_26;
		private HeaderedContentControl e_27;
		private Grid e_33;
		private StackPanel e_34;
		private TextBlock e_35;
		private StackPanel e_36;
		private TextBlock e_37;
		private HeaderedContentControl e_38;
		private Grid e_44;
		private StackPanel e_45;
		private TextBlock e_46;
		private TextBlock e_47;
		private TextBlock e_48;
		private TextBlock e_49;
		private TextBlock e_50;
		private TextBlock e_51;
		private TextBlock e_52;
		private TextBlock e_53;
		private TextBlock e_54;
		private TextBlock e_55;
		private StackPanel e_56;
		private TextBlock e_57;
		private TextBlock e_58;
		private TextBlock e_59;
		private TextBlock e_60;
		private TextBlock e_61;
		private TextBlock e_62;
		private TextBlock e_63;
		private TextBlock e_64;
		private TextBlock e_65;
		private TextBlock e_66;
		private HeaderedContentControl e_67;
		private ScrollViewer e_73;
		private ItemsControl e_74;
        
        public DinosaurGameplayUI()
        {
            Initialize();
        }

        public DinosaurGameplayUI(int width, int height) : base(width, height)
        {
            Initialize();
        }

        private void Initialize()
		{
			EmptyKeys.UserInterface.Style style = EmptyKeys.UserInterface.Themes.RootStyle.CreateRootStyle();
			style.TargetType = this.GetType();
			Style = style;
            InitializeComponent();
        }
        
        private void InitializeComponent()
		{
			this.Background = new SolidColorBrush(new ColorW(255, 255, 255, 0));
			Binding b_DinosaurGameplayUI_0 = new Binding("Windows");
			this.SetBinding(UIRoot.OwnedWindowsContentProperty, b_DinosaurGameplayUI_0);
			InitializeElementGameplayRootResources(this);
			e_0 = new Grid();
			this.Content = e_0;
			e_0.Name = "e_0";
			RowDefinition defRow_e_0_0 = new RowDefinition();
			defRow_e_0_0.Height = new GridLength(10, GridUnitType.Pixel);
			e_0.RowDefinitions.Add(defRow_e_0_0);
			RowDefinition defRow_e_0_1 = new RowDefinition();
			e_0.RowDefinitions.Add(defRow_e_0_1);
			RowDefinition defRow_e_0_2 = new RowDefinition();
			defRow_e_0_2.Height = new GridLength(10, GridUnitType.Pixel);
			e_0.RowDefinitions.Add(defRow_e_0_2);
			ColumnDefinition defColumn_e_0_0 = new ColumnDefinition();
			defColumn_e_0_0.Width = new GridLength(10, GridUnitType.Pixel);
			e_0.ColumnDefinitions.Add(defColumn_e_0_0);
			ColumnDefinition defColumn_e_0_1 = new ColumnDefinition();
			e_0.ColumnDefinitions.Add(defColumn_e_0_1);
			ColumnDefinition defColumn_e_0_2 = new ColumnDefinition();
			defColumn_e_0_2.Width = new GridLength(10, GridUnitType.Pixel);
			e_0.ColumnDefinitions.Add(defColumn_e_0_2);
			ColumnDefinition defColumn_e_0_3 = new ColumnDefinition();
			defColumn_e_0_3.Width = new GridLength(0.25F, GridUnitType.Star);
			e_0.ColumnDefinitions.Add(defColumn_e_0_3);
			ColumnDefinition defColumn_e_0_4 = new ColumnDefinition();
			defColumn_e_0_4.Width = new GridLength(10, GridUnitType.Pixel);
			e_0.ColumnDefinitions.Add(defColumn_e_0_4);
			
			TopMask = new Border();
			e_0.Children.Add(TopMask);
			TopMask.Name = "TopMask";
			Grid.SetColumn(TopMask, 0);
			Grid.SetRow(TopMask, 0);
			Grid.SetColumnSpan(TopMask, 5);
			Binding b_TopMask_0 = new Binding("Background");
			TopMask.SetBinding(Border.BackgroundProperty, b_TopMask_0);
			
			BottomMask = new Border();
			e_0.Children.Add(BottomMask);
			BottomMask.Name = "BottomMask";
			Grid.SetColumn(BottomMask, 0);
			Grid.SetRow(BottomMask, 2);
			Grid.SetColumnSpan(BottomMask, 5);
			Binding b_BottomMask_0 = new Binding("Background");
			BottomMask.SetBinding(Border.BackgroundProperty, b_BottomMask_0);
			
			LeftMask = new Border();
			e_0.Children.Add(LeftMask);
			LeftMask.Name = "LeftMask";
			Grid.SetColumn(LeftMask, 0);
			Grid.SetRow(LeftMask, 0);
			Grid.SetRowSpan(LeftMask, 3);
			Binding b_LeftMask_0 = new Binding("Background");
			LeftMask.SetBinding(Border.BackgroundProperty, b_LeftMask_0);
			
			RightMask = new Border();
			e_0.Children.Add(RightMask);
			RightMask.Name = "RightMask";
			Grid.SetColumn(RightMask, 2);
			Grid.SetRow(RightMask, 1);
			Grid.SetColumnSpan(RightMask, 3);
			Grid.SetRowSpan(RightMask, 2);
			Binding b_RightMask_0 = new Binding("Background");
			RightMask.SetBinding(Border.BackgroundProperty, b_RightMask_0);
			
			GameplayWindow = new Border();
			e_0.Children.Add(GameplayWindow);
			GameplayWindow.Name = "GameplayWindow";
			GameplayWindow.BorderThickness = new Thickness(5F, 5F, 5F, 5F);
			Grid.SetColumn(GameplayWindow, 1);
			Grid.SetRow(GameplayWindow, 1);
			Binding b_GameplayWindow_0 = new Binding("Foreground");
			GameplayWindow.SetBinding(Border.BorderBrushProperty, b_GameplayWindow_0);
			
			RightPanels = new DockPanel();
			e_0.Children.Add(RightPanels);
			RightPanels.Name = "RightPanels";
			Grid.SetColumn(RightPanels, 3);
			Grid.SetRow(RightPanels, 1);
			e_1 = new HeaderedContentControl();
			RightPanels.Children.Add(e_1);
			e_1.Name = "e_1";
			Style Style_DinosaurGameplayUI_0 = new Style(typeof(HeaderedContentControl));			ControlTemplate ctStyle_DinosaurGameplayUI_0 = new ControlTemplate(typeof(HeaderedContentControl), e_1_s_S_0_ctMethod);
			Setter stStyle_DinosaurGameplayUI_0 = new Setter(Control.TemplateProperty, ctStyle_DinosaurGameplayUI_0);
			Style_DinosaurGameplayUI_0.Setters.Add(stStyle_DinosaurGameplayUI_0);
			e_1.Style = Style_DinosaurGameplayUI_0;
			e_1.Header = "Dr. DeLorean";
			DockPanel.SetDock(e_1, Dock.Top);
			Binding b_e_1_0 = new Binding("Foreground");
			e_1.SetBinding(Control.ForegroundProperty, b_e_1_0);
			
			Binding b_e_1_1 = new Binding("Foreground");
			e_1.SetBinding(Control.BorderBrushProperty, b_e_1_1);
			
			Binding b_e_1_2 = new Binding("Background");
			e_1.SetBinding(Control.BackgroundProperty, b_e_1_2);
			e_7 = new Grid();
			e_1.Content = e_7;
			e_7.Name = "e_7";
			ColumnDefinition defColumn_e_7_0 = new ColumnDefinition();
			e_7.ColumnDefinitions.Add(defColumn_e_7_0);
			ColumnDefinition defColumn_e_7_1 = new ColumnDefinition();
			defColumn_e_7_1.Width = new GridLength(0.75F, GridUnitType.Star);
			e_7.ColumnDefinitions.Add(defColumn_e_7_1);
			e_8 = new StackPanel();
			e_7.Children.Add(e_8);
			e_8.Name = "e_8";
			Grid.SetColumn(e_8, 0);
			e_9 = new TextBlock();
			e_8.Children.Add(e_9);
			e_9.Name = "e_9";
			e_9.Text = "Health";
			e_10 = new TextBlock();
			e_8.Children.Add(e_10);
			e_10.Name = "e_10";
			e_10.Text = "Time of Day";
			e_11 = new TextBlock();
			e_8.Children.Add(e_11);
			e_11.Name = "e_11";
			e_11.Text = "Total Time";
			e_12 = new StackPanel();
			e_7.Children.Add(e_12);
			e_12.Name = "e_12";
			Grid.SetColumn(e_12, 1);
			e_13 = new TextBlock();
			e_12.Children.Add(e_13);
			e_13.Name = "e_13";
			Binding b_e_13_0 = new Binding("PlayerVm.Health");
			e_13.SetBinding(TextBlock.TextProperty, b_e_13_0);
			
			e_14 = new TextBlock();
			e_12.Children.Add(e_14);
			e_14.Name = "e_14";
			Binding b_e_14_0 = new Binding("CurrentTime");
			e_14.SetBinding(TextBlock.TextProperty, b_e_14_0);
			
			e_15 = new TextBlock();
			e_12.Children.Add(e_15);
			e_15.Name = "e_15";
			Binding b_e_15_0 = new Binding("TotalTime");
			e_15.SetBinding(TextBlock.TextProperty, b_e_15_0);
			
			e_16 = new HeaderedContentControl();
			RightPanels.Children.Add(e_16);
			e_16.Name = "e_16";
			e_16.Margin = new Thickness(0F, 10F, 0F, 0F);
			Style Style_DinosaurGameplayUI_2 = new Style(typeof(HeaderedContentControl));			ControlTemplate ctStyle_DinosaurGameplayUI_2 = new ControlTemplate(typeof(HeaderedContentControl), e_16_s_S_0_ctMethod);
			Setter stStyle_DinosaurGameplayUI_1 = new Setter(Control.TemplateProperty, ctStyle_DinosaurGameplayUI_2);
			Style_DinosaurGameplayUI_2.Setters.Add(stStyle_DinosaurGameplayUI_1);
			e_16.Style = Style_DinosaurGameplayUI_2;
			e_16.Header = "Time Machine Status";
			DockPanel.SetDock(e_16, Dock.Top);
			Binding b_e_16_0 = new Binding("Foreground");
			e_16.SetBinding(Control.ForegroundProperty, b_e_16_0);
			
			Binding b_e_16_1 = new Binding("Foreground");
			e_16.SetBinding(Control.BorderBrushProperty, b_e_16_1);
			
			Binding b_e_16_2 = new Binding("Background");
			e_16.SetBinding(Control.BackgroundProperty, b_e_16_2);
			e_22 = new Grid();
			e_16.Content = e_22;
			e_22.Name = "e_22";
			ColumnDefinition defColumn_e_22_0 = new ColumnDefinition();
			e_22.ColumnDefinitions.Add(defColumn_e_22_0);
			ColumnDefinition defColumn_e_22_1 = new ColumnDefinition();
			defColumn_e_22_1.Width = new GridLength(0.75F, GridUnitType.Star);
			e_22.ColumnDefinitions.Add(defColumn_e_22_1);
			e_23 = new StackPanel();
			e_22.Children.Add(e_23);
			e_23.Name = "e_23";
			Grid.SetColumn(e_23, 0);
			e_24 = new TextBlock();
			e_23.Children.Add(e_24);
			e_24.Name = "e_24";
			Binding b_e_24_0 = new Binding("TimeMachineChargeStatus");
			e_24.SetBinding(TextBlock.TextProperty, b_e_24_0);
			
			e_25 = new StackPanel();
			e_22.Children.Add(e_25);
			e_25.Name = "e_25";
			Grid.SetColumn(e_25, 1);
			e_26 = new TextBlock();
			e_25.Children.Add(e_26);
			e_26.Name = "e_26";
			Binding b_e_26_0 = new Binding("TimeMachineChargeAmount");
			e_26.SetBinding(TextBlock.TextProperty, b_e_26_0);
			
			e_27 = new HeaderedContentControl();
			RightPanels.Children.Add(e_27);
			e_27.Name = "e_27";
			e_27.Margin = new Thickness(0F, 10F, 0F, 0F);
			Style Style_DinosaurGameplayUI_4 = new Style(typeof(HeaderedContentControl));			ControlTemplate ctStyle_DinosaurGameplayUI_4 = new ControlTemplate(typeof(HeaderedContentControl), e_27_s_S_0_ctMethod);
			Setter stStyle_DinosaurGameplayUI_2 = new Setter(Control.TemplateProperty, ctStyle_DinosaurGameplayUI_4);
			Style_DinosaurGameplayUI_4.Setters.Add(stStyle_DinosaurGameplayUI_2);
			e_27.Style = Style_DinosaurGameplayUI_4;
			e_27.Header = "Stun Gun Status";
			DockPanel.SetDock(e_27, Dock.Top);
			Binding b_e_27_0 = new Binding("Foreground");
			e_27.SetBinding(Control.ForegroundProperty, b_e_27_0);
			
			Binding b_e_27_1 = new Binding("Foreground");
			e_27.SetBinding(Control.BorderBrushProperty, b_e_27_1);
			
			Binding b_e_27_2 = new Binding("Background");
			e_27.SetBinding(Control.BackgroundProperty, b_e_27_2);
			e_33 = new Grid();
			e_27.Content = e_33;
			e_33.Name = "e_33";
			ColumnDefinition defColumn_e_33_0 = new ColumnDefinition();
			e_33.ColumnDefinitions.Add(defColumn_e_33_0);
			ColumnDefinition defColumn_e_33_1 = new ColumnDefinition();
			defColumn_e_33_1.Width = new GridLength(0.75F, GridUnitType.Star);
			e_33.ColumnDefinitions.Add(defColumn_e_33_1);
			e_34 = new StackPanel();
			e_33.Children.Add(e_34);
			e_34.Name = "e_34";
			Grid.SetColumn(e_34, 0);
			e_35 = new TextBlock();
			e_34.Children.Add(e_35);
			e_35.Name = "e_35";
			Binding b_e_35_0 = new Binding("StunGunChargeStatus");
			e_35.SetBinding(TextBlock.TextProperty, b_e_35_0);
			
			e_36 = new StackPanel();
			e_33.Children.Add(e_36);
			e_36.Name = "e_36";
			Grid.SetColumn(e_36, 1);
			e_37 = new TextBlock();
			e_36.Children.Add(e_37);
			e_37.Name = "e_37";
			Binding b_e_37_0 = new Binding("StunGunChargeAmount");
			e_37.SetBinding(TextBlock.TextProperty, b_e_37_0);
			
			e_38 = new HeaderedContentControl();
			RightPanels.Children.Add(e_38);
			e_38.Name = "e_38";
			e_38.Margin = new Thickness(0F, 10F, 0F, 0F);
			Style Style_DinosaurGameplayUI_6 = new Style(typeof(HeaderedContentControl));			ControlTemplate ctStyle_DinosaurGameplayUI_6 = new ControlTemplate(typeof(HeaderedContentControl), e_38_s_S_0_ctMethod);
			Setter stStyle_DinosaurGameplayUI_3 = new Setter(Control.TemplateProperty, ctStyle_DinosaurGameplayUI_6);
			Style_DinosaurGameplayUI_6.Setters.Add(stStyle_DinosaurGameplayUI_3);
			e_38.Style = Style_DinosaurGameplayUI_6;
			e_38.Header = "Controls";
			DockPanel.SetDock(e_38, Dock.Top);
			Binding b_e_38_0 = new Binding("Foreground");
			e_38.SetBinding(Control.ForegroundProperty, b_e_38_0);
			
			Binding b_e_38_1 = new Binding("Foreground");
			e_38.SetBinding(Control.BorderBrushProperty, b_e_38_1);
			
			Binding b_e_38_2 = new Binding("Background");
			e_38.SetBinding(Control.BackgroundProperty, b_e_38_2);
			e_44 = new Grid();
			e_38.Content = e_44;
			e_44.Name = "e_44";
			ColumnDefinition defColumn_e_44_0 = new ColumnDefinition();
			e_44.ColumnDefinitions.Add(defColumn_e_44_0);
			ColumnDefinition defColumn_e_44_1 = new ColumnDefinition();
			defColumn_e_44_1.Width = new GridLength(0.75F, GridUnitType.Star);
			e_44.ColumnDefinitions.Add(defColumn_e_44_1);
			e_45 = new StackPanel();
			e_44.Children.Add(e_45);
			e_45.Name = "e_45";
			Grid.SetColumn(e_45, 0);
			e_46 = new TextBlock();
			e_45.Children.Add(e_46);
			e_46.Name = "e_46";
			e_46.Text = "Move";
			e_47 = new TextBlock();
			e_45.Children.Add(e_47);
			e_47.Name = "e_47";
			e_47.Text = "";
			e_48 = new TextBlock();
			e_45.Children.Add(e_48);
			e_48.Name = "e_48";
			e_48.Text = "Melee";
			e_49 = new TextBlock();
			e_45.Children.Add(e_49);
			e_49.Name = "e_49";
			e_49.Text = "Inventory";
			e_50 = new TextBlock();
			e_45.Children.Add(e_50);
			e_50.Name = "e_50";
			e_50.Text = "Pick Up";
			e_51 = new TextBlock();
			e_45.Children.Add(e_51);
			e_51.Name = "e_51";
			e_51.Text = "Look/Target";
			e_52 = new TextBlock();
			e_45.Children.Add(e_52);
			e_52.Name = "e_52";
			e_52.Text = "Stun Gun";
			e_53 = new TextBlock();
			e_45.Children.Add(e_53);
			e_53.Name = "e_53";
			e_53.Text = "Reset";
			e_54 = new TextBlock();
			e_45.Children.Add(e_54);
			e_54.Name = "e_54";
			e_54.Text = "Quit";
			e_55 = new TextBlock();
			e_45.Children.Add(e_55);
			e_55.Name = "e_55";
			e_55.Text = "Save";
			e_56 = new StackPanel();
			e_44.Children.Add(e_56);
			e_56.Name = "e_56";
			Grid.SetColumn(e_56, 1);
			e_57 = new TextBlock();
			e_56.Children.Add(e_57);
			e_57.Name = "e_57";
			e_57.Text = "Numpad/";
			e_58 = new TextBlock();
			e_56.Children.Add(e_58);
			e_58.Name = "e_58";
			e_58.Text = "WASDQEZC";
			e_59 = new TextBlock();
			e_56.Children.Add(e_59);
			e_59.Name = "e_59";
			e_59.Text = "Bump";
			e_60 = new TextBlock();
			e_56.Children.Add(e_60);
			e_60.Name = "e_60";
			e_60.Text = "I";
			e_61 = new TextBlock();
			e_56.Children.Add(e_61);
			e_61.Name = "e_61";
			e_61.Text = "Space";
			e_62 = new TextBlock();
			e_56.Children.Add(e_62);
			e_62.Name = "e_62";
			e_62.Text = "Space";
			e_63 = new TextBlock();
			e_56.Children.Add(e_63);
			e_63.Name = "e_63";
			e_63.Text = "Space";
			e_64 = new TextBlock();
			e_56.Children.Add(e_64);
			e_64.Name = "e_64";
			e_64.Text = "Ctrl+R";
			e_65 = new TextBlock();
			e_56.Children.Add(e_65);
			e_65.Name = "e_65";
			e_65.Text = "Ctrl+Q";
			e_66 = new TextBlock();
			e_56.Children.Add(e_66);
			e_66.Name = "e_66";
			e_66.Text = "Ctrl+S";
			e_67 = new HeaderedContentControl();
			RightPanels.Children.Add(e_67);
			e_67.Name = "e_67";
			e_67.Margin = new Thickness(0F, 10F, 0F, 0F);
			Style Style_DinosaurGameplayUI_8 = new Style(typeof(HeaderedContentControl));			ControlTemplate ctStyle_DinosaurGameplayUI_8 = new ControlTemplate(typeof(HeaderedContentControl), e_67_s_S_0_ctMethod);
			Setter stStyle_DinosaurGameplayUI_4 = new Setter(Control.TemplateProperty, ctStyle_DinosaurGameplayUI_8);
			Style_DinosaurGameplayUI_8.Setters.Add(stStyle_DinosaurGameplayUI_4);
			e_67.Style = Style_DinosaurGameplayUI_8;
			e_67.Header = "Logs";
			DockPanel.SetDock(e_67, Dock.Top);
			Binding b_e_67_0 = new Binding("Foreground");
			e_67.SetBinding(Control.ForegroundProperty, b_e_67_0);
			
			Binding b_e_67_1 = new Binding("Foreground");
			e_67.SetBinding(Control.BorderBrushProperty, b_e_67_1);
			
			Binding b_e_67_2 = new Binding("Background");
			e_67.SetBinding(Control.BackgroundProperty, b_e_67_2);
			e_73 = new ScrollViewer();
			e_67.Content = e_73;
			e_73.Name = "e_73";
			e_73.Margin = new Thickness(0F, -10F, -10F, -10F);
			Binding b_e_73_0 = new Binding("ScrollAction");
			e_73.SetBinding(ScrollViewer.ActionProperty, b_e_73_0);
			
			e_74 = new ItemsControl();
			e_73.Content = e_74;
			e_74.Name = "e_74";
			DataTemplate dt_e_74 = new DataTemplate(e_74_dtMethod);
			e_74.ItemTemplate = dt_e_74;
			Binding b_e_74_0 = new Binding("LogMessages");
			e_74.SetBinding(ItemsControl.ItemsSourceProperty, b_e_74_0);
        }

        private static void InitializeElementGameplayRootResources(UIElement elem)
        {
            elem.Resources.MergedDictionaries.Add(WindowResources.Instance);
            elem.Resources.MergedDictionaries.Add(InventoryUI.Instance);
            elem.Resources.MergedDictionaries.Add(HelpUI.Instance);
        }
        
		private static UIElement e_1_s_S_0_ctMethod(UIElement parent)
		{
			Border e_1_s_S_0_i_0 = new Border();
			e_1_s_S_0_i_0.Parent = parent;
			e_1_s_S_0_i_0.Name = "e_2";
			e_1_s_S_0_i_0.BorderThickness = new Thickness(2F, 2F, 2F, 2F);
			Binding e_1_s_S_0_i_0_b_00 = new Binding("BorderBrush");
			e_1_s_S_0_i_0_b_00.Source = parent;
			e_1_s_S_0_i_0.SetBinding(Control.BorderBrushProperty, e_1_s_S_0_i_0_b_00);
			Binding e_1_s_S_0_i_0_b_10 = new Binding("Background");
			e_1_s_S_0_i_0_b_10.Source = parent;
			e_1_s_S_0_i_0.SetBinding(Control.BackgroundProperty, e_1_s_S_0_i_0_b_10);
			Grid e_1_s_S_0_i_0_i_0 = new Grid();
			e_1_s_S_0_i_0.Child = e_1_s_S_0_i_0_i_0;
			e_1_s_S_0_i_0_i_0.Name = "e_3";
			RowDefinition e_1_s_S_0_i_0_i_0DefRow_0 = new RowDefinition();
			e_1_s_S_0_i_0_i_0DefRow_0.Height = new GridLength(1, GridUnitType.Auto);
			e_1_s_S_0_i_0_i_0.RowDefinitions.Add(e_1_s_S_0_i_0_i_0DefRow_0);
			RowDefinition e_1_s_S_0_i_0_i_0DefRow_1 = new RowDefinition();
			e_1_s_S_0_i_0_i_0.RowDefinitions.Add(e_1_s_S_0_i_0_i_0DefRow_1);
			
			Border e_1_s_S_0_i_0_i_0_i_0 = new Border();
			e_1_s_S_0_i_0_i_0.Children.Add(e_1_s_S_0_i_0_i_0_i_0);
			e_1_s_S_0_i_0_i_0_i_0.Name = "e_4";
			e_1_s_S_0_i_0_i_0_i_0.Background = new SolidColorBrush(new ColorW(255, 255, 255, 0));
			e_1_s_S_0_i_0_i_0_i_0.BorderThickness = new Thickness(0F, 0F, 0F, 2F);
			Binding e_1_s_S_0_i_0_i_0_i_0_b_00 = new Binding("BorderBrush");
			e_1_s_S_0_i_0_i_0_i_0_b_00.Source = parent;
			e_1_s_S_0_i_0_i_0_i_0.SetBinding(Control.BorderBrushProperty, e_1_s_S_0_i_0_i_0_i_0_b_00);
			
			ContentPresenter e_1_s_S_0_i_0_i_0_i_0_i_0 = new ContentPresenter();
			e_1_s_S_0_i_0_i_0_i_0.Child = e_1_s_S_0_i_0_i_0_i_0_i_0;
			e_1_s_S_0_i_0_i_0_i_0_i_0.Name = "e_5";
			e_1_s_S_0_i_0_i_0_i_0_i_0.HorizontalAlignment = HorizontalAlignment.Left;
			Grid.SetRow(e_1_s_S_0_i_0_i_0_i_0_i_0, 0);
			Binding e_1_s_S_0_i_0_i_0_i_0_i_0_b_00 = new Binding("Header");
			e_1_s_S_0_i_0_i_0_i_0_i_0_b_00.Source = parent;
			e_1_s_S_0_i_0_i_0_i_0_i_0.SetBinding(ContentPresenter.ContentProperty, e_1_s_S_0_i_0_i_0_i_0_i_0_b_00);
			ContentPresenter e_1_s_S_0_i_0_i_0_i_1 = new ContentPresenter();
			e_1_s_S_0_i_0_i_0.Children.Add(e_1_s_S_0_i_0_i_0_i_1);
			e_1_s_S_0_i_0_i_0_i_1.Name = "e_6";
			e_1_s_S_0_i_0_i_0_i_1.Margin = new Thickness(20F, 20F, 20F, 20F);
			Grid.SetRow(e_1_s_S_0_i_0_i_0_i_1, 1);
			Binding e_1_s_S_0_i_0_i_0_i_1_b_00 = new Binding("Content");
			e_1_s_S_0_i_0_i_0_i_1_b_00.Source = parent;
			e_1_s_S_0_i_0_i_0_i_1.SetBinding(ContentPresenter.ContentProperty, e_1_s_S_0_i_0_i_0_i_1_b_00);
			return e_1_s_S_0_i_0;
		}
		
		private static UIElement e_16_s_S_0_ctMethod(UIElement parent)
		{
			Border e_16_s_S_0_i_0 = new Border();
			e_16_s_S_0_i_0.Parent = parent;
			e_16_s_S_0_i_0.Name = "e_17";
			e_16_s_S_0_i_0.BorderThickness = new Thickness(2F, 2F, 2F, 2F);
			Binding e_16_s_S_0_i_0_b_00 = new Binding("BorderBrush");
			e_16_s_S_0_i_0_b_00.Source = parent;
			e_16_s_S_0_i_0.SetBinding(Control.BorderBrushProperty, e_16_s_S_0_i_0_b_00);
			Binding e_16_s_S_0_i_0_b_10 = new Binding("Background");
			e_16_s_S_0_i_0_b_10.Source = parent;
			e_16_s_S_0_i_0.SetBinding(Control.BackgroundProperty, e_16_s_S_0_i_0_b_10);
			Grid e_16_s_S_0_i_0_i_0 = new Grid();
			e_16_s_S_0_i_0.Child = e_16_s_S_0_i_0_i_0;
			e_16_s_S_0_i_0_i_0.Name = "e_18";
			RowDefinition e_16_s_S_0_i_0_i_0DefRow_0 = new RowDefinition();
			e_16_s_S_0_i_0_i_0DefRow_0.Height = new GridLength(1, GridUnitType.Auto);
			e_16_s_S_0_i_0_i_0.RowDefinitions.Add(e_16_s_S_0_i_0_i_0DefRow_0);
			RowDefinition e_16_s_S_0_i_0_i_0DefRow_1 = new RowDefinition();
			e_16_s_S_0_i_0_i_0.RowDefinitions.Add(e_16_s_S_0_i_0_i_0DefRow_1);
			
			Border e_16_s_S_0_i_0_i_0_i_0 = new Border();
			e_16_s_S_0_i_0_i_0.Children.Add(e_16_s_S_0_i_0_i_0_i_0);
			e_16_s_S_0_i_0_i_0_i_0.Name = "e_19";
			e_16_s_S_0_i_0_i_0_i_0.Background = new SolidColorBrush(new ColorW(255, 255, 255, 0));
			e_16_s_S_0_i_0_i_0_i_0.BorderThickness = new Thickness(0F, 0F, 0F, 2F);
			Binding e_16_s_S_0_i_0_i_0_i_0_b_00 = new Binding("BorderBrush");
			e_16_s_S_0_i_0_i_0_i_0_b_00.Source = parent;
			e_16_s_S_0_i_0_i_0_i_0.SetBinding(Control.BorderBrushProperty, e_16_s_S_0_i_0_i_0_i_0_b_00);
			
			ContentPresenter e_16_s_S_0_i_0_i_0_i_0_i_0 = new ContentPresenter();
			e_16_s_S_0_i_0_i_0_i_0.Child = e_16_s_S_0_i_0_i_0_i_0_i_0;
			e_16_s_S_0_i_0_i_0_i_0_i_0.Name = "e_20";
			e_16_s_S_0_i_0_i_0_i_0_i_0.HorizontalAlignment = HorizontalAlignment.Left;
			Grid.SetRow(e_16_s_S_0_i_0_i_0_i_0_i_0, 0);
			Binding e_16_s_S_0_i_0_i_0_i_0_i_0_b_00 = new Binding("Header");
			e_16_s_S_0_i_0_i_0_i_0_i_0_b_00.Source = parent;
			e_16_s_S_0_i_0_i_0_i_0_i_0.SetBinding(ContentPresenter.ContentProperty, e_16_s_S_0_i_0_i_0_i_0_i_0_b_00);
			ContentPresenter e_16_s_S_0_i_0_i_0_i_1 = new ContentPresenter();
			e_16_s_S_0_i_0_i_0.Children.Add(e_16_s_S_0_i_0_i_0_i_1);
			e_16_s_S_0_i_0_i_0_i_1.Name = "e_21";
			e_16_s_S_0_i_0_i_0_i_1.Margin = new Thickness(20F, 20F, 20F, 20F);
			Grid.SetRow(e_16_s_S_0_i_0_i_0_i_1, 1);
			Binding e_16_s_S_0_i_0_i_0_i_1_b_00 = new Binding("Content");
			e_16_s_S_0_i_0_i_0_i_1_b_00.Source = parent;
			e_16_s_S_0_i_0_i_0_i_1.SetBinding(ContentPresenter.ContentProperty, e_16_s_S_0_i_0_i_0_i_1_b_00);
			return e_16_s_S_0_i_0;
		}
		
		private static UIElement e_27_s_S_0_ctMethod(UIElement parent)
		{
			Border e_27_s_S_0_i_0 = new Border();
			e_27_s_S_0_i_0.Parent = parent;
			e_27_s_S_0_i_0.Name = "e_28";
			e_27_s_S_0_i_0.BorderThickness = new Thickness(2F, 2F, 2F, 2F);
			Binding e_27_s_S_0_i_0_b_00 = new Binding("BorderBrush");
			e_27_s_S_0_i_0_b_00.Source = parent;
			e_27_s_S_0_i_0.SetBinding(Control.BorderBrushProperty, e_27_s_S_0_i_0_b_00);
			Binding e_27_s_S_0_i_0_b_10 = new Binding("Background");
			e_27_s_S_0_i_0_b_10.Source = parent;
			e_27_s_S_0_i_0.SetBinding(Control.BackgroundProperty, e_27_s_S_0_i_0_b_10);
			Grid e_27_s_S_0_i_0_i_0 = new Grid();
			e_27_s_S_0_i_0.Child = e_27_s_S_0_i_0_i_0;
			e_27_s_S_0_i_0_i_0.Name = "e_29";
			RowDefinition e_27_s_S_0_i_0_i_0DefRow_0 = new RowDefinition();
			e_27_s_S_0_i_0_i_0DefRow_0.Height = new GridLength(1, GridUnitType.Auto);
			e_27_s_S_0_i_0_i_0.RowDefinitions.Add(e_27_s_S_0_i_0_i_0DefRow_0);
			RowDefinition e_27_s_S_0_i_0_i_0DefRow_1 = new RowDefinition();
			e_27_s_S_0_i_0_i_0.RowDefinitions.Add(e_27_s_S_0_i_0_i_0DefRow_1);
			
			Border e_27_s_S_0_i_0_i_0_i_0 = new Border();
			e_27_s_S_0_i_0_i_0.Children.Add(e_27_s_S_0_i_0_i_0_i_0);
			e_27_s_S_0_i_0_i_0_i_0.Name = "e_30";
			e_27_s_S_0_i_0_i_0_i_0.Background = new SolidColorBrush(new ColorW(255, 255, 255, 0));
			e_27_s_S_0_i_0_i_0_i_0.BorderThickness = new Thickness(0F, 0F, 0F, 2F);
			Binding e_27_s_S_0_i_0_i_0_i_0_b_00 = new Binding("BorderBrush");
			e_27_s_S_0_i_0_i_0_i_0_b_00.Source = parent;
			e_27_s_S_0_i_0_i_0_i_0.SetBinding(Control.BorderBrushProperty, e_27_s_S_0_i_0_i_0_i_0_b_00);
			
			ContentPresenter e_27_s_S_0_i_0_i_0_i_0_i_0 = new ContentPresenter();
			e_27_s_S_0_i_0_i_0_i_0.Child = e_27_s_S_0_i_0_i_0_i_0_i_0;
			e_27_s_S_0_i_0_i_0_i_0_i_0.Name = "e_31";
			e_27_s_S_0_i_0_i_0_i_0_i_0.HorizontalAlignment = HorizontalAlignment.Left;
			Grid.SetRow(e_27_s_S_0_i_0_i_0_i_0_i_0, 0);
			Binding e_27_s_S_0_i_0_i_0_i_0_i_0_b_00 = new Binding("Header");
			e_27_s_S_0_i_0_i_0_i_0_i_0_b_00.Source = parent;
			e_27_s_S_0_i_0_i_0_i_0_i_0.SetBinding(ContentPresenter.ContentProperty, e_27_s_S_0_i_0_i_0_i_0_i_0_b_00);
			ContentPresenter e_27_s_S_0_i_0_i_0_i_1 = new ContentPresenter();
			e_27_s_S_0_i_0_i_0.Children.Add(e_27_s_S_0_i_0_i_0_i_1);
			e_27_s_S_0_i_0_i_0_i_1.Name = "e_32";
			e_27_s_S_0_i_0_i_0_i_1.Margin = new Thickness(20F, 20F, 20F, 20F);
			Grid.SetRow(e_27_s_S_0_i_0_i_0_i_1, 1);
			Binding e_27_s_S_0_i_0_i_0_i_1_b_00 = new Binding("Content");
			e_27_s_S_0_i_0_i_0_i_1_b_00.Source = parent;
			e_27_s_S_0_i_0_i_0_i_1.SetBinding(ContentPresenter.ContentProperty, e_27_s_S_0_i_0_i_0_i_1_b_00);
			return e_27_s_S_0_i_0;
		}
		
		private static UIElement e_38_s_S_0_ctMethod(UIElement parent)
		{
			Border e_38_s_S_0_i_0 = new Border();
			e_38_s_S_0_i_0.Parent = parent;
			e_38_s_S_0_i_0.Name = "e_39";
			e_38_s_S_0_i_0.BorderThickness = new Thickness(2F, 2F, 2F, 2F);
			Binding e_38_s_S_0_i_0_b_00 = new Binding("BorderBrush");
			e_38_s_S_0_i_0_b_00.Source = parent;
			e_38_s_S_0_i_0.SetBinding(Control.BorderBrushProperty, e_38_s_S_0_i_0_b_00);
			Binding e_38_s_S_0_i_0_b_10 = new Binding("Background");
			e_38_s_S_0_i_0_b_10.Source = parent;
			e_38_s_S_0_i_0.SetBinding(Control.BackgroundProperty, e_38_s_S_0_i_0_b_10);
			Grid e_38_s_S_0_i_0_i_0 = new Grid();
			e_38_s_S_0_i_0.Child = e_38_s_S_0_i_0_i_0;
			e_38_s_S_0_i_0_i_0.Name = "e_40";
			RowDefinition e_38_s_S_0_i_0_i_0DefRow_0 = new RowDefinition();
			e_38_s_S_0_i_0_i_0DefRow_0.Height = new GridLength(1, GridUnitType.Auto);
			e_38_s_S_0_i_0_i_0.RowDefinitions.Add(e_38_s_S_0_i_0_i_0DefRow_0);
			RowDefinition e_38_s_S_0_i_0_i_0DefRow_1 = new RowDefinition();
			e_38_s_S_0_i_0_i_0.RowDefinitions.Add(e_38_s_S_0_i_0_i_0DefRow_1);
			
			Border e_38_s_S_0_i_0_i_0_i_0 = new Border();
			e_38_s_S_0_i_0_i_0.Children.Add(e_38_s_S_0_i_0_i_0_i_0);
			e_38_s_S_0_i_0_i_0_i_0.Name = "e_41";
			e_38_s_S_0_i_0_i_0_i_0.Background = new SolidColorBrush(new ColorW(255, 255, 255, 0));
			e_38_s_S_0_i_0_i_0_i_0.BorderThickness = new Thickness(0F, 0F, 0F, 2F);
			Binding e_38_s_S_0_i_0_i_0_i_0_b_00 = new Binding("BorderBrush");
			e_38_s_S_0_i_0_i_0_i_0_b_00.Source = parent;
			e_38_s_S_0_i_0_i_0_i_0.SetBinding(Control.BorderBrushProperty, e_38_s_S_0_i_0_i_0_i_0_b_00);
			
			ContentPresenter e_38_s_S_0_i_0_i_0_i_0_i_0 = new ContentPresenter();
			e_38_s_S_0_i_0_i_0_i_0.Child = e_38_s_S_0_i_0_i_0_i_0_i_0;
			e_38_s_S_0_i_0_i_0_i_0_i_0.Name = "e_42";
			e_38_s_S_0_i_0_i_0_i_0_i_0.HorizontalAlignment = HorizontalAlignment.Left;
			Grid.SetRow(e_38_s_S_0_i_0_i_0_i_0_i_0, 0);
			Binding e_38_s_S_0_i_0_i_0_i_0_i_0_b_00 = new Binding("Header");
			e_38_s_S_0_i_0_i_0_i_0_i_0_b_00.Source = parent;
			e_38_s_S_0_i_0_i_0_i_0_i_0.SetBinding(ContentPresenter.ContentProperty, e_38_s_S_0_i_0_i_0_i_0_i_0_b_00);
			ContentPresenter e_38_s_S_0_i_0_i_0_i_1 = new ContentPresenter();
			e_38_s_S_0_i_0_i_0.Children.Add(e_38_s_S_0_i_0_i_0_i_1);
			e_38_s_S_0_i_0_i_0_i_1.Name = "e_43";
			e_38_s_S_0_i_0_i_0_i_1.Margin = new Thickness(20F, 20F, 20F, 20F);
			Grid.SetRow(e_38_s_S_0_i_0_i_0_i_1, 1);
			Binding e_38_s_S_0_i_0_i_0_i_1_b_00 = new Binding("Content");
			e_38_s_S_0_i_0_i_0_i_1_b_00.Source = parent;
			e_38_s_S_0_i_0_i_0_i_1.SetBinding(ContentPresenter.ContentProperty, e_38_s_S_0_i_0_i_0_i_1_b_00);
			return e_38_s_S_0_i_0;
		}
		
		private static UIElement e_67_s_S_0_ctMethod(UIElement parent)
		{
			Border e_67_s_S_0_i_0 = new Border();
			e_67_s_S_0_i_0.Parent = parent;
			e_67_s_S_0_i_0.Name = "e_68";
			e_67_s_S_0_i_0.BorderThickness = new Thickness(2F, 2F, 2F, 2F);
			Binding e_67_s_S_0_i_0_b_00 = new Binding("BorderBrush");
			e_67_s_S_0_i_0_b_00.Source = parent;
			e_67_s_S_0_i_0.SetBinding(Control.BorderBrushProperty, e_67_s_S_0_i_0_b_00);
			Binding e_67_s_S_0_i_0_b_10 = new Binding("Background");
			e_67_s_S_0_i_0_b_10.Source = parent;
			e_67_s_S_0_i_0.SetBinding(Control.BackgroundProperty, e_67_s_S_0_i_0_b_10);
			Grid e_67_s_S_0_i_0_i_0 = new Grid();
			e_67_s_S_0_i_0.Child = e_67_s_S_0_i_0_i_0;
			e_67_s_S_0_i_0_i_0.Name = "e_69";
			RowDefinition e_67_s_S_0_i_0_i_0DefRow_0 = new RowDefinition();
			e_67_s_S_0_i_0_i_0DefRow_0.Height = new GridLength(1, GridUnitType.Auto);
			e_67_s_S_0_i_0_i_0.RowDefinitions.Add(e_67_s_S_0_i_0_i_0DefRow_0);
			RowDefinition e_67_s_S_0_i_0_i_0DefRow_1 = new RowDefinition();
			e_67_s_S_0_i_0_i_0.RowDefinitions.Add(e_67_s_S_0_i_0_i_0DefRow_1);
			
			Border e_67_s_S_0_i_0_i_0_i_0 = new Border();
			e_67_s_S_0_i_0_i_0.Children.Add(e_67_s_S_0_i_0_i_0_i_0);
			e_67_s_S_0_i_0_i_0_i_0.Name = "e_70";
			e_67_s_S_0_i_0_i_0_i_0.Background = new SolidColorBrush(new ColorW(255, 255, 255, 0));
			e_67_s_S_0_i_0_i_0_i_0.BorderThickness = new Thickness(0F, 0F, 0F, 2F);
			Binding e_67_s_S_0_i_0_i_0_i_0_b_00 = new Binding("BorderBrush");
			e_67_s_S_0_i_0_i_0_i_0_b_00.Source = parent;
			e_67_s_S_0_i_0_i_0_i_0.SetBinding(Control.BorderBrushProperty, e_67_s_S_0_i_0_i_0_i_0_b_00);
			
			ContentPresenter e_67_s_S_0_i_0_i_0_i_0_i_0 = new ContentPresenter();
			e_67_s_S_0_i_0_i_0_i_0.Child = e_67_s_S_0_i_0_i_0_i_0_i_0;
			e_67_s_S_0_i_0_i_0_i_0_i_0.Name = "e_71";
			e_67_s_S_0_i_0_i_0_i_0_i_0.HorizontalAlignment = HorizontalAlignment.Left;
			Grid.SetRow(e_67_s_S_0_i_0_i_0_i_0_i_0, 0);
			Binding e_67_s_S_0_i_0_i_0_i_0_i_0_b_00 = new Binding("Header");
			e_67_s_S_0_i_0_i_0_i_0_i_0_b_00.Source = parent;
			e_67_s_S_0_i_0_i_0_i_0_i_0.SetBinding(ContentPresenter.ContentProperty, e_67_s_S_0_i_0_i_0_i_0_i_0_b_00);
			ContentPresenter e_67_s_S_0_i_0_i_0_i_1 = new ContentPresenter();
			e_67_s_S_0_i_0_i_0.Children.Add(e_67_s_S_0_i_0_i_0_i_1);
			e_67_s_S_0_i_0_i_0_i_1.Name = "e_72";
			e_67_s_S_0_i_0_i_0_i_1.Margin = new Thickness(20F, 20F, 20F, 20F);
			Grid.SetRow(e_67_s_S_0_i_0_i_0_i_1, 1);
			Binding e_67_s_S_0_i_0_i_0_i_1_b_00 = new Binding("Content");
			e_67_s_S_0_i_0_i_0_i_1_b_00.Source = parent;
			e_67_s_S_0_i_0_i_0_i_1.SetBinding(ContentPresenter.ContentProperty, e_67_s_S_0_i_0_i_0_i_1_b_00);
			return e_67_s_S_0_i_0;
		}
		
		private static UIElement e_74_dtMethod(UIElement parent)
		{
			TextBlock e_74_dt_0 = new TextBlock();
			e_74_dt_0.Parent = parent;
			e_74_dt_0.Name = "e_75";
			e_74_dt_0.Margin = new Thickness(0F, 10F, 20F, 0F);
			e_74_dt_0.TextWrapping = TextWrapping.Wrap;
			Binding e_74_dt_0_b_00 = new Binding();
			e_74_dt_0.SetBinding(TextBlock.TextProperty, e_74_dt_0_b_00);
			return e_74_dt_0;
		}
    }
}
