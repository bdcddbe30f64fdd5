/*
 * Movement choices for AI-driven entities. Each mover charges the entity's Actor its move cost,
 * tries to pick one free neighbouring cell, and attaches a Movement component naming the direction
 * to that cell. The step itself is left to whatever handles Movement. Neighbours come from
 * GetSurroundingWalkablePositions, which drops blocked cells and, when asked, cells in the
 * ActionTracker history. GetRandomMoveDirection reads that history to favour heading away from the
 * previous cell, and DidNotFail rolls the AI failure chance.
 */
using MelriTec;
using Microsoft.Xna.Framework;
using Nez;
using RogueCore;
using RogueData.Extensions;
using RogueData.Interfaces;
using System.Collections.Generic;
using System.Linq;

namespace RogueData.ECS
{
    public static class AiExtensions
    {
        /// <summary>
        /// The cost is charged even when direction is zero or no neighbour is free, so the turn is
        /// spent either way. The free neighbour whose offset makes the smallest angle with the
        /// requested direction wins, so a blocked heading turns into the closest free one.
        /// </summary>
        public static void Move(this IRogueEntity entity, Vector2 direction)
        {
            entity.GetComponent<Actor>()
                .RemoveTime(entity.GetMoveCost());

            if (direction != Vector2.Zero)
            {
                var points = entity.GetSurroundingWalkablePositions(true).ToList();
                if (points.Any())
                {
                    var point = points.OrderBy(p => entity.Position.VectorTowards(p).angle(direction)).First();
                    entity.AddComponent(new Movement { Direction = entity.GetDirectionTowards(point) });
                }
            }
        }

        public static void MoveRandom(this IRogueEntity entity)
        {
            entity.GetComponent<Actor>()
                .RemoveTime(entity.GetMoveCost());

            var direction = entity.GetRandomMoveDirection();
            if (direction != RogueDirections.None)
            {
                entity.AddComponent(new Movement { Direction = direction });
                entity.LogDebugMessage($"{entity.Name} moves randomly {direction}");
            }
        }

        /// <summary>
        /// Picks the free neighbour nearest to targetPosition. Unlike the other movers it does not
        /// pass ignorePrevious, so cells already visited stay eligible.
        /// </summary>
        public static void MoveTowards(this IRogueEntity source, Point targetPosition)
        {
            var position = source.Position;
            // Standing on the target gives no heading, so a random step, which charges the move
            // cost itself, is taken instead.
            if (position.Equals(targetPosition))
            {
                source.MoveRandom();
                return;
            }

            source.GetComponent<Actor>()
                .RemoveTime(source.GetMoveCost());

            var availableTargetPositions = source.GetSurroundingWalkablePositions();
            var point = availableTargetPositions.OrderBy(p => p.GetDistanceTo(targetPosition))
                .FirstOrDefault();
            // FirstOrDefault gives Point.Zero when no neighbour is free, and a Zero result adds no
            // Movement, though the move cost has already been charged.
            if (point != Point.Zero)
            {
                var direction = source.Position.VectorTowards(point).GetDirection();
                source.AddComponent(new Movement { Direction = direction });
                source.LogDebugMessage($"{source.Name} moves {direction}");
            }
        }

        /// <summary>
        /// Ordering by distance and taking the last entry picks the free neighbour farthest from
        /// targetPosition, skipping visited cells when others exist. There is no special case for
        /// standing on the target.
        /// </summary>
        public static void MoveAwayFrom(this IRogueEntity source, Point targetPosition)
        {
            source.GetComponent<Actor>()
                .RemoveTime(source.GetMoveCost());

            var availableTargetPositions = source.GetSurroundingWalkablePositions(true);
            var point = availableTargetPositions.OrderBy(p => p.GetDistanceTo(targetPosition))
                .LastOrDefault();
            if (point != Point.Zero)
            {
                var direction = source.Position.VectorTowards(point).GetDirection();
                source.AddComponent(new Movement { Direction = direction });
            }
        }

        /// <summary>
        /// Returns None when no neighbour is free.
        /// </summary>
        public static RogueDirections GetRandomMoveDirection(this IRogueEntity entity)
        {
            var direction = RogueDirections.None;
            var surroundingPositions = entity.GetSurroundingWalkablePositions(true).ToList();
            if (surroundingPositions.Any())
            {
                var tracker = entity.GetOrCreateComponent<ActionTracker>();
                // Takes the second-to-last history entry. With fewer than two entries the index is
                // out of range, so ElementAtOrDefault yields Point.Zero and the purely random
                // branch below is used.
                var lastPosition = tracker.PreviousPositions.ElementAtOrDefault(tracker.PreviousPositions.Count - 2);

                var oppositeFromLastDir = entity.GetDirectionAway(lastPosition);
                if (lastPosition == Point.Zero)
                {
                    var pos = surroundingPositions.RandomElement(Nez.Random.random);
                    direction = entity.GetDirectionTowards(pos);
                }
                else
                {
                    // Shuffling first randomises ties, since OrderBy is stable. Ordering by the
                    // angle at the entity between the previous position and each candidate, and
                    // taking the last, keeps the candidate pointing most directly away from the
                    // previous cell.
                    surroundingPositions.shuffle();
                    var pos = surroundingPositions.Select(p => p.ToVector2())
                        .OrderBy(v => entity.Position.ToVector2()
                            .angleBetween(lastPosition.ToVector2(), v))
                        .LastOrDefault()
                        .ToPoint();

                    direction = entity.GetDirectionTowards(pos);
                    // With at least two options, a choice equal to the straight-away direction is
                    // replaced one time in five by a direction derived from another random
                    // neighbour.
                    if (surroundingPositions.Count > 1 && direction == oppositeFromLastDir && Nez.Random.chance(0.2f))
                    {
                        direction = surroundingPositions.Except(new[] { pos })
                            .RandomElement(Nez.Random.random)
                            .VectorAway(entity.Position)
                            .GetDirection();
                    }
                }
            }
            return direction;
        }

        /// <summary>
        /// True unless a roll falls under AI.ChanceToFail, so a chance of 0.25 makes about one call
        /// in four return false.
        /// </summary>
        public static bool DidNotFail(this IRogueEntity entity)
            => !Nez.Random.chance(entity.GetComponent<AI>().ChanceToFail);

        /// <summary>
        /// Only cells holding at least one entity within range 1 can be returned. A cell is dropped
        /// if the mover can interact with any entity there through Blocking, and diagonal cells are
        /// dropped when settings disallow diagonal movement. The query after ToList is lazy and
        /// runs again on each enumeration.
        /// </summary>
        public static IEnumerable<Point> GetSurroundingWalkablePositions(this IRogueEntity entity,
            bool ignorePrevious = false)
        {
            var points = entity.GetSurroundingEntities(InteractionTypes.All, 1)
                .ToList()
                .GroupBy(e => e.Position)
                .Where(g => !InteractionExtensions.CanInteractWithAny(entity, g, InteractionTypes.Blocking))
                .Where(g => entity.Game.Settings.AllowDiagonalMovement || entity.Position.IsCardinalOffsetFrom(g.Key))
                .Select(g => g.Key);

            // Visited cells are removed only while that leaves something. If every free neighbour
            // was visited, the full set is returned, so visits alone do not leave the mover
            // without a cell.
            if (ignorePrevious)
            {
                var previous = entity.GetOrCreateComponent<ActionTracker>().PreviousPositions;
                var items = points.Except(previous);
                if (items.Any())
                {
                    points = items;
                }
            }

            return points;
        }
    }
}
