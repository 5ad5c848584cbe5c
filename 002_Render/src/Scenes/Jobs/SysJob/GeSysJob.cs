/*
 * Runs one system subjob chosen from this job's config. OnSetConfig parses the JSON into
 * _sysConfig, which must happen before Execute. Execute asks GeSysSubjobFactory for a subjob,
 * passes it the raw JSON and runs it. ExecuteAsync either calls Execute directly or schedules it
 * on a DOTween sequence.
 */
using System.Threading.Tasks;
using DG.Tweening;
using Newtonsoft.Json.Linq;
using Render.Scenes.Jobs.SysJob.Subjobs;

namespace Render.Scenes.Jobs.SysJob
{
    public class GeSysJob : GeJob
    {
        private GeSysJobConfig _sysConfig;

        protected override void OnSetConfig(JObject jsonConfig)
        {
            base.OnSetConfig(jsonConfig);
            // Kept for Execute, which needs it to pick the subjob type; the subjob itself is
            // configured from the raw jsonConfig instead.
            _sysConfig = new GeSysJobConfig(jsonConfig);
        }

        public override void Execute(GeScene scene)
        {
            var subjob = GeSysSubjobFactory.Create(_sysConfig);
            // The factory can return null; the job then does nothing.
            if (subjob == null) return;
            subjob.SetConfig(jsonConfig);
            subjob.Execute(scene);
        }

        public override Task ExecuteAsync(GeScene scene)
        {
            // Runs inline only when repeat, delay and useAsync are all unset.
            if (jobConfig.repeat == 0 && jobConfig.delay == 0 && jobConfig.useAsync == false)
            {
                Execute(scene);
                return Task.CompletedTask;
            }

            var sequence = DOTween.Sequence();
            sequence.AppendCallback(() => { Execute(scene); });
            sequence.SetDelay(jobConfig.delay);
            sequence.SetLoops(jobConfig.repeat);
            sequence.Play();
            // The task is already complete here, so awaiting callers do not wait for the tween to
            // fire.
            return Task.CompletedTask;
        }

        private void InvokeDelay(GeScene scene, GeSysSubjob subjob, int delay)
        {
            if (delay <= 0)
            {
                subjob.Execute(scene);
                return;
            }

            // Task.Delay counts milliseconds, and the scheduler is taken from the current
            // synchronization context.
            Task.Factory.StartNew(async () =>
            {
                await Task.Delay(delay);
                subjob.Execute(scene);
            }, System.Threading.CancellationToken.None, TaskCreationOptions.None,
                TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// Awaits the subjob's own async path rather than its synchronous Execute.
        /// </summary>
        private async Task InvokeDelayAsync(GeScene scene, GeSysSubjob subjob, int delay)
        {
            if (delay > 0)
            {
                await Task.Delay(delay);
            }

            await subjob.ExecuteAsync(scene);
        }
    }
}
