/*
 * Synchronous database contract: every operation is addressed by a query string, and Insert and
 * Update also take the data object.
 */
namespace Render.Database
{
    public interface IDatabase
    {
        object Select( string query );
        void Insert( string query, object data );
        void Update( string query, object data );
        void Delete( string query );
    }
}
