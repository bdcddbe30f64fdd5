using RogueCore;

namespace RogueData.ECS
{
    /// <summary>
    /// Saved drawing data from which the unsaved sprite component is rebuilt.
    /// </summary>
    public class RenderData : RogueComponent
    {
        public string ImagePath { get; set; }
        public RenderLayer RenderLayer { get; set; }
        public bool UseBackground { get; set; }
    }
}
