/*
 * Base for system subjobs: SetConfig stores the JSON config and then calls the OnSetConfig hook,
 * so subclasses see the config already assigned. ExecuteAsync by default runs the synchronous
 * Execute and returns a completed task. Static helpers resolve the config's args against scene
 * props, read a "key" arg, and build a "next" action with an empty payload.
 */
using System;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Render.Models;
using UnityEngine;

namespace Render.Scenes.Jobs.SysJob.Subjobs
{
    public abstract class GeSysSubjob : IJob
    {
        protected JObject jsonConfig;
        public bool IsActive { get => true; }

        public virtual void Execute(GeScene scene)
        {
        
        }

        public virtual Task ExecuteAsync(GeScene scene)
        {
            Execute(scene);
            return Task.CompletedTask;
        }

        public void SetConfig(JObject jsonConfig)
        {
            this.jsonConfig = jsonConfig;
            OnSetConfig(jsonConfig);
        }

        public virtual void OnSetConfig(JObject jsonConfig)
        {
        }

        protected static JObject GetArgs(GeScene scene, JObject jsonConfig)
        {
            // A missing "args" entry yields an empty object, so callers always get a JObject back.
            // A copy is filled, so the job's own args keep their templates for the next run.
            var args = (JObject)jsonConfig.GetValue("args")?.DeepClone() ?? new JObject();

            foreach (var arg in args)
            {
                var key = arg.Key;
                var val = arg.Value;

                // Only string values are treated as templates; numbers, objects and other tokens
                // pass through unchanged.
                if (val.Type.Equals(JTokenType.String))
                {
                    args[key] = TypeString.Stringlize(val.ToString(), scene.GetProps());
                }
            }

            return args;
        }

        protected static string GetKey(JObject args)
        {
            // A missing key gives an empty string, while a key present with a JSON null casts to
            // null.
            if(args.TryGetValue("key", out JToken val))
            {
                return (string)val;
            }

            return string.Empty;
        }

        protected static string GetKey(GeScene scene, JObject jsonConfig)
        {
            // Resolves all args just to read the key, so a templated key is filled too.
            return GetKey(GetArgs(scene, jsonConfig));
        }

        protected static JObject NewNextParams()
        {
            return new JObject {
                ["action"] = "next",
                ["payload"] = new JObject()
            };
        }
    }
}
