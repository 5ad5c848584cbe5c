/*
 * Pools reusable reference-type objects with the same contract as the list-based pool, but hands
 * items out first-in, first-out, so the item that has waited longest is reused first. The queue is
 * protected, so subclasses can reach it, and every access here locks on it.
 */
using System.Collections.Generic;
using UnityEngine;
using Debug = UnityEngine.Debug;

namespace Render.GenericUtils.Pools
{
    public abstract class QueuePool<T> : IPool<T> where T : class
    {
        public int UsableCount => queue.Count;
        protected Queue<T> queue = new Queue<T>();

        public QueuePool() { }

        public QueuePool(int amount)
        {
            Create(amount);
        }

        public void Create(int amount)
        {
            lock (queue)
            {
                for (int i = 0; i < amount; i++)
                {
                    T item = Create();
                    queue.Enqueue(item);
                    OnCreate(item);
                }
            }
        }

        public T Get()
        {
            lock (queue)
            {
                // An empty pool grows by eight new items before dequeuing. Create(int) takes the
                // same lock again on this thread, which is allowed.
                if (queue.Count < 1)
                {
                    Create(8);
                }
                T result = queue.Dequeue();
                OnGet(result);
                return result;
            }
        }

        public void Recycle(T item)
        {
            lock (queue)
            {
                // Contains walks the whole queue. A duplicate is logged and rejected so the same
                // object is never queued twice.
                if (queue.Contains(item))
                {
                    Debug.LogError("Duplicate item in pool.");
                    return;
                }
                queue.Enqueue(item);
                OnRecycle(item);
            }
        }

        public void Recycle(System.Object item)
        {
            lock (queue)
            {
                // Objects of another type, and null, fall through silently.
                T t = item as T;
                if (t != null)
                {
                    Recycle(t);
                }
            }
        }

        public abstract T Create();

        virtual protected void OnCreate(T item) { }
        virtual protected void OnGet(T item) { }
        virtual protected void OnRecycle(T item) { }

        System.Object IPool.Create() { return Create(); }
        System.Object IPool.Get() { return Get(); }
    }
}
