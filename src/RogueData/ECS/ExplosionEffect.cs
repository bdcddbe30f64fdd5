/*
 * Draws an explosion that grows by one ring on each render call. Initialize takes the tiles from
 * the entity's visibility map for Radius + 1, groups them by rounded distance to the entity, and
 * sorts the groups from the centre outward. Each render draws every ring up to the current frame,
 * faded by distance. Once all rings have been shown, the component removes itself from its entity.
 */
using Microsoft.Xna.Framework;
using Nez;
using Newtonsoft.Json;
using RogueData.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RogueData.ECS
{
	public class ExplosionEffect : Effect
	{
		public int Radius { get; set; }
		public int Damage { get; set; }

		[JsonConverter(typeof(ColorKeyConverter))]
		public Color Color { get; set; }

		private IReadOnlyList<IGrouping<float, VisibilityData>> _rings;
		private Vector2 _position;
		private float _maxDistance;
		private int _maxFrames;
		private int _frames;
		private Color _transparentColor;

		public ExplosionEffect()
		{
			TriggerType = TriggerType.FirstTurn;
		}

		public override void Initialize()
		{
			_position = Entity.Position.ToWorldPosition();
			_rings = Entity
				.GetVisibilityMap(Radius + 1)
				.GroupBy(vd => (float)Math.Round(vd.MapPosition.GetDistanceTo(Entity.Position)))
				.OrderBy(grp => grp.Key)
				.ToList();

			_maxDistance = _rings.Max(g => g.Key);
			_maxFrames = _rings.Count;
			_transparentColor = new Color(Color, 0.1f);
		}
		public override void render(Graphics graphics, Camera camera)
		{
			// Call n draws rings 0 through n. With 4 rings, the outermost ring first appears on
			// the fourth call, and the fifth call removes the component.
			if (_frames < _maxFrames)
			{
				foreach (var ring in _rings.Take(_frames + 1))
				{
					for (var i = 0; i < ring.Count(); i++)
					{
						var visibility = ring.ElementAt(i);

						if (visibility.IsVisible)
						{
							var distance = ring.Key;
							// Alpha falls linearly with ring distance. With _maxDistance 4, ring 0
							// gets 1, ring 2 gets 0.5 and ring 4 gets 0. This alpha is applied on
							// top of the 0.1 alpha of _transparentColor.
							var alpha = (1f - (distance / _maxDistance));
							var adjColor = _transparentColor.GetAdjustedColorValue(alpha);
							var drawPosition = _position + (visibility.MapPosition.ToWorldPosition() - _position);
							graphics.batcher.drawRect(drawPosition.X, drawPosition.Y, Width, Height, adjColor);
						}
					}
				}

				_frames++;
			}
			else
			{
				Entity.RemoveComponent(this);
			}
		}
	}
}
