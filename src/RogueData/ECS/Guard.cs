/*
 * Component storing an identifier, a radius and the Guid of a target. GuardExtensions clears
 * TargetId when that entity is no longer valid.
 */
using RogueData.Interfaces;
using System;

namespace RogueData.ECS
{
	public class Guard : RogueComponent
	{
		public string Identifier { get; set; }
		public int Radius { get; set; }
		public Guid TargetId { get; set; }

		public Guard()
			: base()
		{ }
	}
}
