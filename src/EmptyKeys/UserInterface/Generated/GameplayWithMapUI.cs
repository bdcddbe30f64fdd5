#pragma warning disable 1591

namespace EmptyKeys.UserInterface.Generated
{
	using System;
	using System.Runtime.CompilerServices;
	using EmptyKeys.UserInterface;
	using EmptyKeys.UserInterface.Charts;
	using EmptyKeys.UserInterface.Controls;
	using EmptyKeys.UserInterface.Controls.DataVisualization;
	using EmptyKeys.UserInterface.Core;
	using EmptyKeys.UserInterface.Data;
	using EmptyKeys.UserInterface.Documents;
	using EmptyKeys.UserInterface.Input;
	using EmptyKeys.UserInterface.Interactivity;
	using EmptyKeys.UserInterface.Media;
	using EmptyKeys.UserInterface.Media.Animation;
	using EmptyKeys.UserInterface.Media.Effects;
	using EmptyKeys.UserInterface.Media.Imaging;
	using EmptyKeys.UserInterface.Renderers;
	using EmptyKeys.UserInterface.Shapes;
	using EmptyKeys.UserInterface.Themes;


	[System.CodeDom.Compiler.GeneratedCodeAttribute("Empty Keys UI Generator", "3.0.0.0")]
	public class GameplayWithMapUI : UIRoot
	{
		#region Fields

		private Grid e_0;
		private Border TopMask;
		private Border BottomMask;
		private Border LeftMask;
		private Border MiddleMask;
		private Border RightMask;
		private Border GameplayWindow;
		private Border MiniMap;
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
		#endregion // Fields

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="GameplayWithMapUI"/> class.
		/// </summary>
		public GameplayWithMapUI() : 
				base()
		{
			this.Initialize();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="GameplayWithMapUI"/> class.
		/// </summary>
		/// <param name="width">The width for root element.</param>
		/// <param name="height">The height for root element.</param>
		public GameplayWithMapUI(int width, int height) : 
				base(width, height)
		{
			this.Initialize();
		}
		#endregion // Constructors
		#region Methods

		private void Initialize()
		{
			var rootStyle = RootStyle.CreateRootStyle();
			rootStyle.TargetType = this.GetType();
			this.Style = rootStyle;

			this.InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.Background = new SolidColorBrush(new ColorW(255, 255, 255, 0));

			var e_gen_Binding = new Binding("Windows");
			this.SetBinding(UIRoot.OwnedWindowsContentProperty, e_gen_Binding);


			GameplayWithMapUI.InitializeElementGameplayRootResources(this);
			this.e_0 = new Grid();
			this.Content = this.e_0;
			this.e_0.Name = "e_0";

			var e_gen_RowDefinition = new RowDefinition();
			e_gen_RowDefinition.Height = new GridLength(10.0f, GridUnitType.Star);
			this.e_0.RowDefinitions.Add(e_gen_RowDefinition);

			e_gen_RowDefinition = new RowDefinition();
			e_gen_RowDefinition.Height = new GridLength(1f, GridUnitType.Auto);
			this.e_0.RowDefinitions.Add(e_gen_RowDefinition);

			e_gen_RowDefinition = new RowDefinition();
			e_gen_RowDefinition.Height = new GridLength(1f, GridUnitType.Auto);
			this.e_0.RowDefinitions.Add(e_gen_RowDefinition);

			e_gen_RowDefinition = new RowDefinition();
			this.e_0.RowDefinitions.Add(e_gen_RowDefinition);

			e_gen_RowDefinition = new RowDefinition();
			e_gen_RowDefinition.Height = new GridLength(10.0f, GridUnitType.Star);
			this.e_0.RowDefinitions.Add(e_gen_RowDefinition);

			var e_gen_ColumnDefinition = new ColumnDefinition();
			e_gen_ColumnDefinition.Width = new GridLength(10.0f, GridUnitType.Star);
			this.e_0.ColumnDefinitions.Add(e_gen_ColumnDefinition);

			e_gen_ColumnDefinition = new ColumnDefinition();
			this.e_0.ColumnDefinitions.Add(e_gen_ColumnDefinition);

			e_gen_ColumnDefinition = new ColumnDefinition();
			e_gen_ColumnDefinition.Width = new GridLength(10.0f, GridUnitType.Star);
			this.e_0.ColumnDefinitions.Add(e_gen_ColumnDefinition);

			e_gen_ColumnDefinition = new ColumnDefinition();
			e_gen_ColumnDefinition.Width = new GridLength(1f, GridUnitType.Auto);
			this.e_0.ColumnDefinitions.Add(e_gen_ColumnDefinition);

			e_gen_ColumnDefinition = new ColumnDefinition();
			e_gen_ColumnDefinition.Width = new GridLength(10.0f, GridUnitType.Star);
			this.e_0.ColumnDefinitions.Add(e_gen_ColumnDefinition);
			this.TopMask = new Border();
			this.e_0.Children.Add(this.TopMask);
			this.TopMask.Name = "TopMask";
			Grid.SetColumn(this.TopMask, 0);
			Grid.SetRow(this.TopMask, 0);
			Grid.SetColumnSpan(this.TopMask, 5);

			var TopMask_Background_Binding = new Binding("Background");
			this.TopMask.SetBinding(Control.BackgroundProperty, TopMask_Background_Binding);
			this.BottomMask = new Border();
			this.e_0.Children.Add(this.BottomMask);
			this.BottomMask.Name = "BottomMask";
			Grid.SetColumn(this.BottomMask, 0);
			Grid.SetRow(this.BottomMask, 4);
			Grid.SetColumnSpan(this.BottomMask, 5);

			var BottomMask_Background_Binding = new Binding("Background");
			this.BottomMask.SetBinding(Control.BackgroundProperty, BottomMask_Background_Binding);
			this.LeftMask = new Border();
			this.e_0.Children.Add(this.LeftMask);
			this.LeftMask.Name = "LeftMask";
			Grid.SetColumn(this.LeftMask, 0);
			Grid.SetRow(this.LeftMask, 0);
			Grid.SetRowSpan(this.LeftMask, 5);

			var LeftMask_Background_Binding = new Binding("Background");
			this.LeftMask.SetBinding(Control.BackgroundProperty, LeftMask_Background_Binding);
			this.MiddleMask = new Border();
			this.e_0.Children.Add(this.MiddleMask);
			this.MiddleMask.Name = "MiddleMask";
			Grid.SetColumn(this.MiddleMask, 2);
			Grid.SetRow(this.MiddleMask, 0);
			Grid.SetRowSpan(this.MiddleMask, 5);

			var MiddleMask_Background_Binding = new Binding("Background");
			this.MiddleMask.SetBinding(Control.BackgroundProperty, MiddleMask_Background_Binding);
			this.RightMask = new Border();
			this.e_0.Children.Add(this.RightMask);
			this.RightMask.Name = "RightMask";
			Grid.SetColumn(this.RightMask, 2);
			Grid.SetRow(this.RightMask, 2);
			Grid.SetColumnSpan(this.RightMask, 3);
			Grid.SetRowSpan(this.RightMask, 3);

			var RightMask_Background_Binding = new Binding("Background");
			this.RightMask.SetBinding(Control.BackgroundProperty, RightMask_Background_Binding);
			this.GameplayWindow = new Border();
			this.e_0.Children.Add(this.GameplayWindow);
			this.GameplayWindow.Name = "GameplayWindow";
			this.GameplayWindow.BorderThickness = new Thickness(2, 2, 2, 2);
			Grid.SetColumn(this.GameplayWindow, 1);
			Grid.SetRow(this.GameplayWindow, 1);
			Grid.SetRowSpan(this.GameplayWindow, 3);

			var GameplayWindow_BorderBrush_Binding = new Binding("Foreground");
			this.GameplayWindow.SetBinding(Control.BorderBrushProperty, GameplayWindow_BorderBrush_Binding);
			this.MiniMap = new Border();
			this.e_0.Children.Add(this.MiniMap);
			this.MiniMap.Name = "MiniMap";
			Grid.SetColumn(this.MiniMap, 3);
			Grid.SetRow(this.MiniMap, 1);

			var MiniMap_Width_Binding = new Binding("MiniMapWidth");
			this.MiniMap.SetBinding(UIElement.WidthProperty, MiniMap_Width_Binding);

			var MiniMap_Height_Binding = new Binding("MiniMapHeight");
			this.MiniMap.SetBinding(UIElement.HeightProperty, MiniMap_Height_Binding);
			this.e_1 = new HeaderedContentControl();
			this.e_0.Children.Add(this.e_1);
			this.e_1.Name = "e_1";
			this.e_1.Margin = new Thickness(0.0f, 10.0f, 0.0f, 0.0f);
			Style e_1_Style = new Style(typeof(HeaderedContentControl));

			var e_1_TemplateFactory = new Func<UIElement, UIElement>(e_1_s_S_0_ctMethod);
			ControlTemplate e_1_Template = new ControlTemplate(typeof(HeaderedContentControl), e_1_TemplateFactory);

			var e_1_Template_Setter = new Setter(Control.TemplateProperty, e_1_Template);
			e_1_Style.Setters.Add(e_1_Template_Setter);
			this.e_1.Style = e_1_Style;
			this.e_1.Header = "Player";
			Grid.SetColumn(this.e_1, 3);
			Grid.SetRow(this.e_1, 2);

			var e_1_DataContext_Binding = new Binding("PlayerVm");
			this.e_1.SetBinding(UIElement.DataContextProperty, e_1_DataContext_Binding);

			var e_1_Width_Binding = new Binding("MiniMapWidth");
			this.e_1.SetBinding(UIElement.WidthProperty, e_1_Width_Binding);

			var e_1_Foreground_Binding = new Binding("Foreground");
			this.e_1.SetBinding(Control.ForegroundProperty, e_1_Foreground_Binding);

			var e_1_BorderBrush_Binding = new Binding("Foreground");
			this.e_1.SetBinding(Control.BorderBrushProperty, e_1_BorderBrush_Binding);

			var e_1_Background_Binding = new Binding("Background");
			this.e_1.SetBinding(Control.BackgroundProperty, e_1_Background_Binding);
			this.e_7 = new Grid();
			this.e_1.Content = this.e_7;
			this.e_7.Name = "e_7";

			var e_7_gen_ColumnDefinition = new ColumnDefinition();
			this.e_7.ColumnDefinitions.Add(e_7_gen_ColumnDefinition);

			e_7_gen_ColumnDefinition = new ColumnDefinition();
			this.e_7.ColumnDefinitions.Add(e_7_gen_ColumnDefinition);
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

			var e_14_Text_Binding = new Binding("Attack");
			this.e_14.SetBinding(TextBlock.TextProperty, e_14_Text_Binding);
			this.e_15 = new TextBlock();
			this.e_13.Children.Add(this.e_15);
			this.e_15.Name = "e_15";

			var e_15_Text_Binding = new Binding("Defense");
			this.e_15.SetBinding(TextBlock.TextProperty, e_15_Text_Binding);
			this.e_16 = new TextBlock();
			this.e_13.Children.Add(this.e_16);
			this.e_16.Name = "e_16";

			var e_16_Text_Binding = new Binding("Health");
			this.e_16.SetBinding(TextBlock.TextProperty, e_16_Text_Binding);
			this.e_17 = new TextBlock();
			this.e_13.Children.Add(this.e_17);
			this.e_17.Name = "e_17";

			var e_17_Text_Binding = new Binding("Speed");
			this.e_17.SetBinding(TextBlock.TextProperty, e_17_Text_Binding);
			this.e_18 = new HeaderedContentControl();
			this.e_0.Children.Add(this.e_18);
			this.e_18.Name = "e_18";
			this.e_18.Margin = new Thickness(0.0f, 10.0f, 0.0f, 0.0f);
			Style e_18_Style = new Style(typeof(HeaderedContentControl));

			var e_18_TemplateFactory = new Func<UIElement, UIElement>(e_18_s_S_0_ctMethod);
			ControlTemplate e_18_Template = new ControlTemplate(typeof(HeaderedContentControl), e_18_TemplateFactory);

			var e_18_Template_Setter = new Setter(Control.TemplateProperty, e_18_Template);
			e_18_Style.Setters.Add(e_18_Template_Setter);
			this.e_18.Style = e_18_Style;
			this.e_18.Header = "Logs";
			Grid.SetColumn(this.e_18, 3);
			Grid.SetRow(this.e_18, 3);

			var e_18_Width_Binding = new Binding("MiniMapWidth");
			this.e_18.SetBinding(UIElement.WidthProperty, e_18_Width_Binding);

			var e_18_Foreground_Binding = new Binding("Foreground");
			this.e_18.SetBinding(Control.ForegroundProperty, e_18_Foreground_Binding);

			var e_18_BorderBrush_Binding = new Binding("Foreground");
			this.e_18.SetBinding(Control.BorderBrushProperty, e_18_BorderBrush_Binding);

			var e_18_Background_Binding = new Binding("Background");
			this.e_18.SetBinding(Control.BackgroundProperty, e_18_Background_Binding);
			this.e_24 = new ScrollViewer();
			this.e_18.Content = this.e_24;
			this.e_24.Name = "e_24";
			this.e_24.Margin = new Thickness(0.0f, -10.0f, -10.0f, -10.0f);

			var e_24_ScrollAction_Binding = new Binding("ScrollAction");
			this.e_24.SetBinding(ScrollViewer.ActionProperty, e_24_ScrollAction_Binding);
			this.e_25 = new ItemsControl();
			this.e_24.Content = this.e_25;
			this.e_25.Name = "e_25";

			var e_25_ItemTemplateFactory = new Func<UIElement, UIElement>(e_25_dtMethod);
			DataTemplate e_25_ItemTemplate_Template = new DataTemplate(e_25_ItemTemplateFactory);
			this.e_25.ItemTemplate = e_25_ItemTemplate_Template;

			var e_25_ItemsSource_Binding = new Binding("LogMessages");
			this.e_25.SetBinding(ItemsControl.ItemsSourceProperty, e_25_ItemsSource_Binding);
		}

		private static void InitializeElementGameplayRootResources(UIElement elem)
		{
			elem.Resources.MergedDictionaries.Add(WindowResources.Instance);
			elem.Resources.MergedDictionaries.Add(InventoryUI.Instance);
			elem.Resources.MergedDictionaries.Add(HelpUI.Instance);
		}

		private static UIElement e_1_s_S_0_ctMethod(UIElement parent)
		{
			Border e_2 = new Border();
			e_2.Parent = parent;
			e_2.Name = "e_2";
			e_2.BorderThickness = new Thickness(2, 2, 2, 2);

			var e_2_BorderBrush_Binding = new Binding("BorderBrush");
			e_2_BorderBrush_Binding.Source = parent;
			e_2.SetBinding(Control.BorderBrushProperty, e_2_BorderBrush_Binding);

			var e_2_Background_Binding = new Binding("Background");
			e_2_Background_Binding.Source = parent;
			e_2.SetBinding(Control.BackgroundProperty, e_2_Background_Binding);
			Grid e_3 = new Grid();
			e_2.Child = e_3;
			e_3.Name = "e_3";

			var e_3_gen_RowDefinition = new RowDefinition();
			e_3_gen_RowDefinition.Height = new GridLength(1f, GridUnitType.Auto);
			e_3.RowDefinitions.Add(e_3_gen_RowDefinition);

			e_3_gen_RowDefinition = new RowDefinition();
			e_3.RowDefinitions.Add(e_3_gen_RowDefinition);
			Border e_4 = new Border();
			e_3.Children.Add(e_4);
			e_4.Name = "e_4";
			e_4.Background = new SolidColorBrush(new ColorW(255, 255, 255, 0));
			e_4.BorderThickness = new Thickness(0, 0, 0, 2);

			var e_4_BorderBrush_Binding = new Binding("BorderBrush");
			e_4_BorderBrush_Binding.Source = parent;
			e_4.SetBinding(Control.BorderBrushProperty, e_4_BorderBrush_Binding);
			ContentPresenter e_5 = new ContentPresenter();
			e_4.Child = e_5;
			e_5.Name = "e_5";
			e_5.HorizontalAlignment = HorizontalAlignment.Left;
			Grid.SetRow(e_5, 0);

			var e_5_Content_Binding = new Binding("Header");
			e_5_Content_Binding.Source = parent;
			e_5.SetBinding(ContentPresenter.ContentProperty, e_5_Content_Binding);
			ContentPresenter e_6 = new ContentPresenter();
			e_3.Children.Add(e_6);
			e_6.Name = "e_6";
			e_6.Margin = new Thickness(20.0f, 20.0f, 20.0f, 20.0f);
			Grid.SetRow(e_6, 1);

			var e_6_Content_Binding = new Binding("Content");
			e_6_Content_Binding.Source = parent;
			e_6.SetBinding(ContentPresenter.ContentProperty, e_6_Content_Binding);
			return e_2;
		}

		private static UIElement e_18_s_S_0_ctMethod(UIElement parent)
		{
			Border e_19 = new Border();
			e_19.Parent = parent;
			e_19.Name = "e_19";
			e_19.BorderThickness = new Thickness(2, 2, 2, 2);

			var e_19_BorderBrush_Binding = new Binding("BorderBrush");
			e_19_BorderBrush_Binding.Source = parent;
			e_19.SetBinding(Control.BorderBrushProperty, e_19_BorderBrush_Binding);

			var e_19_Background_Binding = new Binding("Background");
			e_19_Background_Binding.Source = parent;
			e_19.SetBinding(Control.BackgroundProperty, e_19_Background_Binding);
			Grid e_20 = new Grid();
			e_19.Child = e_20;
			e_20.Name = "e_20";

			var e_20_gen_RowDefinition = new RowDefinition();
			e_20_gen_RowDefinition.Height = new GridLength(1f, GridUnitType.Auto);
			e_20.RowDefinitions.Add(e_20_gen_RowDefinition);

			e_20_gen_RowDefinition = new RowDefinition();
			e_20.RowDefinitions.Add(e_20_gen_RowDefinition);
			Border e_21 = new Border();
			e_20.Children.Add(e_21);
			e_21.Name = "e_21";
			e_21.Background = new SolidColorBrush(new ColorW(255, 255, 255, 0));
			e_21.BorderThickness = new Thickness(0, 0, 0, 2);

			var e_21_BorderBrush_Binding = new Binding("BorderBrush");
			e_21_BorderBrush_Binding.Source = parent;
			e_21.SetBinding(Control.BorderBrushProperty, e_21_BorderBrush_Binding);
			ContentPresenter e_22 = new ContentPresenter();
			e_21.Child = e_22;
			e_22.Name = "e_22";
			e_22.HorizontalAlignment = HorizontalAlignment.Left;
			Grid.SetRow(e_22, 0);

			var e_22_Content_Binding = new Binding("Header");
			e_22_Content_Binding.Source = parent;
			e_22.SetBinding(ContentPresenter.ContentProperty, e_22_Content_Binding);
			ContentPresenter e_23 = new ContentPresenter();
			e_20.Children.Add(e_23);
			e_23.Name = "e_23";
			e_23.Margin = new Thickness(20.0f, 20.0f, 20.0f, 20.0f);
			Grid.SetRow(e_23, 1);

			var e_23_Content_Binding = new Binding("Content");
			e_23_Content_Binding.Source = parent;
			e_23.SetBinding(ContentPresenter.ContentProperty, e_23_Content_Binding);
			return e_19;
		}

		private static UIElement e_25_dtMethod(UIElement parent)
		{
			TextBlock e_26 = new TextBlock();
			e_26.Parent = parent;
			e_26.Name = "e_26";
			e_26.Margin = new Thickness(0.0f, 10.0f, 20.0f, 0.0f);
			e_26.TextWrapping = TextWrapping.Wrap;

			var e_26_Text_Binding = new Binding();
			e_26.SetBinding(TextBlock.TextProperty, e_26_Text_Binding);
			return e_26;
		}

		#endregion // Methods
	}
}

#pragma warning restore 1591
