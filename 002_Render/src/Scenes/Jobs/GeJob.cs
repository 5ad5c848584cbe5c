/*
 * Defines the base class for configurable scene jobs. SetConfig stores the JSON, parses the common
 * options into GeJobConfig, and then lets a subclass read its own fields through OnSetConfig.
 * ExecuteAsync either runs Execute at once or schedules it on a DOTween sequence when a delay, a
 * repeat or the async flag is set. A class attribute carries an integer order value.
 */
using System;
using System.Threading.Tasks;
using DG.Tweening;
using Newtonsoft.Json.Linq;

namespace Render.Scenes.Jobs
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class GeJobOrderAttribute : Attribute
    {
        public int Order { get; }

        public GeJobOrderAttribute(int order = 0)
        {
            Order = order;
        }
    }

    public abstract class GeJob : IJob
    {
        protected JObject jsonConfig;

        protected GeJobConfig jobConfig;

        public bool IsActive => jobConfig.isActive;

        public void SetConfig(JObject jsonConfig)
        {
            this.jsonConfig = jsonConfig;
            jobConfig = new GeJobConfig(jsonConfig);
            OnSetConfig(jsonConfig);
        }

        /// <summary>
        /// Subclasses override this to parse their own fields. It runs after jobConfig has been
        /// built.
        /// </summary>
        protected virtual void OnSetConfig(JObject jsonConfig)
        {
            this.jsonConfig = jsonConfig;
        }

        public virtual void Execute(GeScene scene)
        {
        }

        public virtual Task ExecuteAsync(GeScene scene)
        {
            // Execute runs inline only when there is no delay, no repeat and no async flag. The
            // returned task is already completed in both branches, so awaiting it does not wait
            // for a scheduled run.
            if (jobConfig.repeat == 0 && jobConfig.delay == 0 && !jobConfig.useAsync)
            {
                Execute(scene);
                return Task.CompletedTask;
            }
            var seq = DOTween.Sequence();

            seq.AppendCallback(() => Execute(scene));
            seq.SetDelay(jobConfig.delay);
            seq.SetLoops(jobConfig.repeat);
            seq.Play();
            return Task.CompletedTask;
        }
    }

    public struct GeJobConfig
    {
        public string id;

        public bool isActive;

        public float delay;

        public int repeat;

        public bool useAsync;

        public GeJobConfig(JObject jsonConfig)
        {
            id = (string) jsonConfig["_cid"];
            // When the key is absent, isActive defaults to true, so a job is active unless it opts
            // out.
            isActive = jsonConfig.ContainsKey("isActive") ? Utils.JSON.BoolGet(jsonConfig, "isActive") : true;
            // Milliseconds become seconds, e.g. 1500 gives 1.5 and 999 gives 0.999.
            delay = Utils.JSON.IntGet(jsonConfig, "delay") / 1000f;
            repeat = Utils.JSON.IntGet(jsonConfig, "repeat");
            useAsync = Utils.JSON.BoolGet(jsonConfig, "useAsync");

            // A positive repeat is raised by one so that the loop count covers the first run as
            // well. For example, repeat 2 gives SetLoops(3), which is three runs. Zero and
            // negative values pass through unchanged, and DOTween treats -1 as infinite loops.
            if (repeat > 0)
                repeat++;
        }
    }
}
