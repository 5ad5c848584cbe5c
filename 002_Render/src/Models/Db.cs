using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using Render.Database;
using Render.Database.Sys;
using Render.Utils;

namespace Render.Models
{
    /// <summary>
    /// The game's data. A path "sys.&lt;table&gt;.&lt;field&gt;.&lt;id&gt;" addresses one field of
    /// one row of the sys tables (env, cg, save, game_log; a save row's id is its key), e.g.
    /// "sys.env.cg.1". Any other path addresses the game's variables: LocalDb's "db" file, seeded
    /// from game.json "db".
    /// </summary>
    public static class Db
    {
        private static string currentSceneUuid = "";
        private static string currentSnapshot = "";

        public static DataAccessObject GetDao(string dbName, string tableName)
        {
            switch (dbName + "." + tableName)
            {
                case "sys.env":
                    return new Env();
                case "sys.cg":
                    return new Cg();
                case "sys.save":
                    return new Database.Sys.Save();
                case "sys.game_log":
                    return new GameLog();
                default:
                    return new DataAccessObject(tableName);
            }
        }

        /// <summary>
        /// Null when absent. With needTranslate a string value goes through I18n, keyed by itself.
        /// </summary>
        public static JToken Get(string path, bool needTranslate = false)
        {
            var keys = path.Split('.');
            var value = keys.Length == 4 && "sys".Equals(keys[0])
                ? GetDao("sys", keys[1]).FindById(Number.FromString(keys[3]))?[keys[2]]
                : JSON.Get(LocalDb.Get("db"), path);
            if (needTranslate && value != null && value.Type == JTokenType.String)
            {
                return I18n.Trans((string)value, null, (string)value);
            }
            return value;
        }

        /// <summary>
        /// A sys row that is missing is created with its id; a variable that is missing is added to
        /// its parent object (a top-level name to the variables).
        /// </summary>
        public static void Set(string path, JToken value)
        {
            var keys = path.Split('.');
            if (keys.Length == 4 && "sys".Equals(keys[0]))
            {
                var id = Number.FromString(keys[3]);
                GetDao("sys", keys[1]).UpdateOrCreateOne(new JObject { ["id"] = id }, new JObject { ["id"] = id, [keys[2]] = value });
                return;
            }
            var db = LocalDb.Get("db");
            if (JSON.Get(db, path) == null)
            {
                var dot = path.LastIndexOf('.');
                (dot < 0 ? db : JSON.Get(db, path.Substring(0, dot)) as JObject)?[path.Substring(dot + 1)] = value;
            }
            else
            {
                JSON.Set(db, path, value);
            }
            LocalDb.Set("db", db);
        }

        /// <summary>
        /// Seeds the variables from game.json "db": init resets them all, otherwise only missing
        /// ones are added. Env row 1 is made here, before any Set, because Env fills a new row with
        /// defaults over the fields it is given.
        /// </summary>
        public static void Install(JObject db, bool init)
        {
            var vars = init ? new JObject() : LocalDb.Get("db");
            foreach (var p in db ?? new JObject())
            {
                if (vars[p.Key] == null)
                {
                    vars[p.Key] = p.Value.DeepClone();
                }
            }
            LocalDb.Set("db", vars);
            GetDao("sys", "env").UpdateOrCreateOne(new JObject { ["id"] = 1 }, new JObject { ["id"] = 1 });
        }

        /// <summary>
        /// One cg row per game.json "cg" entry, id i + 1; rows already there keep their unlock.
        /// </summary>
        public static void InstallCg(JArray cgConfig)
        {
            var cg = GetDao("sys", "cg");
            var list = JSON.JArrayGet(cgConfig);
            for (var i = 0; i < list.Count; i++)
            {
                cg.UpdateOrCreateOne(new JObject { ["id"] = i + 1 }, new JObject { ["id"] = i + 1, ["uuid"] = list[i]["uuid"] });
            }
        }

        public static void SetCgUnlock(string parentUuid)
        {
            GetDao("sys", "cg").UpdateOne(new JObject { ["uuid"] = parentUuid }, new JObject { ["unlock"] = true });
        }

        public static void SetCurrentSceneUuid(string uuid)
        {
            currentSceneUuid = uuid;
        }

        public static void SetCurrentSnapshot(string url)
        {
            currentSnapshot = url;
        }

        public static string GetLanguage()
        {
            return (string)Get("sys.env.language.1") ?? "";
        }

        public static void SetLanguage(string lang, string selectLanguage = null)
        {
            Set("sys.env.language.1", lang);
            if (selectLanguage != null)
            {
                Set("sys.env.selectLanguage.1", selectLanguage);
            }
            I18n.SetLocale(lang);
        }

        public static JObject HasSaveKey(string key)
        {
            return GetDao("sys", "save").FindOne(new JObject { ["key"] = key });
        }

        /// <summary>
        /// The slot keeps the current scene, the snapshot, a copy of the variables and the data
        /// given.
        /// </summary>
        public static void Save(string key, JObject data)
        {
            var row = new JObject
            {
                ["key"] = key,
                ["currentSceneUuid"] = currentSceneUuid,
                ["snapshot"] = currentSnapshot,
                ["db"] = LocalDb.Get("db").DeepClone()
            };
            row.Merge(data);
            GetDao("sys", "save").UpdateOrCreateOne(new JObject { ["key"] = key }, row);
        }

        /// <summary>
        /// Puts back the slot's variables and gives the slot.
        /// </summary>
        public static JObject Load(string key)
        {
            var row = HasSaveKey(key);
            LocalDb.Set("db", (JObject)row["db"].DeepClone());
            return row;
        }

        /// <summary>
        /// A db job {"to": path, "from": {"from": value}}: a string value is expanded by TypeString
        /// ("=${score}+1") before it is stored at the path.
        /// </summary>
        public static void RunJob(JObject job)
        {
            var from = JSON.Get(job, "from.from");
            Set((string)job.GetValue("to"), from?.Type == JTokenType.String ? TypeString.Stringlize((string)from) : from);
        }

        /// <summary>
        /// The key a watched path is kept under: index brackets as dots ("a[0]" is "a.0"), the form
        /// of the Db paths that jobs write.
        /// </summary>
        public static string FormatPath(string path)
        {
            return Regex.Replace(path, @"\[(\d+)\]", ".$1");
        }
    }
}
