/*
 * Keeps an owner's items as Guids in two lists. The equipped list has one entry per
 * EquippedItemSlots name, at the same index, with Guid.Empty marking an empty slot. The unequipped
 * list is a fixed row of MaxUnequippedItems entries with Guid.Empty holes when MaxUnequippedItems
 * is positive. Otherwise it is an open list that grows and shrinks. Found items are tracked
 * separately until kept. Stored items are hidden, and dropped items reappear at the owner's
 * position. Initialize must run before equipping, because it sizes both lists and creates the
 * starting items.
 */
using MelriTec;
using Microsoft.Xna.Framework;
using Nez;
using RogueData.Extensions;
using RogueData.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RogueData.ECS
{
	public class Inventory : RogueComponent
	{
		public int MaxUnequippedItems { get; set; }
		public bool AutoPickup { get; set; }
		public bool AutoEquip { get; set; }

		public IReadOnlyList<string> StartingUnequippedItems { get; set; }
		public IReadOnlyList<string> StartingEquippedItems { get; set; }
		public IReadOnlyList<string> EquippedItemSlots { get; set; }

		public IReadOnlyList<Guid> EquippedItemIds => _equippedItemIds;
		public IReadOnlyList<Guid> UnequippedItemIds => _unequippedItemIds;
		public IReadOnlyList<Guid> FoundItemIds => _foundItemIds;

		/// <summary>
		/// Index i holds the item in EquippedItemSlots[i], or Guid.Empty if that slot is empty.
		/// </summary>
		private readonly List<Guid> _equippedItemIds = new List<Guid>();
		private readonly List<Guid> _unequippedItemIds = new List<Guid>();
		private readonly List<Guid> _foundItemIds = new List<Guid>();

		public IReadOnlyList<Guid> GetAllItemIds()
		{
			// Guid.Empty holes from both lists are left out, so the result holds only real items.
			return _equippedItemIds
				.Concat(_unequippedItemIds)
				.Where(id => id != Guid.Empty)
				.ToList();
		}

		public bool IsEquipped(IRogueEntity item)
		{
			return _equippedItemIds.Contains(item.Id);
		}

		public bool IsEquippedSlotInUse(string slot)
		{
			return GetEquippedItemIdBySlot(slot) != Guid.Empty;
		}

		public bool IsEquippedSlotAvailable(string slot)
		{
			return GetEquippedItemIdBySlot(slot) == Guid.Empty;
		}

		public bool TryEquipItem(IRogueEntity item)
		{
			bool equipped = false;
			var equippable = item.GetComponent<Equippable>();

			if (equippable != null)
			{
				var slots = equippable.EquippableSlots.ToList();
				// A free slot of this inventory is preferred. If none is free, the first listed slot
				// is taken and its current item is unequipped.
				var slot = slots.FirstOrDefault(s => EquippedItemSlots.Contains(s) && IsEquippedSlotAvailable(s)) ?? slots.First();

				// The chosen slot must also be one this inventory has, and its current item must
				// not be one that stays equipped.
				if (slot != null && EquippedItemSlots.Contains(slot)
					&& !(GetEquippedItemIdBySlot(slot).TryGetEntity()?.GetComponent<Equippable>()?.StaysEquipped ?? false))
				{
					// EquipItem takes the item out of wherever it is and moves any current
					// occupant of the slot out of the way.
					EquipItem(slot, item);
					equipped = true;
				}

				if (equipped)
				{
					HideItem(item);
				}
			}

			return equipped;
		}

		public void EquipItem(string slot, IRogueEntity item)
		{
			// Removing first keeps the item from appearing in two places. This matters when it
			// moves between slots or from the unequipped list.
			RemoveItem(item);

			if (IsEquippedSlotInUse(slot))
			{
				// The displaced item goes to the unequipped list, or is dropped if that list has
				// no free entry. An occupant marked StaysEquipped is left in place by UnequipItem.
				UnequipItem(slot);
			}

			var slotIndex = GetSlotIndex(slot);

			_equippedItemIds[slotIndex] = item.Id;
		}

		public void UnequipItem(string slot)
		{
			var slotIndex = GetSlotIndex(slot);
			var itemId = _equippedItemIds[slotIndex];

			if (itemId == Guid.Empty)
				return;

			var item = itemId.TryGetEntity();

			UnequipItem(item);
		}

		public void UnequipItem(IRogueEntity item)
		{
			// Items marked StaysEquipped are silently kept where they are.
			if (item.GetComponent<Equippable>()?.StaysEquipped ?? false)
				return;

			RemoveItem(item);

			// RemoveItem has already run at this point, so an item that sat in the bounded list
			// frees its own entry before a free index is searched for.
			if (MaxUnequippedItems > 0)
			{
				var index = GetFirstAvailableUnequippedSlotIndex();

				if (index != -1)
				{
					_unequippedItemIds[index] = item.Id;
				}
				else
				{
					DropItem(item);
				}
			}
			else
			{
				_unequippedItemIds.Add(item.Id);
			}
		}

		public void RemoveItem(IRogueEntity item)
		{
			// remove the item wherever it is
			var itemId = item.Id;
			// Bounded rows are set to Guid.Empty so the row keeps its length and the other items
			// keep their positions. The open list has the entry removed instead.
			var equippedItemIndex = _equippedItemIds.IndexOf(itemId);

			if (equippedItemIndex != -1)
			{
				_equippedItemIds[equippedItemIndex] = Guid.Empty;
			}

			if (MaxUnequippedItems > 0)
			{
				var unequippedItemIndex = _unequippedItemIds.IndexOf(itemId);

				if (unequippedItemIndex != -1)
				{
					_unequippedItemIds[unequippedItemIndex] = Guid.Empty;
				}
			}
			else
			{
				_unequippedItemIds.Remove(itemId);
			}

			_foundItemIds.Remove(itemId);
		}

		public void AddFoundItem(IRogueEntity item)
		{
			_foundItemIds.Add(item.Id);
		}

		public void AddFoundItems(IEnumerable<IRogueEntity> items)
		{
			_foundItemIds.AddRange(items.Select(i => i.Id));
		}

		public void RemoveFoundItem(IRogueEntity item)
		{
			_foundItemIds.Remove(item.Id);
		}

		public bool TryKeepItem(IRogueEntity item)
		{
			bool stored = false;

			// With AutoEquip, an equippable item is only offered for equipping. If no slot accepts
			// it, the unequipped list is not tried and false is returned.
			if (AutoEquip && item.GetComponent<Equippable>() != null)
			{
				stored = TryEquipItem(item);
			}
			else if (MaxUnequippedItems > 0)
			{
				var index = GetFirstAvailableUnequippedSlotIndex();

				if (index != -1)
				{
					_unequippedItemIds[index] = item.Id;
					stored = true;
				}
			}
			else
			{
				_unequippedItemIds.Add(item.Id);
				stored = true;
			}

			if (stored)
			{
				// A kept item stops being a found item and is hidden from the map.
				_foundItemIds.Remove(item.Id);

				HideItem(item);
			}

			return stored;
		}

		public int GetFirstAvailableUnequippedSlotIndex()
		{
			// Callers here use this only when MaxUnequippedItems is positive. In that case it
			// returns the first hole, or -1 when the row is full. For example, [a, Empty, b] gives
			// 1.
			return MaxUnequippedItems <= 0 ?
				_unequippedItemIds.Count - 1 :
				_unequippedItemIds.FindIndex(id => id == Guid.Empty);
		}

		public string GetSlotUsedByItem(IRogueEntity item)
		{
			return GetSlotUsedByItemId(item.Id);
		}

		public void DropItem(IRogueEntity item)
		{
			RemoveItem(item);

			ShowItem(item);
		}

		public void HideItem(IRogueEntity item)
		{
			// Moving the item to Point.Zero and disabling its Display makes Display.IsVisible
			// false, so the stored item is neither drawn nor treated as visible.
			item.Position = Point.Zero;
			item.GetComponent<Display>().IsEnabled = false;
			item.GetComponent<RogueSpriteComponent>().IsEnabled = false;
		}

		private void ShowItem(IRogueEntity item)
		{
			item.Position = Entity.Position;
			item.GetComponent<Display>().IsEnabled = true;
			item.GetComponent<RogueSpriteComponent>().IsEnabled = true;
		}

		public override void Initialize()
		{
			// If either list already has entries, nothing is resized and no starting items are
			// created again.
			if (_equippedItemIds.Any() || _unequippedItemIds.Any())
				return;

			if (MaxUnequippedItems > 0)
			{
				// The bounded row starts with all entries empty, so
				// GetFirstAvailableUnequippedSlotIndex can find holes.
				_unequippedItemIds.AddRange(Enumerable.Repeat(Guid.Empty, MaxUnequippedItems));
			}

			if (EquippedItemSlots.IsNotNullAndAny())
			{
				_equippedItemIds.AddRange(Enumerable.Repeat(Guid.Empty, EquippedItemSlots.Count));
			}

			var game = Core.services.GetService<IRogueMain>();

			if (StartingUnequippedItems.IsNotNullAndAny())
			{
				foreach (var thing in StartingUnequippedItems)
				{
					var entity = game.Game.AddEntityFromThing(thing);

					// Starting items go through TryKeepItem, so with AutoEquip an equippable
					// starting item is equipped instead of stored.
					TryKeepItem(entity);
				}
			}

			if (StartingEquippedItems.IsNotNullAndAny())
			{
				foreach (var thing in StartingEquippedItems)
				{
					// check to see if the item has a quantity attribute
					var thingName = thing;
					var quantity = 1;

					// An entry such as "Sword:3" creates "Sword" with quantity 3. If the number
					// after the colon does not parse, int.TryParse leaves the quantity at 0. The
					// quantity is applied only when the item has a Collectible.
					if (thingName.IndexOf(':') != -1)
					{
						var parts = thing.Split(':');

						int.TryParse(parts[1], out quantity);

						thingName = parts[0];
					}
					// create the item
					var entity = game.Game.AddEntityFromThing(thingName);
					var collectible = entity.GetComponent<Collectible>();

					if (collectible != null)
					{
						collectible.Quantity = quantity;
					}

					TryEquipItem(entity);
				}
			}
		}

		private int GetSlotIndex(string slot)
		{
			for (var i = 0; i < EquippedItemSlots.Count; i++)
			{
				if (EquippedItemSlots[i] == slot)
					return i;
			}

			return 0;
		}

		private Guid GetEquippedItemIdBySlot(string slot)
		{
			return _equippedItemIds[GetSlotIndex(slot)];
		}

		private string GetSlotUsedByItemId(Guid itemId)
		{
			var itemIndex = _equippedItemIds.IndexOf(itemId);

			// The position in the equipped list is also the position of its slot name in
			// EquippedItemSlots.
			return EquippedItemSlots[itemIndex];
		}
	}

	/// <summary>
	/// Value pairing an InventoryResultType with an item entity.
	/// </summary>
	public struct InventoryResult
	{
		public InventoryResultType Type { get; set; }
		public IRogueEntity ExistingItem { get; set; }
	}
}
