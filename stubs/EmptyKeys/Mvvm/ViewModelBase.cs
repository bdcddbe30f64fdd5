// Stand-in for the EmptyKeys UI library (not served by any registry here): a plain element tree with no layout or drawing.
using System.ComponentModel;

namespace EmptyKeys.UserInterface.Mvvm
{
    public class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Assigns the field, then raises PropertyChanged with the given name.</summary>
        protected void SetProperty<T>(ref T storage, T value, string propertyName)
        {
            storage = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    public class WindowViewModel : ViewModelBase
    {
        private float _left;
        private float _top;
        private float _width;
        private float _height;
        private bool _isVisible;
        private float _opacity;
        private bool _isOnTop;
        private bool _isHitTestVisible;

        /// <summary>
        /// The key is dropped, so no window template is looked up; EmptyKeys' WindowViewModel keeps
        /// it to find the window's template.
        /// </summary>
        public WindowViewModel(string windowTemplateResourceKey)
        {
        }

        public float Left { get => _left; set => SetProperty(ref _left, value, nameof(Left)); }
        public float Top { get => _top; set => SetProperty(ref _top, value, nameof(Top)); }
        public float Width { get => _width; set => SetProperty(ref _width, value, nameof(Width)); }
        public float Height { get => _height; set => SetProperty(ref _height, value, nameof(Height)); }
        public bool IsVisible { get => _isVisible; set => SetProperty(ref _isVisible, value, nameof(IsVisible)); }
        public float Opacity { get => _opacity; set => SetProperty(ref _opacity, value, nameof(Opacity)); }
        public bool IsOnTop { get => _isOnTop; set => SetProperty(ref _isOnTop, value, nameof(IsOnTop)); }
        public bool IsHitTestVisible { get => _isHitTestVisible; set => SetProperty(ref _isHitTestVisible, value, nameof(IsHitTestVisible)); }
    }
}
