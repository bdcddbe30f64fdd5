/*
 * One cell of a keyboard-navigable grid: the entity shown, its image tile, and links to the
 * neighbouring cells; a null link means no move in that direction.
 */
using EmptyKeys.UserInterface.Mvvm;
using RogueData.Interfaces;

namespace RogueUIData
{
    public class SelectionItemVM : ViewModelBase
    {
        public IRogueEntity ItemEntity { get; set; }

        public ImageSelectionItemVM Item { get; set; }

        public SelectionItemVM Up { get; set; }
        public SelectionItemVM Down { get; set; }
        public SelectionItemVM Left { get; set; }
        public SelectionItemVM Right { get; set; }

        public SelectionItemVM() : base() { }
    }
}
