/*
 * Builds the read-only summary shown when a run ends, all from the player entity. The win or loss
 * text depends on whether the player is still alive. The collected items are listed with their
 * quantity and total value, alongside overall sums and the action count, play time and defeating
 * enemy taken from the Player component.
 */
using RogueCore.ViewModels;
using RogueData.ECS;
using RogueData.Extensions;
using RogueData.Interfaces;
using System.Collections.Generic;
using System.Linq;

namespace MadIsland.ViewModels
{
    public class MadIslandGameOverVM : GameOverScreenVM
    {
        public MadIslandGameOverVM(IRogueEntity player) : base()
        {
            var isAlive = player.IsAlive();
            WasKilled = !isAlive;
            GameOverText = isAlive ?  "Well Done!" : "Game Over";
            // Each row's value is quantity times unit value, so 3 items worth 10 each give 30;
            // TotalValue sums these products.
            Collectibles = player.GetComponent<Inventory>().GetItemsWithComponent<Collectible>().Select(e => e.GetComponent<Collectible>()).Select(c => new CollectibleData(c.Entity.DisplayName(), c.Quantity, c.Quantity * c.Value)).ToList();
            FoundItems = Collectibles.Any();
            // Both totals are 0 when nothing was collected, and in that case FoundItems is false.
            TotalQuantity = Collectibles.Select(c => c.Quantity).Sum();
            TotalValue = Collectibles.Select(c => c.Value).Sum();

            var playerComponent = player.GetComponent<Player>();
            TotalActions = playerComponent.NumActions;
            TotalGameTime = playerComponent.TotalTime;
            // The message is built whatever the outcome; WasKilled records whether the player
            // actually died.
            KilledByMessage = "A " + playerComponent.DefeatedBy;

            GameOverMessage = isAlive ? "You braved the depths of the volcano and successfully retrieved the \"Heart of the Volcano\"!" :
                "You failed to retrieve the \"Heart of the Volcano\".";
        }
        public string GameOverMessage { get; }
        public string GameOverText { get; }
        public string KilledByMessage { get; }
        public IEnumerable<CollectibleData> Collectibles { get; }
        public int TotalQuantity { get; }
        public int TotalValue { get; }
        public int TotalActions { get; }
        public string TotalGameTime { get; }
        public bool FoundItems { get; }
        public bool WasKilled { get; }
    }

    /// <summary>
    /// Immutable row for one kind of collectible: its display name, its count and its summed value.
    /// </summary>
    public struct CollectibleData
    {
        public CollectibleData(string name, int quantity, int value)
        {
            Name = name;
            Quantity = quantity;
            Value = value;
        }

        public string Name { get; }
        public int Quantity { get; }
        public int Value { get; }
    }
}
