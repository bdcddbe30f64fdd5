/*
 * Extends the shared combat resolution with elemental effects chosen by the gems the attacker has
 * equipped. ResolveCombat reads the names of the equipped gems, plays a sound and calls one
 * handler for each gem found. Each handler looks up the level of the matching Gem item, scales its
 * effects by that level and does nothing at level zero. Fire and electricity attach timed
 * components to the defender, earth queues ally spawners on the attacker using the name kept in
 * MadIslandPlayer, and wind moves the defender directly along a line away from the attacker.
 */
using MelriTec;
using MadIsland.ECS;
using RogueCore.Services;
using RogueData.ECS;
using RogueData.Extensions;
using RogueData.Interfaces;
using System;
using System.Linq;

namespace MadIsland.ECS
{
    class MadIslandCombatSystem : CombatSystem
    {
        private readonly KeysManager _keysManager;
        private readonly SoundManager _soundManager;

        public MadIslandCombatSystem(IRogueGame game) : base(game)
        {
            // Both managers are resolved once, at construction, from the Nez service registry.
            _keysManager = Nez.Core.services.GetService<KeysManager>();
            _soundManager = Nez.Core.services.GetService<SoundManager>();
        }

        protected override void ResolveCombat(IRogueEntity attacker, IRogueEntity defender)
        {
            var inventory = attacker.GetComponent<Inventory>();
            // An attacker without an inventory gets only the base combat, with no gem effects.
            if (inventory != null)
            {
                // Several gems can apply on a single hit; they are checked in the fixed order
                // below.
                var gems = inventory.GetEquippedItemsByType("item.gem").Select(e => e.Name).ToHashSet();

                if (gems.Contains("red_gem"))
                {
                    // The sound plays before the handler checks the gem level, so it is heard even
                    // when the handler returns at level zero.
                    _soundManager.PlaySound(@".\content\sounds\status\burn.wav");

                    HandleFireAttack(attacker, defender);
                }

                if (gems.Contains("blue_gem"))
                {
                    _soundManager.PlaySound(@".\content\sounds\status\curse.wav");

                    HandleElectricityAttack(attacker, defender);
                }

                // Earth spawns allies, so it is skipped when the target is itself an ally.
                if (gems.Contains("brown_gem") && !defender.IsRelatedTo("character.mob.ally"))
                {
                    _soundManager.PlaySound(@".\content\sounds\status\mutation.wav");

                    HandleEarthAttack(attacker);
                }

                if (gems.Contains("white_gem"))
                {
                    _soundManager.PlaySound(@".\content\sounds\status\freeze.wav");

                    HandleWindAttack(attacker, defender);
                }
            }
        }

        /// <summary>
        /// Returns the Attributes level of the first inventory item whose Gem type matches, or 0
        /// when there is no such item or it has no Attributes. It is called only after
        /// ResolveCombat has confirmed that an Inventory exists.
        /// </summary>
        int GetGemLevel(IRogueEntity attacker, CrystalType type)
        {
            var gem = attacker.GetComponent<Inventory>().GetItemsWithComponent<Gem>()
                .FirstOrDefault(g => g.GetComponent<Gem>().Type == type);

            return gem?.GetComponent<Attributes>()?.Level ?? 0;
        }

        void HandleFireAttack(IRogueEntity attacker, IRogueEntity defender)
        {
            var gemLevel = GetGemLevel(attacker, CrystalType.Red);
            if (gemLevel == 0)
            {
                return;
            }

            // Every value scales with the level. At level 2 the defender loses 4 health per turn
            // for 10 turns and takes an explosion of 10 damage with radius 4.
            var healthDrain = -2 * gemLevel;
            // The cast truncates the result: a total attack of 13 at level 1 gives 2.6, which
            // becomes 2.
            var hitDamage = (int)(attacker.TotalAttack() * 0.2 * gemLevel);
            var radius = 2 * gemLevel;
            var explosionDamage = 5 * gemLevel;
            var turns = 5 * gemLevel;
            defender.AddComponent(new Damage { Value = hitDamage, SourceId = attacker.Id, Type = "fire" });
            defender.AddComponent(new AttributeIncrementer { Value = healthDrain, Type = AttributeType.Health, DisplayInLog = true, TurnLimit = turns, TriggerType = TriggerType.EveryTurn });
            defender.AddComponent(new StatusEffect { EffectColor = _keysManager.GetColor("Red"), TurnLimit = turns, DisplayText = "on fire" });
            defender.AddComponent(new ExplosionEffect { Damage = explosionDamage, Radius = radius, Color = _keysManager.GetColor("Red") });
        }

        private void HandleElectricityAttack(IRogueEntity attacker, IRogueEntity defender)
        {
            var gemLevel = GetGemLevel(attacker, CrystalType.Blue);

            if (gemLevel == 0)
            {
                return;
            }

            var turns = 5 * gemLevel;

            // Applies a .75 percentage modifier to speed for 5 turns per level; the visible status
            // effect lasts the same number of turns.
            defender.AddComponent(new AttributeModifier { Type = AttributeType.Speed, ModificationType = ValueModificationType.Percentage, Value = .75f, TurnLimit = turns, DisplayName = "slow" });
            defender.AddComponent(new StatusEffect { EffectColor = _keysManager.GetColor("Blue"), TurnLimit = turns, DisplayText = "slow" });
        }

        private void HandleEarthAttack(IRogueEntity attacker)
        {
            var gemLevel = GetGemLevel(attacker, CrystalType.Tan);
            if (gemLevel == 0)
            {
                return;
            }

            // The attacker must carry a MadIslandPlayer component.
            var lastKilled = attacker.GetComponent<MadIslandPlayer>().LastKilledEnemy;
            // Turns the last enemy killed into its ally form, so goblin becomes goblin_ally;
            // before any kill the fallback is beetle_ally.
            var allyIdentifier = lastKilled != null ? lastKilled + "_ally" : "beetle_ally";
            // Adds one single-use spawner per gem level, so level 3 scatters three allies on the
            // first turn.
            for (int i = 0; i < gemLevel; i++)
            {
                attacker.AddComponent(new EntitySpawner
                {
                    Identifier = allyIdentifier,
                    LocationType = RogueCore.SpawnLocationType.Scatter,
                    TurnLimit = 1,
                    TriggerType = TriggerType.FirstTurn
                });
            }
        }

        private void HandleWindAttack(IRogueEntity attacker, IRogueEntity defender)
        {
            var gemLevel = GetGemLevel(attacker, CrystalType.White);
            if (gemLevel == 0)
            {
                return;
            }

            // The push covers two cells per gem level.
            int distance = 2 * gemLevel;

            defender.RemoveComponent<Movement>();

            var direction = defender.GetDirectionAway(attacker);
            var pos = defender.Position;
            var toPos = defender.Position + direction.GetPositionOffset(distance);
            // The number of steps is the diagonal distance, so each fraction i/spaces advances one
            // cell. At level 1 the push covers 2 cells, tested at 1/2 and then at 2/2.
            var spaces = pos.GetDiagonalDistance(toPos);
            for (float i = 1f; i <= spaces; i++)
            {
                var nextCell = pos.Lerp(toPos, i / spaces);
                // The push stops at the first cell with a negative coordinate or with a blocking
                // entity, leaving the defender on the last free cell.
                if (nextCell.X < 0 || nextCell.Y < 0 ||
                    defender.CanInteractWithAny(Game.CurrentLevel.GetEntities(nextCell), InteractionTypes.Blocking)) break;

                defender.Position = nextCell;
            }

            // The message is logged even when the very first cell was blocked and the defender did
            // not move.
            defender.LogMessage($"{defender.DisplayName()} is pushed back");
        }
    }
}
