/*
 * Untyped pool contract: create or get items, return them with Recycle, and report UsableCount.
 */
namespace Render.GenericUtils.Pools
{
    public interface IPool
    {
        int UsableCount { get; }

        object Create();
        object Get();
        void Recycle( object item );
    }
}
