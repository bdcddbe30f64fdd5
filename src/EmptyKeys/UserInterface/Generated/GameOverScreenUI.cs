using System.CodeDom.Compiler;
using EmptyKeys.UserInterface;
using EmptyKeys.UserInterface.Data;
using EmptyKeys.UserInterface.Generated;
using EmptyKeys.UserInterface.Controls;
using EmptyKeys.UserInterface.Media;
using EmptyKeys.UserInterface.Media.Animation;
using EmptyKeys.UserInterface.Media.Effects;
using EmptyKeys.UserInterface.Shapes;
using EmptyKeys.UserInterface.Themes;
namespace EmptyKeys.UserInterface.Generated {
    [GeneratedCodeAttribute("Empty Keys UI Generator", "3.0.0.0")]
    public class GameOverScreenUI : UIRoot {
        Grid e_0;
        
        TextBlock e_1;
        
        TextBlock e_2;
        
        public GameOverScreenUI() {
            this.Initialize();
        }
        
        public GameOverScreenUI(int width, int height) : 
                base(width, height) {
            this.Initialize();
        }
        
        private void Initialize() {
            Style style = RootStyle.CreateRootStyle();
            style.TargetType = this.GetType();
            this.Style = style;
            this.InitializeComponent();
        }
        
        private void InitializeComponent() {
            this.Background = new SolidColorBrush(new ColorW(255,255,255,0));
            Binding binding_OwnedWindows = new Binding("Windows");
            this.SetBinding(Controls.UIRoot.OwnedWindowsContentProperty, binding_OwnedWindows);
            InitializeElementResources(this);
            this.e_0 = new Grid();
            this.Content = e_0;
            this.e_0.Name = "e_0";
            RowDefinition e_0_rd_0 = new RowDefinition();
            this.e_0.RowDefinitions.Add(e_0_rd_0);
            RowDefinition e_0_rd_1 = new RowDefinition();
            this.e_0.RowDefinitions.Add(e_0_rd_1);
            this.e_1 = new TextBlock();
            this.e_0.Children.Add(e_1);
            this.e_1.Name = "e_1";
            this.e_1.HorizontalAlignment = HorizontalAlignment.Stretch;
            this.e_1.VerticalAlignment = VerticalAlignment.Center;
            this.e_1.Text = "Game Over";
            this.e_1.FontSize = 170.6667f;
            Grid.SetRow(e_1, 0);
            Binding e_1_bind_font = new Binding("Font");
            this.e_1.SetBinding(Controls.Control.FontFamilyProperty, e_1_bind_font);
            Binding e_1_bind_fg = new Binding("Foreground");
            this.e_1.SetBinding(Controls.Control.ForegroundProperty, e_1_bind_fg);
            this.e_2 = new TextBlock();
            this.e_0.Children.Add(e_2);
            this.e_2.Name = "e_2";
            this.e_2.HorizontalAlignment = HorizontalAlignment.Stretch;
            this.e_2.VerticalAlignment = VerticalAlignment.Center;
            Grid.SetRow(e_2, 1);
            Binding e_2_bind_fg = new Binding("Foreground");
            this.e_2.SetBinding(Controls.Control.ForegroundProperty, e_2_bind_fg);
            Binding e_2_bind_text = new Binding("OptionsText");
            this.e_2.SetBinding(Controls.TextBlock.TextProperty, e_2_bind_text);
            FontManager.Instance.AddFont("Segoe UI", 170.6667f, EmptyKeys.UserInterface.Media.FontStyle.Regular, "Segoe_UI_128_Regular");
        }
        
        private static void InitializeElementResources(UIElement elem) {
            elem.Resources.MergedDictionaries.Add(WindowResources.Instance);
            elem.Resources.MergedDictionaries.Add(InventoryUI.Instance);
            elem.Resources.MergedDictionaries.Add(HelpUI.Instance);
        }
    }
}
