/*
 * Keeps JSON documents in files under the persistent-data path, one file per name, with an
 * in-memory CacheDb in front of them. Reads check the cache first and load from the file only when
 * the cache has no JToken, caching what they load. The static Set only updates the cache. A file
 * is written by Update, by Insert when the file does not yet exist, or by the instance Save, which
 * writes back the current value. All static helpers work through the lazily created Singleton.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Render.Utils;
using UnityEngine;

namespace Render.Database
{
    public class LocalDb:IDatabase,IDatabaseAsync
    {
        /// <summary>
        /// Content used when a file is missing or empty, so that a read parses to an object.
        /// </summary>
        private static readonly string _defaultJsonStr = "{}";
        private static Dictionary<string, DelayAction> dict = new Dictionary<string, DelayAction>();

        /// <summary>
        /// Prefix of every file path; the name is appended after a dash, giving the base path plus
        /// "-sys", for example.
        /// </summary>
        public string baseSavePath = Application.persistentDataPath;
        private IDatabase _cacheDb = new CacheDb();
        


        private static LocalDb _singleton;
        /// <summary>
        /// Created on first access. Init replaces its path and cache but keeps the same instance.
        /// </summary>
        public static LocalDb Singleton
        {
            get
            {
                if (_singleton == null)
                {
                    _singleton = new LocalDb();
                }

                return _singleton;
            }
        }
        
        
        /// <summary>
        /// Must run before any read or write, or files are resolved against the unqualified
        /// persistent-data path. Starts a fresh cache, so nothing of an earlier game stays in memory.
        /// </summary>
        public static void Init(JObject option)
        {
            option = option ?? new JObject();
            string uuid = (string)option["uuid"];
            // A uuid of "u1" gives files such as persistentDataPath/u1-sys.
            Singleton. baseSavePath = $"{Application.persistentDataPath}/{uuid}";
            Singleton._cacheDb = new CacheDb();
        }

        public static JObject Get(string filename)
        {
            // The cast assumes the stored document is a JSON object.
            return (JObject) Load( filename);
        }
        
        public static JObject Set(string filename,JObject value)
        {
            // Only the cache changes here; nothing reaches disk until Save(filename) or Update is
            // called for this name.
            Save(filename, value);
            return value;
        }

        private static JToken Load(string filename)
        {
            return (JToken)Singleton.Select(filename);
        }

        private static void Save(string filename, JToken json)
        {
            Singleton._cacheDb.Update(filename, json);
        }

        /// <summary>
        /// Writes the current document for filename to its file, loading it from disk first when
        /// the cache does not hold it.
        /// </summary>
        public void Save(string filename)
        {
            var json = Get( filename);
            Update( filename,json);
        }
        
        
        ///读取
        public object Select(string query)
        {
            // A cached JToken is returned as is, without touching the file.
            var res = _cacheDb.Select(query);
            if (res is JToken t)
            {
                return t;
            }
            else
            {
                var filename = query;
                var savePath = Singleton.baseSavePath + "-" +filename;
                var jsonStr = _defaultJsonStr;
                if (File.Exists(savePath))
                {
                    jsonStr = File.ReadAllText(savePath, System.Text.Encoding.UTF8);
                    // An empty file reads as an empty object.
                    if (string.IsNullOrEmpty(jsonStr))
                    {
                        jsonStr = _defaultJsonStr;
                    }
                }

                var result = JSON.Parse(jsonStr);
                _cacheDb.Update(query, result);
                return result;
            }
        }
 
        //添加
        public void Insert(string query, object data)
        {
            // The cache always takes data, but the file is written only when none exists yet, so
            // an existing file keeps its old content.
            string filename = query;
            JToken json = (JToken)data;
            _cacheDb.Update(query, data);
            var savePath = Singleton.baseSavePath + "-" + filename;
            if (!File.Exists(savePath))
            {
                var jsonStr = json.ToString(Newtonsoft.Json.Formatting.None);
                File.WriteAllText(savePath, jsonStr, System.Text.Encoding.UTF8);
            }
        }
        
        //更新
        public void Update(string query, object data)
        {
            // Unlike Insert, this always overwrites the file, as compact JSON in UTF-8.
            string filename = query;
            JToken json = (JToken)data;
            _cacheDb.Update(query, data);
            string jsonStr = json.ToString(Newtonsoft.Json.Formatting.None);
            File.WriteAllText(Singleton.baseSavePath + "-" + filename, jsonStr, System.Text.Encoding.UTF8);
        }
        
        //删除文件
        public void Delete(string query)
        {
            // Drops the cached entry first, then the file if it exists; a missing file is not
            // treated as an error.
            string filename = query;
            var savePath = Singleton.baseSavePath + "-" + filename; 
            _cacheDb.Delete(query);
            
            if (!File.Exists(savePath))
            {
                return;
            }
            
            File.Delete(savePath);
        }
        
        public Task<object> SelectAsync(string query)
        {
            // Runs synchronously and returns a finished task.
            return Task.FromResult(Select(query));
        }

        public async Task InsertAsync(string query, object data)
        {
            // Insert and Update run on a task-pool thread, while DeleteAsync, like SelectAsync,
            // runs on the caller's thread.
            await Task.Factory.StartNew(
                () =>
                {
                    Insert(query,data);
                    return;
                }
            );
        }

        public async Task UpdateAsync(string query, object data)
        {
            await Task.Factory.StartNew(
                () =>
                {
                    Update(query,data);
                    return;
                }
            );
        }

        public Task DeleteAsync(string query)
        {
            Delete(query);
            return Task.CompletedTask;
        }
    }
}
