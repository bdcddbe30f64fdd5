using System;
using System.CodeDom.Compiler;
using EmptyKeys.UserInterface;
using EmptyKeys.UserInterface.Controls;
using EmptyKeys.UserInterface.Media;
using EmptyKeys.UserInterface.Media.Imaging;
using EmptyKeys.UserInterface.Media.Animation;
using EmptyKeys.UserInterface.Generated;
using EmptyKeys.UserInterface.Input;

#pragma warning disable 1591

namespace EmptyKeys.UserInterface.Generated
{
	/// <summary>
	/// Represents MinotaurGameplayUI of UIRoot
	/// </summary>
	[GeneratedCode("Empty Keys UI Generator", "3.0.0.0")]
	public class MinotaurGameplayUI : UIRoot
	{
		private Grid _e_0;
		private Border TopMask;
		private Border BottomMask;
		private Border StatPanelMask;
		private Border LeftMask;
		private Border GameplayWindow;
		private Grid _e_1;
		private HeaderedContentControl _e_2;
		private Grid _e_8;
		private StackPanel _e_9;
		private TextBlock _e_10;
		private TextBlock _e_11;
		private TextBlock _e_12;
		private TextBlock _e_13;
		private TextBlock _e_14;
		private TextBlock _e_15;
		private TextBlock _e_16;
		private TextBlock _e_17;
		private StackPanel _e_18;
		private TextBlock _e_19;
		private TextBlock _e_20;
		private TextBlock _e_21;
		private TextBlock _e_22;
		private TextBlock _e_23;
		private TextBlock _e_24;
		private TextBlock _e_25;
		private TextBlock _e_26;
		private HeaderedContentControl _e_27;
		private Grid _e_33;
		private StackPanel _e_34;
		private TextBlock _e_35;
		private TextBlock _e_36;
		private TextBlock _e_37;
		private StackPanel _e_38;
		private TextBlock _e_39;
		private TextBlock _e_40;
		private TextBlock _e_41;
		private HeaderedContentControl _e_42;
		private Grid _e_48;
		private StackPanel _e_49;
		private TextBlock _e_50;
		private TextBlock _e_51;
		private TextBlock _e_52;
		private TextBlock _e_53;
		private TextBlock _e_54;
		private TextBlock _e_55;
		private StackPanel _e_56;
		private TextBlock _e_57;
		private TextBlock _e_58;
		private TextBlock _e_59;
		private TextBlock _e_60;
		private TextBlock _e_61;
		private TextBlock _e_62;
		private HeaderedContentControl _e_63;
		private Grid _e_69;
		private ScrollViewer _e_70;
		private ItemsControl _e_71;
		
		public MinotaurGameplayUI()
		{
			this.Initialize();
		}
		
		public MinotaurGameplayUI(int width, int height)
			: base(width, height)
		{
			this.Initialize();
		}
		
		private void Initialize()
		{
			// Style
			var rootStyle = EmptyKeys.UserInterface.Themes.RootStyle.CreateRootStyle();
		
			rootStyle.TargetType = this.GetType();
			this.Style = rootStyle;
		
			this.InitializeComponent();
		}
		
		private void InitializeComponent()
		{
			this.Background = new EmptyKeys.UserInterface.Media.SolidColorBrush(new EmptyKeys.UserInterface.Media.ColorW(255, 255, 255, 0));
			this.Foreground = new EmptyKeys.UserInterface.Media.SolidColorBrush(new EmptyKeys.UserInterface.Media.ColorW(255, 255, 255, 255));
			
		
			var UIRoot_OwnedWindowsContentBinding = new EmptyKeys.UserInterface.Data.Binding("Windows");
			this.SetBinding(EmptyKeys.UserInterface.Controls.UIRoot.OwnedWindowsContentProperty, UIRoot_OwnedWindowsContentBinding);
		
			// Resources
			InitializeElementResources(this);
			
		
			// Root Element _e_0
			this._e_0 = new Grid();
			this.Content = _e_0;
			_e_0.Name = "e_0";
			RowDefinition row0 = new RowDefinition();
			row0.Height = new EmptyKeys.UserInterface.GridLength(5F, EmptyKeys.UserInterface.GridUnitType.Pixel);
			_e_0.RowDefinitions.Add(row0);
			
			RowDefinition row1 = new RowDefinition();
			_e_0.RowDefinitions.Add(row1);
			
			RowDefinition row2 = new RowDefinition();
			row2.Height = new EmptyKeys.UserInterface.GridLength(5F, EmptyKeys.UserInterface.GridUnitType.Pixel);
			_e_0.RowDefinitions.Add(row2);
			
			ColumnDefinition col0 = new ColumnDefinition();
			col0.Width =new EmptyKeys.UserInterface.GridLength(5F, EmptyKeys.UserInterface.GridUnitType.Pixel);
			_e_0.ColumnDefinitions.Add(col0);
			
			ColumnDefinition col1 = new ColumnDefinition();
			_e_0.ColumnDefinitions.Add(col1);
			
			ColumnDefinition col2 = new ColumnDefinition();
			col2.Width = new EmptyKeys.UserInterface.GridLength(475F, EmptyKeys.UserInterface.GridUnitType.Pixel);
			_e_0.ColumnDefinitions.Add(col2);
			
			// TopMask
			this.TopMask = new Border();
			_e_0.Children.Add(this.TopMask);
			this.TopMask.Name = "TopMask";
			Grid.SetColumn(this.TopMask, 0);
			Grid.SetRow(this.TopMask, 0);
			Grid.SetColumnSpan(this.TopMask, 3);
			var TopMask_BackgroundBinding = new EmptyKeys.UserInterface.Data.Binding("Background");
			this.TopMask.SetBinding(EmptyKeys.UserInterface.Controls.Control.BackgroundProperty, TopMask_BackgroundBinding);
			
			// BottomMask
			this.BottomMask = new Border();
			_e_0.Children.Add(this.BottomMask);
			this.BottomMask.Name = "BottomMask";
			Grid.SetColumn(this.BottomMask, 0);
			Grid.SetRow(this.BottomMask, 2);
			Grid.SetColumnSpan(this.BottomMask, 3);
			var BottomMask_BackgroundBinding = new EmptyKeys.UserInterface.Data.Binding("Background");
			this.BottomMask.SetBinding(EmptyKeys.UserInterface.Controls.Control.BackgroundProperty, BottomMask_BackgroundBinding);
			
			// StatPanelMask
			this.StatPanelMask = new Border();
			_e_0.Children.Add(this.StatPanelMask);
			this.StatPanelMask.Name = "StatPanelMask";
			Grid.SetColumn(this.StatPanelMask, 2);
			Grid.SetRow(this.StatPanelMask, 0);
			Grid.SetRowSpan(this.StatPanelMask, 3);
			var StatPanelMask_BackgroundBinding = new EmptyKeys.UserInterface.Data.Binding("Background");
			this.StatPanelMask.SetBinding(EmptyKeys.UserInterface.Controls.Control.BackgroundProperty, StatPanelMask_BackgroundBinding);
			
			// LeftMask
			this.LeftMask = new Border();
			_e_0.Children.Add(this.LeftMask);
			this.LeftMask.Name = "LeftMask";
			Grid.SetColumn(this.LeftMask, 0);
			Grid.SetRow(this.LeftMask, 0);
			Grid.SetRowSpan(this.LeftMask, 3);
			var LeftMask_BackgroundBinding = new EmptyKeys.UserInterface.Data.Binding("Background");
			this.LeftMask.SetBinding(EmptyKeys.UserInterface.Controls.Control.BackgroundProperty, LeftMask_BackgroundBinding);
			
			// GameplayWindow
			this.GameplayWindow = new Border();
			_e_0.Children.Add(this.GameplayWindow);
			this.GameplayWindow.Name = "GameplayWindow";
			this.GameplayWindow.Margin = new Thickness(5F, 5F, 5F, 5F);
			this.GameplayWindow.BorderBrush = new EmptyKeys.UserInterface.Media.SolidColorBrush(new EmptyKeys.UserInterface.Media.ColorW(255, 255, 255, 255));
			this.GameplayWindow.BorderThickness = new Thickness(5F, 5F, 5F, 5F);
			Grid.SetColumn(this.GameplayWindow, 1);
			Grid.SetRow(this.GameplayWindow, 1);
			
			// _e_1
			this._e_1 = new Grid();
			_e_0.Children.Add(_e_1);
			_e_1.Name = "e_1";
			_e_1.Margin = new Thickness(5F, 5F, 5F, 5F);
			RowDefinition row3 = new RowDefinition();
			row3.Height = new EmptyKeys.UserInterface.GridLength(1F, EmptyKeys.UserInterface.GridUnitType.Auto);
			_e_1.RowDefinitions.Add(row3);
			
			RowDefinition row4 = new RowDefinition();
			row4.Height = new EmptyKeys.UserInterface.GridLength(1F, EmptyKeys.UserInterface.GridUnitType.Auto);
			_e_1.RowDefinitions.Add(row4);
			
			RowDefinition row5 = new RowDefinition();
			row5.Height = new EmptyKeys.UserInterface.GridLength(1F, EmptyKeys.UserInterface.GridUnitType.Auto);
			_e_1.RowDefinitions.Add(row5);
			
			RowDefinition row6 = new RowDefinition();
			row6.Height = new EmptyKeys.UserInterface.GridLength(1F, EmptyKeys.UserInterface.GridUnitType.Star);
			_e_1.RowDefinitions.Add(row6);
			Grid.SetColumn(_e_1, 2);
			Grid.SetRow(_e_1, 0);
			Grid.SetRowSpan(_e_1, 3);
			
			// _e_2
			this._e_2 = new HeaderedContentControl();
			_e_1.Children.Add(this._e_2);
			this._e_2.Name = "e_2";
			this._e_2.Margin = new Thickness(5F, 5F, 5F, 5F);
			Style _e_2_Style = new Style(typeof(EmptyKeys.UserInterface.Controls.HeaderedContentControl));
			Func<UIElement, UIElement> _e_2_DS_E_0_template = _e_2_s_S_0_ctMethod;
			ControlTemplate _e_2_Template = new ControlTemplate(typeof(EmptyKeys.UserInterface.Controls.HeaderedContentControl), _e_2_DS_E_0_template);
			Setter _e_2_SetterTemplate = new Setter(EmptyKeys.UserInterface.Controls.Control.TemplateProperty, _e_2_Template);
			_e_2_Style.Setters.Add(_e_2_SetterTemplate);
			this._e_2.Style = _e_2_Style;
			this._e_2.Background = new EmptyKeys.UserInterface.Media.SolidColorBrush(new EmptyKeys.UserInterface.Media.ColorW(0, 0, 0, 255));
			this._e_2.BorderBrush = new EmptyKeys.UserInterface.Media.SolidColorBrush(new EmptyKeys.UserInterface.Media.ColorW(255, 255, 255, 255));
			this._e_2.Header = "Player";
			Grid.SetRow(this._e_2, 0);
			var _e_2_UIElement_DataContextBinding = new EmptyKeys.UserInterface.Data.Binding("PlayerVm");
			this._e_2.SetBinding(EmptyKeys.UserInterface.UIElement.DataContextProperty, _e_2_UIElement_DataContextBinding);
			
			// _e_8
			this._e_8 = new Grid();
			this._e_2.Content = _e_8;
			_e_8.Name = "e_8";
			ColumnDefinition col4 = new ColumnDefinition();
			_e_8.ColumnDefinitions.Add(col4);
			ColumnDefinition col5 = new ColumnDefinition();
			_e_8.ColumnDefinitions.Add(col5);
			
			// _e_9
			this._e_9 = new StackPanel();
			_e_8.Children.Add(this._e_9);
			this._e_9.Name = "e_9";
			Grid.SetColumn(this._e_9, 0);
			
			// _e_10
			this._e_10 = new TextBlock();
			this._e_9.Children.Add(this._e_10);
			this._e_10.Name = "e_10";
			this._e_10.Text = "Health";
			
			// _e_11
			this._e_11 = new TextBlock();
			this._e_9.Children.Add(this._e_11);
			this._e_11.Name = "e_11";
			this._e_11.Text = "Attack";
			
			// _e_12
			this._e_12 = new TextBlock();
			this._e_9.Children.Add(this._e_12);
			this._e_12.Name = "e_12";
			this._e_12.Text = "Defense";
			
			// _e_13
			this._e_13 = new TextBlock();
			this._e_9.Children.Add(this._e_13);
			this._e_13.Name = "e_13";
			this._e_13.Text = "Glory";
			
			// _e_14
			this._e_14 = new TextBlock();
			this._e_9.Children.Add(this._e_14);
			this._e_14.Name = "e_14";
			this._e_14.Text = "Gold";
			
			// _e_15
			this._e_15 = new TextBlock();
			this._e_9.Children.Add(this._e_15);
			this._e_15.Name = "e_15";
			this._e_15.Text = "Rocks";
			
			// _e_16
			this._e_16 = new TextBlock();
			this._e_9.Children.Add(this._e_16);
			this._e_16.Name = "e_16";
			this._e_16.Text = "Weapon";
			
			// _e_17
			this._e_17 = new TextBlock();
			this._e_9.Children.Add(this._e_17);
			this._e_17.Name = "e_17";
			this._e_17.Text = "Armor";
			
			// _e_18
			this._e_18 = new StackPanel();
			_e_8.Children.Add(this._e_18);
			this._e_18.Name = "e_18";
			Grid.SetColumn(this._e_18, 1);
			
			// _e_19
			this._e_19 = new TextBlock();
			this._e_18.Children.Add(this._e_19);
			this._e_19.Name = "e_19";
			var _e_19_TDText_Health = new EmptyKeys.UserInterface.Data.Binding("Health");
			this._e_19.SetBinding(EmptyKeys.UserInterface.Controls.TextBlock.TextProperty, _e_19_TDText_Health);
			
			// _e_20
			this._e_20 = new TextBlock();
			this._e_18.Children.Add(this._e_20);
			this._e_20.Name = "e_20";
			var _e_20_TDText_Attack = new EmptyKeys.UserInterface.Data.Binding("Attack");
			this._e_20.SetBinding(EmptyKeys.UserInterface.Controls.TextBlock.TextProperty, _e_20_TDText_Attack);
			
			// _e_21
			this._e_21 = new TextBlock();
			this._e_18.Children.Add(this._e_21);
			this._e_21.Name = "e_21";
			var _e_21_TDText_Defense = new EmptyKeys.UserInterface.Data.Binding("Defense");
			this._e_21.SetBinding(EmptyKeys.UserInterface.Controls.TextBlock.TextProperty, _e_21_TDText_Defense);
			
			// _e_22
			this._e_22 = new TextBlock();
			this._e_18.Children.Add(this._e_22);
			this._e_22.Name = "e_22";
			var _e_22_TDText_Glory = new EmptyKeys.UserInterface.Data.Binding("Glory");
			this._e_22.SetBinding(EmptyKeys.UserInterface.Controls.TextBlock.TextProperty, _e_22_TDText_Glory);
			
			// _e_23
			this._e_23 = new TextBlock();
			this._e_18.Children.Add(this._e_23);
			this._e_23.Name = "e_23";
			var _e_23_TDText_Gold = new EmptyKeys.UserInterface.Data.Binding("Gold");
			this._e_23.SetBinding(EmptyKeys.UserInterface.Controls.TextBlock.TextProperty, _e_23_TDText_Gold);
			
			// _e_24
			this._e_24 = new TextBlock();
			this._e_18.Children.Add(this._e_24);
			this._e_24.Name = "e_24";
			var _e_24_TDText_Rocks = new EmptyKeys.UserInterface.Data.Binding("Rocks");
			this._e_24.SetBinding(EmptyKeys.UserInterface.Controls.TextBlock.TextProperty, _e_24_TDText_Rocks);
			
			// _e_25
			this._e_25 = new TextBlock();
			this._e_18.Children.Add(this._e_25);
			this._e_25.Name = "e_25";
			var _e_25_TDText_Weapon = new EmptyKeys.UserInterface.Data.Binding("Weapon");
			this._e_25.SetBinding(EmptyKeys.UserInterface.Controls.TextBlock.TextProperty, _e_25_TDText_Weapon);
			
			// _e_26
			this._e_26 = new TextBlock();
			this._e_18.Children.Add(this._e_26);
			this._e_26.Name = "e_26";
			var _e_26_TDText_Armor = new EmptyKeys.UserInterface.Data.Binding("Armor");
			this._e_26.SetBinding(EmptyKeys.UserInterface.Controls.TextBlock.TextProperty, _e_26_TDText_Armor);
			
			// _e_27
			this._e_27 = new HeaderedContentControl();
			_e_1.Children.Add(this._e_27);
			this._e_27.Name = "e_27";
			this._e_27.Margin = new Thickness(5F, 5F, 5F, 5F);
			Style _e_27_Style = new Style(typeof(EmptyKeys.UserInterface.Controls.HeaderedContentControl));
			Func<UIElement, UIElement> _e_27_DS_E_0_template = _e_27_s_S_0_ctMethod;
			ControlTemplate _e_27_Template = new ControlTemplate(typeof(EmptyKeys.UserInterface.Controls.HeaderedContentControl), _e_27_DS_E_0_template);
			Setter _e_27_SetterTemplate = new Setter(EmptyKeys.UserInterface.Controls.Control.TemplateProperty, _e_27_Template);
			_e_27_Style.Setters.Add(_e_27_SetterTemplate);
			this._e_27.Style = _e_27_Style;
			this._e_27.Background = new EmptyKeys.UserInterface.Media.SolidColorBrush(new EmptyKeys.UserInterface.Media.ColorW(0, 0, 0, 255));
			this._e_27.BorderBrush = new EmptyKeys.UserInterface.Media.SolidColorBrush(new EmptyKeys.UserInterface.Media.ColorW(255, 255, 255, 255));
			this._e_27.Header = "Minotaur";
			Grid.SetRow(this._e_27, 1);
			var _e_27_UIElement_DataContextBinding = new EmptyKeys.UserInterface.Data.Binding("Minotaur");
			this._e_27.SetBinding(EmptyKeys.UserInterface.UIElement.DataContextProperty, _e_27_UIElement_DataContextBinding);
			
			// _e_33
			this._e_33 = new Grid();
			this._e_27.Content = _e_33;
			_e_33.Name = "e_33";
			ColumnDefinition col6 = new ColumnDefinition();
			_e_33.ColumnDefinitions.Add(col6);
			ColumnDefinition col7 = new ColumnDefinition();
			_e_33.ColumnDefinitions.Add(col7);
			
			// _e_34
			this._e_34 = new StackPanel();
			_e_33.Children.Add(this._e_34);
			this._e_34.Name = "e_34";
			Grid.SetColumn(this._e_34, 0);
			
			// _e_35
			this._e_35 = new TextBlock();
			this._e_34.Children.Add(this._e_35);
			this._e_35.Name = "e_35";
			this._e_35.Text = "Health";
			
			// _e_36
			this._e_36 = new TextBlock();
			this._e_34.Children.Add(this._e_36);
			this._e_36.Name = "e_36";
			this._e_36.Text = "Attack";
			
			// _e_37
			this._e_37 = new TextBlock();
			this._e_34.Children.Add(this._e_37);
			this._e_37.Name = "e_37";
			this._e_37.Text = "Defense";
			
			// _e_38
			this._e_38 = new StackPanel();
			_e_33.Children.Add(this._e_38);
			this._e_38.Name = "e_38";
			Grid.SetColumn(this._e_38, 1);
			
			// _e_39
			this._e_39 = new TextBlock();
			this._e_38.Children.Add(this._e_39);
			this._e_39.Name = "e_39";
			var _e_39_TDText_Health = new EmptyKeys.UserInterface.Data.Binding("Health");
			this._e_39.SetBinding(EmptyKeys.UserInterface.Controls.TextBlock.TextProperty, _e_39_TDText_Health);
			
			// _e_40
			this._e_40 = new TextBlock();
			this._e_38.Children.Add(this._e_40);
			this._e_40.Name = "e_40";
			var _e_40_TDText_Attack = new EmptyKeys.UserInterface.Data.Binding("Attack");
			this._e_40.SetBinding(EmptyKeys.UserInterface.Controls.TextBlock.TextProperty, _e_40_TDText_Attack);
			
			// _e_41
			this._e_41 = new TextBlock();
			this._e_38.Children.Add(this._e_41);
			this._e_41.Name = "e_41";
			var _e_41_TDText_Defense = new EmptyKeys.UserInterface.Data.Binding("Defense");
			this._e_41.SetBinding(EmptyKeys.UserInterface.Controls.TextBlock.TextProperty, _e_41_TDText_Defense);
			
			// _e_42
			this._e_42 = new HeaderedContentControl();
			_e_1.Children.Add(this._e_42);
			this._e_42.Name = "e_42";
			this._e_42.Margin = new Thickness(5F, 5F, 5F, 5F);
			Style _e_42_Style = new Style(typeof(EmptyKeys.UserInterface.Controls.HeaderedContentControl));
			Func<UIElement, UIElement> _e_42_DS_E_0_template = _e_42_s_S_0_ctMethod;
			ControlTemplate _e_42_Template = new ControlTemplate(typeof(EmptyKeys.UserInterface.Controls.HeaderedContentControl), _e_42_DS_E_0_template);
			Setter _e_42_SetterTemplate = new Setter(EmptyKeys.UserInterface.Controls.Control.TemplateProperty, _e_42_Template);
			_e_42_Style.Setters.Add(_e_42_SetterTemplate);
			this._e_42.Style = _e_42_Style;
			this._e_42.Background = new EmptyKeys.UserInterface.Media.SolidColorBrush(new EmptyKeys.UserInterface.Media.ColorW(0, 0, 0, 255));
			this._e_42.BorderBrush = new EmptyKeys.UserInterface.Media.SolidColorBrush(new EmptyKeys.UserInterface.Media.ColorW(255, 255, 255, 255));
			this._e_42.Header = "Controls";
			Grid.SetRow(this._e_42, 2);
			
			// _e_48
			this._e_48 = new Grid();
			this._e_42.Content = _e_48;
			_e_48.Name = "e_48";
			ColumnDefinition col8 = new ColumnDefinition();
			_e_48.ColumnDefinitions.Add(col8);
			ColumnDefinition col9 = new ColumnDefinition();
			_e_48.ColumnDefinitions.Add(col9);
			
			// _e_49
			this._e_49 = new StackPanel();
			_e_48.Children.Add(this._e_49);
			this._e_49.Name = "e_49";
			Grid.SetColumn(this._e_49, 0);
			
			// _e_50
			this._e_50 = new TextBlock();
			this._e_49.Children.Add(this._e_50);
			this._e_50.Name = "e_50";
			this._e_50.Text = "Move";
			
			// _e_51
			this._e_51 = new TextBlock();
			this._e_49.Children.Add(this._e_51);
			this._e_51.Name = "e_51";
			this._e_51.Text = "Melee Attack";
			
			// _e_52
			this._e_52 = new TextBlock();
			this._e_49.Children.Add(this._e_52);
			this._e_52.Name = "e_52";
			this._e_52.Text = "Ranged Attack";
			
			// _e_53
			this._e_53 = new TextBlock();
			this._e_49.Children.Add(this._e_53);
			this._e_53.Name = "e_53";
			this._e_53.Text = "Steal Health";
			
			// _e_54
			this._e_54 = new TextBlock();
			this._e_49.Children.Add(this._e_54);
			this._e_54.Name = "e_54";
			this._e_54.Text = "Reset";
			
			// _e_55
			this._e_55 = new TextBlock();
			this._e_49.Children.Add(this._e_55);
			this._e_55.Name = "e_55";
			this._e_55.Text = "Quit";
			
			// _e_56
			this._e_56 = new StackPanel();
			_e_48.Children.Add(this._e_56);
			this._e_56.Name = "e_56";
			Grid.SetColumn(this._e_56, 1);
			
			// _e_57
			this._e_57 = new TextBlock();
			this._e_56.Children.Add(this._e_57);
			this._e_57.Name = "e_57";
			this._e_57.Text = "Arrows or H/J/K/L";
			
			// _e_58
			this._e_58 = new TextBlock();
			this._e_56.Children.Add(this._e_58);
			this._e_58.Name = "e_58";
			this._e_58.Text = "Bump";
			
			// _e_59
			this._e_59 = new TextBlock();
			this._e_56.Children.Add(this._e_59);
			this._e_59.Name = "e_59";
			this._e_59.Text = "T then T or Esc";
			
			// _e_60
			this._e_60 = new TextBlock();
			this._e_56.Children.Add(this._e_60);
			this._e_60.Name = "e_60";
			this._e_60.Text = "Ctrl+S";
			
			// _e_61
			this._e_61 = new TextBlock();
			this._e_56.Children.Add(this._e_61);
			this._e_61.Name = "e_61";
			this._e_61.Text = "Ctrl+R";
			
			// _e_62
			this._e_62 = new TextBlock();
			this._e_56.Children.Add(this._e_62);
			this._e_62.Name = "e_62";
			this._e_62.Text = "Ctrl+Q";
			
			// _e_63
			this._e_63 = new HeaderedContentControl();
			_e_1.Children.Add(this._e_63);
			this._e_63.Name = "e_63";
			this._e_63.Margin = new Thickness(5F, 5F, 5F, 5F);
			Style _e_63_Style = new Style(typeof(EmptyKeys.UserInterface.Controls.HeaderedContentControl));
			Func<UIElement, UIElement> _e_63_DS_E_0_template = _e_63_s_S_0_ctMethod;
			ControlTemplate _e_63_Template = new ControlTemplate(typeof(EmptyKeys.UserInterface.Controls.HeaderedContentControl), _e_63_DS_E_0_template);
			Setter _e_63_SetterTemplate = new Setter(EmptyKeys.UserInterface.Controls.Control.TemplateProperty, _e_63_Template);
			_e_63_Style.Setters.Add(_e_63_SetterTemplate);
			this._e_63.Style = _e_63_Style;
			this._e_63.Background = new EmptyKeys.UserInterface.Media.SolidColorBrush(new EmptyKeys.UserInterface.Media.ColorW(0, 0, 0, 255));
			this._e_63.BorderBrush = new EmptyKeys.UserInterface.Media.SolidColorBrush(new EmptyKeys.UserInterface.Media.ColorW(255, 255, 255, 255));
			this._e_63.Header = "Logs";
			Grid.SetRow(this._e_63, 3);
			
			// _e_69
			this._e_69 = new Grid();
			this._e_63.Content = _e_69;
			_e_69.Name = "e_69";
			
			// _e_70
			this._e_70 = new ScrollViewer();
			_e_69.Children.Add(this._e_70);
			this._e_70.Name = "e_70";
			var _e_70_SVA_ScrollAction = new EmptyKeys.UserInterface.Data.Binding("ScrollAction");
			this._e_70.SetBinding(EmptyKeys.UserInterface.Controls.ScrollViewer.ActionProperty, _e_70_SVA_ScrollAction);
			
			// _e_71
			this._e_71 = new ItemsControl();
			this._e_70.Content = _e_71;
			this._e_71.Name = "e_71";
			Func<UIElement, UIElement> _e_71_DS_E_0_itemTemplate = _e_71_dtMethod;
			this._e_71.ItemTemplate = new DataTemplate(_e_71_DS_E_0_itemTemplate);
			var _e_71_ICDS_LogMessages = new EmptyKeys.UserInterface.Data.Binding("LogMessages");
			this._e_71.SetBinding(EmptyKeys.UserInterface.Controls.ItemsControl.ItemsSourceProperty, _e_71_ICDS_LogMessages);
		}
		
		private static void InitializeElementResources(UIElement elem)
		{
			elem.Resources.MergedDictionaries.Add(WindowResources.Instance);
			elem.Resources.MergedDictionaries.Add(InventoryUI.Instance);
			elem.Resources.MergedDictionaries.Add(HelpUI.Instance);
		}
		
		private static UIElement _e_2_s_S_0_ctMethod(UIElement parent)
		{
			Border border = new Border();
			border.Parent = parent;
			border.Name = "e_3";
			border.BorderThickness = new Thickness(2F, 2F, 2F, 2F);
			var _border_BorderBrushBinding = new EmptyKeys.UserInterface.Data.Binding("BorderBrush");
			_border_BorderBrushBinding.Source = parent;
			border.SetBinding(EmptyKeys.UserInterface.Controls.Control.BorderBrushProperty, _border_BorderBrushBinding);
			var _border_BackgroundBinding = new EmptyKeys.UserInterface.Data.Binding("Background");
			_border_BackgroundBinding.Source = parent;
			border.SetBinding(EmptyKeys.UserInterface.Controls.Control.BackgroundProperty, _border_BackgroundBinding);
			
			var grid = new Grid();
			border.Child = grid;
			grid.Name = "e_4";
			RowDefinition row7 = new RowDefinition();
			row7.Height = new EmptyKeys.UserInterface.GridLength(1F, EmptyKeys.UserInterface.GridUnitType.Auto);
			grid.RowDefinitions.Add(row7);
			
			RowDefinition row8 = new RowDefinition();
			grid.RowDefinitions.Add(row8);
			
			var innerBorder = new Border();
			grid.Children.Add(innerBorder);
			innerBorder.Name = "e_5";
			innerBorder.Background = new EmptyKeys.UserInterface.Media.SolidColorBrush(new EmptyKeys.UserInterface.Media.ColorW(255, 255, 255, 0));
			innerBorder.BorderThickness = new Thickness(0F, 0F, 0F, 2F);
			var _innerBorder_BorderBrushBinding = new EmptyKeys.UserInterface.Data.Binding("BorderBrush");
			_innerBorder_BorderBrushBinding.Source = parent;
			innerBorder.SetBinding(EmptyKeys.UserInterface.Controls.Control.BorderBrushProperty, _innerBorder_BorderBrushBinding);
			
			var contentPresenter = new ContentPresenter();
			innerBorder.Child = contentPresenter;
			contentPresenter.Name = "e_6";
			contentPresenter.HorizontalAlignment = HorizontalAlignment.Stretch;
			Controls.Grid.SetRow(contentPresenter, 0);
			var _contentPresenter_ContentBinding = new EmptyKeys.UserInterface.Data.Binding("Header");
			_contentPresenter_ContentBinding.Source = parent;
			contentPresenter.SetBinding(EmptyKeys.UserInterface.Controls.ContentPresenter.ContentProperty, _contentPresenter_ContentBinding);
			
			var _e_7 = new ContentPresenter();
			grid.Children.Add(_e_7);
			_e_7.Name = "e_7";
			_e_7.Margin = new Thickness(20F, 20F, 20F, 20F);
			Controls.Grid.SetRow(_e_7, 1);
			var _e_7_ContentBinding = new EmptyKeys.UserInterface.Data.Binding("Content");
			_e_7_ContentBinding.Source = parent;
			_e_7.SetBinding(EmptyKeys.UserInterface.Controls.ContentPresenter.ContentProperty, _e_7_ContentBinding);
			
			return border;
		}
		
		private static UIElement _e_27_s_S_0_ctMethod(UIElement parent)
		{
			Border border = new Border();
			border.Parent = parent;
			border.Name = "e_28";
			border.BorderThickness = new Thickness(2F, 2F, 2F, 2F);
			var _border_BorderBrushBinding = new EmptyKeys.UserInterface.Data.Binding("BorderBrush");
			_border_BorderBrushBinding.Source = parent;
			border.SetBinding(EmptyKeys.UserInterface.Controls.Control.BorderBrushProperty, _border_BorderBrushBinding);
			var _border_BackgroundBinding = new EmptyKeys.UserInterface.Data.Binding("Background");
			_border_BackgroundBinding.Source = parent;
			border.SetBinding(EmptyKeys.UserInterface.Controls.Control.BackgroundProperty, _border_BackgroundBinding);
			
			var grid = new Grid();
			border.Child = grid;
			grid.Name = "e_29";
			RowDefinition row9 = new RowDefinition();
			row9.Height = new EmptyKeys.UserInterface.GridLength(1F, EmptyKeys.UserInterface.GridUnitType.Auto);
			grid.RowDefinitions.Add(row9);
			
			RowDefinition row10 = new RowDefinition();
			grid.RowDefinitions.Add(row10);
			
			var innerBorder = new Border();
			grid.Children.Add(innerBorder);
			innerBorder.Name = "e_30";
			innerBorder.Background = new EmptyKeys.UserInterface.Media.SolidColorBrush(new EmptyKeys.UserInterface.Media.ColorW(255, 255, 255, 0));
			innerBorder.BorderThickness = new Thickness(0F, 0F, 0F, 2F);
			var _innerBorder_BorderBrushBinding = new EmptyKeys.UserInterface.Data.Binding("BorderBrush");
			_innerBorder_BorderBrushBinding.Source = parent;
			innerBorder.SetBinding(EmptyKeys.UserInterface.Controls.Control.BorderBrushProperty, _innerBorder_BorderBrushBinding);
			
			var contentPresenter = new ContentPresenter();
			innerBorder.Child = contentPresenter;
			contentPresenter.Name = "e_31";
			contentPresenter.HorizontalAlignment = HorizontalAlignment.Stretch;
			Controls.Grid.SetRow(contentPresenter, 0);
			var _contentPresenter_ContentBinding = new EmptyKeys.UserInterface.Data.Binding("Header");
			_contentPresenter_ContentBinding.Source = parent;
			contentPresenter.SetBinding(EmptyKeys.UserInterface.Controls.ContentPresenter.ContentProperty, _contentPresenter_ContentBinding);
			
			var _e_32 = new ContentPresenter();
			grid.Children.Add(_e_32);
			_e_32.Name = "e_32";
			_e_32.Margin = new Thickness(20F, 20F, 20F, 20F);
			Controls.Grid.SetRow(_e_32, 1);
			var _e_32_ContentBinding = new EmptyKeys.UserInterface.Data.Binding("Content");
			_e_32_ContentBinding.Source = parent;
			_e_32.SetBinding(EmptyKeys.UserInterface.Controls.ContentPresenter.ContentProperty, _e_32_ContentBinding);
			
			return border;
		}
		
		private static UIElement _e_42_s_S_0_ctMethod(UIElement parent)
		{
			Border border = new Border();
			border.Parent = parent;
			border.Name = "e_43";
			border.BorderThickness = new Thickness(2F, 2F, 2F, 2F);
			var _border_BorderBrushBinding = new EmptyKeys.UserInterface.Data.Binding("BorderBrush");
			_border_BorderBrushBinding.Source = parent;
			border.SetBinding(EmptyKeys.UserInterface.Controls.Control.BorderBrushProperty, _border_BorderBrushBinding);
			var _border_BackgroundBinding = new EmptyKeys.UserInterface.Data.Binding("Background");
			_border_BackgroundBinding.Source = parent;
			border.SetBinding(EmptyKeys.UserInterface.Controls.Control.BackgroundProperty, _border_BackgroundBinding);
			
			var grid = new Grid();
			border.Child = grid;
			grid.Name = "e_44";
			RowDefinition row11 = new RowDefinition();
			row11.Height = new EmptyKeys.UserInterface.GridLength(1F, EmptyKeys.UserInterface.GridUnitType.Auto);
			grid.RowDefinitions.Add(row11);
			
			RowDefinition row12 = new RowDefinition();
			grid.RowDefinitions.Add(row12);
			
			var innerBorder = new Border();
			grid.Children.Add(innerBorder);
			innerBorder.Name = "e_45";
			innerBorder.Background = new EmptyKeys.UserInterface.Media.SolidColorBrush(new EmptyKeys.UserInterface.Media.ColorW(255, 255, 255, 0));
			innerBorder.BorderThickness = new Thickness(0F, 0F, 0F, 2F);
			var _innerBorder_BorderBrushBinding = new EmptyKeys.UserInterface.Data.Binding("BorderBrush");
			_innerBorder_BorderBrushBinding.Source = parent;
			innerBorder.SetBinding(EmptyKeys.UserInterface.Controls.Control.BorderBrushProperty, _innerBorder_BorderBrushBinding);
			
			var contentPresenter = new ContentPresenter();
			innerBorder.Child = contentPresenter;
			contentPresenter.Name = "e_46";
			contentPresenter.HorizontalAlignment = HorizontalAlignment.Stretch;
			Controls.Grid.SetRow(contentPresenter, 0);
			var _contentPresenter_ContentBinding = new EmptyKeys.UserInterface.Data.Binding("Header");
			_contentPresenter_ContentBinding.Source = parent;
			contentPresenter.SetBinding(EmptyKeys.UserInterface.Controls.ContentPresenter.ContentProperty, _contentPresenter_ContentBinding);
			
			var _e_47 = new ContentPresenter();
			grid.Children.Add(_e_47);
			_e_47.Name = "e_47";
			_e_47.Margin = new Thickness(20F, 20F, 20F, 20F);
			Controls.Grid.SetRow(_e_47, 1);
			var _e_47_ContentBinding = new EmptyKeys.UserInterface.Data.Binding("Content");
			_e_47_ContentBinding.Source = parent;
			_e_47.SetBinding(EmptyKeys.UserInterface.Controls.ContentPresenter.ContentProperty, _e_47_ContentBinding);
			
			return border;
		}
		
		private static UIElement _e_63_s_S_0_ctMethod(UIElement parent)
		{
			Border border = new Border();
			border.Parent = parent;
			border.Name = "e_64";
			border.BorderThickness = new Thickness(2F, 2F, 2F, 2F);
			var _border_BorderBrushBinding = new EmptyKeys.UserInterface.Data.Binding("BorderBrush");
			_border_BorderBrushBinding.Source = parent;
			border.SetBinding(EmptyKeys.UserInterface.Controls.Control.BorderBrushProperty, _border_BorderBrushBinding);
			var _border_BackgroundBinding = new EmptyKeys.UserInterface.Data.Binding("Background");
			_border_BackgroundBinding.Source = parent;
			border.SetBinding(EmptyKeys.UserInterface.Controls.Control.BackgroundProperty, _border_BackgroundBinding);
			
			var grid = new Grid();
			border.Child = grid;
			grid.Name = "e_65";
			RowDefinition row13 = new RowDefinition();
			row13.Height = new EmptyKeys.UserInterface.GridLength(1F, EmptyKeys.UserInterface.GridUnitType.Auto);
			grid.RowDefinitions.Add(row13);
			
			RowDefinition row14 = new RowDefinition();
			grid.RowDefinitions.Add(row14);
			
			var innerBorder = new Border();
			grid.Children.Add(innerBorder);
			innerBorder.Name = "e_66";
			innerBorder.Background = new EmptyKeys.UserInterface.Media.SolidColorBrush(new EmptyKeys.UserInterface.Media.ColorW(255, 255, 255, 0));
			innerBorder.BorderThickness = new Thickness(0F, 0F, 0F, 2F);
			var _innerBorder_BorderBrushBinding = new EmptyKeys.UserInterface.Data.Binding("BorderBrush");
			_innerBorder_BorderBrushBinding.Source = parent;
			innerBorder.SetBinding(EmptyKeys.UserInterface.Controls.Control.BorderBrushProperty, _innerBorder_BorderBrushBinding);
			
			var contentPresenter = new ContentPresenter();
			innerBorder.Child = contentPresenter;
			contentPresenter.Name = "e_67";
			contentPresenter.HorizontalAlignment = HorizontalAlignment.Stretch;
			Controls.Grid.SetRow(contentPresenter, 0);
			var _contentPresenter_ContentBinding = new EmptyKeys.UserInterface.Data.Binding("Header");
			_contentPresenter_ContentBinding.Source = parent;
			contentPresenter.SetBinding(EmptyKeys.UserInterface.Controls.ContentPresenter.ContentProperty, _contentPresenter_ContentBinding);
			
			var _e_68 = new ContentPresenter();
			grid.Children.Add(_e_68);
			_e_68.Name = "e_68";
			_e_68.Margin = new Thickness(20F, 20F, 20F, 20F);
			Controls.Grid.SetRow(_e_68, 1);
			var _e_68_ContentBinding = new EmptyKeys.UserInterface.Data.Binding("Content");
			_e_68_ContentBinding.Source = parent;
			_e_68.SetBinding(EmptyKeys.UserInterface.Controls.ContentPresenter.ContentProperty, _e_68_ContentBinding);
			
			return border;
		}
		
		private static UIElement _e_71_dtMethod(UIElement parent)
		{
			TextBlock textBlock = new TextBlock();
			textBlock.Parent = parent;
			textBlock.Name = "e_72";
			textBlock.Margin = new Thickness(0F, 5F, 0F, 0F);
			textBlock.TextWrapping = EmptyKeys.UserInterface.Controls.TextWrapping.Wrap;
			var _textBlock_TextBinding = new EmptyKeys.UserInterface.Data.Binding();
			 textBlock.SetBinding(EmptyKeys.UserInterface.Controls.TextBlock.TextProperty, _textBlock_TextBinding);
			return textBlock;
		}
	}
}

#pragma warning restore 1591
