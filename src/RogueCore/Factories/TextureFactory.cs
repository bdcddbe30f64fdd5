/*
 * Resolves image path strings into Nez subtextures in two forms: "atlas:name[regions]" loads a
 * TextureAtlas and picks a region, and any other string is loaded as a Texture2D through
 * Core.content. Both forms may list comma-separated alternatives with optional ":weight" suffixes,
 * which GetRandomImageString picks between using Nez.Random, and an atlas region may contain a "*"
 * to choose among matching region names. Reaction types map to such path strings, registered
 * before GetReactionTexture looks them up. GetBitmapImage builds on GetTextureData to copy, tint
 * and upscale an atlas region into a new texture for the EmptyKeys UI, caching results per path,
 * size and color.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using RogueData.ECS;
using EmptyKeys.UserInterface;
using EmptyKeys.UserInterface.Media.Imaging;
using Nez;
using Nez.TextureAtlases;
using Nez.Textures;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using MelriTec;

namespace RogueCore.Factories
{
    public class TextureFactory
    {
        /// <summary>
        /// Cache of UI bitmaps keyed by "path:size:color", filled only by GetBitmapImage.
        /// </summary>
        private readonly Dictionary<string, BitmapImage> _bitmapDb = new Dictionary<string, BitmapImage>();
        private readonly Dictionary<ReactionType, string> _reactionImagePathsDb = new Dictionary<ReactionType, string>();

        /// <summary>
        /// Group 1 is the text after "atlas:" up to the last "[", group 2 the text up to the last
        /// "]"; only the start is anchored, so text after the closing bracket is ignored.
        /// </summary>
        private readonly Regex _atlasRegex = new Regex("^atlas:(.*)\\[(.*)\\]", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        
        /// <summary>
        /// Attain a <see cref="Subtexture"/> for a given image path.
        /// </summary>
        /// <param name="imagePath">The image path to get a <see cref="Subtexture"/> for.</param>
        /// <example>
        /// atlas:texture_atlas_name[shelf*,towel]
        /// res/content/myTexture.png
        /// </example>
        public (Subtexture texture, string imagePath) GetTextureData(string imagePath)
        {
            Subtexture texture;
            var finalPath = imagePath;
            if (imagePath.StartsWithIgnoreCase("atlas:"))
            {
                // Alternatives are resolved first so the returned path names one choice, e.g.
                // "atlas:items[shelf*,towel]" becomes "atlas:items[shelf*]" or
                // "atlas:items[towel]"; a "*" survives here and is resolved only inside
                // GetAtlasTexture.
                finalPath = ParseAtlasImagePath(imagePath);
                texture = GetAtlasTexture(finalPath);
            }
            else
            {
                // A plain path gets the same weighted choice before loading, so "a.png,b.png"
                // loads one of the two.
                finalPath = GetRandomImageString(imagePath);
                var pathTexture = Core.content.Load<Texture2D>(finalPath);
                texture = new Subtexture(pathTexture);
            }
            // The returned path is the one after the weighted choice, letting callers tell which
            // alternative was used.
            return (texture, finalPath);
        }

        /// <summary>
        /// Registers a <see cref="ReactionType"/> and a sprite path.
        /// </summary>
        public void RegisterReactionImagePath(ReactionType type, string imagePath)
        {
            // Registering the same type again replaces the earlier path.
            _reactionImagePathsDb[type] = imagePath;
        }

        /// <summary>
        /// Attain a reaction sprite for a given reaction type.
        /// </summary>
        /// <param name="type">The reaction to get the sprite for.</param>
        public Subtexture GetReactionTexture(ReactionType type)
        {
            // An unregistered type throws KeyNotFoundException; the path is resolved on every
            // call, so weighted or wildcard choices can differ between calls.
            var imagePath = _reactionImagePathsDb[type];
            return GetTextureData(imagePath).texture;
        }

        /// <summary>
        /// Rebuilds the atlas string with group 2 narrowed to one weighted alternative, keeping the
        /// atlas name unchanged.
        /// </summary>
        private string ParseAtlasImagePath(string imagePath)
        {
            var match = _atlasRegex.Match(imagePath);
            
            // Group 1: Atlas Name
            // Group 2: Region Name
            
            var renderRegion = GetRandomImageString(match.Groups[2].Value);
            var atlasName = match.Groups[1].Value;
            return $"atlas:{atlasName}[{renderRegion}]";
        }
        
        private Subtexture GetAtlasTexture(string imagePath)
        {
            var match = _atlasRegex.Match(imagePath);
            
            // Group 1: Atlas Name
            // Group 2: Region Name
            
            var atlasName = match.Groups[1].Value;
            var regionName = match.Groups[2].Value;

            var atlas = Core.content.Load<TextureAtlas>(atlasName);

            // A "*" splits the region into a prefix and a suffix: "shelf*" gives "shelf" and "",
            // and since every name ends with "", any region starting with "shelf" qualifies. Text
            // after a second "*" is not used.
            if (regionName.Contains("*")) {
                var tokens = regionName.Split('*');
                var startsWith = tokens[0];
                var endsWith = tokens[1];

                var possibleRegions = atlas.regionNames
                    .Where(n => n.StartsWithIgnoreCase(startsWith) && n.EndsWithIgnoreCase(endsWith))
                    .ToList();

                regionName = possibleRegions.RandomElement(Nez.Random.random);
            }

            // Names without a "*" are passed to the atlas as written.
            return atlas.getSubtexture(regionName);
        }

        /// <summary>
        /// Each comma-separated entry adds its index to imageWeights once per unit of weight, e.g.
        /// "a:3,b" gives names [a,b] and weights [0,0,0,1], so "a" is picked three times in four. A
        /// weight that does not parse as an integer, or a weight of 0, adds no entries for that
        /// name.
        /// </summary>
        private static string GetRandomImageString(string spriteString)
        {
            var tokens = spriteString.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            var imageNames = new List<string>();
            var imageWeights = new List<int>();

            for (var i = 0; i < tokens.Length; i++)
            {
                var imageDef = tokens[i].Split(new[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                imageNames.Add(imageDef[0]);

                if (imageDef.Length == 2)
                {
                    if (int.TryParse(imageDef[1], out var weight))
                    {
                        imageWeights.AddRange(Enumerable.Repeat(i, weight));
                    }
                }
                else
                {
                    // An entry without a ":" counts as weight 1.
                    imageWeights.Add(i);
                }
            }

            return imageNames[imageWeights.RandomElement(Nez.Random.random)];
        }
        
        /// <summary>
        /// The first texture built for a key is cached, so any random alternative chosen on that
        /// first call is reused for later calls with the same path, size and color.
        /// </summary>
        public BitmapImage GetBitmapImage(string imagePath, int finalImageSize, Color spriteColor)
        {
            var safeName = $"{imagePath}:{finalImageSize}:{spriteColor}";
            if (!_bitmapDb.TryGetValue(safeName, out var bitmapImg))
            {
                Texture2D tex;
                var texture = GetTextureData(imagePath).texture;
                if (imagePath.StartsWithIgnoreCase("atlas:"))
                {
                    // The first pair is the whole atlas texture, the second the region's source
                    // rectangle inside it.
                    var (texWidth, texHeight) = (texture.texture2D.Width, texture.texture2D.Height);
                    var (width, height) = (texture.sourceRect.Width, texture.sourceRect.Height);

                    // Integer division: 64 over a 16-wide region gives 4, 40 gives 2, and 8 gives
                    // 0, which falls to the unscaled branch.
                    var scale = finalImageSize / width;

                    var rawData = new Color[texWidth * texHeight];
                    // The whole atlas is read because the region is only a sub-rectangle of its
                    // pixels.
                    texture.texture2D.GetData(rawData);

                    var atlasArea = new Color[width * height];
                    for (var x = 0; x < width; x++)
                    {
                        for (var y = 0; y < height; y++)
                        {
                            // Region coordinates are shifted by the source rectangle's origin and
                            // flattened by the atlas width; each pixel is tinted through
                            // spriteColor.multiply.
                            var imageColor = rawData[(x + texture.sourceRect.X) + (y + texture.sourceRect.Y) * texWidth];
                            atlasArea[x + y * width] = spriteColor.multiply(imageColor);
                        }
                    }

                    if (scale > 1)
                    {
                        // Scale the image up by repeating each pixel.
                        var scaledAtlasArea = new Color[(width * scale) * (height * scale)];
                        for (var x = 0; x < width; x++)
                        {
                            for (var y = 0; y < height; y++)
                            {
                                var imageColor = atlasArea[x + (y * width)];
                                // This is the index of the top-left cell of the pixel's
                                // scale-by-scale block. With width 16 and scale 4, pixel (1,1) maps
                                // to 4 + 1*4*16*4 = 260.
                                var targetIndex = x * scale + (y * scale * width * scale);
                                for (var i = 0; i < scale; i++)
                                {
                                    // With scale 2 and width 16, pixel (0,0) fills cells 0 and 1
                                    // in this loop and cells 32 and 33 in the inner one, forming a
                                    // 2×2 block.
                                    var targetPixelX = targetIndex + i;

                                    scaledAtlasArea[targetPixelX] = imageColor;

                                    for (var j = 1; j < scale; j++)
                                    {
                                        // Each step of j moves down one scaled row of width * scale
                                        // cells.
                                        var targetPixelY = targetPixelX + (width * scale * j);
                                        scaledAtlasArea[targetPixelY] = imageColor;
                                    }
                                }
                            }
                        }
                    
                        tex = new Texture2D(Core.graphicsDevice, width * scale, height * scale);
                        tex.SetData(scaledAtlasArea);
                    }
                    else
                    {
                        // A scale of 0 or 1 keeps the region at its native size.
                        tex = new Texture2D(Core.graphicsDevice, width, height);
                        tex.SetData(atlasArea);
                    }
                }
                else
                {
                    // Non-atlas images are used as loaded, with no tint or resizing.
                    tex = texture.texture2D;
                }

                // The Texture2D is wrapped by the EmptyKeys renderer so UI controls can draw it.
                var bitmap = Engine.Instance.Renderer.CreateTexture(tex);
                bitmapImg = new BitmapImage()
                {
                    Texture = bitmap
                };
            
                _bitmapDb.Add(safeName, bitmapImg);
            }

            return bitmapImg;
        }
    }
}
