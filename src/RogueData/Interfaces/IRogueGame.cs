using Microsoft.Xna.Framework;
using Nez;
using RogueCore;
using RogueCore.Data;
using RogueData.Data;
using RogueData.ECS;
using System.Collections.Generic;

namespace RogueData.Interfaces
{
    /// <summary>
    /// Central contract used by levels, components and systems: player, levels, settings, ECS
    /// manager, info windows, replay input and entity factories.
    /// </summary>
    public interface IRogueGame
    {
        /// <summary>
        /// TRUE to pause the game.
        /// </summary>
        bool IsPaused { get; set; }

        bool IsReplay { get; set; }

        bool IsNewTurn { get; set; }

        /// <summary>
        /// The main game's player entity reference.
        /// </summary>
        IRogueEntity Player { get; }

        /// <summary>
        /// The active dungeon level.
        /// </summary>
        RogueLevel CurrentLevel { get; }

        /// <summary>
        /// Get all current levels playing this session
        /// </summary>
        IEnumerable<RogueLevel> Levels { get; }

        /// <summary>
        /// Get the paintable area where entities will "play".
        /// </summary>
        RectangleF GameplayArea { get; }

        /// <summary>
        /// The main game's custom settings.
        /// </summary>
        RogueSettings Settings { get; }

        /// <summary>
        /// The RogueEcsManager used for filtering entities
        /// </summary>
        RogueEcsManager EcsManager { get; }

        /// <summary>
        /// The session seed is a string, separate from the int Seed on each RogueLevel.
        /// </summary>
        string Seed { get; }

        Camera Camera { get; }

        /// <summary>
        /// Cancel button was pressed
        /// </summary>
        void Cancel();

        /// <summary>
        /// Traverses through game data for data requested by the Entities of this Game to save
        /// </summary>
        string GetCustomSaveData();

        /// <summary>
        /// Moves the player to the target level
        /// </summary>
        void UpdateLevel(LevelExit exit);

        /// <summary>
        /// Shows an Information window at the specified side of the screen
        /// </summary>
        void ShowInfoWindow(string line, WindowPosition screenPosition, WindowLifetime windowLifetime = WindowLifetime.UntilClosed);

        /// <summary>
        /// Shows an Information window with a message at the specified screen coordinate
        /// </summary>
        void ShowInfoWindow(string line, Vector2 position, WindowLifetime windowLifetime = WindowLifetime.UntilClosed);

        /// <summary>
        /// Shows an Information window with multiple lines at the specified screen coordinate
        /// </summary>
        void ShowInfoWindow(IEnumerable<string> lines, Vector2 position, WindowLifetime windowLifetime = WindowLifetime.UntilClosed);

        void HideInfoWindow();

        /// <summary>
        /// Record input action identified to a replay list (Used during replay)
        /// </summary>
        void RecordInput(int inputId);

        /// <summary>
        /// Get the list of inputs that were recorded for replay
        /// </summary>
        IReadOnlyList<int> GetRecordedInput();

        /// <summary>
        /// Returns the next recorded input id; the ids come from the array passed to SetReplay.
        /// </summary>
        int GetNextRecordedInput();

        /// <summary>
        /// Takes the input ids to play back, in the same form that GetRecordedInput returns them.
        /// </summary>
        void SetReplay(int[] recordedInputs);

        /// <summary>
        /// Creates and returns a new world entity by the name of <paramref name="thingName"/>.
        /// </summary>
        /// <param name="thingName">The name of the entity to create.</param>
        /// <param name="position">The position of the entity on the map</param>
        /// <param name="id">Optional id for the entity</param>
        /// <returns>The entity created from the template.</returns>
        IRogueEntity AddEntityFromThing(string thingName, Point position = default(Point), System.Guid id = default(System.Guid));

        /// <summary>
        /// Creates and returns a random world entity by the taxonomy of <paramref name="taxonomy"/>.
        /// </summary>
        /// <param name="taxonomy">The name of the taxonomy to filter.</param>
        /// <param name="level">[Optional] Level of the thing to generate. 0 will select any.</param>
        /// <param name="position">The position of the entity on the map</param>
        /// <param name="habitat">[Optional] The habitat of the thing to generate.</param>
        /// <returns>An random entity created from the template.</returns>
        IRogueEntity AddRandomEntityFromThings(string taxonomy, int level = 0, Point position = default(Point), string habitat = null);

        /// <summary>
        /// Creates and returns a weighted random world entity from the specified list of <paramref name="factoryItems"/>.
        /// </summary>
        /// <param name="factoryItems">Collection of items to select from</param>
        /// <param name="position">The position of the entity on the map</param>
        /// <returns>An random entity created from the template.</returns>
        IRogueEntity AddRandomEntityFromThings(IReadOnlyList<ThingFactoryItem> factoryItems, Point position = default(Point));

        /// <summary>
        /// Creates world environment entities for the specified <paramref name="mapTiles"/>.
        /// </summary>
        /// <param name="mapTiles">The map tiles to create environment entities for.</param>
        /// <param name="floorThingName">The name of the floor entity to create.</param>
        /// <param name="wallThingName">The name of the wall entity to create.</param>
        void AddEnvironmentEntities(IEnumerable<RogueData.Maps.MapTile> mapTiles, string floorThingName = "floor", string wallThingName = "wall");

       /// <summary>
       /// Creates an entity from saved EntityData rather than from a named thing template.
       /// </summary>
       IRogueEntity AddEntityFromData(EntityData entityData);
    }
}
