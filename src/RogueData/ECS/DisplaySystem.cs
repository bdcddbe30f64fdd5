/*
 * Recolours each enabled entity's sprite every pass, first from its visibility and then, when
 * health affects its look, from its health. The visibility step blends the sprite colour toward
 * the background colour. When the health step applies, it overwrites that result with a colour
 * driven by health scaled by visibility.
 */
using Microsoft.Xna.Framework;
using Nez;
using RogueData.Extensions;
using RogueData.Interfaces;

namespace RogueData.ECS
{
    public class DisplaySystem : RogueUpdateSystem {
        public DisplaySystem(IRogueGame game) : base(game, EcsMatcherType.All, typeof (Display), typeof (RogueSpriteComponent)) {
        }

        protected override void Process(IRogueEntity entity) {
            var display = entity.GetComponent<Display>();
            // A disabled display keeps whatever colour its sprite last had.
            if (!display.IsEnabled)
                return;

            SetColorFromVisibility(entity, display);
            SetColorFromStats(entity);
        }

        private void SetColorFromVisibility(IRogueEntity entity, Display display) {
            // An invisible entity is drawn at a fixed visibility of 0.1, so it appears faint
            // rather than vanishing.
            var visibility = display.Entity.GetComponent<InvisibleEffect>() == null ? display.GetTotalVisibility() : 0.1f;
            Color spriteColor = display.SpriteColor;

            // Visibility 0 gives the background channel and 1 gives the sprite channel; at 0.5, a
            // background of 0 and a sprite of 200 give 100.
            var colR = (int) Mathf.lerp(Game.Settings.BackgroundColor.R, spriteColor.R, visibility);
            var colG = (int) Mathf.lerp(Game.Settings.BackgroundColor.G, spriteColor.G, visibility);
            var colB = (int) Mathf.lerp(Game.Settings.BackgroundColor.B, spriteColor.B, visibility);
            // Alpha is all or nothing: any visibility above zero is fully opaque.
            var colA = visibility > 0 ? 255 : 0;

            entity.GetComponent<RogueSpriteComponent>().Color = new Color(colR, colG, colB, colA);
        }

        private void SetColorFromStats(IRogueEntity entity) {
            Attributes attributes = entity.GetComponent<Attributes>();
            if (attributes == null)
                return;

            // Checked only after the Attributes test, so only entities with Attributes are hidden
            // here when not valid.
            if (entity.IsNotValid()) {
                entity.GetComponent<RogueSpriteComponent>().Color = Color.Transparent;
                return;
            }

            if (attributes.HealthAffectsDisplay) {
                var display = entity.GetComponent<Display>();

                if (display.GetTotalVisibility() > 0) {
                    var totalVisibility = display.GetTotalVisibility();

                    // Health fraction scaled by visibility: 30 of 60 health at visibility 0.8
                    // gives 0.4.
                    var adjustedHealth = attributes.Health * totalVisibility / attributes.MaxHealth;

                    var r = display.SpriteColor.R.GetAdjustedColorValue(0.25f, adjustedHealth);
                    var g = display.SpriteColor.G.GetAdjustedColorValue(0.25f, adjustedHealth);
                    var b = display.SpriteColor.B.GetAdjustedColorValue(0.25f, adjustedHealth);

                    // The three-argument Color is fully opaque, which replaces the alpha set by
                    // SetColorFromVisibility.
                    entity.GetComponent<RogueSpriteComponent>().Color = new Color(r, g, b);
                }
            }
        }
    }
}
