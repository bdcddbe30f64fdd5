/*
 * Builds game entities from thing definitions held by the ThingManager service. A thing is chosen
 * by name, by a weighted random pick from factory items, or at random from a taxonomy filtered by
 * level and habitat. Every path ends in CreateEntityFromThingData, which calls CreateEntity and
 * then adds render data and copies the thing's components. The ThingManager, TextureFactory and
 * IRogueMain services must be registered in Core.services before any of these methods run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Nez;
using RogueCore.Data;
using RogueCore.Factories;
using RogueCore.Services;
using RogueData.ECS;
using RogueData.Extensions;
using RogueData.Interfaces;
using MelriTec;

namespace RogueCore
{
    public static class EntityCreationUtils
    {
        /// <summary>
        /// Weights each item by repeating its index Weight times and picking one uniformly, so
        /// weights 3 and 1 give [0,0,0,1] and a 3-in-4 chance for the first item. A zero weight is
        /// never picked, and a negative weight makes Enumerable.Repeat throw.
        /// </summary>
        public static ThingFactoryItem GetRandomThing(this IReadOnlyList<ThingFactoryItem> factoryItems)
        {
            var weightedIndices = new List<int>();
            for (var i = 0; i < factoryItems.Count; i++)
            {
                weightedIndices.AddRange(Enumerable.Repeat(i, factoryItems[i].Weight));
            }

            var selectedIndex = weightedIndices.RandomElement(Nez.Random.random);

            return factoryItems[selectedIndex];
        }

        public static IRogueEntity CreateRandomEntityFromThings(IReadOnlyList<ThingFactoryItem> factoryItems,
            Point position = new Point())
        {
            var selectedThing = GetRandomThing(factoryItems);
            return CreateEntityFromThing(selectedThing.Name, position);
        }

        /// <summary>
        /// Returns null when no thing of the taxonomy passes the filter.
        /// </summary>
        public static IRogueEntity CreateRandomEntityFromThings(string taxonomy, int level = 0, Point position = new Point(), string habitat = null)
        {
            IRogueEntity entity = null;
            var things = Core.services.GetService<ThingManager>().GetThingsByTaxonomy(taxonomy)
                .Where(t =>
                {
                    var result = true;
                    var attributes = t.Components.OfType<Attributes>().FirstOrDefault();
                    if (attributes != null)
                    {
                        result = level == 0 || attributes.Level == level;
                        result = result && (habitat == null || attributes.Habitats.ContainsIgnoreCase(habitat));
                    }
                    return result;
                }).ToList();

            if (things.Any())
            {
                // A single match is taken directly without a random draw.
                var selectedThing = things.Count > 1
                    ? things.RandomElement(Nez.Random.random)
                    : things.First();

                entity = CreateEntityFromThingData(selectedThing, position);
            }

            return entity;
        }

        public static IRogueEntity CreateEntityFromThing(string thingName, Point position = new Point(), Guid id = new Guid())
        {
            var thing = Core.services.GetService<ThingManager>().GetThing(thingName);
            return CreateEntityFromThingData(thing, position, id);
        }

        public static IRogueEntity CreateEntityFromThingData(ThingData thing, Point position = new Point(), Guid id = new Guid())
        {
            var entity = CreateEntity(thing.Name, thing.Taxonomy, position, id);
            if (thing.ImagePath != null)
            {
                // Only the resolved path from TextureFactory is stored, not the raw ImagePath.
                var (_, imagePath) = Core.services.GetService<TextureFactory>().GetTextureData(thing.ImagePath);
                entity.AddComponent(new RenderData { ImagePath = imagePath, RenderLayer = thing.RenderLayer, UseBackground = thing.UseBackground});
            }
            // Runs after RenderData is added, so the thing's own components are added on top of
            // it.
            entity.CopyAndAddComponents(thing.Components);

            return entity;
        }

        public static IRogueEntity CreateEntity(string name, string taxonomy, Point position = new Point(),
            Guid id = new Guid())
        {
            var game = Core.services.GetService<IRogueMain>().Game;
            return new RogueEntity(game, id) {Name = name, Taxonomy = taxonomy, Position = position};
        }
    }
}
