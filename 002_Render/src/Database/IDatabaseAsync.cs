/*
 * Asynchronous counterpart of IDatabase: each operation returns a Task, and SelectAsync yields its
 * result as an object.
 */
using System.Threading.Tasks;

namespace Render.Database
{
    public interface IDatabaseAsync
    {
        Task<object> SelectAsync( string query );
        Task InsertAsync( string query, object data );
        Task UpdateAsync( string query, object data );
        Task DeleteAsync( string query );
    }
}
