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
using EmptyKeys.UserInterface.Data;
using EmptyKeys.UserInterface.Generated;

namespace EmptyKeys.UserInterface.Generated
{
    namespace InventoryUI_Bindings
    {
		[System.CodeDom.Compiler.GeneratedCode("Empty Keys UI Generator", "3.0.0.0")]
		public class InventoryWindow_Foreground_PropertyInfo : EmptyKeys.UserInterface.Data.IPropertyInfo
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
				 return ((RogueUIData.RogueWindowBase)((RogueUIData.InventoryWindow)obj)).Foreground;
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
		public class InventoryWindow_Font_PropertyInfo : EmptyKeys.UserInterface.Data.IPropertyInfo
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
				 return ((RogueUIData.RogueWindowBase)((RogueUIData.InventoryWindow)obj)).Font;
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
		public class InventoryWindow_EquippedItems_PropertyInfo : EmptyKeys.UserInterface.Data.IPropertyInfo
		{
			public Type PropertyType
			{
				get
				{
					return typeof(System.Collections.ObjectModel.ObservableCollection<RogueUIData.SelectionItemVM>);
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
				 return ((RogueUIData.InventoryWindow)obj).EquippedItems;
			}
			
			public object GetValue(object obj, object[] index)
			{
				 return ((RogueUIData.InventoryWindow)obj).EquippedItems[(System.Int32)index[0]];
			}
			
			public void SetValue(object obj, object value)
			{
			
			}
			
			public void SetValue(object obj, object value, object[] index)
			{
			
			}
		}
 
		[System.CodeDom.Compiler.GeneratedCode("Empty Keys UI Generator", "3.0.0.0")]
		public class InventoryWindow_UnequippedItems_PropertyInfo : EmptyKeys.UserInterface.Data.IPropertyInfo
		{
			public Type PropertyType
			{
				get
				{
					return typeof(System.Collections.ObjectModel.ObservableCollection<RogueUIData.SelectionItemVM>);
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
				 return ((RogueUIData.InventoryWindow)obj).UnequippedItems;
			}
			
			public object GetValue(object obj, object[] index)
			{
				 return ((RogueUIData.InventoryWindow)obj).UnequippedItems[(System.Int32)index[0]];
			}
			
			public void SetValue(object obj, object value)
			{
			
			}
			
			public void SetValue(object obj, object value, object[] index)
			{
			
			}
		}
 
		[System.CodeDom.Compiler.GeneratedCode("Empty Keys UI Generator", "3.0.0.0")]
		public class InventoryWindow_IsItemInfoVisible_PropertyInfo : EmptyKeys.UserInterface.Data.IPropertyInfo
		{
			public Type PropertyType
			{
				get
				{
					return typeof(bool);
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
				 return ((RogueUIData.InventoryWindow)obj).IsItemInfoVisible;
			}
			
			public object GetValue(object obj, object[] index)
			{
				return null;
			}
			
			public void SetValue(object obj, object value)
			{
			    ((RogueUIData.InventoryWindow)obj).IsItemInfoVisible = (bool)value;
			}
			
			public void SetValue(object obj, object value, object[] index)
			{
			
			}
		}
 
		[System.CodeDom.Compiler.GeneratedCode("Empty Keys UI Generator", "3.0.0.0")]
		public class InventoryWindow_ItemName_PropertyInfo : EmptyKeys.UserInterface.Data.IPropertyInfo
		{
			public Type PropertyType
			{
				get
				{
					return typeof(string);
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
				 return ((RogueUIData.InventoryWindow)obj).ItemName;
			}
			
			public object GetValue(object obj, object[] index)
			{
				return null;
			}
			
			public void SetValue(object obj, object value)
			{
			    ((RogueUIData.InventoryWindow)obj).ItemName = (string)value;
			}
			
			public void SetValue(object obj, object value, object[] index)
			{
			
			}
		}
 
		[System.CodeDom.Compiler.GeneratedCode("Empty Keys UI Generator", "3.0.0.0")]
		public class InventoryWindow_ModifiesAttributes_PropertyInfo : EmptyKeys.UserInterface.Data.IPropertyInfo
		{
			public Type PropertyType
			{
				get
				{
					return typeof(bool);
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
				 return ((RogueUIData.InventoryWindow)obj).ModifiesAttributes;
			}
			
			public object GetValue(object obj, object[] index)
			{
				return null;
			}
			
			public void SetValue(object obj, object value)
			{
			    ((RogueUIData.InventoryWindow)obj).ModifiesAttributes = (bool)value;
			}
			
			public void SetValue(object obj, object value, object[] index)
			{
			
			}
		}
 
		[System.CodeDom.Compiler.GeneratedCode("Empty Keys UI Generator", "3.0.0.0")]
		public class InventoryWindow_ItemAttributes_PropertyInfo : EmptyKeys.UserInterface.Data.IPropertyInfo
		{
			public Type PropertyType
			{
				get
				{
					return typeof(System.Collections.ObjectModel.ObservableCollection<string>);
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
				 return ((RogueUIData.InventoryWindow)obj).ItemAttributes;
			}
			
			public object GetValue(object obj, object[] index)
			{
				 return ((RogueUIData.InventoryWindow)obj).ItemAttributes[(System.Int32)index[0]];
			}
			
			public void SetValue(object obj, object value)
			{
			
			}
			
			public void SetValue(object obj, object value, object[] index)
			{
			
			}
		}
 
		[System.CodeDom.Compiler.GeneratedCode("Empty Keys UI Generator", "3.0.0.0")]
		public class InventoryWindow_ItemDescription_PropertyInfo : EmptyKeys.UserInterface.Data.IPropertyInfo
		{
			public Type PropertyType
			{
				get
				{
					return typeof(string);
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
				 return ((RogueUIData.InventoryWindow)obj).ItemDescription;
			}
			
			public object GetValue(object obj, object[] index)
			{
				return null;
			}
			
			public void SetValue(object obj, object value)
			{
			    ((RogueUIData.InventoryWindow)obj).ItemDescription = (string)value;
			}
			
			public void SetValue(object obj, object value, object[] index)
			{
			
			}
		}
 
		[System.CodeDom.Compiler.GeneratedCode("Empty Keys UI Generator", "3.0.0.0")]
		public class InventoryWindow_ItemType_PropertyInfo : EmptyKeys.UserInterface.Data.IPropertyInfo
		{
			public Type PropertyType
			{
				get
				{
					return typeof(string);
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
				 return ((RogueUIData.InventoryWindow)obj).ItemType;
			}
			
			public object GetValue(object obj, object[] index)
			{
				return null;
			}
			
			public void SetValue(object obj, object value)
			{
			    ((RogueUIData.InventoryWindow)obj).ItemType = (string)value;
			}
			
			public void SetValue(object obj, object value, object[] index)
			{
			
			}
		}
 
		[System.CodeDom.Compiler.GeneratedCode("Empty Keys UI Generator", "3.0.0.0")]
		public class InventoryWindow_ShowItemLevel_PropertyInfo : EmptyKeys.UserInterface.Data.IPropertyInfo
		{
			public Type PropertyType
			{
				get
				{
					return typeof(bool);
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
				 return ((RogueUIData.InventoryWindow)obj).ShowItemLevel;
			}
			
			public object GetValue(object obj, object[] index)
			{
				return null;
			}
			
			public void SetValue(object obj, object value)
			{
			    ((RogueUIData.InventoryWindow)obj).ShowItemLevel = (bool)value;
			}
			
			public void SetValue(object obj, object value, object[] index)
			{
			
			}
		}
 
		[System.CodeDom.Compiler.GeneratedCode("Empty Keys UI Generator", "3.0.0.0")]
		public class InventoryWindow_ItemLevel_PropertyInfo : EmptyKeys.UserInterface.Data.IPropertyInfo
		{
			public Type PropertyType
			{
				get
				{
					return typeof(int);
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
				 return ((RogueUIData.InventoryWindow)obj).ItemLevel;
			}
			
			public object GetValue(object obj, object[] index)
			{
				return null;
			}
			
			public void SetValue(object obj, object value)
			{
			    ((RogueUIData.InventoryWindow)obj).ItemLevel = (int)value;
			}
			
			public void SetValue(object obj, object value, object[] index)
			{
			
			}
		}
 
		[System.CodeDom.Compiler.GeneratedCode("Empty Keys UI Generator", "3.0.0.0")]
		public class InventoryWindow_ItemQuantity_PropertyInfo : EmptyKeys.UserInterface.Data.IPropertyInfo
		{
			public Type PropertyType
			{
				get
				{
					return typeof(int);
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
				 return ((RogueUIData.InventoryWindow)obj).ItemQuantity;
			}
			
			public object GetValue(object obj, object[] index)
			{
				return null;
			}
			
			public void SetValue(object obj, object value)
			{
			    ((RogueUIData.InventoryWindow)obj).ItemQuantity = (int)value;
			}
			
			public void SetValue(object obj, object value, object[] index)
			{
			
			}
		}
 
		[System.CodeDom.Compiler.GeneratedCode("Empty Keys UI Generator", "3.0.0.0")]
		public class InventoryWindow_ShowItemValue_PropertyInfo : EmptyKeys.UserInterface.Data.IPropertyInfo
		{
			public Type PropertyType
			{
				get
				{
					return typeof(bool);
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
				 return ((RogueUIData.InventoryWindow)obj).ShowItemValue;
			}
			
			public object GetValue(object obj, object[] index)
			{
				return null;
			}
			
			public void SetValue(object obj, object value)
			{
			    ((RogueUIData.InventoryWindow)obj).ShowItemValue = (bool)value;
			}
			
			public void SetValue(object obj, object value, object[] index)
			{
			
			}
		}
 
		[System.CodeDom.Compiler.GeneratedCode("Empty Keys UI Generator", "3.0.0.0")]
		public class InventoryWindow_ItemValue_PropertyInfo : EmptyKeys.UserInterface.Data.IPropertyInfo
		{
			public Type PropertyType
			{
				get
				{
					return typeof(int);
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
				 return ((RogueUIData.InventoryWindow)obj).ItemValue;
			}
			
			public object GetValue(object obj, object[] index)
			{
				return null;
			}
			
			public void SetValue(object obj, object value)
			{
			    ((RogueUIData.InventoryWindow)obj).ItemValue = (int)value;
			}
			
			public void SetValue(object obj, object value, object[] index)
			{
			
			}
		}
     }
}
