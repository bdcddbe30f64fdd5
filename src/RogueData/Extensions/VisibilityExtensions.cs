/*
 * Computes what an entity can see by shadowcasting over eight octants. GetVisibilityMap walks each
 * octant row by row outward from the entity and projects each tile onto a 0 to 1 slope interval. A
 * tile whose interval lies inside a recorded shadow gets zero visibility. Visible tiles that block
 * view add their interval to the octant's ShadowLine, which merges overlapping shadows. When light
 * falloff is enabled, visibility shrinks with distance. GetVisibleEntities and CanSee build on
 * this map; CanSee adds a random roll for non-players and a fallback on the target's tracked
 * trail.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Nez;
using RogueData.ECS;
using RogueData.Interfaces;


namespace RogueData.Extensions
{
    public static class VisibilityExtensions
    {
        public static bool HasLineOfSight(this IRogueEntity sourceEntity, IRogueEntity targetEntity)
        {
            var positionToCheck = sourceEntity.Position.GetPointsBetween(targetEntity.Position);
            // True when no point between the two positions holds an entity the source treats as
            // view blocking.
            return positionToCheck.All(p => !sourceEntity.CanInteractWithAny(p.GetEntities(InteractionTypes.All), InteractionTypes.ViewBlocking));
        }

        public static IRogueEntity GetClosestVisibleEntity(this IRogueEntity entity, InteractionTypes interactionTypes = InteractionTypes.All)
        {
            return entity.GetVisibleEntities(interactionTypes)
                .OrderBy(e => entity.GetDistanceTo(e))
                .FirstOrDefault();
        }

        /// <summary>
        /// A radius of 0 means the entity's Awareness range. Except removes the entity itself and
        /// also drops duplicates, so each entity appears once.
        /// </summary>
        public static IReadOnlyList<IRogueEntity> GetVisibleEntities(this IRogueEntity entity, InteractionTypes interactionTypes = InteractionTypes.All, int radius = 0)
        {
            return entity.GetVisibilityMap(radius)
                .Where(vd => vd.IsVisible)
                .SelectMany(vd => vd.MapPosition.GetEntities(interactionTypes))
                .Except(new[] { entity })
                .ToList();
        }

        public static bool CanSee(this IRogueEntity sourceEntity, IRogueEntity targetEntity, bool useTracking = true)
        {
            var isSeen = false;

            // An invisible target is never seen, not even through tracking.
            if (targetEntity.GetComponent<InvisibleEffect>() != null)
            {
                return false;
            }

            // currently visible?
            var visibilityData = sourceEntity.GetVisibilityMap()
                                             .FirstOrDefault(vd => vd.IsVisible && targetEntity.Position.Equals(vd.MapPosition));

            // When the target's tile is not visible, FirstOrDefault yields the default struct with
            // Visibility 0, so this is false.
            if (visibilityData.IsVisible)
            {
                if (sourceEntity.IsPlayer())
                {
                    isSeen = true;
                }
                else
                {
                    // With light falloff on, a non-player sees a visible target with a chance
                    // equal to the tile's visibility: 0.25 at distance 4 under the round falloff.
                    isSeen = Nez.Random.chance(sourceEntity.Game.Settings.UseLightFalloff ? visibilityData.Visibility : 1);
                }
            }

            if (!isSeen && useTracking)
            {
                // not currently visible but was tracked?
                var trackedPositions = new List<Point>();
                var trackingRange = sourceEntity.GetComponent<AI>()?.TrackingAbility ?? 0;
                if (trackingRange > 0)
                {
                    var actionTracker = targetEntity.GetComponent<ActionTracker>();
                    if (actionTracker != null)
                    {
                        // A Queue enumerates from oldest to newest, so this keeps the target's
                        // oldest trackingRange positions. The target counts as seen only if its
                        // current position is among them.
                        var prevPositions = actionTracker.PreviousPositions.Take(trackingRange).Distinct();
                        trackedPositions.AddRange(prevPositions);
                    }
                }
                isSeen = trackedPositions.Any(tp => tp == targetEntity.Position);
            }

            return isSeen;
        }

        public static IReadOnlyList<VisibilityData> GetVisibilityMap(this IRogueEntity entity, int radius = 0, VisibilityFalloffType falloffType = VisibilityFalloffType.Round)
        {
            // always see where you are
            var visibilityData = new Dictionary<Point, VisibilityData> {
                { entity.Position, new VisibilityData(entity.Position, 1, 1) }
            };

            var octantCount = 8;
            for (var i = 0; i < octantCount; i++)
            {
                // Eight octants cover the full circle around the entity.
                var thisRadius = radius == 0 ? entity.Awareness() : radius;
                var octant = GetVisibilityOctant(entity, i, thisRadius, falloffType).ToList();
                for (var k = 0; k < octant.Count; k++)
                {
                    var op = octant[k];
                    // Neighbouring octants share their edge tiles (col 0 and col equal to row).
                    // The first octant to report a tile wins, and later duplicates are skipped.
                    if (!visibilityData.ContainsKey(op.MapPosition))
                    {
                        visibilityData.Add(op.MapPosition, op);
                    }
                }
            }

            return visibilityData.Values.ToList();
        }

        private static IEnumerable<VisibilityData> GetVisibilityOctant(IRogueEntity entity, int octant, int length, VisibilityFalloffType falloffType)
        {
            var settings = entity.Game.Settings;
            var map = entity.Game.CurrentLevel.Map;
            var mapArea = new RectangleF(0, 0, map.Width, map.Height);
            var shadowLine = new ShadowLine();
            var entityPosition = entity.Position;
            var isFullShadow = false;

            for (var row = 1; row <= length; row++)
            {
                for (var col = 0; col <= row; col++)
                {
                    var transformed = TransformOctant(row, col, octant);
                    var queryMapPoint = entityPosition + transformed;

                    // Break leaves only the rest of this row; later rows are still scanned.
                    if (!mapArea.contains(queryMapPoint))
                    {
                        // don't waste time checking outside the map
                        break;
                    }

                    // Once a single shadow spans 0 to 1, every remaining in-map tile is reported
                    // with zero visibility without projecting it.
                    if (isFullShadow)
                    {
                        // we are in full shadow now
                        yield return new VisibilityData(queryMapPoint, 0, 0);
                        continue;
                    }

                    var projection = ProjectTile(row, col);
                    var visibility = 0f;
                    float falloff = 0;
                    var distance = row;

                    if (!shadowLine.IsInShadow(projection))
                    {
                        switch (falloffType)
                        {
                            case VisibilityFalloffType.Round:
                                // Round uses the point distance; Square uses the row number as the
                                // distance.
                                falloff = 1f / entity.Position.GetDistanceTo(queryMapPoint);
                                break;

                            case VisibilityFalloffType.Square:
                                // the farther away, the less vision
                                falloff = 1f / distance;
                                break;

                            case VisibilityFalloffType.Cross:
                                // Row 2, length 8 and col 0 give 2/2/8/1 = 0.125.
                                falloff = 2f / distance / length / (col + 1f);
                                break;
                        }

                        // With falloff off, every unshadowed tile is fully visible, and the
                        // computed falloff is still recorded.
                        visibility = settings.UseLightFalloff ? falloff : 1;
                    }

                    yield return new VisibilityData(queryMapPoint, visibility, falloff);

                    // Only visible blocking tiles extend the shadow, so a wall already in shadow
                    // adds nothing.
                    if (visibility > 0 && entity.Game.CurrentLevel.DoesBlockVisibility(queryMapPoint))
                    {
                        // if the map tile blocks visibility, add it to the line
                        shadowLine.Add(projection);
                        isFullShadow = shadowLine.IsFullShadow();
                    }
                }
            }
        }

        /// <summary>
        /// Maps octant-local row and col to a map offset. Octant 0 starts along negative y and each
        /// next octant turns clockwise; octant 2 with row 3 and col 1 gives (3, 1).
        /// </summary>
        private static Point TransformOctant(int row, int col, int octant)
        {
            switch (octant)
            {
                case 0: return new Point(col, -row);
                case 1: return new Point(row, -col);
                case 2: return new Point(row, col);
                case 3: return new Point(col, row);
                case 4: return new Point(-col, row);
                case 5: return new Point(-row, col);
                case 6: return new Point(-row, -col);
                case 7: return new Point(-col, -row);
                default:
                    throw new ArgumentOutOfRangeException(nameof(octant));
            }
        }

        private static Shadow ProjectTile(int row, int col)
        {
            // Row 1 col 0 spans 0 to 0.5, and row 1 col 1 spans 1/3 to 1.
            double topLeft = col / (row + 2d);

            double bottomRight = (col + 1d) / (row + 1d);

            return new Shadow(topLeft, bottomRight);
        }
    }

    /// <summary>
    /// Keeps the shadow intervals of one octant sorted by Start. A projection counts as shadowed
    /// only when one stored shadow fully contains it.
    /// </summary>
    public sealed class ShadowLine
    {
        private readonly List<Shadow> _shadows = new List<Shadow>();

        public bool IsInShadow(Shadow projection)
        {
            var isInShadow = false;
            foreach (var shadow in _shadows)
            {
                if (shadow.Contains(projection))
                {
                    isInShadow = true;
                    break;
                }
            }

            return isInShadow;
        }

        /// <summary>
        /// Adding 1/3 to 1 onto a line holding 0 to 0.5 merges them into a single 0 to 1 shadow,
        /// which is full.
        /// </summary>
        public bool IsFullShadow() => _shadows.Count == 1 && _shadows[0].Start == 0 && _shadows[0].End == 1;

        /// <summary>
        /// Finds the first shadow starting at or after the new one, then checks only the shadow
        /// just before that index and the one at it. Merges change the stored Shadow objects in
        /// place rather than adding new ones.
        /// </summary>
        public void Add(Shadow shadow)
        {
            int index;
            for (index = 0; index < _shadows.Count; index++)
            {
                if (_shadows[index].Start >= shadow.Start)
                    break;
            }

            Shadow overlappingPrevious = null;
            Shadow overlappingNext = null;

            // We may have overlapped the previous shadow
            if (index > 0 && _shadows[index - 1].End > shadow.Start)
                overlappingPrevious = _shadows[index - 1];

            // We may have overlapped following shadows
            if (index < _shadows.Count && _shadows[index].Start < shadow.End)
                overlappingNext = _shadows[index];

            if (overlappingNext != null)
            {
                if (overlappingPrevious != null)
                {
                    // Merge both shapes into overlappingPrevious and remove overlappingNext
                    overlappingPrevious.End = overlappingNext.End;
                    _shadows.RemoveAt(index);
                }
                else
                {
                    // Union the two shapes
                    overlappingNext.Start = shadow.Start;
                }
            }
            else
            {
                if (overlappingPrevious != null)
                {
                    // Union the two shapes
                    overlappingPrevious.End = shadow.End;
                }
                else
                {
                    // Add in a new shadow
                    _shadows.Insert(index, shadow);
                }
            }
        }
    }

    public sealed class Shadow
    {
        public Shadow(double start, double end)
        {
            Start = start;
            End = end;
        }

        public double Start { get; set; }

        public double End { get; set; }

        /// <summary>
        /// Both bounds are inclusive, so a projection that exactly touches a shadow's edges is
        /// contained.
        /// </summary>
        public bool Contains(Shadow other) => Start <= other.Start && End >= other.End;
    }

    /// <summary>
    /// Describes visibility of a map tile
    /// </summary>
    public struct VisibilityData
    {
        /// <summary>
        /// When light falloff is on, GetVisibilityOctant passes the same value for both percents.
        /// When it is off, visibility is 1 and the falloff keeps its computed value.
        /// </summary>
        public VisibilityData(Point mapPosition, float visibilityPercent, float falloffPercent)
        {
            MapPosition = mapPosition;
            Visibility = visibilityPercent;
            Falloff = falloffPercent;
        }

        /// <summary>
        /// Visibility percent [0.0...1.0]
        /// </summary>
        public float Visibility { get; }

        /// <summary>
        /// Falloff percent [0.0...1.0]
        /// </summary>
        public float Falloff { get; }

        /// <summary>
        /// Map position
        /// </summary>
        public Point MapPosition { get; }

        /// <summary>
        /// Gets whether the data is valid
        /// </summary>
        public bool IsVisible => Visibility > 0;
    }
}
