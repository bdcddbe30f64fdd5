/*
 * Bindable view model for one image tile in a selection grid: an image with its pixel size, an
 * optional caption, a border brush that shows selection, a font, and an arbitrary read-only tag.
 * Each settable property goes through SetProperty with its own name, so a bound view updates when
 * the value changes.
 */
using EmptyKeys.UserInterface.Media;
using EmptyKeys.UserInterface.Media.Imaging;
using EmptyKeys.UserInterface.Mvvm;

namespace RogueUIData
{
    public class ImageSelectionItemVM : ViewModelBase
    {
        private int _propertyWidth;
        private int _propertyHeight;
        private BitmapImage _propertyImage;
        private string _propertyText;
        private SolidColorBrush _propertyBorderColor;
        private FontFamily _font;

        /// <summary>
        /// Leaves every property at its default; callers such as the inventory grid set size, text
        /// and brushes through an object initializer.
        /// </summary>
        public ImageSelectionItemVM() : base() { }

        /// <summary>
        /// Takes the tile size from the bitmap's pixel dimensions, so a 32 by 32 image gives Width
        /// and Height of 32; bitmapImage must be non-null because its size is read.
        /// </summary>
        public ImageSelectionItemVM(BitmapImage bitmapImage, string text = null, object tag = null) : base()
        {
            Width = bitmapImage.PixelWidth;
            Height = bitmapImage.PixelHeight;
            Image = bitmapImage;
            Text = text;
            Tag = tag;
        }

        /// <summary>
        /// Set only by the constructor that takes an image; the parameterless constructor leaves it
        /// null.
        /// </summary>
        public object Tag { get; }

        public int Width
        {
            get
            {
                return this._propertyWidth;
            }
            set
            {
                this.SetProperty<int>(ref this._propertyWidth, value, "Width");
            }
        }

        public int Height
        {
            get
            {
                return this._propertyHeight;
            }
            set
            {
                this.SetProperty<int>(ref this._propertyHeight, value, "Height");
            }
        }

        public BitmapImage Image
        {
            get
            {
                return this._propertyImage;
            }
            set
            {
                this.SetProperty<BitmapImage>(ref this._propertyImage, value, "Image");
            }
        }

        public string Text
        {
            get
            {
                return this._propertyText;
            }
            set
            {
                this.SetProperty<string>(ref this._propertyText, value, "Text");
            }
        }

        public SolidColorBrush BorderColor
        {
            get
            {
                return this._propertyBorderColor;
            }
            set
            {
                // Replacing this brush is how a tile is shown as selected or unselected.
                this.SetProperty<SolidColorBrush>(ref this._propertyBorderColor, value, "BorderColor");
            }
        }

        public FontFamily Font
        {
            get
            {
                return _font;
            }
            set
            {
                this.SetProperty<FontFamily>(ref this._font, value, "Font");
            }
        }
    }
}
