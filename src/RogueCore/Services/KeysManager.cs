using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Xna.Framework;
using RogueCore.Data;
using RogueData.Extensions;

namespace RogueCore.Services
{
    /// <summary>
    /// Named colours, read from Data/colors.json in the program's folder.
    /// </summary>
    public class KeysManager
    {
        private readonly Dictionary<string, Color> _colors;

        private KeysManager(IEnumerable<ColorKeyData> keys)
        {
            _colors = keys.ToDictionary(k => k.Name, k => k.Color);
        }

        public static KeysManager Load()
        {
            var file = new FileInfo(Path.Combine(AppContext.BaseDirectory, "Data", "colors.json"));
            return new KeysManager(file.Deserialize<List<ColorKeyData>>());
        }

        /// <summary>
        /// Throws for an unknown key.
        /// </summary>
        public Color GetColor(string key)
        {
            return _colors[key];
        }

        /// <summary>
        /// Gives default(Color) for an unknown key.
        /// </summary>
        public Color TryGetColor(string key)
        {
            _colors.TryGetValue(key, out Color color);
            return color;
        }
    }
}
