#pragma warning disable 169
#pragma warning disable 219
#pragma warning disable 414
#pragma warning disable 649
#pragma warning disable 1591

using EmptyKeys.UserInterface.Interface;
using EmptyKeys.UserInterface.Media;
using EmptyKeys.UserInterface.Media.Animation;
using EmptyKeys.UserInterface.Input;
using EmptyKeys.UserInterface.Media.Effects;
using EmptyKeys.UserInterface.Shapes;
using EmptyKeys.UserInterface.Controls;
using EmptyKeys.UserInterface.Controls.Primitives;
using EmptyKeys.UserInterface.Charts;
using EmptyKeys.UserInterface;
using System;
using System.Collections;
using System.Collections.Generic;
using EmptyKeys.UserInterface.Data;
using EmptyKeys.UserInterface.Generated;

namespace EmptyKeys.UserInterface.Generated
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Empty Keys UI Generator", "3.0.0.0")]
    public sealed class WindowResources : ResourceDictionary
    {
        public WindowResources()
        {
            InitializeResources();
        }
        
        public static WindowResources Instance
        {
            get
            {
                return singleton;
            }
        }
        
        private void InitializeResources()
        {
        // Creating Style
        Style s_0 = new Style(typeof(EmptyKeys.UserInterface.Controls.HeaderedContentControl));
        
        // Creating ControlTemplate - Target Type: HeaderedContentControl
        System.Func<UIElement, UIElement> r_0_ct = new System.Func<UIElement, UIElement>(r_0_s_S_0_ctMethod);
        EmptyKeys.UserInterface.Controls.ControlTemplate r_0_value = new EmptyKeys.UserInterface.Controls.ControlTemplate(typeof(EmptyKeys.UserInterface.Controls.HeaderedContentControl), r_0_ct);
        
        // Creating Setter
        Setter r_0 = new Setter(EmptyKeys.UserInterface.Controls.Control.TemplateProperty, r_0_value);
        s_0.Setters.Add(r_0);
        this.Add("BorderPanelStyle", s_0);
        
        // Creating ControlTemplate
        EmptyKeys.UserInterface.Controls.ControlTemplate r_1_0 = new EmptyKeys.UserInterface.Controls.ControlTemplate(new System.Func<UIElement, UIElement>(r_1_ctMethod));
        this.Add("BorderWindowTemplate", r_1_0);
        
        // Creating DataTemplate
        System.Func<UIElement, UIElement> r_2_dt = new System.Func<UIElement, UIElement>(r_2_dtMethod);
        this.Add(typeof(RogueUIData.InfoWindow), new DataTemplate(typeof(RogueUIData.InfoWindow), r_2_dt));
        
        // Registering Generated Property
        EmptyKeys.UserInterface.Data.GeneratedPropertyInfo.RegisterGeneratedProperty(typeof(RogueUIData.InfoWindow), "Margin", typeof(EmptyKeys.UserInterface.Generated.WindowResources_Bindings.InfoWindow_Margin_PropertyInfo));
        
        // Registering Generated Property
        EmptyKeys.UserInterface.Data.GeneratedPropertyInfo.RegisterGeneratedProperty(typeof(RogueUIData.InfoWindow), "Lines", typeof(EmptyKeys.UserInterface.Generated.WindowResources_Bindings.InfoWindow_Lines_PropertyInfo));
        
        }
        
        private static UIElement r_0_s_S_0_ctMethod(UIElement parent)
        {
                // Creating Border
                EmptyKeys.UserInterface.Controls.Border e_0 = new EmptyKeys.UserInterface.Controls.Border();
                e_0.Parent = parent;
                e_0.Name = "e_0";
                e_0.BorderThickness = new Thickness(2.0f, 2.0f, 2.0f, 2.0f);
                
                // Creating Binding
                EmptyKeys.UserInterface.Data.Binding e_0_b_1 = new EmptyKeys.UserInterface.Data.Binding("BorderBrush");
                e_0_b_1.Source = parent;
                e_0.SetBinding(EmptyKeys.UserInterface.Controls.Control.BorderBrushProperty, e_0_b_1);
                
                // Creating Binding - 
                EmptyKeys.UserInterface.Data.Binding e_0_b_2 = new EmptyKeys.UserInterface.Data.Binding("Background");
                e_0_b_2.Source = parent;
                e_0.SetBinding(EmptyKeys.UserInterface.Controls.Control.BackgroundProperty, e_0_b_2);
                
                // Creating Grid
                EmptyKeys.UserInterface.Controls.Grid e_1 = new EmptyKeys.UserInterface.Controls.Grid();
                e_0.Child = e_1;
                e_1.Name = "e_1";
                // Creating RowDefinition
                EmptyKeys.UserInterface.Controls.RowDefinition e_1_rd_0 = new EmptyKeys.UserInterface.Controls.RowDefinition();
                e_1_rd_0.Height = new GridLength(1.0f, GridUnitType.Auto);
                e_1.RowDefinitions.Add(e_1_rd_0);
        
                // Creating RowDefinition
                EmptyKeys.UserInterface.Controls.RowDefinition e_1_rd_1 = new EmptyKeys.UserInterface.Controls.RowDefinition();
                e_1.RowDefinitions.Add(e_1_rd_1);
        
                // Creating Border
                EmptyKeys.UserInterface.Controls.Border e_2 = new EmptyKeys.UserInterface.Controls.Border();
                e_1.Children.Add(e_2);
                e_2.Name = "e_2";
                e_2.Background = new EmptyKeys.UserInterface.Media.SolidColorBrush(new EmptyKeys.UserInterface.Media.ColorW(255, 255, 255, 0));
                e_2.BorderThickness = new Thickness(0.0f, 0.0f, 0.0f, 2.0f);
                
                // Creating Binding
                EmptyKeys.UserInterface.Data.Binding e_2_b_3 = new EmptyKeys.UserInterface.Data.Binding("BorderBrush");
                e_2_b_3.Source = parent;
                e_2.SetBinding(EmptyKeys.UserInterface.Controls.Control.BorderBrushProperty, e_2_b_3);
                
                // Creating ContentPresenter
                EmptyKeys.UserInterface.Controls.ContentPresenter e_3 = new EmptyKeys.UserInterface.Controls.ContentPresenter();
                e_2.Child = e_3;
                e_3.Name = "e_3";
                e_3.HorizontalAlignment = EmptyKeys.UserInterface.HorizontalAlignment.Left;
                EmptyKeys.UserInterface.Controls.Grid.SetRow(e_3, 0);
                
                // Creating Binding - 
                EmptyKeys.UserInterface.Data.Binding e_3_b_4 = new EmptyKeys.UserInterface.Data.Binding("Header");
                e_3_b_4.Source = parent;
                e_3.SetBinding(EmptyKeys.UserInterface.Controls.ContentPresenter.ContentProperty, e_3_b_4);
                
                // Creating ContentPresenter
                EmptyKeys.UserInterface.Controls.ContentPresenter e_4 = new EmptyKeys.UserInterface.Controls.ContentPresenter();
                e_1.Children.Add(e_4);
                e_4.Name = "e_4";
                e_4.Margin = new Thickness(20.0f, 20.0f, 20.0f, 20.0f);
                EmptyKeys.UserInterface.Controls.Grid.SetRow(e_4, 1);
                
                // Creating Binding - 
                EmptyKeys.UserInterface.Data.Binding e_4_b_5 = new EmptyKeys.UserInterface.Data.Binding("Content");
                e_4_b_5.Source = parent;
                e_4.SetBinding(EmptyKeys.UserInterface.Controls.ContentPresenter.ContentProperty, e_4_b_5);
        
                return e_0;
        }
        
        private static UIElement r_1_ctMethod(UIElement parent)
        {
                // Creating Border
                EmptyKeys.UserInterface.Controls.Border e_5 = new EmptyKeys.UserInterface.Controls.Border();
                e_5.Parent = parent;
                e_5.Name = "e_5";
                
                // Creating Binding
                EmptyKeys.UserInterface.Data.Binding e_5_b_6 = new EmptyKeys.UserInterface.Data.Binding("Background");
                e_5.SetBinding(EmptyKeys.UserInterface.Controls.Control.BackgroundProperty, e_5_b_6);
                
                // Creating Border - 
                EmptyKeys.UserInterface.Controls.Border e_6 = new EmptyKeys.UserInterface.Controls.Border();
                e_5.Child = e_6;
                e_6.Name = "e_6";
                e_6.BorderBrush = new EmptyKeys.UserInterface.Media.SolidColorBrush(new EmptyKeys.UserInterface.Media.ColorW(255, 255, 255, 255));
                
                // Creating Binding
                EmptyKeys.UserInterface.Data.Binding e_6_b_7 = new EmptyKeys.UserInterface.Data.Binding("Margin");
                e_6.SetBinding(EmptyKeys.UserInterface.Controls.Control.MarginProperty, e_6_b_7);
                
                // Creating Binding - 
                EmptyKeys.UserInterface.Data.Binding e_6_b_8 = new EmptyKeys.UserInterface.Data.Binding("BorderThickness");
                e_6.SetBinding(EmptyKeys.UserInterface.Controls.Control.BorderThicknessProperty, e_6_b_8);
                
                // Creating ContentPresenter
                EmptyKeys.UserInterface.Controls.ContentPresenter e_7 = new EmptyKeys.UserInterface.Controls.ContentPresenter();
                e_6.Child = e_7;
                e_7.Name = "e_7";
                
                // Creating Binding - 
                EmptyKeys.UserInterface.Data.Binding e_7_b_9 = new EmptyKeys.UserInterface.Data.Binding();
                e_7.SetBinding(EmptyKeys.UserInterface.Controls.ContentPresenter.ContentProperty, e_7_b_9);
        
                return e_5;
        }
        
        private static UIElement e_8_dtMethod(UIElement parent)
        {
                // Creating TextBlock
                EmptyKeys.UserInterface.Controls.TextBlock e_9 = new EmptyKeys.UserInterface.Controls.TextBlock();
                e_9.Parent = parent;
                e_9.Name = "e_9";
                
                // Creating Binding
                EmptyKeys.UserInterface.Data.Binding e_9_b_0 = new EmptyKeys.UserInterface.Data.Binding();
                e_9.SetBinding(EmptyKeys.UserInterface.Controls.TextBlock.TextProperty, e_9_b_0);
        
                return e_9;
        }
        
        private static UIElement r_2_dtMethod(UIElement parent)
        {
                // Creating ItemsControl
                EmptyKeys.UserInterface.Controls.ItemsControl e_8 = new EmptyKeys.UserInterface.Controls.ItemsControl();
                e_8.Parent = parent;
                e_8.Name = "e_8";
                e_8.HorizontalAlignment = EmptyKeys.UserInterface.HorizontalAlignment.Left;
                e_8.VerticalAlignment = EmptyKeys.UserInterface.VerticalAlignment.Center;
                
                // Creating DataTemplate
                System.Func<UIElement, UIElement> e_8_dt = new System.Func<UIElement, UIElement>(e_8_dtMethod);
                e_8.ItemTemplate = new DataTemplate(e_8_dt);
                
                // Creating Binding
                EmptyKeys.UserInterface.Data.Binding e_8_b_1 = new EmptyKeys.UserInterface.Data.Binding("Margin");
                e_8_b_1.UseGeneratedBindings = true;
                e_8.SetBinding(EmptyKeys.UserInterface.Controls.Control.MarginProperty, e_8_b_1);
                
                // Creating Binding - 
                EmptyKeys.UserInterface.Data.Binding e_8_b_2 = new EmptyKeys.UserInterface.Data.Binding("Lines");
                e_8_b_2.UseGeneratedBindings = true;
                e_8.SetBinding(EmptyKeys.UserInterface.Controls.ItemsControl.ItemsSourceProperty, e_8_b_2);
        
                return e_8;
        }

        private static WindowResources singleton = new WindowResources();
    }
    
    namespace WindowResources_Bindings
    {
		[System.CodeDom.Compiler.GeneratedCode("Empty Keys UI Generator", "3.0.0.0")]
		public class InfoWindow_Margin_PropertyInfo : EmptyKeys.UserInterface.Data.IPropertyInfo
		{
			public Type PropertyType
			{
				get
				{
					return typeof(Thickness);
				}
			}
			
			public bool IsResolved
			{
				get
				{
					return true;
				}
			}
			
			public object GetValue(object obj)
			{
				 return ((RogueUIData.RogueWindowBase)((RogueUIData.InfoWindow)obj)).Margin;
			}
			
			public object GetValue(object obj, object[] index)
			{
				return null;
			}
			
			public void SetValue(object obj, object value)
			{
			
			}
			
			public void SetValue(object obj, object value, object[] index)
			{
			
			}
		}
 
		[System.CodeDom.Compiler.GeneratedCode("Empty Keys UI Generator", "3.0.0.0")]
		public class InfoWindow_Lines_PropertyInfo : EmptyKeys.UserInterface.Data.IPropertyInfo
		{
			public Type PropertyType
			{
				get
				{
					return typeof(IList<string>);
				}
			}
			
			public bool IsResolved
			{
				get
				{
					return true;
				}
			}
			
			public object GetValue(object obj)
			{
				 return ((RogueUIData.InfoWindow)obj).Lines;
			}
			
			public object GetValue(object obj, object[] index)
			{
				 return ((RogueUIData.InfoWindow)obj).Lines[(System.Int32)index[0]];
			}
			
			public void SetValue(object obj, object value)
			{
			
			}
			
			public void SetValue(object obj, object value, object[] index)
			{
			
			}
		}
     }
}
