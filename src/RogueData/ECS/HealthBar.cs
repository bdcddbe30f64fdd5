/*
 * Renders a health bar below the entity's tile, and only while health is below maximum. The bar is
 * one tile wide and a tenth of a tile high. Its colour is scaled by the entity's total visibility,
 * and non-player entities with zero total visibility are skipped.
 */
using Microsoft.Xna.Framework;
using Nez;
using Newtonsoft.Json;
using RogueData.Extensions;
using RogueData.Interfaces;

namespace RogueData.ECS
{
	public class HealthBar : RogueRenderableComponent
	{
		[JsonConverter(typeof(ColorKeyConverter))]
		public Color Color { get; set; }

		public override void Initialize()
		{
			Width = Core.services.GetService<RogueCore.RogueSettings>().TileSize;
			Height = Width / 10;
		}

		public override void render(Graphics graphics, Camera camera)
		{
			if (!Entity.IsValid())
				return;

			if (!Entity.IsPlayer() && Entity.GetTotalVisibility() == 0)
				return;

			float visibility = Entity.GetTotalVisibility();
			var adjColor = Color.GetAdjustedColorValue(visibility);
			var healthPercentage = Entity.TotalHealth() / (float)Entity.MaxHealth();

			if (healthPercentage < 1)
			{
				var drawPosition = Entity.Position.ToWorldPosition();

				// handle negative health
				var barWidth = System.Math.Max(Width * healthPercentage, 2);

				graphics.batcher.drawRect(drawPosition.X, drawPosition.Y + Width + Height, barWidth, Height, adjColor);
			}
		}
	}
}
