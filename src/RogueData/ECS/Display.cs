using Microsoft.Xna.Framework;
using Nez;
using Newtonsoft.Json;
using RogueData.Extensions;

namespace RogueData.ECS
{
	public class Display : RogueComponent
	{
		[JsonConverter(typeof(ColorKeyConverter))]
		public Color OriginalSpriteColor { get; set; }

		[JsonConverter(typeof(ColorKeyConverter))]
		public Color SpriteColor { get; set; }
		public bool RandomizeSpriteColor { get; set; }

		/// <summary>
		/// Is the entity visible on the current map
		/// </summary>
		public bool IsVisible => IsEnabled && Visibility > 0;

		/// <summary>
		/// This value can only be between 0 and 1.0 [0 = hidden, 1.0 = visible]
		/// </summary>
		public float Visibility { get; set; }

		/// <summary>
		/// This entity is visible because it was visible sometime during the game
		/// </summary>
		public bool IsVisited { get; set; }

		public bool UseHitEffect { get; set; }

		[JsonConverter(typeof(ColorKeyConverter))]
		public Color HitEffectColor { get; set; }

		public override void Initialize()
		{
			// An unset (default) SpriteColor falls back to the foreground color from settings.
			if (SpriteColor == default)
				SpriteColor = Core.services.GetService<RogueCore.RogueSettings>().ForegroundColor;

			if (RandomizeSpriteColor)
				SpriteColor = SpriteColor.Randomize();

			// Captured after randomizing, so ResetColor restores the randomized color rather than
			// the configured one.
			OriginalSpriteColor = SpriteColor;
		}
	}
}
