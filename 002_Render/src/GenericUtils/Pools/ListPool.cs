/*
 * Pools reusable reference-type objects in a list used as a stack: Get hands out the most recently
 * recycled item and Recycle pushes an item back. Subclasses supply Create and may hook OnCreate,
 * OnGet and OnRecycle. Every access to the list happens under a lock on the list itself.
 */
using System.Collections.Generic;
using UnityEngine;
using Debug = UnityEngine.Debug;

namespace Render.GenericUtils.Pools
{
    public abstract class ListPool<T> : IPool<T> where T : class
    {
        public int UsableCount => list.Count;
        private List<T> list = new List<T>();

        public ListPool() { }

        public ListPool(int amount)
        {
            Create(amount);
        }

        public void Create(int amount)
        {
            lock (list)
            {
                for (int i = 0; i < amount; i++)
                {
                    T item = Create();
                    list.Add(item);
                    OnCreate(item);
                }
            }
        }


        public T Get()
        {
            lock (list)
            {
                // An empty pool grows by eight new items before one is taken, so Get never runs
                // dry. Create(int) re-enters the same lock, which a Monitor allows on the owning
                // thread.
                if (list.Count < 1)
                {
                    Create(8);
                }
                T result = list[list.Count - 1];
                list.RemoveAt(list.Count - 1);
                OnGet(result);
                return result;
            }
        }

        public void Recycle(T item)
        {
            lock (list)
            {
                // Contains is a linear scan, so each Recycle costs time in proportion to the pool
                // size. An item that is already pooled is logged and rejected, so it cannot be
                // handed out twice.
                if (list.Contains(item))
                {
                    Debug.LogError("Duplicate item in pool.");
                    return;
                }
                list.Add(item);
                OnRecycle(item);
            }
        }

        public void Recycle(System.Object item)
        {
            lock (list)
            {
                // Objects of another type, and null, are ignored without a log.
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
