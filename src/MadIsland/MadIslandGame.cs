/*
 * Builds and runs a roguelike set on a volcanic island, choosing each new level's map and contents
 * from the description of the exit the player used. CreateMap picks the map shape, and then
 * InitializeNewLevel fills it: no exit gives the island, "cave:3" gives the boss level, any other
 * "cave:" prefix gives a cave, and everything else gives a clearing. Island tiles carry downward
 * exits whose description is the tile's thing name, so that name later selects the clearing's map,
 * monsters and tile themes. The island centre, the island level id and the once-per-game pirate
 * flag are shared across levels and saved through GetCustomSaveData and ResolveLoadGameData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MadIsland.ECS;
using Microsoft.Xna.Framework;
using Newtonsoft.Json;
using Nez;
using Nez.Textures;
using RogueCore;
using RogueCore.Data;
using MelriTec;
using RogueCore.Factories;
using RogueCore.Services;
using RogueData;
using RogueData.Data;
using RogueData.ECS;
using RogueData.Extensions;
using RogueData.Interfaces;
using RogueData.Maps;

namespace MadIsland
{
    public class MadIslandGame : RogueGame
    {
        /// <summary>
        /// Fetched once from the Nez service container and used to turn colour names and crystal
        /// type names into colours for sprites and lights.
        /// </summary>
        readonly KeysManager _keysManager;
        /// <summary>
        /// Set when the island is built, then read by every clearing to turn the entrance's
        /// distance from the volcano into a monster threat level.
        /// </summary>
        Point _islandCenter;
        /// <summary>
        /// Lets ResolveLoadLevel recognise a return to the island so it can drop a "visited" marker
        /// at the player's position.
        /// </summary>
        Guid _islandLevelId;
        /// <summary>
        /// Limits the pirate encounter to one per game; it is saved, so the limit survives a
        /// reload.
        /// </summary>
        bool _placedPirate;

        public MadIslandGame(string seed, RogueMain main) : base(seed, main)
        {
            _keysManager = Core.services.GetService<KeysManager>();
        }

        public override string GetCustomSaveData()
        {
            // The three fields written here must match the three read back in ResolveLoadGameData,
            // or a loaded game loses the island centre, the island id or the pirate flag.
            return JsonConvert.SerializeObject(
                new MadIslandSaveData
                {
                    IslandCenter = _islandCenter,
                    PlacedPirate = _placedPirate,
                    IslandLevelId = _islandLevelId
                }, SerializationExtensions.SerializationSettings);
        }

        protected override void ResolveLoadGameData(GameData gameData)
        {
            var saveData = gameData.CustomData.Deserialize<MadIslandSaveData>();
            _islandCenter = saveData.IslandCenter;
            _islandLevelId = saveData.IslandLevelId;
            _placedPirate = saveData.PlacedPirate;
        }

        /// <summary>
        /// The exact "cave:3" test has to come before the "cave:" prefix test, because "cave:3"
        /// also starts with "cave:" and would otherwise never reach the boss builder. Every branch
        /// yields a spawn point, and the method always reports success.
        /// </summary>
        protected override bool InitializeNewLevel(RogueLevel newLevel, LevelExit fromExit, out Point newPlayerPosition)
        {
            if (fromExit == null)
            {
                newPlayerPosition = CreateIslandLevel(newLevel);
            }
            else if (fromExit.Description == "cave:3")
            {
                newPlayerPosition = CreateBossLevel(newLevel, fromExit);
            }
            else if (fromExit.Description.StartsWith("cave:"))
            {
                newPlayerPosition = CreateCaveLevel(newLevel, fromExit);
            }
            else
            {
                newPlayerPosition = CreateClearingLevel(newLevel, fromExit);
            }

            return true;
        }

        /// <summary>
        /// The exit tile is removed from the candidate list before the beholder is placed, so the
        /// two never share a tile. The player spawns on the up exit, which is linked back to the
        /// exit they arrived through.
        /// </summary>
        Point CreateBossLevel(RogueLevel newLevel, LevelExit fromExit)
        {
            var walkableTiles = newLevel.Map.GetWalkableTiles().ToList();
            AddEnvironmentEntities(newLevel.Map.GetTiles(), "floor", "lava");

            var exitTile = walkableTiles.RandomElement(Nez.Random.random);
            walkableTiles.Remove(exitTile);

            var exitEntity = AddEntityFromThing("exit_up", exitTile.Point);
            exitEntity.GetComponent<LevelExit>().ConnectTo(fromExit);

            var beholderTile = walkableTiles.RandomElement(Nez.Random.random);
            AddEntityFromThing("beholder", beholderTile.Point);

            return exitEntity.Position;
        }

        /// <summary>
        /// Each placement draws from the shrinking list of walkable tiles, so the up exit, the down
        /// exit and the spiders all get distinct tiles.
        /// </summary>
        Point CreateCaveLevel(RogueLevel newLevel, LevelExit fromExit)
        {
            var walkableTiles = newLevel.Map.GetWalkableTiles().ToList();
            AddEnvironmentEntities(newLevel.Map.GetTiles(), "small_rocks", "stalagmites");

            var upTile = walkableTiles.RandomElement(Nez.Random.random);
            var upEntity = AddEntityFromThing("exit_up", upTile.Point);
            upEntity.GetComponent<LevelExit>().ConnectTo(fromExit);

            walkableTiles.Remove(upTile);

            // Depth is one more than the number after the colon. For example, entering through
            // "cave:1" gives depth 2, and the new down exit is labelled "cave:2". Entering through
            // "cave:2" labels the next exit "cave:3", which InitializeNewLevel routes to the boss
            // level.
            var depth = fromExit.Description.Split(':').Last().TryParseInt() + 1;
            var downTile = walkableTiles.RandomElement(Nez.Random.random);
            var downEntity = AddEntityFromThing("exit_down", downTile.Point);
            downEntity.GetComponent<LevelExit>().Description = $"cave:{depth}";

            // With depth 2 there are three skeleton attempts and two spiders. A tile is removed
            // only when the spawn succeeds, so a failed attempt leaves its tile free for later
            // picks.
            var mobCount = depth + 1;
            for (var i = 0; i < mobCount; i++)
            {
                var mobTile = walkableTiles.RandomElement(Nez.Random.random);
                if (AddRandomEntityFromThings("character.mob.skeleton", 0, mobTile.Point) != null)
                {
                    walkableTiles.Remove(mobTile);
                }
            }

            var spiderCount = depth;
            for (var i = 0; i < spiderCount; i++)
            {
                var mobTile = walkableTiles.RandomElement(Nez.Random.random);
                // Unlike the skeleton loop, every spider draw removes its tile without checking
                // the result, and each spider is recoloured white after it is created.
                var spider = AddEntityFromThing("spider", mobTile.Point);
                spider.GetComponent<Display>().SpriteColor = _keysManager.GetColor("White");
                walkableTiles.Remove(mobTile);
            }

            return upEntity.Position;
        }

        /// <summary>
        /// Grows rings around the lava centre, then coasts, ocean, sand and inland cover, and
        /// finally picks a sand tile for the spawn. placedTilesHash marks every tile already given
        /// an environment entity, so later passes never stack a second one on it.
        /// </summary>
        Point CreateIslandLevel(RogueLevel newLevel)
        {
            _islandLevelId = newLevel.Id;

            var textureFactory = Core.services.GetService<TextureFactory>();
            // Only the Item1 subtexture of each lookup is used, later, when sand tiles are
            // reskinned.
            var underwaterTextureData = textureFactory.GetTextureData("atlas:SpriteSheet[grass_3]");
            var sandTextureData = textureFactory.GetTextureData("atlas:SpriteSheet[grass_4]");

            var placedTilesHash = new HashSet<MapTile>();

            var islandMap = (IslandMap)newLevel.Map;
            var centerTile = islandMap.CenterTile;
            _islandCenter = centerTile.Point;
            AddEntityFromThing("lava", centerTile.Point);

            var volcanoTiles = new HashSet<MapTile> {centerTile};

            var previousRing = new List<MapTile> {centerTile};

            // Keeps a tile with 75% chance and otherwise returns null, which WhereNotNull removes,
            // so each ring is a random thinning of the full ring.
            MapTile RandomNeighborTile(MapTile t) =>
                Nez.Random.chance(0.75f) ? t : null;

            // Each pass takes the walkable neighbours of the previous ring that are not yet
            // volcano tiles, removes duplicates and keeps about three quarters of them. If a ring
            // comes out empty, every later ring is empty too, and in that case the cave entrance
            // in ring 2 is never placed.
            for (var i = 0; i < 5; i++)
            {
                var neighborTiles =
                    previousRing.SelectMany(t => t.SafeNeighborTiles.Where(t2 => t2.IsWalkable && !volcanoTiles.Contains(t2)))
                        .Distinct()
                        .Select(RandomNeighborTile)
                        .WhereNotNull()
                        .ToList();

                for (var i2 = 0; i2 < neighborTiles.Count; i2++)
                {
                    var t = neighborTiles[i2];
                    switch (i)
                    {
                        case 0:
                            AddEntityFromThing("mountains", t.Point);
                            break;
                        case 1:
                            AddEntityFromThing("mountains", t.Point);
                            break;
                        case 2:
                            // Only the first surviving tile of ring 2 becomes the cave. The rest
                            // become brown rocks whose interaction is switched to move-blocking.
                            if (i2 == 0)
                            {
                                AddEntityFromThing("cave", t.Point);
                            }
                            else
                            {
                                var rocks = AddEntityFromThing("rocks", t.Point);
                                rocks.GetComponent<Display>().SpriteColor = _keysManager.GetColor("Brown");
                                rocks.GetComponent<Interaction>().Type = InteractionTypes.MoveBlocking;
                            }

                            break;
                        case 3:
                            // Rings 3 and 4 go through AddEnvironment, so their small rocks and
                            // ash carry down exits that lead to clearings. Rings 0 to 2 do not get
                            // these exits.
                            AddEnvironment(placedTilesHash, "small_rocks", t.Point);
                            break;
                        case 4:
                            AddEnvironment(placedTilesHash, "ash", t.Point);
                            break;
                    }
                }

                // Ring tiles are recorded only after the whole ring is placed, so the next pass's
                // filter excludes them and the grass and tree fill later skips them.
                foreach (var t in neighborTiles)
                {
                    volcanoTiles.Add(t);
                    placedTilesHash.Add(t);
                }

                previousRing = neighborTiles;
            }

            var blockingTilesAll = newLevel.Map.BlockingRegions.SelectMany(r => r.Tiles).ToList();
            // These are the water tiles touching land, and they seed the shoreline spread.
            var underwaterTiles = blockingTilesAll
                .Where(t1 => t1.SafeNeighborTiles.Any(t2 => t2.IsWalkable))
                .ToList();

            // Does a recursive spread: it claims the tile, places the named environment on it, and
            // then tries each neighbour whose walkability equals checkForWalkable at half the
            // previous chance. For example, shoreline runs at 0.25, then 0.125, then 0.0625, and
            // sand runs at 0.5, then 0.25. The spread stops quickly, and the hash set stops a tile
            // from being claimed twice.
            void PlaceSmart(MapTile tile, string tileName, float chance, bool checkForWalkable, IList<MapTile> placedTiles)
            {
                if (placedTilesHash.Contains(tile)) return;
                placedTilesHash.Add(tile);
                placedTiles.Add(tile);
                AddEnvironment(placedTilesHash, tileName, tile.Point);

                var safeNeighborTiles = tile.SafeNeighborTiles;
                foreach (var t in safeNeighborTiles.Where(t => t.IsWalkable == checkForWalkable))
                {
                    if (Nez.Random.chance(chance))
                    {
                        PlaceSmart(t, tileName, chance * 0.50f, checkForWalkable, placedTiles);
                    }
                }
            }
            // Each environment entity gets a Down exit whose Description is the thing name, such
            // as "sand" or "ash". That description later decides the clearing's map type, monsters
            // and tiles.
            IRogueEntity AddEnvironment(HashSet<MapTile> tiles, string tileName, Point mapPoint)
            {
                var entity = AddEntityFromThing(tileName, mapPoint);
                entity.AddComponent(new LevelExit
                {
                    Direction = RogueDirections.Down,
                    Description = tileName ?? "",
                    LevelId = newLevel.Id
                });

                return entity;
            }
            // The false flag makes the shoreline spread only across non-walkable (water)
            // neighbours.
            foreach (var t1 in underwaterTiles)
            {
                PlaceSmart(t1, "shoreline", 0.25f, false, new List<MapTile>());
            }

            var walkableTilesAll = newLevel.Map.WalkableRegions.SelectMany(r => r.Tiles)
                .Where(t => !volcanoTiles.Contains(t))
                .ToList();

            // This runs after the shoreline pass, so only water tiles that the shoreline never
            // claimed become ocean.
            foreach (var t in blockingTilesAll.Where(t => !placedTilesHash.Contains(t)))
            {
                AddEnvironment(placedTilesHash, "ocean", t.Point);
            }

            // This list is taken before the sand pass, which is why the grass and tree loop
            // filters it against placedTilesHash again.
            var islandTiles = walkableTilesAll.Where(t => !placedTilesHash.Contains(t)).ToList();
            var sandTiles = new List<MapTile>();
            // Land tiles that touch a blocking tile form the beach edge. Each of them ends up in
            // sandTiles, either through its own PlaceSmart call or through an earlier spread that
            // reached it.
            var sandSeedTiles = walkableTilesAll
                .Where(t1 => t1.SafeNeighborTiles.Any(t2 => t2.IsBlocking))
                .ToHashSet();

            foreach (var tile in sandSeedTiles)
            {
                PlaceSmart(tile, "sand", 0.5f, true, sandTiles);
            }

            // Seed tiles at the water's edge get the underwater texture, and tiles reached by
            // spreading get the plain sand texture. Each one is found through the first
            // environment entity on its point.
            for (var i = 0; i < sandTiles.Count; i++)
            {
                var sandTile = sandTiles[i];

                var entity = newLevel.GetEntities(sandTile.Point).First(e => e.IsEnvironment());
                var rogueSpriteComponent = entity.GetComponent<RogueSpriteComponent>();

                if (sandSeedTiles.Contains(sandTile))
                {
                    rogueSpriteComponent.Subtexture = underwaterTextureData.Item1;
                }
                else
                {
                    rogueSpriteComponent.Subtexture = sandTextureData.Item1;
                }
            }

            // Whatever land is still unclaimed becomes grass or trees with equal chance.
            foreach (var tile in islandTiles.Where(t => !placedTilesHash.Contains(t)))
            {
                if (Nez.Random.chance(0.5f))
                {
                    AddEnvironment(placedTilesHash, "grass", tile.Point);
                }
                else
                {
                    AddEnvironment(placedTilesHash, "trees", tile.Point);
                }
            }

            // The spawn point is a random sand tile in the largest walkable region. When regions
            // are tied in size, the last one in the ordering is used.
            var biggestRegion = newLevel.Map.WalkableRegions.OrderBy(r => r.Tiles.Count).Last();
            var spawnPointTiles = biggestRegion.Tiles.ToHashSet();
            var spawnPointTile = sandTiles.Where(spawnPointTiles.Contains).RandomElement(Nez.Random.random);
            return spawnPointTile.Point;
        }

        Point CreateClearingLevel(RogueLevel newLevel, LevelExit fromExit)
        {
            // The equip hint appears only while building a level when the level count is exactly
            // two.
            if (Levels.Count() == 2)
            {
                ShowInfoWindow("Equip gems from your inventory (use 'i' to open).");
            }

            var fromEntityPos = fromExit.Entity.Position;
            // The map's tiles are indexed as [x][y], so the outer length is the width and the
            // inner length is the height.
            var levelW = newLevel.Map.Tiles.Length;
            var levelH = newLevel.Map.Tiles[0].Length;

            // Border rows and columns are left out because every border cell becomes an exit, so
            // monsters, crystals and the spawn point all come from the interior.
            var availableTiles = newLevel.Map.GetWalkableTiles()
                .Where(t => t.X != 0 && t.Y != 0 && t.X != levelW - 1 && !(t.Y == levelH - 1))
                .ToList();
            // The seed combines the entrance position written as digits with the global seed. For
            // example, an entrance at (12,5) hashes the string "125".
            newLevel.Seed = $"{fromEntityPos.X}{fromEntityPos.Y}".GetStableHashCode() + Nez.Random.getSeed();

            // Threat falls as distance from the volcano grows: under 6 gives 4, from 6 up to 10
            // gives 3, from 10 up to 20 gives 2, and 20 or more gives 1. For example, a distance
            // of 8 gives threat 3.
            var distance = fromExit.Entity.Position.GetDistanceTo(_islandCenter);
            var monsterThreat = 0;
            if (distance < 6)
            {
                monsterThreat = 4;
            }
            else if (distance >= 6 && distance < 10)
            {
                monsterThreat = 3;
            }
            else if (distance >= 10 && distance < 20)
            {
                monsterThreat = 2;
            }
            else if (distance >= 20)
            {
                monsterThreat = 1;
            }

            var placedPirate = false;
            // The pirate appears at most once per game, only on a sand clearing at threat 3, and
            // then only with a 50% chance. The local flag tells the tile theme below to swap small
            // rocks for bones.
            if (!_placedPirate && monsterThreat == 3 && fromExit.Description == "sand" &&
                Nez.Random.chance(0.5f))
            {
                placedPirate = true;
                _placedPirate = true;
                var pirateTile = availableTiles.RandomElement(Nez.Random.random);
                AddEntityFromThing("pirate", pirateTile.Point);
                availableTiles.Remove(pirateTile);

                for (var i = 0; i < 5; i++)
                {
                    var skeletonTile = availableTiles.RandomElement(Nez.Random.random);
                    if (AddEntityFromThing("skeleton", skeletonTile.Point) != null)
                    {
                        availableTiles.Remove(skeletonTile);
                    }
                }
            }
            else
            {
                // Otherwise there are twice the threat's worth of spawn attempts, so threat 2
                // gives four. A tile leaves the pool only when a spawn succeeds.
                var monsterCount = monsterThreat * 2;
                for (var i = 0; i < monsterCount; i++)
                {
                    var mobTile = availableTiles.RandomElement(Nez.Random.random);
                    if (AddRandomEntityFromThings("character.mob.enemy", monsterThreat, mobTile.Point, fromExit.Description) != null)
                    {
                        availableTiles.Remove(mobTile);
                    }
                }
            }

            // The walkable tile variants and the blocking thing name follow the island tile the
            // player entered from. Sand, for example, weights sand at 20 against 8 for small
            // rocks, or against 1 for bones after a pirate is placed.
            List<ThingFactoryItem> tileVariantWeights = null;
            string blockingName = null;
            switch (fromExit.Description)
            {
                case "grass":
                    tileVariantWeights = new List<ThingFactoryItem>
                    {
                        new ThingFactoryItem {Name = "grass", Weight = 4}
                    };
                    blockingName = "grass";
                    break;
                case "sand":
                    tileVariantWeights = new List<ThingFactoryItem>
                    {
                        new ThingFactoryItem {Name = "sand", Weight = 20}
                    };
                    if (placedPirate)
                    {
                        tileVariantWeights.Add(new ThingFactoryItem {Name = "bones", Weight = 1});
                    }
                    else
                    {
                        tileVariantWeights.Add(new ThingFactoryItem {Name = "small_rocks", Weight = 8});
                    }
                    blockingName = "rocks";
                    break;
                case "trees":
                    tileVariantWeights = new List<ThingFactoryItem>
                    {
                        new ThingFactoryItem {Name = "grass", Weight = 4}
                    };
                    blockingName = "trees_blocking";
                    break;
                case "small_rocks":
                    tileVariantWeights = new List<ThingFactoryItem>
                    {
                        new ThingFactoryItem {Name = "ash", Weight = 4},
                        new ThingFactoryItem {Name = "small_rocks", Weight = 4}
                    };
                    blockingName = "stalagmites";
                    break;
                case "ash":
                    tileVariantWeights = new List<ThingFactoryItem>
                    {
                        new ThingFactoryItem {Name = "ash", Weight = 4}
                    };
                    blockingName = "rocks";
                    break;
                default:
                    break;
            }

            for (var x = 0; x < levelW; x++)
            {
                for (var y = 0; y < levelH; y++)
                {
                    // A variant is drawn for every cell, but it is used only when the cell is
                    // walkable. Blocking cells take blockingName instead.
                    var item = tileVariantWeights.GetRandomThing();
                    var isWalkable = newLevel.Map.GetTileAt(x, y).IsWalkable;
                    var name = isWalkable ? item.Name : blockingName;
                    // Every border cell becomes an automatically triggered Up exit described as
                    // "clearing". fromExit is linked to it, and a Blocking interaction for the
                    // "character.mob" identifier is added to the cell.
                    if (x == 0 || x == levelW - 1 || y == 0 || y == levelH - 1)
                    {
                        var borderEntity = AddEntityFromThing(name, new Point(x, y));
                        var edgeExit = new LevelExit
                        {
                            Direction = RogueDirections.Up,
                            Description = "clearing",
                            LevelId = newLevel.Id,
                            IsAutomaticallyTriggered = true
                        };
                        borderEntity.AddComponent(edgeExit);
                        fromExit.ConnectTo(edgeExit);
                        borderEntity.AddComponent(
                            new Interaction
                            {
                                Identifier = "character.mob",
                                Type = InteractionTypes.Blocking
                            });
                    }
                    else if (isWalkable)
                    {
                        // Interior walkable cells use the "_dark" variant of the chosen name,
                        // while border cells keep the plain name.
                        AddEntityFromThing($"{name}_dark", new Point(x, y));
                    }
                    else
                    {
                        AddEntityFromThing(name, new Point(x, y));
                    }
                }
            }

            // Between zero and four crystals are placed, each with a type cast from 0 to 3. The
            // type's name picks both the sprite and light colour and the entity name, such as
            // "<type>_crystal" in lower case.
            var crystalCount = Nez.Random.nextInt(5);
            var crystalTiles = availableTiles.RandomElements(crystalCount, Nez.Random.random).ToList();
            foreach (var tile in crystalTiles)
            {
                var crystalType = (CrystalType)Nez.Random.nextInt(4);
                var entity = AddEntityFromThing("crystals", tile.Point);
                entity.GetComponent<Crystal>().Type = crystalType;
                entity.GetComponent<Display>().SpriteColor = _keysManager.GetColor(crystalType.ToString());
                entity.GetComponent<LightSource>().Color = _keysManager.GetColor(crystalType.ToString());
                entity.Name = crystalType.ToString().ToLowerInvariant() + "_crystal";
                availableTiles.Remove(tile);
            }

            MapTile spawnPointTile;
            // The spawn tile is drawn from the tiles left after monsters and crystals take theirs,
            // and it is removed so nothing else can claim it.
            do
            {
                spawnPointTile = availableTiles.RandomElement(Nez.Random.random);
            } while (spawnPointTile.Point.X == 0 || spawnPointTile.Point.Y == 0);

            availableTiles.Remove(spawnPointTile);
            return spawnPointTile.Point;
        }

        protected override void ResolveLoadLevel(LevelExit fromExit)
        {
            // Arriving through a "clearing" edge exit sets the zoom to 0, and any other arrival
            // sets it to 1.
            if (fromExit.Description == "clearing")
            {
                camera.setZoom(0);
            }
            else
            {
                camera.setZoom(1);
            }

            // Each return to the island leaves a "visited" marker where the player stands.
            if (CurrentLevel.Id == _islandLevelId)
            {
                AddEntityFromThing("visited", Player.Position);
            }
        }

        protected override void PostUiLoaded()
        {
            ShowInfoWindow("Go 'down' onto the island's surface by using '>' or 'Numpad+'.");
        }

        protected override RogueMap CreateMap(LevelExit fromExit = null)
        {
            // new game
            RogueMap map;
            if (fromExit == null)
            {
                // The island count is the map area divided by five. For example, a 90 by 60 map
                // gives 1080.
                var islandCount = (Settings.MapWidth * Settings.MapHeight) / 5;
                map = IslandMap.Create(Settings.MapWidth, Settings.MapHeight, islandCount, 1, 3);
            }
            else if (fromExit.Description.StartsWith("cave:"))
            {
                // Cave and boss levels use the clearing map builder with a border. The "cave:"
                // description then falls through to the random cave branch.
                map = CreateClearingMap(fromExit, true);
            }
            else
            {
                map = CreateClearingMap(fromExit, false);
            }

            return map;
        }

        RogueMap CreateClearingMap(LevelExit fromExit, bool createBorder)
        {
            RogueMap map;
            // A clearing is a third of the main map in each dimension. For example, 90 by 60 gives
            // 30 by 20.
            var clearingW = Settings.MapWidth / 3;
            var clearingH = Settings.MapHeight / 3;
            if (fromExit.Description == "grass")
            {
                map = EmptyRoomMap.Create(clearingW, clearingH);
            }
            else if (fromExit.Description == "ash")
            {
                map = CaveMap.Create(clearingW, clearingH, 0.8f, 0, null, true);
            }
            else
            {
                // Terrain other than grass and ash gets a random floor chance between 0.65 and
                // 0.75, and createBorder is passed only on this branch.
                var floorChance = Nez.Random.range(0.65f, 0.75f);
                map = CaveMap.Create(clearingW, clearingH, floorChance, 0, null, true, createBorder);
            }

            return map;
        }

        protected override IRogueEntity CreatePlayer()
        {
            // The player is created at Point.Zero, while each level builder returns the spawn
            // point separately.
            return AddEntityFromThing(ThingNames.Player, Point.Zero);
        }

        protected override IEnumerable<IRogueSystem> CreateSystems()
        {
            // The systems are handed to the base class in the order they are yielded, starting
            // with input and ending with display and lighting.
            yield return new InputSystem(this);
            yield return new ReplayInputSystem(this);
            yield return new PlayerTargetingSystem(this);
            yield return new AiSystem(this);
            yield return new MovementSystem(this);
            yield return new MadIslandCombatSystem(this);
            yield return new EffectSystem(this);
            yield return new DamageSystem(this);
            yield return new AttributesSystem(this);
            yield return new SpawnerSystem(this);
            yield return new InventorySystem(this);
            yield return new ReactionSystem(this);
            yield return new VisShadowLineSystem(this);
            yield return new DisplaySystem(this);
            yield return new LightingSystem(this);
        }

        protected override IEnumerable<IRogueSystem> CreateCleanupSystems()
        {
            // Cleanup systems are a separate list, made up of the game's dispose system and the
            // spawner cleanup.
            yield return new MadIslandDisposeSystem(this);
            yield return new SpawnerCleanupSystem(this);
        }
    }
}
