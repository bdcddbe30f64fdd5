namespace RogueData.ECS
{
    /// <summary>
    /// Minimum identifier scores for IsRelatedTo: Like is a taxonomy prefix (same family), Love
    /// an exact name (same kind).
    /// </summary>
    public enum Relationship
    {
        Like = 2,
        Love = 4
    }
}
