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
using EmptyKeys.UserInterface.Data;
using EmptyKeys.UserInterface.Generated;

namespace EmptyKeys.UserInterface.Generated
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Empty Keys UI Generator", "3.0.0.0")]
    public sealed class Resources : ResourceDictionary
    {
        public Resources()
        {
            InitializeResources();
        }
        
        public static Resources Instance
        {
            get
            {
                return singleton;
            }
        }
        
        private void InitializeResources()
        {
            this.MergedDictionaries.Add(WindowResources.Instance);
            this.MergedDictionaries.Add(InventoryUI.Instance);
            this.MergedDictionaries.Add(HelpUI.Instance);
        }
        
        private static Resources singleton = new Resources();
    }
}
