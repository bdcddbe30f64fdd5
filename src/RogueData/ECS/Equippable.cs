/*
 * Component listing the slot names an item may occupy, and whether Inventory must refuse to
 * unequip or displace it once equipped.
 */
using System.Collections.Generic;

namespace RogueData.ECS
{
	public class Equippable : RogueComponent
	{
		public IEnumerable<string> EquippableSlots { get; set; }
		public bool StaysEquipped { get; set; } = false;

		public Equippable() : base() { }
	}
}
