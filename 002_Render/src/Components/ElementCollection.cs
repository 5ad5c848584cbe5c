using System;
using System.Collections;
using System.Collections.Generic;
using Render.Components;
using Render.Components.GameObjects;

namespace Render.Components
{
    // Element object (container)
    public class ElementCollection : IElementCollection, IEnumerable<Component>
    {
        /// <summary>
        /// Keyed by component id. The first element added with a given id wins.
        /// </summary>
        private Dictionary<string, Component> _elements = new();

        /// <summary>
        /// Add single element to current Dictionary-Element-container
        /// </summary>
        /// <param name="element"> Element-Component </ param>
        public void AddElement(Component element)
        {
            string cid = element.GetId();
            // A duplicate id is ignored silently, and the earlier element stays registered.
            if (!_elements.ContainsKey(cid))
            {
                _elements.Add(element.GetId(), element);
            }
        }

        /// <summary>
        /// Meathod to get element, return element if found, null if not found.
        /// </summary>
        /// <param name="cid"> Component id </ param>
        public Component GetElement(string cid)
        {
            Component element;
            if (TryGetElement(cid, out element))
            {
                return element;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Find element by cid, including the elements inside the group
        /// </summary>
        public Component GetElementIncludeGroup(string cid)
        {
            // Searches only one level deep: direct children of groups, not groups nested inside
            // groups. Entries are checked in dictionary order.
            foreach (var keyValue in _elements)
            {
                string key = keyValue.Key;
                Component com = keyValue.Value;
                if (cid.Equals(key))
                {
                    return com;
                }
                if ("group".Equals(com.GetGeType()))
                {
                    // Assumes every element of type "group" is a GeComponent.
                    Component element = (com as GeComponent)._elements.GetElement(cid);
                    if (element != null)
                    {
                        return element;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Try to get element, return element an boolean for indicating whether it's found or not.
        /// </summary>
        /// <param name="cid"></param>
        /// <param name="element"></param>
        /// <returns></returns>
        public bool TryGetElement(string cid, out Component element)
        {
            // Throws if cid is null, because the key is a Dictionary key.
            return _elements.TryGetValue(cid, out element);
        }

        /// <summary>
        /// Override the IEnuerable method of iteration
        /// </summary>
        /// <returns></returns>
        public IEnumerator<Component> GetEnumerator()
        {
            // Enumerates the live values, so adding elements while iterating throws.
            return _elements.Values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
