using System;
using System.Collections.Generic;
using Render.View.ViewObjects;
using UnityEngine;

namespace Render.View
{
    /// <summary>
    /// Pool of view objects, one stack per type: Get hands out a prepared one (a new GameObject when
    /// the stack is empty), Recycle resets, hides and detaches it and puts it back. Objects destroyed with
    /// their scene compare equal to null and are skipped.
    /// </summary>
    public static class ViewObjectManager
    {
        private static readonly Dictionary<Type, Stack<ViewObject>> pools = new Dictionary<Type, Stack<ViewObject>>();

        public static T Get<T>() where T : ViewObject
        {
            if (pools.TryGetValue(typeof(T), out Stack<ViewObject> pool))
            {
                while (pool.Count > 0)
                {
                    ViewObject viewObject = pool.Pop();
                    if (viewObject != null)
                    {
                        return (T)viewObject;
                    }
                }
            }
            T created = new GameObject(typeof(T).Name).AddComponent<T>();
            created.Prepare();
            return created;
        }

        public static void Recycle<T>(T viewObject) where T : ViewObject
        {
            viewObject.ResetView();
            viewObject.SetVisible(false);
            viewObject.transform.SetParent(null, false);
            if (!pools.TryGetValue(viewObject.GetType(), out Stack<ViewObject> pool))
            {
                pools[viewObject.GetType()] = pool = new Stack<ViewObject>();
            }
            pool.Push(viewObject);
        }
    }
}
