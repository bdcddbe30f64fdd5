/*
 * JSON support built on Newtonsoft.Json. The shared settings embed type names on objects and
 * register ComponentsConverter, so component collections are written as arrays of objects tagged
 * with "ComponentType". On reading, that tag is looked up in a table of RogueComponent subclasses
 * built once from the loaded assemblies. ComponentDataUtils does the per-component reading and
 * writing, while the converters only walk arrays. ColorKeyConverter reads a colour either as an
 * object or as a key resolved by KeysManager.
 */
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RogueData.ECS;
using RogueData.Interfaces;
using RogueData.Patterns;
using Microsoft.Xna.Framework;
using System;
using System.Collections.Generic;
using System.Reflection;
using RogueCore.Services;
using System.Linq;
using Nez;

namespace RogueData.Extensions
{
    public static class SerializationExtensions
    {
        /// <summary>
        /// TypeNameHandling.Objects writes a $type tag on objects; the constructor setting lets
        /// deserialization use non-public parameterless constructors.
        /// </summary>
        public static readonly JsonSerializerSettings SerializationSettings = new JsonSerializerSettings
        {
            Formatting = Formatting.Indented,
            TypeNameAssemblyFormatHandling = TypeNameAssemblyFormatHandling.Simple,
            TypeNameHandling = TypeNameHandling.Objects,
            ConstructorHandling = ConstructorHandling.AllowNonPublicDefaultConstructor,
            Converters =
            {
                new ComponentsConverter()
            }
        };
        
        public static T Deserialize<T>(this FileSystemInfo fileInfo)
        {
            // Reads the whole file as text, then parses it with the shared settings.
            return File.ReadAllText(fileInfo.FullName).Deserialize<T>();
        }

        public static T Deserialize<T>(this string str)
        {
            return JsonConvert.DeserializeObject<T>(str, SerializationSettings);
        }
    }

    public class ColorKeyConverter : JsonConverter
    {
        /// <summary>
        /// Resolved when the converter is constructed, so KeysManager must already be registered in
        /// Core.services.
        /// </summary>
        private readonly KeysManager _keysManager = Core.services.GetService<KeysManager>();

        public override bool CanConvert(Type objectType)
        {
            return true;
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            Color color;
            string fromJson = JToken.Load(reader).ToString();

            // A braced object is read as a Color struct. Anything else, such as a string token, is
            // passed as its text to KeysManager.GetColor.
            if (fromJson.StartsWith("{") && fromJson.EndsWith("}"))
            {
                color = JsonConvert.DeserializeObject<Color>(fromJson);
            }
            else
            {
                color = _keysManager.GetColor(fromJson);
            }

            return color;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            // Writing uses the serializer's normal Color output, never a key.
            serializer.Serialize(writer, value);
        }
    }

    public class ComponentsConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            // Matches any type assignable to IEnumerable<IRogueComponent>, such as component
            // arrays or lists.
            return typeof(IEnumerable<IRogueComponent>).IsAssignableFrom(objectType);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // Always returns a RogueComponent[] whatever objectType asks for; entries that
            // GetComponent returns as null are skipped, and an empty token gives an empty array.
            var components = new List<RogueComponent>();
            JToken jsonComponents = JToken.Load(reader);

            if (jsonComponents != null && jsonComponents.HasValues)
            {
                for (JToken current = jsonComponents.First; current != null; current = current.Next)
                {
                    RogueComponent component = ComponentDataUtils.GetComponent(current);

                    if (component != null)
                    {
                        components.Add(component);
                    }
                }
            }

            return components.ToArray();
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.Formatting = Formatting.Indented;
            if (value is IEnumerable<IRogueComponent> components)
            {
                writer.WriteStartArray();

                foreach (IRogueComponent component in components)
                {
                    ComponentDataUtils.WriteComponent(writer, component, serializer);
                }

                writer.WriteEndArray();
            }
            else
            {
                ComponentDataUtils.WriteComponent(writer, (IRogueComponent)value, serializer);
            }
        }
    }

    public class ComponentConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return true;
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            return ComponentDataUtils.GetComponent(JToken.Load(reader));
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.Formatting = Formatting.Indented;

            // An array value is cast to IRogueComponent[] and written as a JSON array; any other
            // value is written as a single component.
            if (value.GetType().IsArray)
            {
                writer.WriteStartArray();

                foreach (IRogueComponent component in (IRogueComponent[])value)
                {
                    ComponentDataUtils.WriteComponent(writer, component, serializer);
                }

                writer.WriteEndArray();
            }
            else
            {
                ComponentDataUtils.WriteComponent(writer, (IRogueComponent)value, serializer);
            }
        }
    }

    internal static class ComponentDataUtils
    {
        /// <summary>
        /// Keys are simple type names, so two component classes sharing a name make Add throw
        /// during static initialisation.
        /// </summary>
        private static readonly Dictionary<string, Type> _componentTypeDb;
        /// <summary>
        /// Caches, per component type, the properties written by WriteComponent, so reflection runs
        /// once per type.
        /// </summary>
        private static readonly Dictionary<Type, System.Reflection.PropertyInfo[]> _propertyInfoDb;
        private const string _componentTypeName = "ComponentType";

        static ComponentDataUtils()
        {
            _componentTypeDb = new Dictionary<string, Type>();
            _propertyInfoDb = new Dictionary<Type, System.Reflection.PropertyInfo[]>();

            // Scans the public types of the assemblies loaded at first use; assemblies loaded
            // later are not included. IsSubclassOf leaves out RogueComponent itself.
            IEnumerable<Type> componentTypes = AppDomain.CurrentDomain.GetAssemblies()
                                                   .SelectMany(a => a.GetExportedTypes())
                                                   .Where(a => a.IsSubclassOf(typeof(RogueComponent)));

            foreach (Type componentType in componentTypes)
            {
                _componentTypeDb.Add(componentType.Name, componentType);
            }
        }

        internal static IReadOnlyList<Type> GetTrackedComponents()
        {
            // Reads the attribute by reflection on every call instead of caching the result.
            return _componentTypeDb.Values.Where(t => t.GetCustomAttribute<EcsManagerTrackAttribute>() != null).ToList();
        }

        internal static RogueComponent GetComponent(JToken token)
        {
            RogueComponent component = null;

            if (token != null && token.HasValues)
            {
                string type = token.Value<string>(_componentTypeName);
                // An unknown name throws KeyNotFoundException, and a missing ComponentType gives a
                // null key, which also throws.
                Type componentType = _componentTypeDb[type];
                component = (RogueComponent)token.ToObject(componentType);
                // Records which property names appeared in the JSON, ComponentType included.
                component.DefinedProperties = token.Children<JProperty>().Select(p => p.Name).ToList();
            }

            return component;
        }

        internal static void WriteComponent(JsonWriter writer, IRogueComponent component, JsonSerializer serializer)
        {
            Type componentType = component.GetType();

            // Marked types write nothing at all, so they simply drop out of the surrounding array.
            if (componentType.GetCustomAttribute<SaveGameIgnoreAttribute>() != null)
                return;

            System.Reflection.PropertyInfo[] properties;
            if (!_propertyInfoDb.TryGetValue(componentType, out properties))
            {
                // Takes the type's public properties minus those marked JsonIgnore, once per type.
                properties = componentType.GetProperties().Where(pi => pi.GetCustomAttribute<JsonIgnoreAttribute>() == null).ToArray();
                _propertyInfoDb.Add(componentType, properties);
            }

            writer.WriteStartObject();

            // Writes the type tag that GetComponent looks up when reading.
            writer.WritePropertyName(_componentTypeName);
            writer.WriteValue(componentType.Name);

            foreach (System.Reflection.PropertyInfo property in properties)
            {
                writer.WritePropertyName(property.Name);
                object propertyValue = property.GetValue(component);
                // Values go through the outer serializer, so its settings and converters also
                // apply to nested values.
                serializer.Serialize(writer, propertyValue);
            }

            writer.WriteEndObject();
        }
    }
}
