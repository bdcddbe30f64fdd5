/*
 * Enums shared by ECS components and systems: activation, AI actions, attributes, entity matching,
 * interaction flags, inventory results, personalities, quests, reactions, triggers and value
 * modifications.
 */
using System;

namespace RogueData.ECS
{
    public enum ActivationEffect
    {
        None, SelfDestruct
    }

    public enum ActivationType
    {
        Initialize, WalkOver, Death
    }

    [Flags]
    public enum AiActions
    {
        /// <summary>
        /// Flag values start at 2, leaving 1 unused; Move | Attack is 6.
        /// </summary>
        None = 0,
        Move = 2,
        Attack = 4
    }

    public enum AttributeType
    {
        /// <summary>
        /// Zero means no attribute, so an unset AttributeType reads as None.
        /// </summary>
        None = 0,

        MaxHealth = 1,
        Health = 2,
        Attack = 3,
        Defense = 4,
        Experience = 5,
        Level = 6,
        Wealth = 7,
        Awareness = 8,
        Speed = 9
    }

    public enum EcsMatcherType
    {
        All = 0,
        Any = 1
    }

    /// <summary>
    /// Generic flags that you can apply to any type of interaction component (signage, doors, items, etc)
    /// </summary>
    [Flags]
    public enum InteractionTypes
    {
        None = 0,
        PassThrough = 2,
        MoveBlocking = 4,
        ViewBlocking = 8,
        Damageable = 16,
        Talkable = 32,
        Collectible = 64,
        SpawnerTrigger = 128,

        /// <summary>
        /// Blocking is 12, covering both movement and sight.
        /// </summary>
        Blocking = MoveBlocking | ViewBlocking,
        /// <summary>
        /// 254 is every defined flag combined: 2+4+8+16+32+64+128.
        /// </summary>
        All = 254
    }

    /// <summary>
    /// Responses for inventory add/replace requests
    /// </summary>
    public enum InventoryResultType
    {
        None, Full, Exists, Added, Replaced, Skipped
    }

    public enum Personality
    {
        Timid, Curious, Vengeful, Protective, Aggressive, Berserk, Pack, Stealthy, Guard
    }

    public enum QuestProgress
    {
        NotStarted, Started, Completed
    }

    public enum QuestType
    {
        Fetch
    }

    public enum ReactionType
    {
        Alert, Angry, Happy, Hungry, Question, Sad, Scared, Sleep, Stunned
    }

    public enum TriggerType
    {
        EveryTurn, LastTurn, FirstTurn
    }

    public enum ValueModificationType
    {
        Additive, Percentage
    }
}
