/*
 * Holds a list of image items and the selected one, and moves the selection with the Right and
 * Left keys, wrapping at either end. Update polls Nez Input, so it must be called once per frame.
 * Setting SelectionText also recomputes HasSelectionText.
 */
namespace RogueCore.ViewModels
{
    #region Using Directives

    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using MelriTec;
    using Microsoft.Xna.Framework.Input;
    using Nez;
    using RogueUIData;

    #endregion
    public class ImageSelectionPanelVM : RogueViewModelBase
    {
        #region Fields

        /// <summary>
        /// Exposed as ICollection so callers can fill it. SelectedItem is expected to be one of
        /// these items.
        /// </summary>
        private readonly ObservableCollection<ImageSelectionItemVM> _propertyItems = new ObservableCollection<ImageSelectionItemVM>();

        private bool _propertyHasSelectionText;

        private string _propertySelectionText;

        private ImageSelectionItemVM _propertySelectedItem;

        #endregion
        #region Public Properties

        public ICollection<ImageSelectionItemVM> Items
        {
            get
            {
                return this._propertyItems;
            }
        }

        public bool HasSelectionText
        {
            get
            {
                return this._propertyHasSelectionText;
            }

            set
            {
                this.SetProperty(ref this._propertyHasSelectionText, value, nameof(this.HasSelectionText));
            }
        }

        public string SelectionText
        {
            get
            {
                return this._propertySelectionText;
            }

            set
            {
                this.SetProperty(ref this._propertySelectionText, value, nameof(this.SelectionText));
                // HasSelectionText is derived from the new text through IsNotNullAndAny. It is
                // written through its backing field, so it always follows the latest text.
                this.SetProperty(ref this._propertyHasSelectionText, this._propertySelectionText.IsNotNullAndAny(), nameof(this.HasSelectionText));
            }
        }

        public ImageSelectionItemVM SelectedItem
        {
            get
            {
                return this._propertySelectedItem;
            }

            set
            {
                this.SetProperty(ref this._propertySelectedItem, value, nameof(this.SelectedItem));
            }
        }
        #endregion

        #region Public Methods

        public void Update()
        {
            // If both keys are pressed in the same frame, Right wins.
            if (Input.isKeyPressed(Keys.Right))
            {
                this.SelectNext();
            } else if (Input.isKeyPressed(Keys.Left))
            {
                this.SelectPrevious();
            }
        }

        public void SelectNext()
        {
            // The list must not be empty, since Last() throws on an empty list. With items A, B
            // and C: C selected wraps to A, and B selected (IndexOf 1, plus 1) gives C. With no
            // selection, IndexOf gives -1, so index 0 is chosen.
            if (this._propertySelectedItem == this._propertyItems.Last())
            {
                this.SelectedItem = this._propertyItems.First();
            }
            else
            {
                this.SelectedItem = this._propertyItems[this._propertyItems.IndexOf(this._propertySelectedItem) + 1];
            }
        }

        public void SelectPrevious()
        {
            // Mirrors SelectNext: A selected wraps to C, and C selected (IndexOf 2, minus 1) gives
            // B. The current selection needs to be in the list, because -1 from IndexOf would give
            // index -2.
            if (this._propertySelectedItem == this._propertyItems.First())
            {
                this.SelectedItem = this._propertyItems.Last();
            }
            else
            {
                this.SelectedItem = this._propertyItems[this._propertyItems.IndexOf(this._propertySelectedItem) - 1];
            }
        }
        #endregion
    }
}
