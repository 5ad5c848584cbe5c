/*
 * Binds a list of child jobs to a scene element's event, so that firing it runs the jobs and
 * rerenders the scene. Execute resolves the element, skips elements whose parent already appears
 * in the scene's created binds, and then dispatches on the event name. Only "click" attaches a
 * handler, and that handler respects the scene's stopAllEvents flag, which a plugin close job
 * sets.
 */
using Newtonsoft.Json.Linq;
using UnityEngine.Events;
using Render.Components;
using UnityEngine.UI;

namespace Render.Scenes.Jobs.BindJob
{
    public class GeBindJob : GeJob
    {
        private GeBindJobConfig _bindConfig;

        private IJob[] _innerJobs;

        protected override void OnSetConfig(JObject jsonConfig)
        {
            base.OnSetConfig(jsonConfig);

            _bindConfig = new GeBindJobConfig(jsonConfig);
        }

        public override void Execute(GeScene scene)
        {
            JArray jobs = (JArray)jsonConfig.GetValue("jobs");

            // Both the element and the event name are required; if either is missing, nothing is
            // bound.
            if (_bindConfig.Element == null || _bindConfig.EventName == null) return;

            Component component = scene.Elements.GetElementIncludeGroup(_bindConfig.Element);
            if (component == null) return;

            // A child element is skipped when any created bind names its parent element.
            if (!string.IsNullOrWhiteSpace(component.parentId))
            {
                foreach (JObject bind in scene.model.CreatedBind)
                {
                    string parentEl = (string)bind.GetValue("element");

                    if (component.parentId.Equals(parentEl))
                    {
                        return;
                    }
                }
            }

            switch (_bindConfig.EventName)
            {
                case "click":
                    BindClick(scene, component, jobs);
                    break;
                default:
                    break;
            }
        }

        private void BindClick(GeScene scene, Component component, JArray jobs)
        {
            component.Bind(_bindConfig.EventName, delegate
            {
                // Once events are stopped, only "scene_el_menu" still runs its jobs.
                if (!_bindConfig.Element.Equals("scene_el_menu") && scene.stopAllEvents) return;

                GeJobFactory.RunJobsAsync(scene, jobs, "element");

                if (!scene.stopAllEvents)
                {
                    scene.RerenderAll();
                }
            });
        }
    }
}
