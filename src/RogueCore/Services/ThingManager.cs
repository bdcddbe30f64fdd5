using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RogueCore.Data;
using RogueData.Extensions;

namespace RogueCore.Services
{
    /// <summary>
    /// The thing templates, read from Data/things.json in the program's folder.
    /// </summary>
    public class ThingManager
    {
        private readonly List<ThingData> _things;

        private ThingManager(List<ThingData> things)
        {
            _things = things;
        }

        /// <summary>
        /// KeysManager must be registered first: colour keys in the templates are read through it.
        /// </summary>
        public static ThingManager Load()
        {
            var file = new FileInfo(Path.Combine(AppContext.BaseDirectory, "Data", "things.json"));
            return new ThingManager(file.Deserialize<List<ThingData>>());
        }

        /// <summary>
        /// Throws for an unknown name.
        /// </summary>
        public ThingData GetThing(string name)
        {
            return _things.First(t => t.Name == name);
        }

        /// <summary>
        /// The things whose name or taxonomy is related to the identifier.
        /// </summary>
        public IEnumerable<ThingData> GetThingsByTaxonomy(string identifier)
        {
            return _things.Where(t => t.IsRelatedTo(identifier));
        }
    }
}
