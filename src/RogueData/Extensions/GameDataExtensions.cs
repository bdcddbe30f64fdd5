/*
 * Converts live game objects to and from their serializable data forms. Levels become LevelData
 * holding entity data and a SerializableRogueMap, and entities become EntityData carrying their
 * components; the reverse direction rebuilds levels and entities. Rebuilding an entity goes
 * through the running game's AddEntityFromData, reached via the IRogueMain service, and then turns
 * its components on. Save passes the whole game to GameData.Save.
 */
using RogueCore;
using RogueCore.Data;
using RogueData.Data;
using RogueData.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using RogueData.Maps;

namespace RogueData.Extensions
{
    public static class GameDataExtensions
    {
        /// <summary>
        /// Components whose exact runtime type is listed here are dropped from EntityData; Contains
        /// checks the exact type, so subclasses are not filtered.
        /// </summary>
        private static readonly HashSet<Type> _ignoredComponentTypes = new HashSet<Type>
        {
            typeof(Nez.Sprites.Sprite),
            typeof(Nez.BoxCollider)
        };


        public static void Save(this IRogueGame game)
        {
            GameData.Save(game);
        }

        public static IEnumerable<LevelData> ToData(this IEnumerable<RogueLevel> levels)
        {
            // Select is lazy, so each enumeration converts the levels again.
            return levels.Select(l => l.ToData());
        }

        public static LevelData ToData(this RogueLevel level)
        {
            return new LevelData
            {
                Id = level.Id,
                LevelName = level.Name,
                Entities = level.GetEntities().ToData().ToArray(),
                Map = level.Map.ToSerializableMap(),
            };
        }

        public static IEnumerable<RogueLevel> ToLevels(this IEnumerable<LevelData> levels)
        {
            return levels.Select(ld => ld.ToLevel());
        }

        public static RogueLevel ToLevel(this LevelData levelData)
        {
            return new RogueLevel(levelData);
        }

        public static SerializableRogueMap ToSerializableMap(this RogueMap map)
        {
            return new SerializableRogueMap(map.Width, map.Height, map.Tiles);
        }

        public static IEnumerable<EntityData> ToData(this IEnumerable<IRogueEntity> entities)
        {
            return entities.Select(e => e.ToData());
        }

        public static EntityData ToData(this IRogueEntity entity)
        {
            // Filtering happens before ToArray, so the stored Components array is a snapshot taken
            // at conversion time.
            IEnumerable<IRogueComponent> components = entity.Components.Where(c => !_ignoredComponentTypes.Contains(c.GetType()));
            return new EntityData
            {
                Id = entity.Id,
                Name = entity.Name,
                Taxonomy = entity.Taxonomy,
                Position = entity.Position,
                Components = components.ToArray()
            };
        }

        public static IEnumerable<IRogueEntity> ToEntities(this IEnumerable<EntityData> entityDatas)
        {
            return entityDatas.Select(ed => ed.ToEntity());
        }

        public static IRogueEntity ToEntity(this EntityData entityData)
        {
            // The entity is created inside the current game, so conversion needs a running game.
            // The lambda then sets IsEnabled to true on each component that ProcessComponents
            // hands it.
            IRogueEntity entity = Nez.Core.services.GetService<IRogueMain>().Game.AddEntityFromData(entityData);
            entity.ProcessComponents(c => c.IsEnabled = true);
            return entity;
        }

        public static CameraData ToData(this Nez.Camera nezCamera)
        {
            // Stores Nez's rawZoom value together with the camera position.
            return new CameraData
            {
                Position = nezCamera.position,
                Zoom = nezCamera.rawZoom
            };
        }    

    }
}
