/*
 * Keeps one pool per effect type in a static dictionary keyed by Type. A pool is created on first
 * request, either by name or generically through CreatePool<T>. For a name, the name is appended
 * to the namespace prefix, resolved case-insensitively by reflection, and an EffectPool<T> is then
 * built with Activator. Both routes share the dictionary, so a pool created generically is the one
 * later found by name. Get takes an instance from its pool and drops the instance's old event
 * subscribers; Recycle finds the pool again from the effect's runtime type name.
 */
using System;
using Render.GenericUtils.Pools;
using System.Collections.Generic;
using Render.Components.Effects;

namespace Render.Components.Effects
{
    public static class EffectFactory
    {
        /// <summary>
        /// The trailing dot is needed because lookups join this with the bare class name; e.g.
        /// "fadein" resolves to FadeIn since ignoreCase is set.
        /// </summary>
        private readonly static string _namespace = "Render.Components.Effects.";
        private const int _initCount = 8;

        private static Dictionary<Type, IPool> _pools = new Dictionary<Type, IPool>();

        /// <summary>
        /// Unlike TryGetPool, an unresolvable name throws here instead of returning false.
        /// </summary>
        public static IPool GetPool(string effectName)
        {
            Type type = Type.GetType(_namespace + effectName, throwOnError: false, ignoreCase: true);
            if (type == null)
                throw new ArgumentOutOfRangeException($"Pool of {effectName} not found.");

            if (!_pools.TryGetValue(type, out IPool pool))
            {
                Type pooledType = typeof(EffectPool<>).MakeGenericType(type);
                pool = (IPool)Activator.CreateInstance(pooledType, _initCount);
                _pools.Add(type, pool);
            }
            return pool;
        }

        public static IPool CreatePool<T>() where T : class, IEffect, new()
        {
            Type type = typeof(T);
            if (!_pools.TryGetValue(type, out IPool pool))
            {
                pool = new EffectPool<T>(_initCount);
                _pools.Add(type, pool);
            }
            return pool;
        }
        
        public static bool TryGetPool(string effectName, out IPool pool)
        {
            Type type = Type.GetType(_namespace + effectName, throwOnError: false, ignoreCase: true);
            if (type == null)
            {
                pool = null;
                return false;
            }
            
            if (!_pools.TryGetValue(type, out pool))
            {
                Type pooledType = typeof(EffectPool<>).MakeGenericType(type);
                pool = (IPool)Activator.CreateInstance(pooledType, _initCount);
                _pools.Add(type, pool);
            }
            return true;
        }

        public static IEffect Get(string effectName)
        {
            if (TryGetPool(effectName, out IPool pool))
            {
                var effect = pool.Get() as IEffect;
                effect.ClearEvent();
                return effect;
            }
            return null;
        }

        /// <summary>
        /// An effect whose type name doesn't resolve in this namespace is silently not recycled.
        /// </summary>
        public static void Recycle(IEffect effect)
        {
            if (effect == null)
                throw new ArgumentNullException($"Effect is null.");
            if (TryGetPool(effect.GetType().Name, out IPool pool))
            {
                pool.Recycle(effect);
            }
        }
    }

    public class EffectPool<T> : ListPool<T>  where T : class, IEffect, new()
    {
        public EffectPool(int amount) : base(amount) { }

        public override T Create()
        {
            return new T();
        }
    }
}
