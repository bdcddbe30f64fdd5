/*
 * Lets callers pass a Relationship instead of an int: each overload casts it and forwards to
 * IsRelatedTo, one for a target entity and one for an identifier.
 */
using RogueData.ECS;
using RogueData.Interfaces;

namespace RogueData.Extensions
{
    public static class RelationshipExtensions
    {
        public static bool IsRelatedTo(this IRogueEntity source, IRogueEntity target, Relationship relationship)
        {
            return source.IsRelatedTo(target, (int)relationship);
        }

        public static bool IsRelatedTo(this IRogueEntity entity, string identifier, Relationship relationship)
        {
            return entity.IsRelatedTo(identifier, (int)relationship);
        }
    }
}
