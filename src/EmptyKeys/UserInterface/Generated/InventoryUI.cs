#pragma warning disable 108 // new keyword hiding
#pragma warning disable 114 // new keyword hiding
namespace EmptyKeys.UserInterface.Generated
{
    using EmptyKeys.UserInterface;
    using EmptyKeys.UserInterface.Controls;
    using EmptyKeys.UserInterface.Data;
    using EmptyKeys.UserInterface.Media;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Empty Keys UI Generator", "3.0.0.0")]
    public sealed class InventoryUI : ResourceDictionary 
    {
        
        public InventoryUI()
        {
            this.InitializeResources();
        }
        
        public static InventoryUI Instance
        {
            get
            {
                return singleton;
            }
        }
        
        private void InitializeResources()
        {
            base.Add(typeof(global::RogueUIData.InventoryWindow), 
                        new DataTemplate(typeof(global::RogueUIData.InventoryWindow), r_0_dtMethod));
            FontManager.Instance.AddFont("Segoe UI", 24F, EmptyKeys.UserInterface.Media.FontStyle.Regular, "Segoe_UI_18_Regular");
            FontManager.Instance.AddFont("Segoe UI", 16F, EmptyKeys.UserInterface.Media.FontStyle.Regular, "Segoe_UI_12_Regular");
            EmptyKeys.UserInterface.Data.GeneratedPropertyInfo.RegisterGeneratedProperty(typeof(global::RogueUIData.InventoryWindow), "Foreground", typeof(EmptyKeys.UserInterface.Generated.InventoryUI_Bindings.InventoryWindow_Foreground_PropertyInfo));
            EmptyKeys.UserInterface.Data.GeneratedPropertyInfo.RegisterGeneratedProperty(typeof(global::RogueUIData.InventoryWindow), "Font", typeof(EmptyKeys.UserInterface.Generated.InventoryUI_Bindings.InventoryWindow_Font_PropertyInfo));
            EmptyKeys.UserInterface.Data.GeneratedPropertyInfo.RegisterGeneratedProperty(typeof(global::RogueUIData.InventoryWindow), "EquippedItems", typeof(EmptyKeys.UserInterface.Generated.InventoryUI_Bindings.InventoryWindow_EquippedItems_PropertyInfo));
            EmptyKeys.UserInterface.Data.GeneratedPropertyInfo.RegisterGeneratedProperty(typeof(global::RogueUIData.InventoryWindow), "UnequippedItems", typeof(EmptyKeys.UserInterface.Generated.InventoryUI_Bindings.InventoryWindow_UnequippedItems_PropertyInfo));
            EmptyKeys.UserInterface.Data.GeneratedPropertyInfo.RegisterGeneratedProperty(typeof(global::RogueUIData.InventoryWindow), "IsItemInfoVisible", typeof(EmptyKeys.UserInterface.Generated.InventoryUI_Bindings.InventoryWindow_IsItemInfoVisible_PropertyInfo));
            EmptyKeys.UserInterface.Data.GeneratedPropertyInfo.RegisterGeneratedProperty(typeof(global::RogueUIData.InventoryWindow), "ItemName", typeof(EmptyKeys.UserInterface.Generated.InventoryUI_Bindings.InventoryWindow_ItemName_PropertyInfo));
            EmptyKeys.UserInterface.Data.GeneratedPropertyInfo.RegisterGeneratedProperty(typeof(global::RogueUIData.InventoryWindow), "ModifiesAttributes", typeof(EmptyKeys.UserInterface.Generated.InventoryUI_Bindings.InventoryWindow_ModifiesAttributes_PropertyInfo));
            EmptyKeys.UserInterface.Data.GeneratedPropertyInfo.RegisterGeneratedProperty(typeof(global::RogueUIData.InventoryWindow), "ItemAttributes", typeof(EmptyKeys.UserInterface.Generated.InventoryUI_Bindings.InventoryWindow_ItemAttributes_PropertyInfo));
            EmptyKeys.UserInterface.Data.GeneratedPropertyInfo.RegisterGeneratedProperty(typeof(global::RogueUIData.InventoryWindow), "ItemDescription", typeof(EmptyKeys.UserInterface.Generated.InventoryUI_Bindings.InventoryWindow_ItemDescription_PropertyInfo));
            EmptyKeys.UserInterface.Data.GeneratedPropertyInfo.RegisterGeneratedProperty(typeof(global::RogueUIData.InventoryWindow), "ItemType", typeof(EmptyKeys.UserInterface.Generated.InventoryUI_Bindings.InventoryWindow_ItemType_PropertyInfo));
            EmptyKeys.UserInterface.Data.GeneratedPropertyInfo.RegisterGeneratedProperty(typeof(global::RogueUIData.InventoryWindow), "ShowItemLevel", typeof(EmptyKeys.UserInterface.Generated.InventoryUI_Bindings.InventoryWindow_ShowItemLevel_PropertyInfo));
            EmptyKeys.UserInterface.Data.GeneratedPropertyInfo.RegisterGeneratedProperty(typeof(global::RogueUIData.InventoryWindow), "ItemLevel", typeof(EmptyKeys.UserInterface.Generated.InventoryUI_Bindings.InventoryWindow_ItemLevel_PropertyInfo));
            EmptyKeys.UserInterface.Data.GeneratedPropertyInfo.RegisterGeneratedProperty(typeof(global::RogueUIData.InventoryWindow), "ItemQuantity", typeof(EmptyKeys.UserInterface.Generated.InventoryUI_Bindings.InventoryWindow_ItemQuantity_PropertyInfo));
            EmptyKeys.UserInterface.Data.GeneratedPropertyInfo.RegisterGeneratedProperty(typeof(global::RogueUIData.InventoryWindow), "ShowItemValue", typeof(EmptyKeys.UserInterface.Generated.InventoryUI_Bindings.InventoryWindow_ShowItemValue_PropertyInfo));
            EmptyKeys.UserInterface.Data.GeneratedPropertyInfo.RegisterGeneratedProperty(typeof(global::RogueUIData.InventoryWindow), "ItemValue", typeof(EmptyKeys.UserInterface.Generated.InventoryUI_Bindings.InventoryWindow_ItemValue_PropertyInfo));
        }
        private static UIElement e_2_iptMethod(UIElement parent)
        {
            global::EmptyKeys.UserInterface.Controls.WrapPanel e_3 = new global::EmptyKeys.UserInterface.Controls.WrapPanel();
            e_3.Parent = parent;
            e_3.Name = "e_3";
            e_3.VerticalAlignment = global::EmptyKeys.UserInterface.VerticalAlignment.Stretch;
            e_3.IsItemsHost = true;
            return e_3;
        }
        
        private static UIElement e_2_dtMethod(UIElement parent)
        {
            global::EmptyKeys.UserInterface.Controls.StackPanel e_4 = new global::EmptyKeys.UserInterface.Controls.StackPanel();
            e_4.Parent = parent;
            e_4.Name = "e_4";
            e_4.Margin = new Thickness(0F,0F,20F,10F);
            global::EmptyKeys.UserInterface.Data.Binding binding_0 = new global::EmptyKeys.UserInterface.Data.Binding("Item");
            e_4.SetBinding(global::EmptyKeys.UserInterface.Controls.StackPanel.DataContextProperty, binding_0);
            global::EmptyKeys.UserInterface.Controls.Border e_5 = new global::EmptyKeys.UserInterface.Controls.Border();
            e_4.Children.Add(e_5);
            e_5.Name = "e_5";
            e_5.BorderThickness = new Thickness(1F,1F,1F,1F);
            global::EmptyKeys.UserInterface.Data.Binding binding_1 = new global::EmptyKeys.UserInterface.Data.Binding("BorderColor");
            e_5.SetBinding(global::EmptyKeys.UserInterface.Controls.Border.BorderBrushProperty, binding_1);
            global::EmptyKeys.UserInterface.Controls.Image e_6 = new global::EmptyKeys.UserInterface.Controls.Image();
            e_5.Child = e_6;
            e_6.Name = "e_6";
            e_6.Margin = new Thickness(10F,10F,10F,10F);
            global::EmptyKeys.UserInterface.Data.Binding binding_2 = new global::EmptyKeys.UserInterface.Data.Binding("Width");
            e_6.SetBinding(global::EmptyKeys.UserInterface.Controls.Image.WidthProperty, binding_2);
            global::EmptyKeys.UserInterface.Data.Binding binding_3 = new global::EmptyKeys.UserInterface.Data.Binding("Height");
            e_6.SetBinding(global::EmptyKeys.UserInterface.Controls.Image.HeightProperty, binding_3);
            global::EmptyKeys.UserInterface.Data.Binding binding_4 = new global::EmptyKeys.UserInterface.Data.Binding("Image");
            e_6.SetBinding(global::EmptyKeys.UserInterface.Controls.Image.SourceProperty, binding_4);
            global::EmptyKeys.UserInterface.Controls.TextBlock e_7 = new global::EmptyKeys.UserInterface.Controls.TextBlock();
            e_4.Children.Add(e_7);
            e_7.Name = "e_7";
            e_7.Margin = new Thickness(0F,5F,0F,0F);
            e_7.HorizontalAlignment = global::EmptyKeys.UserInterface.HorizontalAlignment.Left;
            e_7.FontSize = 16F;
            global::EmptyKeys.UserInterface.Data.Binding binding_5 = new global::EmptyKeys.UserInterface.Data.Binding("Font");
            e_7.SetBinding(global::EmptyKeys.UserInterface.Controls.TextBlock.FontFamilyProperty, binding_5);
            global::EmptyKeys.UserInterface.Data.Binding binding_6 = new global::EmptyKeys.UserInterface.Data.Binding("Text");
            e_7.SetBinding(global::EmptyKeys.UserInterface.Controls.TextBlock.TextProperty, binding_6);
            return e_4;
        }

        private static UIElement e_9_iptMethod(UIElement parent)
        {
            global::EmptyKeys.UserInterface.Controls.WrapPanel e_10 = new global::EmptyKeys.UserInterface.Controls.WrapPanel();
            e_10.Parent = parent;
            e_10.Name = "e_10";
            e_10.VerticalAlignment = global::EmptyKeys.UserInterface.VerticalAlignment.Stretch;
            e_10.IsItemsHost = true;
            return e_10;
        }
        
        private static UIElement e_9_dtMethod(UIElement parent)
        {
            global::EmptyKeys.UserInterface.Controls.StackPanel e_11 = new global::EmptyKeys.UserInterface.Controls.StackPanel();
            e_11.Parent = parent;
            e_11.Name = "e_11";
            e_11.Margin = new Thickness(0F,0F,16F,16F);
            global::EmptyKeys.UserInterface.Data.Binding binding_0 = new global::EmptyKeys.UserInterface.Data.Binding("Item");
            e_11.SetBinding(global::EmptyKeys.UserInterface.Controls.StackPanel.DataContextProperty, binding_0);
            global::EmptyKeys.UserInterface.Controls.Border e_12 = new global::EmptyKeys.UserInterface.Controls.Border();
            e_11.Children.Add(e_12);
            e_12.Name = "e_12";
            e_12.BorderThickness = new Thickness(1F,1F,1F,1F);
            global::EmptyKeys.UserInterface.Data.Binding binding_1 = new global::EmptyKeys.UserInterface.Data.Binding("BorderColor");
            e_12.SetBinding(global::EmptyKeys.UserInterface.Controls.Border.BorderBrushProperty, binding_1);
            global::EmptyKeys.UserInterface.Controls.Image e_13 = new global::EmptyKeys.UserInterface.Controls.Image();
            e_12.Child = e_13;
            e_13.Name = "e_13";
            e_13.Margin = new Thickness(10F,10F,10F,10F);
            global::EmptyKeys.UserInterface.Data.Binding binding_2 = new global::EmptyKeys.UserInterface.Data.Binding("Width");
            e_13.SetBinding(global::EmptyKeys.UserInterface.Controls.Image.WidthProperty, binding_2);
            global::EmptyKeys.UserInterface.Data.Binding binding_3 = new global::EmptyKeys.UserInterface.Data.Binding("Height");
            e_13.SetBinding(global::EmptyKeys.UserInterface.Controls.Image.HeightProperty, binding_3);
            global::EmptyKeys.UserInterface.Data.Binding binding_4 = new global::EmptyKeys.UserInterface.Data.Binding("Image");
            e_13.SetBinding(global::EmptyKeys.UserInterface.Controls.Image.SourceProperty, binding_4);
            return e_11;
        }

        private static UIElement e_19_dtMethod(UIElement parent)
        {
            global::EmptyKeys.UserInterface.Controls.TextBlock e_20 = new global::EmptyKeys.UserInterface.Controls.TextBlock();
            e_20.Parent = parent;
            e_20.Name = "e_20";
            e_20.TextWrapping = global::EmptyKeys.UserInterface.Controls.TextWrapping.Wrap;
            global::EmptyKeys.UserInterface.Data.Binding binding_0 = new global::EmptyKeys.UserInterface.Data.Binding();
            e_20.SetBinding(global::EmptyKeys.UserInterface.Controls.TextBlock.TextProperty, binding_0);
            return e_20;
        }
        
        private static UIElement r_0_dtMethod(UIElement parent)
        {
            global::EmptyKeys.UserInterface.Controls.Border e_0 = new global::EmptyKeys.UserInterface.Controls.Border();
            e_0.Parent = parent;
            e_0.Name = "e_0";
            e_0.BorderThickness = new Thickness(4F,4F,4F,4F);
            global::EmptyKeys.UserInterface.Data.Binding binding_foreground = new global::EmptyKeys.UserInterface.Data.Binding("Foreground");
            binding_foreground.UseGeneratedBindings = true;
            e_0.SetBinding(global::EmptyKeys.UserInterface.Controls.Border.BorderBrushProperty, binding_foreground);
            global::EmptyKeys.UserInterface.Controls.Grid InventoryPanel = new global::EmptyKeys.UserInterface.Controls.Grid();
            e_0.Child = InventoryPanel;
            InventoryPanel.Name = "InventoryPanel";
            InventoryPanel.Margin = new Thickness(50F,30F,50F,30F);
            global::EmptyKeys.UserInterface.Controls.RowDefinition InventoryPanel_r_c0 = new global::EmptyKeys.UserInterface.Controls.RowDefinition();
            InventoryPanel_r_c0.Height = new GridLength(1F, GridUnitType.Auto);
            InventoryPanel.RowDefinitions.Add(InventoryPanel_r_c0);
            global::EmptyKeys.UserInterface.Controls.RowDefinition InventoryPanel_r_c1 = new global::EmptyKeys.UserInterface.Controls.RowDefinition();
            InventoryPanel.RowDefinitions.Add(InventoryPanel_r_c1);
            global::EmptyKeys.UserInterface.Controls.RowDefinition InventoryPanel_r_c2 = new global::EmptyKeys.UserInterface.Controls.RowDefinition();
            InventoryPanel_r_c2.Height = new GridLength(1F, GridUnitType.Auto);
            InventoryPanel.RowDefinitions.Add(InventoryPanel_r_c2);
            global::EmptyKeys.UserInterface.Controls.ColumnDefinition InventoryPanel_c_c0 = new global::EmptyKeys.UserInterface.Controls.ColumnDefinition();
            InventoryPanel_c_c0.Width = new GridLength(215F, GridUnitType.Pixel);
            InventoryPanel.ColumnDefinitions.Add(InventoryPanel_c_c0);
            global::EmptyKeys.UserInterface.Controls.ColumnDefinition InventoryPanel_c_c1 = new global::EmptyKeys.UserInterface.Controls.ColumnDefinition();
            InventoryPanel_c_c1.Width = new GridLength(20F, GridUnitType.Pixel);
            InventoryPanel.ColumnDefinitions.Add(InventoryPanel_c_c1);
            global::EmptyKeys.UserInterface.Controls.ColumnDefinition InventoryPanel_c_c2 = new global::EmptyKeys.UserInterface.Controls.ColumnDefinition();
            InventoryPanel_c_c2.Width = new GridLength(355F, GridUnitType.Pixel);
            InventoryPanel.ColumnDefinitions.Add(InventoryPanel_c_c2);
            global::EmptyKeys.UserInterface.Controls.ColumnDefinition InventoryPanel_c_c3 = new global::EmptyKeys.UserInterface.Controls.ColumnDefinition();
            InventoryPanel_c_c3.Width = new GridLength(20F, GridUnitType.Pixel);
            InventoryPanel.ColumnDefinitions.Add(InventoryPanel_c_c3);
            global::EmptyKeys.UserInterface.Controls.ColumnDefinition InventoryPanel_c_c4 = new global::EmptyKeys.UserInterface.Controls.ColumnDefinition();
            InventoryPanel.ColumnDefinitions.Add(InventoryPanel_c_c4);
            global::EmptyKeys.UserInterface.Controls.TextBlock e_1 = new global::EmptyKeys.UserInterface.Controls.TextBlock();
            InventoryPanel.Children.Add(e_1);
            e_1.Name = "e_1";
            e_1.HorizontalAlignment = global::EmptyKeys.UserInterface.HorizontalAlignment.Center;
            e_1.Text = "Equipped";
            e_1.FontSize = 24F;
            global::EmptyKeys.UserInterface.Controls.Grid.SetColumn(e_1, 0);
            global::EmptyKeys.UserInterface.Controls.Grid.SetRow(e_1, 0);
            global::EmptyKeys.UserInterface.Data.Binding binding_0 = new global::EmptyKeys.UserInterface.Data.Binding("Font");
            binding_0.UseGeneratedBindings = true;
            e_1.SetBinding(global::EmptyKeys.UserInterface.Controls.TextBlock.FontFamilyProperty, binding_0);
            global::EmptyKeys.UserInterface.Controls.ItemsControl e_2 = new global::EmptyKeys.UserInterface.Controls.ItemsControl();
            InventoryPanel.Children.Add(e_2);
            e_2.Name = "e_2";
            e_2.Margin = new Thickness(0F,20F,0F,0F);
            global::EmptyKeys.UserInterface.Controls.ControlTemplate template_0 = new global::EmptyKeys.UserInterface.Controls.ControlTemplate(e_2_iptMethod);
            e_2.ItemsPanel = template_0;
            e_2.ItemTemplate = new DataTemplate(e_2_dtMethod);
            global::EmptyKeys.UserInterface.Controls.Grid.SetColumn(e_2, 0);
            global::EmptyKeys.UserInterface.Controls.Grid.SetRow(e_2, 1);
            global::EmptyKeys.UserInterface.Data.Binding binding_1 = new global::EmptyKeys.UserInterface.Data.Binding("EquippedItems");
            binding_1.UseGeneratedBindings = true;
            e_2.SetBinding(global::EmptyKeys.UserInterface.Controls.ItemsControl.ItemsSourceProperty, binding_1);
            global::EmptyKeys.UserInterface.Controls.TextBlock e_8 = new global::EmptyKeys.UserInterface.Controls.TextBlock();
            InventoryPanel.Children.Add(e_8);
            e_8.Name = "e_8";
            e_8.HorizontalAlignment = global::EmptyKeys.UserInterface.HorizontalAlignment.Center;
            e_8.Text = "Unequipped";
            e_8.FontSize = 24F;
            global::EmptyKeys.UserInterface.Controls.Grid.SetColumn(e_8, 2);
            global::EmptyKeys.UserInterface.Controls.Grid.SetRow(e_8, 0);
            global::EmptyKeys.UserInterface.Data.Binding binding_2 = new global::EmptyKeys.UserInterface.Data.Binding("Font");
            binding_2.UseGeneratedBindings = true;
            e_8.SetBinding(global::EmptyKeys.UserInterface.Controls.TextBlock.FontFamilyProperty, binding_2);
            global::EmptyKeys.UserInterface.Controls.ItemsControl e_9 = new global::EmptyKeys.UserInterface.Controls.ItemsControl();
            InventoryPanel.Children.Add(e_9);
            e_9.Name = "e_9";
            e_9.Margin = new Thickness(0F,20F,0F,0F);
            global::EmptyKeys.UserInterface.Controls.ControlTemplate template_1 = new global::EmptyKeys.UserInterface.Controls.ControlTemplate(e_9_iptMethod);
            e_9.ItemsPanel = template_1;
            e_9.ItemTemplate = new DataTemplate(e_9_dtMethod);
            global::EmptyKeys.UserInterface.Controls.Grid.SetColumn(e_9, 2);
            global::EmptyKeys.UserInterface.Controls.Grid.SetRow(e_9, 1);
            global::EmptyKeys.UserInterface.Data.Binding binding_3 = new global::EmptyKeys.UserInterface.Data.Binding("UnequippedItems");
            binding_3.UseGeneratedBindings = true;
            e_9.SetBinding(global::EmptyKeys.UserInterface.Controls.ItemsControl.ItemsSourceProperty, binding_3);
            global::EmptyKeys.UserInterface.Controls.TextBlock e_14 = new global::EmptyKeys.UserInterface.Controls.TextBlock();
            InventoryPanel.Children.Add(e_14);
            e_14.Name = "e_14";
            e_14.HorizontalAlignment = global::EmptyKeys.UserInterface.HorizontalAlignment.Center;
            e_14.Text = "Selected Item";
            e_14.FontSize = 24F;
            global::EmptyKeys.UserInterface.Controls.Grid.SetColumn(e_14, 4);
            global::EmptyKeys.UserInterface.Controls.Grid.SetRow(e_14, 0);
            global::EmptyKeys.UserInterface.Data.Binding binding_4 = new global::EmptyKeys.UserInterface.Data.Binding("Font");
            binding_4.UseGeneratedBindings = true;
            e_14.SetBinding(global::EmptyKeys.UserInterface.Controls.TextBlock.FontFamilyProperty, binding_4);
            global::EmptyKeys.UserInterface.Controls.StackPanel e_15 = new global::EmptyKeys.UserInterface.Controls.StackPanel();
            InventoryPanel.Children.Add(e_15);
            e_15.Name = "e_15";
            e_15.Margin = new Thickness(0F,20F,0F,0F);
            e_15.VerticalAlignment = global::EmptyKeys.UserInterface.VerticalAlignment.Stretch;
            global::EmptyKeys.UserInterface.Controls.Grid.SetColumn(e_15, 4);
            global::EmptyKeys.UserInterface.Controls.Grid.SetRow(e_15, 1);
            global::EmptyKeys.UserInterface.Data.Binding binding_5 = new global::EmptyKeys.UserInterface.Data.Binding("IsItemInfoVisible");
            binding_5.UseGeneratedBindings = true;
            e_15.SetBinding(global::EmptyKeys.UserInterface.Controls.StackPanel.VisibilityProperty, binding_5);
            global::EmptyKeys.UserInterface.Controls.TextBlock e_16 = new global::EmptyKeys.UserInterface.Controls.TextBlock();
            e_15.Children.Add(e_16);
            e_16.Name = "e_16";
            e_16.Text = "Name:";
            global::EmptyKeys.UserInterface.Controls.TextBlock e_17 = new global::EmptyKeys.UserInterface.Controls.TextBlock();
            e_15.Children.Add(e_17);
            e_17.Name = "e_17";
            e_17.TextWrapping = global::EmptyKeys.UserInterface.Controls.TextWrapping.Wrap;
            global::EmptyKeys.UserInterface.Data.Binding binding_6 = new global::EmptyKeys.UserInterface.Data.Binding("ItemName");
            binding_6.UseGeneratedBindings = true;
            e_17.SetBinding(global::EmptyKeys.UserInterface.Controls.TextBlock.TextProperty, binding_6);
            global::EmptyKeys.UserInterface.Controls.TextBlock e_18 = new global::EmptyKeys.UserInterface.Controls.TextBlock();
            e_15.Children.Add(e_18);
            e_18.Name = "e_18";
            e_18.Margin = new Thickness(0F,20F,0F,0F);
            e_18.Text = "Attributes:";
            global::EmptyKeys.UserInterface.Data.Binding binding_7 = new global::EmptyKeys.UserInterface.Data.Binding("ModifiesAttributes");
            binding_7.UseGeneratedBindings = true;
            e_18.SetBinding(global::EmptyKeys.UserInterface.Controls.TextBlock.VisibilityProperty, binding_7);
            global::EmptyKeys.UserInterface.Controls.ItemsControl e_19 = new global::EmptyKeys.UserInterface.Controls.ItemsControl();
            e_15.Children.Add(e_19);
            e_19.Name = "e_19";
            e_19.ItemTemplate = new DataTemplate(e_19_dtMethod);
            global::EmptyKeys.UserInterface.Data.Binding binding_8 = new global::EmptyKeys.UserInterface.Data.Binding("ModifiesAttributes");
            binding_8.UseGeneratedBindings = true;
            e_19.SetBinding(global::EmptyKeys.UserInterface.Controls.ItemsControl.VisibilityProperty, binding_8);
            global::EmptyKeys.UserInterface.Data.Binding binding_9 = new global::EmptyKeys.UserInterface.Data.Binding("ItemAttributes");
            binding_9.UseGeneratedBindings = true;
            e_19.SetBinding(global::EmptyKeys.UserInterface.Controls.ItemsControl.ItemsSourceProperty, binding_9);
            global::EmptyKeys.UserInterface.Controls.TextBlock e_21 = new global::EmptyKeys.UserInterface.Controls.TextBlock();
            e_15.Children.Add(e_21);
            e_21.Name = "e_21";
            e_21.Margin = new Thickness(0F,20F,0F,0F);
            e_21.Text = "Description:";
            global::EmptyKeys.UserInterface.Controls.TextBlock e_22 = new global::EmptyKeys.UserInterface.Controls.TextBlock();
            e_15.Children.Add(e_22);
            e_22.Name = "e_22";
            e_22.TextWrapping = global::EmptyKeys.UserInterface.Controls.TextWrapping.Wrap;
            global::EmptyKeys.UserInterface.Data.Binding binding_10 = new global::EmptyKeys.UserInterface.Data.Binding("ItemDescription");
            binding_10.UseGeneratedBindings = true;
            e_22.SetBinding(global::EmptyKeys.UserInterface.Controls.TextBlock.TextProperty, binding_10);
            global::EmptyKeys.UserInterface.Controls.TextBlock e_23 = new global::EmptyKeys.UserInterface.Controls.TextBlock();
            e_15.Children.Add(e_23);
            e_23.Name = "e_23";
            e_23.Margin = new Thickness(0F,20F,0F,0F);
            e_23.Text = "Type:";
            global::EmptyKeys.UserInterface.Controls.TextBlock e_24 = new global::EmptyKeys.UserInterface.Controls.TextBlock();
            e_15.Children.Add(e_24);
            e_24.Name = "e_24";
            e_24.TextWrapping = global::EmptyKeys.UserInterface.Controls.TextWrapping.Wrap;
            global::EmptyKeys.UserInterface.Data.Binding binding_11 = new global::EmptyKeys.UserInterface.Data.Binding("ItemType");
            binding_11.UseGeneratedBindings = true;
            e_24.SetBinding(global::EmptyKeys.UserInterface.Controls.TextBlock.TextProperty, binding_11);
            global::EmptyKeys.UserInterface.Controls.TextBlock e_25 = new global::EmptyKeys.UserInterface.Controls.TextBlock();
            e_15.Children.Add(e_25);
            e_25.Name = "e_25";
            e_25.Margin = new Thickness(0F,20F,0F,0F);
            e_25.Text = "Level:";
            global::EmptyKeys.UserInterface.Data.Binding binding_12 = new global::EmptyKeys.UserInterface.Data.Binding("ShowItemLevel");
            binding_12.UseGeneratedBindings = true;
            e_25.SetBinding(global::EmptyKeys.UserInterface.Controls.TextBlock.VisibilityProperty, binding_12);
            global::EmptyKeys.UserInterface.Controls.TextBlock e_26 = new global::EmptyKeys.UserInterface.Controls.TextBlock();
            e_15.Children.Add(e_26);
            e_26.Name = "e_26";
            e_26.TextWrapping = global::EmptyKeys.UserInterface.Controls.TextWrapping.Wrap;
            global::EmptyKeys.UserInterface.Data.Binding binding_13 = new global::EmptyKeys.UserInterface.Data.Binding("ShowItemLevel");
            binding_13.UseGeneratedBindings = true;
            e_26.SetBinding(global::EmptyKeys.UserInterface.Controls.TextBlock.VisibilityProperty, binding_13);
            global::EmptyKeys.UserInterface.Data.Binding binding_14 = new global::EmptyKeys.UserInterface.Data.Binding("ItemLevel");
            binding_14.UseGeneratedBindings = true;
            e_26.SetBinding(global::EmptyKeys.UserInterface.Controls.TextBlock.TextProperty, binding_14);
            global::EmptyKeys.UserInterface.Controls.TextBlock e_27 = new global::EmptyKeys.UserInterface.Controls.TextBlock();
            e_15.Children.Add(e_27);
            e_27.Name = "e_27";
            e_27.Margin = new Thickness(0F,20F,0F,0F);
            e_27.Text = "Quantity:";
            global::EmptyKeys.UserInterface.Controls.TextBlock e_28 = new global::EmptyKeys.UserInterface.Controls.TextBlock();
            e_15.Children.Add(e_28);
            e_28.Name = "e_28";
            e_28.TextWrapping = global::EmptyKeys.UserInterface.Controls.TextWrapping.Wrap;
            global::EmptyKeys.UserInterface.Data.Binding binding_15 = new global::EmptyKeys.UserInterface.Data.Binding("ItemQuantity");
            binding_15.UseGeneratedBindings = true;
            e_28.SetBinding(global::EmptyKeys.UserInterface.Controls.TextBlock.TextProperty, binding_15);
            global::EmptyKeys.UserInterface.Controls.TextBlock e_29 = new global::EmptyKeys.UserInterface.Controls.TextBlock();
            e_15.Children.Add(e_29);
            e_29.Name = "e_29";
            e_29.Margin = new Thickness(0F,20F,0F,0F);
            e_29.Text = "Value:";
            global::EmptyKeys.UserInterface.Data.Binding binding_16 = new global::EmptyKeys.UserInterface.Data.Binding("ShowItemValue");
            binding_16.UseGeneratedBindings = true;
            e_29.SetBinding(global::EmptyKeys.UserInterface.Controls.TextBlock.VisibilityProperty, binding_16);
            global::EmptyKeys.UserInterface.Controls.TextBlock e_30 = new global::EmptyKeys.UserInterface.Controls.TextBlock();
            e_15.Children.Add(e_30);
            e_30.Name = "e_30";
            e_30.TextWrapping = global::EmptyKeys.UserInterface.Controls.TextWrapping.Wrap;
            global::EmptyKeys.UserInterface.Data.Binding binding_17 = new global::EmptyKeys.UserInterface.Data.Binding("ShowItemValue");
            binding_17.UseGeneratedBindings = true;
            e_30.SetBinding(global::EmptyKeys.UserInterface.Controls.TextBlock.VisibilityProperty, binding_17);
            global::EmptyKeys.UserInterface.Data.Binding binding_18 = new global::EmptyKeys.UserInterface.Data.Binding("ItemValue");
            binding_18.UseGeneratedBindings = true;
            e_30.SetBinding(global::EmptyKeys.UserInterface.Controls.TextBlock.TextProperty, binding_18);
            global::EmptyKeys.UserInterface.Controls.TextBlock e_31 = new global::EmptyKeys.UserInterface.Controls.TextBlock();
            InventoryPanel.Children.Add(e_31);
            e_31.Name = "e_31";
            e_31.Text = "(arrow keys to select) : (e)quip/un(e)quip : (d)rop";
            e_31.FontSize = 16F;
            global::EmptyKeys.UserInterface.Controls.Grid.SetRow(e_31, 2);
            global::EmptyKeys.UserInterface.Controls.Grid.SetColumnSpan(e_31, 3);
            global::EmptyKeys.UserInterface.Data.Binding binding_19 = new global::EmptyKeys.UserInterface.Data.Binding("Font");
            binding_19.UseGeneratedBindings = true;
            e_31.SetBinding(global::EmptyKeys.UserInterface.Controls.TextBlock.FontFamilyProperty, binding_19);
            return e_0;
        }
        
        private static InventoryUI singleton = new InventoryUI();
    }
}
#pragma warning restore 108
#pragma warning restore 114
