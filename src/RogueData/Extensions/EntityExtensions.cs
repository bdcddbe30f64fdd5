/*
 * Extension helpers that answer questions about entities and map points. They cover whether an
 * entity can act or still counts as live, how closely an identifier matches an entity's name or
 * dotted taxonomy, which entities stand on or around a tile, and grid geometry such as distances,
 * eight-way directions and unit vectors. Map-aware helpers get the current level through the
 * IRogueMain service in Nez's Core.services, so they need a running game with a level loaded,
 * while the pure Point math needs nothing. All IsRelatedTo overloads go through GetIdentifierScore
 * and compare its result with a minimum score.
 */
using MelriTec;
using Microsoft.Xna.Framework;
using Nez;
using RogueCore;
using RogueCore.Data;
using RogueData.ECS;
using RogueData.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RogueData.Extensions
{
    public static class EntityExtensions
    {
        public static bool IsAbleToAct(this IRogueEntity entity)
        {
            return entity.IsAlive() && !entity.IsStunned();
        }

        public static bool IsNotValid(this IRogueEntity entity)
        {
            return !entity.IsValid();
        }

        /// <summary>
        /// The null test comes first, so a null entity returns false instead of throwing; an
        /// enabled entity that carries a Dispose component also counts as invalid.
        /// </summary>
        public static bool IsValid(this IRogueEntity entity)
        {
            return entity != null && entity.IsEnabled && !entity.HasComponent<Dispose>(false);
        }

        /// <summary>
        /// The source's name and its taxonomy are each scored against the target, and either one
        /// reaching minScore is enough. A source with an empty name or taxonomy scores 1, so at the
        /// default minScore it is related to every target.
        /// </summary>
        public static bool IsRelatedTo(this IRogueEntity source, IRogueEntity target, int minScore = 1)
        {
            float nameScore = GetIdentifierScore(source.Name, target.Name, target.Taxonomy);
            float taxonomyScore = GetIdentifierScore(source.Taxonomy, target.Name, target.Taxonomy);

            return nameScore >= minScore || taxonomyScore >= minScore;
        }

        public static bool IsRelatedTo(this IRogueEntity entity, string identifier, int minScore = 1)
        {
            return GetIdentifierScore(identifier, entity.Name, entity.Taxonomy) >= minScore;
        }

        public static bool IsRelatedTo(this ThingData thingData, string identifier, int minScore = 1)
        {
            return GetIdentifierScore(identifier, thingData.Name, thingData.Taxonomy) >= minScore;
        }

        /// <summary>
        /// Scoring works as a ladder. An empty identifier or EntityType.All gives 1, an exact name
        /// match 4, an exact taxonomy match 3, a taxonomy prefix 2 plus 0.1 per dotted segment, and
        /// anything else 0. Only the source is lowercased, so target names and taxonomies must
        /// already be lowercase to match. Example: "Monster.Undead" against taxonomy
        /// "monster.undead.zombie" lowers to "monster.undead", is not equal, is a prefix with two
        /// segments, and scores 2.2.
        /// </summary>
        public static float GetIdentifierScore(this string sourceIdentifier, string targetEntityName, string targetEntityTaxonomy)
        {
            if (sourceIdentifier.IsNullOrEmpty())
                return 1;

            string typeIdentifierLow = sourceIdentifier.ToLowerInvariant();

            if (typeIdentifierLow == EntityType.All)
                return 1f;

            if (targetEntityName != null && targetEntityName == typeIdentifierLow)
                return 4f;

            // With a null taxonomy only the name match above can score, so the prefix test never
            // runs on null.
            if (targetEntityTaxonomy == null)
                return 0f;

            if (targetEntityTaxonomy == typeIdentifierLow)
                return 3f;

            // This is a plain string prefix test, so "mon" also matches "monster.orc", with one
            // segment, scoring 2.1.
            if (targetEntityTaxonomy.StartsWith(typeIdentifierLow))
            {
                // Longer prefixes score higher but stay below an exact taxonomy: "a.b.c" gives 2 +
                // 0.3 = 2.3 < 3.
                float extraPoints = typeIdentifierLow.Split('.').Length * 0.1f;
                return 2f + extraPoints;
            }


            return 0f;
        }

        public static bool IsPlayer(this IRogueEntity entity)
        {
            return entity.HasComponent<Player>(false);
        }

        public static bool IsEnvironment(this IRogueEntity entity)
        {
            // An entity without RenderData yields null here, which never equals Environment, so it
            // returns false.
            return entity.GetComponent<RenderData>()?.RenderLayer == RenderLayer.Environment;
        }

        public static bool IsBlockingEnvironment(this IRogueEntity entity)
        {
            return entity.IsInteractionTypeOf(InteractionTypes.Blocking) && entity.IsEnvironment();
        }

        /// <summary>
        /// Returns true whenever entity is null, even when other is null too; otherwise it is the
        /// negation of Equals.
        /// </summary>
        public static bool NotEquals(this IRogueEntity entity, IRogueEntity other)
        {
            return entity == null || !entity.Equals(other);
        }

        /// <summary>
        /// Walks the square of side 2*radius+1 around the entity, clipped to the map and skipping
        /// the entity's own tile, so radius 1 gives up to 8 tiles and radius 2 up to 24. Tiles are
        /// gathered with no filter, and the interaction types are applied afterward through
        /// GetEntitiesCanInteractWith. Other entities sharing the centre tile are left out too.
        /// </summary>
        public static IReadOnlyList<IRogueEntity> GetSurroundingEntities(this IRogueEntity entity, InteractionTypes interactionTypes = InteractionTypes.All, int radius = 1)
        {
            IRogueGame game = Core.services.GetService<IRogueMain>().Game;
            List<IRogueEntity> entities = new List<IRogueEntity>();
            Point entityMapPosition = entity.Position;

            for (int i = -radius; i <= radius; i++)
            {
                int mapPositionX = entityMapPosition.X + i;

                // An out-of-range column skips its whole inner loop, so edge entities get fewer
                // neighbours rather than an error.
                if (mapPositionX < 0 || mapPositionX >= game.CurrentLevel.Map.Width)
                    continue;

                for (int j = -radius; j <= radius; j++)
                {
                    int mapPositionY = entityMapPosition.Y + j;

                    if (mapPositionY < 0 || mapPositionY >= game.CurrentLevel.Map.Height)
                        continue;

                    if (mapPositionX == entityMapPosition.X && mapPositionY == entityMapPosition.Y)
                        continue;

                    entities.AddRange(GetEntities(new Point(mapPositionX, mapPositionY)));
                }
            }

            return entity.GetEntitiesCanInteractWith(entities, interactionTypes).ToList();
        }

        /// <summary>
        /// Uses IsRelatedTo at the default minScore, so a null or empty entityType returns every
        /// entity on the tile.
        /// </summary>
        public static IReadOnlyList<IRogueEntity> GetEntities(this Point position, string entityType)
        {
            return position.GetEntities(InteractionTypes.All).Where(e => e.IsRelatedTo(entityType)).ToList();
        }

        /// <summary>
        /// Does no bounds check of its own; GetSurroundingEntities clips positions before calling,
        /// and other callers can test IsOutsideMap first.
        /// </summary>
        public static IReadOnlyList<IRogueEntity> GetEntities(this Point position, InteractionTypes interactionTypes = InteractionTypes.All)
        {
            IRogueGame game = Core.services.GetService<IRogueMain>().Game;

            return game.CurrentLevel.Map.GetTileAt(position).Entities.Where(e => e.IsInteractionTypeOf(interactionTypes)).ToList();
        }

        public static bool IsWithinGameArea(this IRogueEntity entity)
        {
            // An entity without a RogueSpriteComponent counts as outside.
            return entity.GetComponent<RogueSpriteComponent>()?.IsVisible ?? false;
        }

        public static bool IsOutsideMap(this Point position)
        {
            IRogueMain main = Core.services.GetService<IRogueMain>();

            // Valid cells are 0..Width-1 and 0..Height-1, so Width itself is already outside.
            return position.X < 0 || position.Y < 0 || 
                   position.X >= main.Game.CurrentLevel.Map.Width || 
                   position.Y >= main.Game.CurrentLevel.Map.Height;
        }

        public static bool IsCardinalOffsetFrom(this IRogueEntity source, IRogueEntity target)
        {
            return source.Position.IsCardinalOffsetFrom(target.Position);
        }

        /// <summary>
        /// True when the points share a row or column, including the same point. (3,5) against
        /// (3,9) gives offset (0,-4), which is true; (2,2) against (4,4) gives (-2,-2), which is
        /// false.
        /// </summary>
        public static bool IsCardinalOffsetFrom(this Point source, Point target)
        {
            Point offset = source - target;
            return offset.X == 0 || offset.Y == 0;
        }

        public static Vector2 ToWorldPosition(this Point mapPoint)
        {
            RogueSettings settings = Core.services.GetService<RogueSettings>();

            // Scales tile coordinates by TileSize: with TileSize 16, tile (3,2) maps to (48,32).
            return new Vector2(mapPoint.X * settings.TileSize, mapPoint.Y * settings.TileSize);
        }

        public static Point GetScreenPosition(this IRogueEntity entity)
        {
            // Requires entity.Game to be a Nez Scene for the cast, then converts the tile's world
            // position through the scene camera into integer screen coordinates.
            return ((Scene)entity.Game).camera.worldToScreenPoint(entity.Position.ToWorldPosition()).ToPoint();
        }


        public static float GetDistanceTo(this IRogueEntity source, IRogueEntity target)
        {
            return source.Position.GetDistanceTo(target.Position);
        }

        public static float GetDistanceTo(this Point source, Point target)
        {
            // Straight-line distance: (0,0) to (3,4) is 5.
            return (float)Math.Sqrt((source.X - target.X) * (source.X - target.X) + (source.Y - target.Y) * (source.Y - target.Y));
        }

        public static int GetManhattanDistanceTo(this Point source, Point target)
        {
            // Orthogonal step count: (0,0) to (3,4) is 7.
            return Math.Abs(source.X - target.X) + Math.Abs(source.Y - target.Y);
        }

        /// <summary>
        /// Chebyshev distance, the number of eight-way moves: (0,0) to (3,4) is max(3,4) = 4.
        /// GetPointsBetween uses it as its sample count.
        /// </summary>
        public static int GetDiagonalDistance(this Point source, Point target)
        {
            int dx = target.X - source.X;
            int dy = target.Y - source.Y;

            return Math.Max(Math.Abs(dx), Math.Abs(dy));
        }

        public static RogueDirections GetDirectionTowards(this IRogueEntity source, IRogueEntity target)
        {
            return source.GetDirectionTowards(target.Position);
        }

        /// <summary>
        /// Picks a direction only from the signs of the offset, with Y growing downward, so
        /// positive Y is South. Magnitude is ignored: an offset of (5,1) gives SouthEast, not East.
        /// Equal positions give None.
        /// </summary>
        public static RogueDirections GetDirectionTowards(this IRogueEntity source, Point target)
        {
            Point difference = target - source.Position;
            RogueDirections result = RogueDirections.None;

            if (difference.X == 0 && difference.Y == 0)
            {
                result = RogueDirections.None;
            }
            else if(difference.X == 0 && difference.Y > 0)
            {
                result = RogueDirections.South;
            }
            else if (difference.X == 0 && difference.Y < 0)
            {
                result = RogueDirections.North;
            }
            else if (difference.X > 0 && difference.Y == 0)
            {
                result = RogueDirections.East;
            }
            else if (difference.X < 0 && difference.Y == 0)
            {
                result = RogueDirections.West;
            }
            else if (difference.X > 0 && difference.Y > 0)
            {
                result = RogueDirections.SouthEast;
            }
            else if (difference.X > 0 && difference.Y < 0)
            {
                result = RogueDirections.NorthEast;
            }
            else if (difference.X < 0 && difference.Y < 0)
            {
                result = RogueDirections.NorthWest;
            }
            else if (difference.X < 0 && difference.Y > 0)
            {
                result = RogueDirections.SouthWest;
            }

            return result;
        }

        public static RogueDirections GetDirectionAway(this IRogueEntity source, IRogueEntity target)
        {
            return source.GetDirectionAway(target.Position);
        }

        /// <summary>
        /// Mirrors GetDirectionTowards by returning the opposite direction for each sign
        /// combination. For example, a target to the south-east gives NorthWest, and the same tile
        /// gives None.
        /// </summary>
        public static RogueDirections GetDirectionAway(this IRogueEntity source, Point target)
        {
            Point difference = target - source.Position;
            RogueDirections result = RogueDirections.None;

            if (difference.X == 0 && difference.Y == 0)
            {
                result = RogueDirections.None;
            }
            else if (difference.X == 0 && difference.Y > 0)
            {
                result = RogueDirections.North;
            }
            else if (difference.X == 0 && difference.Y < 0)
            {
                result = RogueDirections.South;
            }
            else if (difference.X > 0 && difference.Y == 0)
            {
                result = RogueDirections.West;
            }
            else if (difference.X < 0 && difference.Y == 0)
            {
                result = RogueDirections.East;
            }
            else if (difference.X > 0 && difference.Y > 0)
            {
                result = RogueDirections.NorthWest;
            }
            else if (difference.X > 0 && difference.Y < 0)
            {
                result = RogueDirections.SouthWest;
            }
            else if (difference.X < 0 && difference.Y < 0)
            {
                result = RogueDirections.SouthEast;
            }
            else if (difference.X < 0 && difference.Y > 0)
            {
                result = RogueDirections.NorthEast;
            }

            return result;
        }

        public static Vector2 VectorTowards(this IRogueEntity source, IRogueEntity target)
        {
            return source.Position.VectorTowards(target.Position);
        }

        public static Vector2 VectorTowards(this Point source, Point target)
        {
            // Divides the offset by its Euclidean length to get a unit vector: (0,0) to (3,4)
            // gives (0.6,0.8). When source equals target the 0/0 division yields NaN components.
            Vector2 difference = (target - source).ToVector2();
            float distance = source.GetDistanceTo(target);
            return difference / distance;
        }

        public static Vector2 VectorAway(this Point source, Point target)
        {
            // Same unit vector with the sign reversed; here the length comes from Vector2.Length
            // rather than GetDistanceTo, which gives the same value.
            Vector2 difference = (source - target).ToVector2();
            float distance = difference.Length();
            return difference / distance;
        }
    }
}
