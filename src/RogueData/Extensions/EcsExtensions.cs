/*
 * Entity and component helpers: fetch an entity by id through the game service registered with
 * Nez's Core, run an action on each of an entity's components, and deep-copy components through a
 * JSON round trip.
 */
using System;
using System.Reflection;
using Nez;
using Newtonsoft.Json;
using RogueData.Interfaces;

namespace RogueData.Extensions
{
    public static class EcsExtensions
    {
        #region reflection
        private static MethodInfo _copyComponentMethod;
        #endregion
        
        public static IRogueEntity TryGetEntity(this Guid id) => Core
            .services.GetService<IRogueMain>()
            .Game.EcsManager
            .TryGetEntity(id);

        public static T Copy<T>(this T component) where T : IRogueComponent
        {
            string serialized = JsonConvert.SerializeObject(component, SerializationExtensions.SerializationSettings);
            return SerializationExtensions.Deserialize<T>(serialized);
        }

        public static void ProcessComponents(this IRogueEntity entity, Action<IRogueComponent> action)
        {
            for (int i = 0; i < entity.Components.Count; i++)
            {
                action(entity.Components[i]);
            }
        }
        
        public static void CopyAndAddComponents(this IRogueEntity entity, System.Collections.Generic.IEnumerable<IRogueComponent> components)
        {
            foreach (var component in components)
            {
                // Each component is cloned before it is added, so the entity never shares an
                // instance with the source collection.
                var cloned = (IRogueComponent) CopyGeneric(component);
                entity.AddComponent(cloned);
            }
        }
        
        /// <summary>
        /// Builds Copy&lt;T&gt; for the component's runtime type by reflection, so serialization
        /// and deserialization use the concrete type rather than IRogueComponent. The MethodInfo is
        /// looked up once and cached in a static field.
        /// </summary>
        public static object CopyGeneric(this IRogueComponent component)
        {
            if (_copyComponentMethod == null)
            {
                _copyComponentMethod = typeof(EcsExtensions).GetMethod("Copy");
            }
            var type = component.GetType();
            var genericCopy = _copyComponentMethod.MakeGenericMethod(type);

            object[] parameters =
            {
                component
            };
            
            return genericCopy.Invoke(null, parameters);
        }
    }
}
