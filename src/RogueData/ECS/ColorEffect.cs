/*
 * Briefly tints an entity's sprite. On initialise it removes any other ColorEffect, resetting the
 * colour for each, then applies HitEffectColor, or DarkRed when that is left at default.
 */
using Microsoft.Xna.Framework;
using Nez;
using RogueData.Interfaces;
using System.Linq;

namespace RogueData.ECS
{
    public class ColorEffect : RogueComponent
    {
        public float Duration { get; set; }

        public override void Initialize()
        {
            foreach (var effect in Entity.GetComponents<ColorEffect>(false)
                .Where(e => e != this))
            {
                Entity.ResetColor();
                Entity.RemoveComponent(effect);
            }

            var display = Entity.GetComponent<Display>();
            display.SpriteColor = display.HitEffectColor == default(Color) ? Color.DarkRed : display.HitEffectColor;

            // Nez runs this after Duration seconds. It resets the colour and removes this effect
            // only if the effect still has an Entity.
            Core.schedule(Duration, _ =>
            {
                if (Entity != null)
                {
                    Entity.ResetColor();
                    Entity.RemoveComponent(this);
                }
            });
        }
    }
}
