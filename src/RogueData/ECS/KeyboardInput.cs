namespace RogueData.ECS
{
    /// <summary>
    /// Marker component with no data; the input systems drive the entity that carries it.
    /// </summary>
    public class KeyboardInput : RogueComponent
    {
    }
}
