/*
 * Component giving a light's colour and radius, plus a turn counter. Initialize sets CurrentTurn
 * to a random value between -MaxTurns and MaxTurns (between -50 and 50 by default), so each light
 * starts at its own value.
 */
using Microsoft.Xna.Framework;
using Nez;
using Newtonsoft.Json;
using RogueData.Extensions;

namespace RogueData.ECS
{
	public class LightSource : RogueComponent
	{
		[JsonConverter(typeof(ColorKeyConverter))]
		public Color Color { get; set; }
		public int Radius { get; set; }
		public float CurrentTurn { get; set; } = 0;
		public float MaxTurns { get; set; } = 50;
		public int TurnDirection { get; set; } = 1;

		public LightSource()
			: base()
		{ }

		public override void Initialize()
		{
			CurrentTurn = Random.range(-MaxTurns, MaxTurns);
		}
	}
}
