namespace EmptyKeys.UserInterface.Generated
{
	using System.CodeDom.Compiler;
	using System.Windows.Input;
	using EmptyKeys.UserInterface.Data;
	using EmptyKeys.UserInterface.Controls;
	using RogueUIData;
	
	
	[GeneratedCodeAttribute("Empty Keys UI Generator", "3.0.0.0")]
	public sealed class HelpUI : ResourceDictionary
	{
		
		public HelpUI()
		{
			this.InitializeResources();
		}
		
		public static HelpUI Instance
		{
			get
			{
				return singleton;
			}
		}
		
		private void InitializeResources()
		{
			DataTemplate r_0_dt = new DataTemplate(typeof(global::RogueUIData.HelpWindow), r_0_dtMethod);
			base.Add(typeof(global::RogueUIData.HelpWindow), r_0_dt);
			EmptyKeys.UserInterface.Data.GeneratedPropertyInfo.RegisterGeneratedProperty(typeof(global::RogueUIData.HelpWindow), "Foreground", typeof(EmptyKeys.UserInterface.Generated.HelpUI_Bindings.HelpWindow_Foreground_PropertyInfo));
			EmptyKeys.UserInterface.Data.GeneratedPropertyInfo.RegisterGeneratedProperty(typeof(global::RogueUIData.HelpWindow), "Font", typeof(EmptyKeys.UserInterface.Generated.HelpUI_Bindings.HelpWindow_Font_PropertyInfo));
			EmptyKeys.UserInterface.Data.GeneratedPropertyInfo.RegisterGeneratedProperty(typeof(global::RogueUIData.HelpWindow), "GameplayControls", typeof(EmptyKeys.UserInterface.Generated.HelpUI_Bindings.HelpWindow_GameplayControls_PropertyInfo));
			EmptyKeys.UserInterface.Data.GeneratedPropertyInfo.RegisterGeneratedProperty(typeof(global::RogueUIData.HelpWindow), "InventoryControls", typeof(EmptyKeys.UserInterface.Generated.HelpUI_Bindings.HelpWindow_InventoryControls_PropertyInfo));
			EmptyKeys.UserInterface.Data.GeneratedPropertyInfo.RegisterGeneratedProperty(typeof(global::RogueUIData.HelpWindow), "InstructionParagraphs", typeof(EmptyKeys.UserInterface.Generated.HelpUI_Bindings.HelpWindow_InstructionParagraphs_PropertyInfo));
		}
		
		private static UIElement e_5_dtMethod(UIElement parent)
		{
			TextBlock e_6 = new TextBlock();
			e_6.Parent = parent;
			e_6.Name = "e_6";
			Binding e_6_b1 = new Binding("Font");
			e_6.SetBinding(TextBlock.FontFamilyProperty, e_6_b1);
			Binding e_6_b0 = new Binding("Foreground");
			e_6.SetBinding(TextBlock.ForegroundProperty, e_6_b0);
			Binding e_6_b2 = new Binding("Value");
			e_6.SetBinding(TextBlock.TextProperty, e_6_b2);
			return e_6;
		}
		
		private static UIElement e_7_dtMethod(UIElement parent)
		{
			TextBlock e_8 = new TextBlock();
			e_8.Parent = parent;
			e_8.Name = "e_8";
			Binding e_8_b1 = new Binding("Font");
			e_8.SetBinding(TextBlock.FontFamilyProperty, e_8_b1);
			Binding e_8_b0 = new Binding("Foreground");
			e_8.SetBinding(TextBlock.ForegroundProperty, e_8_b0);
			Binding e_8_b2 = new Binding("Key");
			e_8.SetBinding(TextBlock.TextProperty, e_8_b2);
			return e_8;
		}
		
		private static UIElement e_10_dtMethod(UIElement parent)
		{
			TextBlock e_11 = new TextBlock();
			e_11.Parent = parent;
			e_11.Name = "e_11";
			Binding e_11_b1 = new Binding("Font");
			e_11.SetBinding(TextBlock.FontFamilyProperty, e_11_b1);
			Binding e_11_b0 = new Binding("Foreground");
			e_11.SetBinding(TextBlock.ForegroundProperty, e_11_b0);
			Binding e_11_b2 = new Binding("Value");
			e_11.SetBinding(TextBlock.TextProperty, e_11_b2);
			return e_11;
		}
		
		private static UIElement e_12_dtMethod(UIElement parent)
		{
			TextBlock e_13 = new TextBlock();
			e_13.Parent = parent;
			e_13.Name = "e_13";
			Binding e_13_b1 = new Binding("Font");
			e_13.SetBinding(TextBlock.FontFamilyProperty, e_13_b1);
			Binding e_13_b0 = new Binding("Foreground");
			e_13.SetBinding(TextBlock.ForegroundProperty, e_13_b0);
			Binding e_13_b2 = new Binding("Key");
			e_13.SetBinding(TextBlock.TextProperty, e_13_b2);
			return e_13;
		}
		
		private static UIElement e_14_dtMethod(UIElement parent)
		{
			TextBlock e_15 = new TextBlock();
			e_15.Parent = parent;
			e_15.Name = "e_15";
			e_15.Margin = new Thickness(0f, 0f, 0f, 10f);
			e_15.TextWrapping = TextWrapping.Wrap;
			Binding e_15_b1 = new Binding("Font");
			e_15.SetBinding(TextBlock.FontFamilyProperty, e_15_b1);
			Binding e_15_b0 = new Binding("Foreground");
			e_15.SetBinding(TextBlock.ForegroundProperty, e_15_b0);
			Binding e_15_b2 = new Binding();
			e_15.SetBinding(TextBlock.TextProperty, e_15_b2);
			return e_15;
		}
		
		private static UIElement r_0_dtMethod(UIElement parent)
		{
			Grid e_0 = new Grid() { Parent = parent, Name = "e_0" };
			RowDefinition e_0_r_c0 = new RowDefinition();
			e_0_r_c0.Height = new GridLength(1, GridUnitType.Auto);
			e_0.RowDefinitions.Add(e_0_r_c0);
			RowDefinition e_0_r_c1 = new RowDefinition();
			e_0.RowDefinitions.Add(e_0_r_c1);
			ColumnDefinition e_0_c_c0 = new ColumnDefinition();
			e_0.ColumnDefinitions.Add(e_0_c_c0);
			ColumnDefinition e_0_c_c1 = new ColumnDefinition();
			e_0.ColumnDefinitions.Add(e_0_c_c1);
			Border ControlsHeader = new Border();
			e_0.Children.Add(ControlsHeader);
			ControlsHeader.Name = "ControlsHeader";
			ControlsHeader.BorderThickness = new Thickness(0f, 0f, 1f, 1f);
			Grid.SetColumn(ControlsHeader, 0);
			Grid.SetRow(ControlsHeader, 0);
			Binding ControlsHeader_b0 = new Binding("Foreground");
			ControlsHeader_b0.UseGeneratedBindings = true;
			ControlsHeader.SetBinding(Border.BorderBrushProperty, ControlsHeader_b0);
			TextBlock e_1 = new TextBlock();
			ControlsHeader.Child = e_1;
			e_1.Name = "e_1";
			e_1.Margin = new Thickness(20f, 10f, 20f, 10f);
			e_1.Text = "KEYBOARD CONTROLS";
			Binding e_1_b0 = new Binding("Font");
			e_1_b0.UseGeneratedBindings = true;
			e_1.SetBinding(TextBlock.FontFamilyProperty, e_1_b0);
			Binding e_1_b1 = new Binding("Foreground");
			e_1_b1.UseGeneratedBindings = true;
			e_1.SetBinding(TextBlock.ForegroundProperty, e_1_b1);
			Border InstructionsHeader = new Border();
			e_0.Children.Add(InstructionsHeader);
			InstructionsHeader.Name = "InstructionsHeader";
			InstructionsHeader.BorderThickness = new Thickness(0f, 0f, 0f, 1f);
			Grid.SetColumn(InstructionsHeader, 1);
			Grid.SetRow(InstructionsHeader, 0);
			Binding InstructionsHeader_b0 = new Binding("Foreground");
			InstructionsHeader_b0.UseGeneratedBindings = true;
			InstructionsHeader.SetBinding(Border.BorderBrushProperty, InstructionsHeader_b0);
			TextBlock e_2 = new TextBlock();
			InstructionsHeader.Child = e_2;
			e_2.Name = "e_2";
			e_2.Margin = new Thickness(20f, 10f, 20f, 10f);
			e_2.Text = "INSTRUCTIONS";
			Binding e_2_b0 = new Binding("Font");
			e_2_b0.UseGeneratedBindings = true;
			e_2.SetBinding(TextBlock.FontFamilyProperty, e_2_b0);
			Binding e_2_b1 = new Binding("Foreground");
			e_2_b1.UseGeneratedBindings = true;
			e_2.SetBinding(TextBlock.ForegroundProperty, e_2_b1);
			Border ControlsBody = new Border();
			e_0.Children.Add(ControlsBody);
			ControlsBody.Name = "ControlsBody";
			ControlsBody.BorderThickness = new Thickness(0f, 0f, 1f, 0f);
			Grid.SetColumn(ControlsBody, 0);
			Grid.SetRow(ControlsBody, 1);
			Binding ControlsBody_b0 = new Binding("Foreground");
			ControlsBody_b0.UseGeneratedBindings = true;
			ControlsBody.SetBinding(Border.BorderBrushProperty, ControlsBody_b0);
			Grid e_3 = new Grid();
			ControlsBody.Child = e_3;
			e_3.Name = "e_3";
			e_3.Margin = new Thickness(20f, 30f, 20f, 5f);
			RowDefinition e_3_r_c0 = new RowDefinition();
			e_3_r_c0.Height = new GridLength(1, GridUnitType.Auto);
			e_3.RowDefinitions.Add(e_3_r_c0);
			RowDefinition e_3_r_c1 = new RowDefinition();
			e_3.RowDefinitions.Add(e_3_r_c1);
			RowDefinition e_3_r_c2 = new RowDefinition();
			e_3_r_c2.Height = new GridLength(1, GridUnitType.Auto);
			e_3.RowDefinitions.Add(e_3_r_c2);
			RowDefinition e_3_r_c3 = new RowDefinition();
			e_3.RowDefinitions.Add(e_3_r_c3);
			ColumnDefinition e_3_c_c0 = new ColumnDefinition();
			e_3_c_c0.Width = new GridLength(1, GridUnitType.Auto);
			e_3.ColumnDefinitions.Add(e_3_c_c0);
			ColumnDefinition e_3_c_c1 = new ColumnDefinition();
			e_3.ColumnDefinitions.Add(e_3_c_c1);
			TextBlock e_4 = new TextBlock();
			e_3.Children.Add(e_4);
			e_4.Name = "e_4";
			e_4.Text = "During gameplay, use these keyboard controls to move, attack, and do other things.";
			e_4.TextWrapping = TextWrapping.Wrap;
			Grid.SetRow(e_4, 0);
			Grid.SetColumnSpan(e_4, 2);
			Binding e_4_b0 = new Binding("Font");
			e_4_b0.UseGeneratedBindings = true;
			e_4.SetBinding(TextBlock.FontFamilyProperty, e_4_b0);
			Binding e_4_b1 = new Binding("Foreground");
			e_4_b1.UseGeneratedBindings = true;
			e_4.SetBinding(TextBlock.ForegroundProperty, e_4_b1);
			ItemsControl e_5 = new ItemsControl();
			e_3.Children.Add(e_5);
			e_5.Name = "e_5";
			e_5.Margin = new Thickness(0f, 10f, 0f, 0f);
			DataTemplate e_5_dt = new DataTemplate(e_5_dtMethod);
			e_5.ItemTemplate = e_5_dt;
			Grid.SetColumn(e_5, 0);
			Grid.SetRow(e_5, 1);
			Binding e_5_b0 = new Binding("GameplayControls");
			e_5_b0.UseGeneratedBindings = true;
			e_5.SetBinding(ItemsControl.ItemsSourceProperty, e_5_b0);
			ItemsControl e_7 = new ItemsControl();
			e_3.Children.Add(e_7);
			e_7.Name = "e_7";
			e_7.Margin = new Thickness(10f, 10f, 0f, 0f);
			DataTemplate e_7_dt = new DataTemplate(e_7_dtMethod);
			e_7.ItemTemplate = e_7_dt;
			Grid.SetColumn(e_7, 1);
			Grid.SetRow(e_7, 1);
			Binding e_7_b0 = new Binding("GameplayControls");
			e_7_b0.UseGeneratedBindings = true;
			e_7.SetBinding(ItemsControl.ItemsSourceProperty, e_7_b0);
			TextBlock e_9 = new TextBlock();
			e_3.Children.Add(e_9);
			e_9.Name = "e_9";
			e_9.Margin = new Thickness(0f, 30f, 0f, 0f);
			e_9.Text = "When the inventory window is open, use these keyboard controls to manage your items.";
			e_9.TextWrapping = TextWrapping.Wrap;
			Grid.SetRow(e_9, 2);
			Grid.SetColumnSpan(e_9, 2);
			Binding e_9_b0 = new Binding("Font");
			e_9_b0.UseGeneratedBindings = true;
			e_9.SetBinding(TextBlock.FontFamilyProperty, e_9_b0);
			Binding e_9_b1 = new Binding("Foreground");
			e_9_b1.UseGeneratedBindings = true;
			e_9.SetBinding(TextBlock.ForegroundProperty, e_9_b1);
			ItemsControl e_10 = new ItemsControl();
			e_3.Children.Add(e_10);
			e_10.Name = "e_10";
			e_10.Margin = new Thickness(0f, 10f, 0f, 0f);
			DataTemplate e_10_dt = new DataTemplate(e_10_dtMethod);
			e_10.ItemTemplate = e_10_dt;
			Grid.SetColumn(e_10, 0);
			Grid.SetRow(e_10, 3);
			Binding e_10_b0 = new Binding("InventoryControls");
			e_10_b0.UseGeneratedBindings = true;
			e_10.SetBinding(ItemsControl.ItemsSourceProperty, e_10_b0);
			ItemsControl e_12 = new ItemsControl();
			e_3.Children.Add(e_12);
			e_12.Name = "e_12";
			e_12.Margin = new Thickness(10f, 10f, 0f, 0f);
			DataTemplate e_12_dt = new DataTemplate(e_12_dtMethod);
			e_12.ItemTemplate = e_12_dt;
			Grid.SetColumn(e_12, 1);
			Grid.SetRow(e_12, 3);
			Binding e_12_b0 = new Binding("InventoryControls");
			e_12_b0.UseGeneratedBindings = true;
			e_12.SetBinding(ItemsControl.ItemsSourceProperty, e_12_b0);
			Border InstructionsBody = new Border();
			e_0.Children.Add(InstructionsBody);
			InstructionsBody.Name = "InstructionsBody";
			Grid.SetColumn(InstructionsBody, 1);
			Grid.SetRow(InstructionsBody, 1);
			ItemsControl e_14 = new ItemsControl();
			InstructionsBody.Child = e_14;
			e_14.Name = "e_14";
			e_14.Margin = new Thickness(20f, 30f, 20f, 5f);
			DataTemplate e_14_dt = new DataTemplate(e_14_dtMethod);
			e_14.ItemTemplate = e_14_dt;
			Binding e_14_b0 = new Binding("InstructionParagraphs");
			e_14_b0.UseGeneratedBindings = true;
			e_14.SetBinding(ItemsControl.ItemsSourceProperty, e_14_b0);
			return e_0;
		}
		
		private static HelpUI singleton = new HelpUI();
	}
}
