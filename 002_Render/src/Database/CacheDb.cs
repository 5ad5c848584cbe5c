/*
 * Keeps query-keyed objects in an in-memory dictionary and exposes them through synchronous and
 * Task-returning database methods. The async methods call the synchronous ones on the caller's
 * thread and return tasks that are already complete, so both sets share one dictionary and the
 * same rules.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Render.Utils;

namespace Render.Database
{
    public class CacheDb : IDatabase, IDatabaseAsync
    {
        private Dictionary<string, object> _cache = new Dictionary<string, object>(); // 内存缓存

        // ------------------------------ 增删改----------------------
        public void Delete(string query)
        {
            _cache.Remove(query);
        }
        public void Insert(string query, object data)
        {
            // Insert never overwrites. A key that is already present keeps its first value, and
            // the new data is dropped without any signal.
            if (_cache.ContainsKey(query))
            {
                return;
            }

            _cache.Add(query, data);
        }
        public object Select(string query)
        {
            // A missing key leaves res at null, so callers cannot tell an absent key from a key
            // stored with a null value.
            _cache.TryGetValue(query, out object res);
            return res;
        }
        public void Update(string query, object data)
        {
            // Update acts as an upsert. It replaces an existing entry only when the stored object
            // is a different reference, and otherwise falls through to Insert.
            if (_cache.TryGetValue(query, out object _data))
            {
                // 提高内存更新速度
                if (_data != data)
                {
                    _cache[query] = data;
                }
            }
            else
            {
                Insert(query, data);
            }
        }

        // ------------------------------ 增删改异步----------------------
        public Task DeleteAsync(string query)
        {
            Delete(query);
            return Task.CompletedTask;
        }
        public Task InsertAsync(string query, object data)
        {
            Insert(query, data);
            return Task.CompletedTask;
        }
        public Task<object> SelectAsync(string query)
        {
            return Task.FromResult(Select(query));
        }
        public Task UpdateAsync(string query, object data)
        {
            Update(query, data);
            return Task.CompletedTask;
        }
    }
}
