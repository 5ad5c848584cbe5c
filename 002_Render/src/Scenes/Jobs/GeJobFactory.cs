/*
 * Turns JSON job descriptions into IJob instances through reflection and runs them against a
 * scene. The job's "type" string is capitalised and inserted into a namespace pattern to build a
 * type name. A missing type falls back to GeDefaultJob, and an unresolvable one yields null. The
 * run methods execute a job only if it is active. The batch variants then hand the whole array to
 * the scene's RunSceneJobs for the given scope. The async variants await each job in turn.
 */
using System;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Render.Scenes.Jobs.DefaultJob;
using UnityEngine;

namespace Render.Scenes.Jobs
{
    public static class GeJobFactory
    {
        /// <summary>
        /// The {0} placeholder appears twice. For example, type "webview" yields
        /// Render.Scenes.Jobs.WebviewJob.GeWebviewJob.
        /// </summary>
        private static readonly string _qualifiedFormat = "Render.Scenes.Jobs.{0}Job.Ge{0}Job";

        public static void RunJob(GeScene scene, JObject jobJson)
        {
            var job = NewJob(jobJson);

            if (job != null)
            {
                if (job.IsActive)
                {
                    job.Execute(scene);
                }
            }
            else
            {
                // When no job is created, type "scene" is logged at debug level and any other type
                // is logged as an error.
                if ("scene".Equals((string) jobJson["type"]))
                {
                    LogLog.Debug("Cannot create new SceneJob");
                }
                else
                {
                    LogLog.Error($"Cannot create new job named {GetJobName(jobJson)}");
                }
            }
        }

        public static async Task RunJobAsync(GeScene scene, JObject jobJson)
        {
            var job = NewJob(jobJson);

            if (job != null)
            {
                if (job.IsActive)
                {
                    await job.ExecuteAsync(scene);
                }
            }
            else
            {
                if ("scene".Equals((string) jobJson["type"]))
                {
                    LogLog.Debug("Cannot create new SceneJob");
                }
                else
                {
                    LogLog.Error($"Cannot create new job named {GetJobName(jobJson)}");
                }
            }
        }

        public static void RunJobs(GeScene scene, JArray jobJsonArray, string scope = "scene")
        {
            // An empty array returns early, so RunSceneJobs is not called for it.
            if (jobJsonArray.Count <= 0)
                return;

            foreach (JObject jobJson in jobJsonArray)
            {
                var job = NewJob(jobJson);
                if (job != null && job.IsActive)
                    job.Execute(scene);
            }

            // This runs after the individual jobs, with the same array and scope.
            scene.RunSceneJobs(jobJsonArray, scope);
        }

        public static async Task RunJobsAsync(GeScene scene, JArray jobArray, string scope = "scene")
        {
            if (jobArray.Count <= 0)
                return;

            foreach (JObject jobJson in jobArray)
            {
                var job = NewJob(jobJson);
                if (job != null && job.IsActive)
                    await job.ExecuteAsync(scene);
            }

            scene.RunSceneJobs(jobArray, scope);
        }

        public static IJob NewJob(string name, JObject jobJson)
        {
            var qualifiedName = GetJobName(name);
            // Type.GetType with no assembly name searches only the calling assembly and the core
            // library, so job classes must be resolvable from there.
            var type = Type.GetType(qualifiedName);
            if (type == null)
            {
                // This overload logs the missing type itself, while the JObject overload returns
                // null silently and leaves logging to its callers.
                Debug.LogError($"Job Type ({qualifiedName}) not found.");
                return null;
            }

            // The type needs a parameterless constructor. If the type does not implement IJob,
            // "as" gives null and configuration is skipped.
            var job = Activator.CreateInstance(type) as IJob;
            job?.SetConfig(jobJson);
            return job;
        }

        public static IJob NewJob(JObject jobJson)
        {
            var qualifiedName = GetJobName(jobJson);
            IJob job;
            // A missing or empty "type" selects GeDefaultJob instead of reflection.
            if (!string.IsNullOrEmpty(qualifiedName))
            {
                var type = Type.GetType(qualifiedName);
                if (type == null)
                {
                    return null;
                }

                job = Activator.CreateInstance(type) as IJob;
            }
            else
            {
                job = new GeDefaultJob();
            }

            job?.SetConfig(jobJson);

            return job;
        }

        public static IJob[] NewJobs(JArray jobJsonArray)
        {
            var jobArr = new IJob[jobJsonArray.Count];
            var i = 0;
            foreach (JObject jobJson in jobJsonArray)
            {
                // A type that cannot be resolved leaves a null slot, which keeps the indices
                // aligned with the JSON array.
                jobArr[i] = NewJob(jobJson);
                jobArr[i]?.SetConfig(jobJson);
                i++;
            }

            return jobArr;
        }

        public static string GetJobName(string name)
        {
            // Only the first character is upper-cased, so "sys" becomes "Sys". An empty string
            // makes Substring throw, which is why the JObject overload checks for that case first.
            name = name.Substring(0, 1).ToUpper() + name.Substring(1);
            return string.Format(_qualifiedFormat, name);
        }

        public static string GetJobName(JObject jobJson)
        {
            string name = (string) jobJson["type"];
            // An empty result tells NewJob to use the default job.
            if (string.IsNullOrEmpty(name))
                return string.Empty;

            return GetJobName(name);
        }
    }
}
