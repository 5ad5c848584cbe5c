using System;
using Newtonsoft.Json.Linq;
using Render.Utils;

namespace Render.Models
{
    /// <summary>
    /// The model of a scene or plugin: its game.json object, the element and job arrays that
    /// GeScene runs, and the callbacks through which the scene reaches App (set by App.Subscribe).
    /// </summary>
    public abstract class AbstractBaseScene
    {
        public JObject data;
        public string Name;
        public string Type;
        public JArray Elements;
        public JArray Effects;
        public JArray Watch;
        public JArray BeforeCreate;
        public JArray Created;
        public JArray CreatedBind;
        public JArray BeforeMount;
        public JArray Mounted;
        public JArray BeforeUpdate;
        public JArray Updated;
        public JArray BeforeDestroy;
        public JArray Destroyed;
        public JObject Props;
        public JObject Parameters;
        public JObject Job;

        public Action<string, JObject> RunPluginJob;
        public Action<JObject> Next;
        public Action<JObject> Cg;
        public Action<JObject> Screen;
        public Action<JObject> Language;
        public Action<JObject> Exit;
        public Action<JObject> Error;

        public virtual string Uuid
        {
            get
            {
                return (string)data.GetValue("uuid");
            }
        }

        /// <summary>
        /// Works on a copy of the config, so what one play of a scene changes in place (effect
        /// timings, merged components) does not carry into the next play. Missing arrays and
        /// objects become empty ones; Job stays null when absent.
        /// </summary>
        protected void Init(JObject config)
        {
            data = (JObject)config.DeepClone();
            Name = (string)data.GetValue("name");
            Type = (string)data.GetValue("type");
            Elements = JSON.JArrayGet(data, "elements");
            Effects = JSON.JArrayGet(data, "effects");
            Watch = JSON.JArrayGet(data, "watch");
            BeforeCreate = JSON.JArrayGet(data, "before_create");
            Created = JSON.JArrayGet(data, "created");
            CreatedBind = JSON.JArrayGet(data, "created_bind");
            BeforeMount = JSON.JArrayGet(data, "before_mount");
            Mounted = JSON.JArrayGet(data, "mounted");
            BeforeUpdate = JSON.JArrayGet(data, "before_update");
            Updated = JSON.JArrayGet(data, "updated");
            BeforeDestroy = JSON.JArrayGet(data, "before_destroy");
            Destroyed = JSON.JArrayGet(data, "destroyed");
            Props = JSON.JObjectGet(data, "props");
            Parameters = JSON.JObjectGet(data, "params");
            Job = data.GetValue("job") as JObject;
        }
    }
}
