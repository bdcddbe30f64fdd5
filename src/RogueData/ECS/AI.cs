using Microsoft.Xna.Framework;
using Newtonsoft.Json;
using Nez;
using Nez.AI.BehaviorTrees;
using Nez.AI.Pathfinding;
using RogueCore;
using RogueData.Extensions;
using RogueData.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;


namespace RogueData.ECS
{
    /// <summary>
    /// Identifier is matched through IsRelatedTo. Value is the weight of that like, hate, fear or
    /// desire.
    /// </summary>
    public struct AiTarget
    {
        public string Identifier { get; set; }

        public float Value { get; set; }
    }

    [EcsManagerTrack]
    public class AI : RogueComponent
    {
        #region Fields

        /// <summary>
        /// Null until set; the setters turn an assigned null into an empty array.
        /// </summary>
        private AiTarget[] _loves;
        private AiTarget[] _hates;
        private AiTarget[] _fears;
        private AiTarget[] _desires;
        /// <summary>
        /// Maps an entity id to the position it was last seen at, not its current one.
        /// </summary>
        private readonly Dictionary<Guid, Point> _memory = new Dictionary<Guid, Point>();

        #endregion

        #region Properties

        [JsonIgnore]
        public BehaviorTree<AiContext> BehaviorTree { get; set; }

        public Personality Personality { get; set; }

        public AiTarget[] Loves
        {
            get => _loves;
            set => _loves = value ?? Array.Empty<AiTarget>();
        }

        public AiTarget[] Hates
        {
            get => _hates;
            set => _hates = value ?? Array.Empty<AiTarget>();
        }

        public AiTarget[] Fears
        {
            get => _fears;
            set => _fears = value ?? Array.Empty<AiTarget>();
        }

        public AiTarget[] Desires
        {
            get => _desires;
            set => _desires = value ?? Array.Empty<AiTarget>();
        }

        public AiActions Actions { get; set; }

        /// <summary>
        /// Defines how many moves the NPC will track an entity after it fails a visibility check.
        /// Also help in determining where an entity might have gone and therefore where attacking it will be most effective, while
        /// taking into consideration that the NPC could have teleported or gone invisible etc.
        /// </summary>
        public int TrackingAbility { get; set; }

        /// <summary>
        /// Dictates how much of the NPCs actions fail on average
        /// </summary>
        public float ChanceToFail { get; set; }

        /// <summary>
        /// Determines how often the NPC will "remember" entities it has seen.
        /// A high intelligence value means the npc will remember seen entities. A low intelligence value lowers the chance the npc will
        /// remember seen entities.
        /// </summary>
        public float Intelligence { get; set; }

        public IReadOnlyDictionary<Guid, Point> Memory => _memory;

        #endregion

        #region Public Methods

        public void Remember(IRogueEntity entity)
        {
            if (_memory.ContainsKey(entity.Id))
            {
                _memory[entity.Id] = entity.Position;
            }
            else
            {
                _memory.Add(entity.Id, entity.Position);
            }
        }

        /// <summary>
        /// Each entry is dropped independently. Intelligence 0.75 gives each entry a 25% chance to
        /// go on every call.
        /// </summary>
        public void Forget()
        {
            // if this is 1, they remember EVERYTHING
            // if this is 0, they remember NOTHING
            float forgetChance = 1f - Intelligence;

            // Keys are copied first because removing from a Dictionary while enumerating it
            // throws.
            var entityIds = _memory.Keys.ToList();

            foreach (var id in entityIds)
            {
                if (Nez.Random.chance(forgetChance))
                {
                    _memory.Remove(id);
                }
            }
        }

        public bool DoesRemember(IRogueEntity entity) => _memory.ContainsKey(entity.Id);

        public override void Initialize()
        {
        }

        #endregion
    }

    /// <summary>
    /// Context type the BehaviorTree runs on.
    /// </summary>
    public class AiContext
    {
        public IRogueEntity Self { get; set; }

        public Attributes Stats { get; set; }

        public Actor Actor { get; set; }

        public IRogueEntity AttackTarget { get; set; }

        public RogueDirections MoveDirection { get; set; }

        public AI Ai { get; set; }

        public RogueSettings Settings { get; set; }

        public WeightedGridGraph PathFinder { get; set; }

        /// <summary>
        /// Stores the last known time pool of the Actor. This is filled in before the first AI action and after the last action.
        /// It is used to look for time pool additions that happened while AI was waiting for time.
        /// </summary>
        public int LastTimePool { get; set; }
    }
}
