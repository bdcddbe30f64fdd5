using RogueData.Extensions;
using RogueData.Interfaces;

namespace RogueData.ECS
{
	public static class GuardExtensions
	{
		/// <summary>
		/// Returns the target, or null when it is not valid; in that case TargetId is also cleared.
		/// </summary>
		public static IRogueEntity TryGetTargetEntity(this Guard guard)
		{
			IRogueEntity target = null;
			var entity = guard.TargetId.TryGetEntity();

			if (entity.IsValid())
			{
				target = entity;
			}
			else
			{
				// reset the target id if the entity doesn't exist
				guard.TargetId = default;
			}

			return target;
		}
	}
}
