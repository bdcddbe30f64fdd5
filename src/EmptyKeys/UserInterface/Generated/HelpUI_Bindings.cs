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
    namespace HelpUI_Bindings
    {
		[System.CodeDom.Compiler.GeneratedCode("Empty Keys UI Generator", "3.0.0.0")]
		public class HelpWindow_Foreground_PropertyInfo : EmptyKeys.UserInterface.Data.IPropertyInfo
		{
			public Type PropertyType
			{
				get
				{
					return typeof(SolidColorBrush);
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
				 return ((RogueUIData.RogueWindowBase)((RogueUIData.HelpWindow)obj)).Foreground;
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
		public class HelpWindow_Font_PropertyInfo : EmptyKeys.UserInterface.Data.IPropertyInfo
		{
			public Type PropertyType
			{
				get
				{
					return typeof(FontFamily);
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
				 return ((RogueUIData.RogueWindowBase)((RogueUIData.HelpWindow)obj)).Font;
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
		public class HelpWindow_GameplayControls_PropertyInfo : EmptyKeys.UserInterface.Data.IPropertyInfo
		{
			public Type PropertyType
			{
				get
				{
					return typeof(IList<KeyValuePair<string, string>>);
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
				 return ((RogueUIData.HelpWindow)obj).GameplayControls;
			}
			
			public object GetValue(object obj, object[] index)
			{
				 return ((RogueUIData.HelpWindow)obj).GameplayControls[(int)index[0]];
			}
			
			public void SetValue(object obj, object value)
			{
			
			}
			
			public void SetValue(object obj, object value, object[] index)
			{
			
			}
		}
 
		[System.CodeDom.Compiler.GeneratedCode("Empty Keys UI Generator", "3.0.0.0")]
		public class HelpWindow_InventoryControls_PropertyInfo : EmptyKeys.UserInterface.Data.IPropertyInfo
		{
			public Type PropertyType
			{
				get
				{
					return typeof(IList<KeyValuePair<string, string>>);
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
				 return ((RogueUIData.HelpWindow)obj).InventoryControls;
			}
			
			public object GetValue(object obj, object[] index)
			{
				 return ((RogueUIData.HelpWindow)obj).InventoryControls[(int)index[0]];
			}
			
			public void SetValue(object obj, object value)
			{
			
			}
			
			public void SetValue(object obj, object value, object[] index)
			{
			
			}
		}
 
		[System.CodeDom.Compiler.GeneratedCode("Empty Keys UI Generator", "3.0.0.0")]
		public class HelpWindow_InstructionParagraphs_PropertyInfo : EmptyKeys.UserInterface.Data.IPropertyInfo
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
				 return ((RogueUIData.HelpWindow)obj).InstructionParagraphs;
			}
			
			public object GetValue(object obj, object[] index)
			{
				 return ((RogueUIData.HelpWindow)obj).InstructionParagraphs[(int)index[0]];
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
