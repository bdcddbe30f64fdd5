/*
 * Component with no members; it serves only by being attached.
 */
using RogueData.Interfaces;

namespace RogueData.ECS
{
    public class Dispose : RogueComponent
    {
    }
}
