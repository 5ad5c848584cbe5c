/*
 * Enumerable set of components, added one at a time and looked up by string cid, with a Try
 * variant for lookups.
 */
using System.Collections.Generic;

namespace Render.Components
{
    public interface IElementCollection : IEnumerable<Component>
    {
        void AddElement( Component element );
        Component GetElement( string cid );
        Component GetElementIncludeGroup( string cid );
        bool TryGetElement( string cid, out Component element );
    }
}
