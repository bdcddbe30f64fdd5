using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Xna.Framework.Audio;

namespace RogueCore.Services
{
    /// <summary>
    /// Plays wav files from the program's folder; each file is loaded once.
    /// </summary>
    public class SoundManager
    {
        private readonly Dictionary<string, SoundEffect> _sounds = new Dictionary<string, SoundEffect>();

        /// <summary>
        /// The path is relative to the program's folder; backslashes are folder separators.
        /// </summary>
        public void PlaySound(string path)
        {
            if (!_sounds.TryGetValue(path, out SoundEffect sound))
            {
                string file = Path.Combine(AppContext.BaseDirectory, path.Replace('\\', Path.DirectorySeparatorChar));
                sound = SoundEffect.FromFile(file);
                _sounds.Add(path, sound);
            }

            sound.Play();
        }
    }
}
