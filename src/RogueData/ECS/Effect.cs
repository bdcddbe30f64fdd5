/*
 * Base for tile-sized effect components. The constructor reads RogueSettings from the Nez service
 * container for width and height, and render draws nothing. TeleportEffect triggers on the first
 * turn, while the other two add only their type.
 */
using Nez;
using Nez.Textures;
using RogueCore;

namespace RogueData.ECS
{
    public abstract class Effect : RenderableActivator
    {
        protected Effect() : base()
        {
            var settings = Core.services.GetService<RogueSettings>();
            Width = settings.TileSize;
            Height = settings.TileSize;
        }

        public override void render(Graphics graphics, Camera camera)
        {
        }
    }

    public class TeleportEffect : Effect
    {
        public TeleportEffect() : base()
        {
            TriggerType = TriggerType.FirstTurn;
        }
    }
    public class InvisibleEffect : Effect
    {
        public InvisibleEffect() : base()
        {
        }
    }

    public class StunEffect : Effect
    {
        public StunEffect() : base()
        {
        }
    }
}
