/*
 * Extension helpers that read an entity's Display component. An entity without a Display counts as
 * not visible and has total visibility 0. ResetColor restores the colour that Display.Initialize
 * saved as OriginalSpriteColor.
 */
using Nez;
using RogueData.Interfaces;
using System;

namespace RogueData.ECS
{
	public static class DisplayExtensions
	{
		public static void ResetColor(this IRogueEntity entity)
		{
			var display = entity.GetComponent<Display>();
			display.SpriteColor = display.OriginalSpriteColor;
		}

		/// <summary>
		/// Is the entity's display enabled and is its visibility greater than zero
		/// </summary>
		public static bool IsVisible(this IRogueEntity entity)
		{
			return entity.GetComponent<Display>()?.IsVisible ?? false;
		}

		public static float GetTotalVisibility(this IRogueEntity entity)
		{
			var display = entity.GetComponent<Display>();
			return display == null ? 0 : display.GetTotalVisibility();
		}
		
		public static float GetTotalVisibility(this Display display)
		{
			var settings = Core.services.GetService<RogueCore.RogueSettings>();
			var minVisibility = settings.MinimumVisibility;
			var visitedVisibility = Math.Max(minVisibility, settings.VisitedVisibility);
			var baseVisibility = display.IsVisited ? visitedVisibility : minVisibility;
			// VisitedVisibility is raised to at least MinimumVisibility. A hidden display gets
			// only this base level, and a visible one is lerped from the base toward 1. With
			// MinimumVisibility 0.2 and VisitedVisibility 0.5, a visited entity at Visibility 0.5
			// gives 0.5 + 0.5 × 0.5 = 0.75.
			return (!display.IsVisible) ?
				baseVisibility : 
				Mathf.lerp(baseVisibility, 1.0f, display.Visibility);
		}
}
}
