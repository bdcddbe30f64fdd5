using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using RogueData.Extensions;
using RogueData.Interfaces;

namespace RogueCore.Data
{
    /// <summary>
    /// A saved game. The save and the replay files live in the working directory.
    /// </summary>
    public class GameData
    {
        private const string SaveFileName = "save.json";
        private const string ReplayFileName = "replay.json";

        public string Seed { get; set; }
        public CameraData Camera { get; set; }
        public int[] RecordedInputs { get; set; }
        public LevelData[] Levels { get; set; }
        public Guid CurrentLevelId { get; set; }
        public string CustomData { get; set; }

        /// <summary>
        /// Writes the save file and a replay file with the seed and the recorded inputs.
        /// </summary>
        public static void Save(IRogueGame game)
        {
            var gameData = new GameData
            {
                Seed = game.Seed,
                Camera = game.Camera.ToData(),
                RecordedInputs = game.GetRecordedInput().ToArray(),
                Levels = game.Levels.ToData().ToArray(),
                CurrentLevelId = game.CurrentLevel.Id,
                CustomData = game.GetCustomSaveData()
            };
            var replayData = new ReplayData
            {
                Seed = gameData.Seed,
                RecordedInputs = gameData.RecordedInputs
            };

            File.WriteAllText(SaveFileName, JsonConvert.SerializeObject(gameData, SerializationExtensions.SerializationSettings));
            File.WriteAllText(ReplayFileName, JsonConvert.SerializeObject(replayData, SerializationExtensions.SerializationSettings));
        }

        /// <summary>
        /// Null when there is no save file.
        /// </summary>
        public static GameData LoadSave()
        {
            return HasSaveFile() ? new FileInfo(SaveFileName).Deserialize<GameData>() : null;
        }

        /// <summary>
        /// Null when there is no replay file.
        /// </summary>
        public static ReplayData LoadReplay()
        {
            return File.Exists(ReplayFileName) ? new FileInfo(ReplayFileName).Deserialize<ReplayData>() : null;
        }

        public static bool HasSaveFile()
        {
            return File.Exists(SaveFileName);
        }

        /// <summary>
        /// Removes the save only; the replay stays.
        /// </summary>
        public static void DeleteSave()
        {
            File.Delete(SaveFileName);
        }
    }
}
