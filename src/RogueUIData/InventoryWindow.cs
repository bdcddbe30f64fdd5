/*
 * Drives the inventory window: a grid of equipment slot tiles beside a grid of carried-item tiles,
 * navigated with direction inputs, plus a details panel for the selected item. The constructor
 * builds both grids once, links each tile to its neighbours and joins the two grids, then
 * subscribes to input streams. Update empties every tile and refills the tiles from the player's
 * Inventory. The selection, drop and equip handlers act on the highlighted tile and refresh the
 * panel. Every handler does nothing while the window is hidden, and Dispose ends the input
 * subscriptions.
 */
using EmptyKeys.UserInterface.Media;
using MelriTec;
using Microsoft.Xna.Framework;
using Nez;
using RogueCore;
using RogueCore.Factories;
using RogueCore.Services;
using RogueData;
using RogueData.ECS;
using RogueData.Extensions;
using RogueData.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace RogueUIData
{
    public class InventoryWindow : RogueWindowBase, IInventoryWindow, IRogueWindow, IDisposable
    {
        /// <summary>
        /// Border brushes for the highlighted tile and for all other tiles; SetSelection swaps
        /// them.
        /// </summary>
        private readonly SolidColorBrush _selectedColor;
        private readonly SolidColorBrush _unselectedColor;
        private readonly IRogueEntity _player;
        private readonly Inventory _inventory;
        private readonly TextureFactory _textureFactory;
        /// <summary>
        /// Equipped tiles are drawn at twice the carried tile size.
        /// </summary>
        private readonly int _carriedTileSize;
        private readonly int _equippedTileSize;
        /// <summary>
        /// Input subscriptions made in InitializeInputs and released by Dispose.
        /// </summary>
        private readonly List<IDisposable> _disposables = new List<IDisposable>();
        /// <summary>
        /// Maps each equipment slot name to its tile, so Update can place an equipped item by the
        /// slot it occupies.
        /// </summary>
        private readonly Dictionary<string, SelectionItemVM> _equippedBySlot = new Dictionary<string, SelectionItemVM>();
        /// <summary>
        /// The highlighted tile; it is null only before the first SetSelection.
        /// </summary>
        private SelectionItemVM _selectedItem;

        #region Properties

        public ObservableCollection<SelectionItemVM> EquippedItems { get; }

        public ObservableCollection<SelectionItemVM> UnequippedItems { get; }

        /// <summary>
        /// Descriptions of how the selected item changes the player's attributes; rebuilt each time
        /// the selection info is refreshed.
        /// </summary>
        public ObservableCollection<string> ItemAttributes { get; }

        private string _propertyItemType;

        /// <summary>
        /// The item detail properties below are written only by UpdateSelectedItemInfo, and they go
        /// through SetProperty so the bound details panel refreshes.
        /// </summary>
        public string ItemType
        {
            get
            {
                return this._propertyItemType;
            }
            set
            {
                this.SetProperty(ref this._propertyItemType, value, "ItemType");
            }
        }

        private string _propertyItemName;

        public string ItemName
        {
            get
            {
                return this._propertyItemName;
            }
            set
            {
                this.SetProperty(ref this._propertyItemName, value, "ItemName");
            }
        }

        private string _propertyItemDescription;

        public string ItemDescription
        {
            get
            {
                return this._propertyItemDescription;
            }
            set
            {
                this.SetProperty(ref this._propertyItemDescription, value, "ItemDescription");
            }
        }

        private int _propertyItemQuantity;

        public int ItemQuantity
        {
            get
            {
                return this._propertyItemQuantity;
            }
            set
            {
                this.SetProperty(ref this._propertyItemQuantity, value, "ItemQuantity");
            }
        }

        private int _propertyItemValue;

        public int ItemValue
        {
            get
            {
                return this._propertyItemValue;
            }
            set
            {
                this.SetProperty(ref this._propertyItemValue, value, "ItemValue");
            }
        }

        private int _propertyItemLevel;

        public int ItemLevel
        {
            get
            {
                return this._propertyItemLevel;
            }
            set
            {
                this.SetProperty(ref this._propertyItemLevel, value, "ItemLevel");
            }
        }

        private bool _propertyShowItemValue;

        public bool ShowItemValue
        {
            get
            {
                return this._propertyShowItemValue;
            }
            set
            {
                this.SetProperty(ref this._propertyShowItemValue, value, "ShowItemValue");
            }
        }

        private bool _propertyShowItemLevel;

        public bool ShowItemLevel
        {
            get
            {
                return this._propertyShowItemLevel;
            }
            set
            {
                this.SetProperty(ref this._propertyShowItemLevel, value, "ShowItemLevel");
            }
        }

        private bool _propertyModifiesAttributes;

        public bool ModifiesAttributes
        {
            get
            {
                return this._propertyModifiesAttributes;
            }
            set
            {
                this.SetProperty(ref this._propertyModifiesAttributes, value, "ModifiesAttributes");
            }
        }

        private bool _propertyIsItemInfoVisible;

        /// <summary>
        /// False hides the details panel, which happens whenever the selected tile holds no item.
        /// </summary>
        public bool IsItemInfoVisible
        {
            get
            {
                return this._propertyIsItemInfoVisible;
            }
            set
            {
                this.SetProperty(ref this._propertyIsItemInfoVisible, value, "IsItemInfoVisible");
            }
        }

        #endregion

        public InventoryWindow(IRogueEntity player) : base("BorderWindowTemplate")
        {
            var keysManager = Core.services.GetService<KeysManager>();
            var colorInventorySelected = keysManager.TryGetColor("Selected");
            // A lookup that returns the default Color is treated as missing and falls back to
            // orange; the unselected colour falls back to dim gray.
            if (colorInventorySelected == default(Color)) { colorInventorySelected = Color.Orange; }
            var colorInventoryUnselected = keysManager.TryGetColor("Unselected");
            if (colorInventoryUnselected == default(Color)) { colorInventoryUnselected = Color.DimGray; }
            // Converted to the UI library's ColorW with all four channels kept, alpha included.
            _selectedColor = new SolidColorBrush(new ColorW(colorInventorySelected.R, colorInventorySelected.G, colorInventorySelected.B, colorInventorySelected.A));
            _unselectedColor = new SolidColorBrush(new ColorW(colorInventoryUnselected.R, colorInventoryUnselected.G, colorInventoryUnselected.B, colorInventoryUnselected.A));
            _player = player;
            _inventory = player.GetComponent<Inventory>();
            _textureFactory = Core.services.GetService<TextureFactory>();
            _carriedTileSize = player.Game.Settings.InventoryItemSize;
            _equippedTileSize = player.Game.Settings.InventoryItemSize * 2;
            
            Width = 1000;
            Height = 750;
            
            EquippedItems = new ObservableCollection<SelectionItemVM>();
            UnequippedItems = new ObservableCollection<SelectionItemVM>();
            ItemAttributes = new ObservableCollection<string>();
            // The equipped tiles must exist before the carried grid is built, because that step
            // links the right column of equipment tiles into the carried grid.
            SetEquippedSelectionItems();
            SetUnequippedSelectionItems();
            // First never meets an empty list, because the carried grid always has at least one
            // row of five tiles.
            SetSelection(UnequippedItems.First());
            InitializeInputs();
            Update();
        }

        public override void Show()
        {
            // Visibility is set before Update, because Update returns at once while the window is
            // hidden; each opening starts with the first carried tile selected.
            base.Show();
            SetSelection(UnequippedItems.First());
            Update();
        }

        public void Update()
        {
            // Tiles are rebuilt on each call: every tile is emptied first, then equipped and
            // carried items are written back, so an item that moved between grids or was dropped
            // leaves no stale image.
            if (!IsVisible) { return; }

            foreach (var i in _equippedBySlot.Values)
            {
                i.ItemEntity = null;
                i.Item.Image = null;
            }

            foreach (var i in UnequippedItems)
            {
                i.ItemEntity = null;
                i.Item.Image = null;
            }

            var equipped = _inventory.GetEquippedItemsByType(EntityType.All).ToList();
            // Equipped items beyond the number of slot tiles are not shown.
            var max = Math.Min(equipped.Count, _equippedBySlot.Count);
            for (int i = 0; i < max; i++)
            {
                var entity = equipped[i];
                var slot = _inventory.GetSlotUsedByItem(entity);
                var imagePath = entity.GetComponent<RenderData>().ImagePath;
                var color = entity.GetComponent<Display>().SpriteColor;
                // The tile is chosen by slot name, not by list position, so an equipped item lands
                // in the slot it occupies; that slot must be one of those given a tile.
                var item = _equippedBySlot[slot];
                item.ItemEntity = entity;
                item.Item.Image = _textureFactory.GetBitmapImage(imagePath, _equippedTileSize, color);
            }

            // Carried items fill tiles in the inventory's id order; ids past the tile count are
            // not shown.
            var unequipped = _inventory.UnequippedItemIds;
            max = Math.Min(unequipped.Count, UnequippedItems.Count);
            for (int i = 0; i < max; i++)
            {
                var entity = unequipped.ElementAt(i).TryGetEntity();
                // An id with no valid entity leaves its tile empty.
                if (entity.IsValid())
                {
                    var imagePath = entity.GetComponent<RenderData>().ImagePath;
                    var color = entity.GetComponent<Display>().SpriteColor;
                    UnequippedItems[i].ItemEntity = entity;
                    UnequippedItems[i].Item.Image = _textureFactory.GetBitmapImage(imagePath, _carriedTileSize, color);
                }
            }

            // The panel is refreshed because the selected tile may now hold a different item or
            // none.
            UpdateSelectedItemInfo();
        }

        private void UpdateSelection(string dir)
        {
            if (!IsVisible) { return; }

            if (_selectedItem != null)
            {
                SelectionItemVM newSelection = null;
                // An unknown direction or a missing neighbour gives null, which SetSelection
                // ignores, so the highlight stays put at a grid edge.
                switch (dir)
                {
                    case "left":
                        newSelection = _selectedItem.Left;
                        break;
                    case "right":
                        newSelection = _selectedItem.Right;
                        break;
                    case "up":
                        newSelection = _selectedItem.Up;
                        break;
                    case "down":
                        newSelection = _selectedItem.Down;
                        break;
                    default:
                        break;
                }

                SetSelection(newSelection);
            }
        }

        private void DropSelected()
        {
            if (!IsVisible) { return; }

            // Items whose Equippable component reports StaysEquipped cannot be dropped; items
            // without that component can.
            if (_selectedItem != null
                && _selectedItem.ItemEntity != null
                && !(_selectedItem.ItemEntity.GetComponent<Equippable>()?.StaysEquipped ?? false))
            {
                _inventory.DropItem(_selectedItem.ItemEntity);
                // Only this tile is cleared instead of calling Update, so the other carried items
                // keep their positions until the next Update.
                _selectedItem.Item.Image = null;
                _selectedItem.ItemEntity = null;
                
                // With the entity cleared, this hides the details panel.
                UpdateSelectedItemInfo();
            }
        }

        private void ToggleEquipped()
        {
            if (!IsVisible) { return; }
            if (_selectedItem == null || _selectedItem.ItemEntity == null) { return; }
            
            if (_inventory.IsEquipped(_selectedItem.ItemEntity))
            {
                _inventory.UnequipItem(_selectedItem.ItemEntity);
            }
            else
            {
                // Whatever the result, Update below redraws both grids from the inventory, since a
                // successful toggle moves the item between them.
                _inventory.TryEquipItem(_selectedItem.ItemEntity);
            }

            Update();
        }

        private void SetEquippedSelectionItems()
        {
            // The grid is indexed [x, y] with 2 columns and 5 rows, so at most ten slots get
            // tiles.
            var items = new SelectionItemVM[2, 5];
            var slots = _inventory.EquippedItemSlots.ToArray();
            for (int y = 0; y < 5; y++)
            {
                for (int x = 0; x < 2; x++)
                {
                    // Slots fill row by row, so slot index 3 goes to x 1, y 1. EquippedItems keeps
                    // that order, which puts the right-column tiles at odd indices.
                    var slotIndex = y * 2 + x;
                    if (slotIndex < slots.Length)
                    {
                        var slotName = slots[slotIndex];
                        var imageItem = new ImageSelectionItemVM()
                        {
                            Text = slotName,
                            Width = _equippedTileSize,
                            Height = _equippedTileSize,
                            BorderColor = _unselectedColor,
                            Font = Font
                        };

                        var item = new SelectionItemVM() { Item = imageItem };
                        // Linking only looks at the cells above and to the left, which already
                        // exist, so it can run before this tile is stored.
                        LinkNeighborItems(item, x, y, items);
                        items[x, y] = item;
                        EquippedItems.Add(item);
                        _equippedBySlot.Add(slotName, item);
                    }
                }
            }
        }

        private void SetUnequippedSelectionItems()
        {
            // Five tiles per row, with at least one row: a capacity of 12 gives ceil(2.4) = 3 rows
            // (15 tiles), and a capacity of 0 still gives one row.
            var rows = (int)Math.Ceiling((Math.Max(_inventory.MaxUnequippedItems, 1)) / 5f);
            var items = new SelectionItemVM[5, rows];
            for (int y = 0; y < rows; y++)
            {
                for (int x = 0; x < 5; x++)
                {
                    var imageItem = new ImageSelectionItemVM()
                    {
                        Width = _carriedTileSize,
                        Height = _carriedTileSize,
                        BorderColor = _unselectedColor,
                        Font = Font
                    };

                    var item = new SelectionItemVM() { Item = imageItem };
                    LinkNeighborItems(item, x, y, items);
                    items[x, y] = item;
                    UnequippedItems.Add(item);
                }
            }

            // Joins each right-column equipment tile to the carried grid's first column at a row
            // in proportion to its own; ratio (i + 1) / 10 spreads the five equipment rows over
            // the carried rows. With 3 carried rows, i = 1, 3 and 5 map to row 0, i = 7 to row 1
            // and i = 9 to row 2.
            for (int i = 1; i < EquippedItems.Count; i += 2)
            {
                var ratio = (i + 1) / 10f;
                var yIndex = (int)Math.Max(0, Math.Floor(rows * ratio) - 1);

                var equippedTile = EquippedItems[i];
                var carriedTile = items[0, yIndex];
                equippedTile.Right = carriedTile;
                carriedTile.Left = equippedTile;
                // Rows below the target also point Left at this tile, and later iterations
                // overwrite that for their own lower rows; with 3 rows, carried row 0 ends up
                // left-linked to EquippedItems[5].
                for (int j = rows - 1; j > yIndex; j--)
                {
                    items[0, j].Left = equippedTile;
                }
            }
        }

        private void SetSelection(SelectionItemVM newItem)
        {
            // Null is ignored so callers can pass a missing neighbour directly.
            if (newItem == null) { return; }
            if (_selectedItem != null)
            {
                _selectedItem.Item.BorderColor = _unselectedColor;
            }
            _selectedItem = newItem;
            _selectedItem.Item.BorderColor = _selectedColor;
            UpdateSelectedItemInfo();
        }

        /// <summary>
        /// Shows details only when the selected tile holds an item; otherwise it hides the panel
        /// and leaves the old values in place.
        /// </summary>
        private void UpdateSelectedItemInfo()
        {
            if (_selectedItem == null || _selectedItem.ItemEntity == null)
            {
                IsItemInfoVisible = false;
                return;
            }

            var entity = _selectedItem.ItemEntity;
            ItemName = entity.DisplayName();
            ItemDescription = entity.DisplayText().ToUpperFirstLetter();
            // The type is the last dot-separated segment of the taxonomy, capitalized, so a
            // taxonomy ending in ".sword" shows "Sword".
            ItemType = entity.Taxonomy.Split(new[] { '.' }).Last().ToUpperFirstLetter();
            var attributes = entity.GetComponent<Attributes>();
            ShowItemLevel = attributes != null;
            if (ShowItemLevel)
            {
                ItemLevel = attributes.Level;
            }
            var collectible = entity.GetComponent<Collectible>();
            ShowItemValue = collectible != null && collectible.Value > 0;
            // Items without Collectible count as quantity 1; the shown value is the total, so
            // value 5 with quantity 3 gives 15.
            ItemQuantity = collectible?.Quantity ?? 1;
            if (ShowItemValue)
            {
                ItemValue = collectible.Value * ItemQuantity;
            }
            // Cleared every time so attributes from the previous selection do not linger.
            ItemAttributes.Clear();
            ModifiesAttributes = entity.GetComponents<AttributeModifier>(false).Any();
            if (ModifiesAttributes)
            {
                foreach (var description in _player.GetAttributeDescriptions(entity))
                {
                    ItemAttributes.Add(description);
                }
            }

            IsItemInfoVisible = true;
        }

        private void InitializeInputs()
        {
            // Each handler checks IsVisible itself, so the subscriptions stay live but do nothing
            // while the window is hidden.
            var inputsManager = Core.services.GetService<Inputs>();
            _disposables.Add(inputsManager.Drop.Subscribe(DropSelected));
            _disposables.Add(inputsManager.North.Subscribe(() => UpdateSelection("up")));
            _disposables.Add(inputsManager.South.Subscribe(() => UpdateSelection("down")));
            _disposables.Add(inputsManager.East.Subscribe(() => UpdateSelection("right")));
            _disposables.Add(inputsManager.West.Subscribe(() => UpdateSelection("left")));
            _disposables.Add(inputsManager.Equip.Subscribe(ToggleEquipped));
        }

        /// <summary>
        /// Links the new tile with the tile above and the tile to its left, in both directions.
        /// Tiles are created row by row from the top left, so those neighbours already exist; links
        /// to the right and below are made when those tiles are created.
        /// </summary>
        private static void LinkNeighborItems(SelectionItemVM item, int itemX, int itemY, SelectionItemVM[,] items)
        {
            for (int y = -1; y < 2; y++)
            {
                for (int x = -1; x < 2; x++)
                {
                    if (y == 0 && x == 0) { continue; }
                    if (itemY > 0)
                    {
                        item.Up = items[itemX, itemY - 1];
                        items[itemX, itemY - 1].Down = item;
                    }
                    if (itemX > 0)
                    {
                        item.Left = items[itemX - 1, itemY];
                        items[itemX - 1, itemY].Right = item;
                    }
                }
            }
        }

        /// <summary>
        /// Ends every input subscription, after which the window no longer reacts to keys.
        /// </summary>
        public void Dispose()
        {
            foreach (var d in _disposables)
            {
                d.Dispose();
            }
        }

        #region IRogueWindow Implementation

        /// <summary>
        /// Explicit interface members that read and write the base view model's values.
        /// </summary>
        bool IRogueWindow.IsVisible => base.IsVisible;

        float IRogueWindow.Height => base.Height;

        float IRogueWindow.Width => base.Width;

        float IRogueWindow.Left { get => base.Left; set => base.Left = value; }

        float IRogueWindow.Top { get => base.Top; set => base.Top = value; }
        #endregion
    }
}
