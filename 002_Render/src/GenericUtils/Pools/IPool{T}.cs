/*
 * Typed pool whose Create and Get hide the object versions, with a typed Recycle overload added.
 */
namespace Render.GenericUtils.Pools
{
    public interface IPool<T> : IPool
    {
        new T Create();
        new T Get();
        void Recycle( T item );
    }
}
