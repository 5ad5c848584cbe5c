using Newtonsoft.Json.Linq;
using Render.Utils;

namespace Render.Models
{
    public static class Component
    {
        /// <summary>
        /// Normalize components from a template.
        ///
        /// In a normalized components all referenced component ('from' property) and include component ('components' key)
        /// have been merged in place and thus not need to resolve them in the future.
        /// </summary>
        public static JArray Normalized(JArray components = null)
        {
            // A null argument yields an empty result.
            components = components != null ? components : new JArray();
            var normalized = new JArray();
            foreach (JObject component in components)
            {
                // Merging happens in place, so the returned array holds the same objects as the
                // input, and the input's components are changed too.
                FindComponentAndMerge(components, component);
                normalized.Add(component);
            }
            return normalized;
        }

        /// <summary>
        /// Check and merge in place referenced component in an element or an included component.
        /// </summary>
        public static void FindComponentAndMerge(JArray components, JObject component)
        {
            var elements = (JArray)component["elements"];
            // Components without elements are kept unchanged.
            if (elements == null)
            {
                return;
            }
            foreach (JObject element in elements)
            {
                if ((string)element["type"] == "component")
                {
                    JObject referenceComponent = JSON.Find(components, new JObject { {"id", (string)element["from"] }});
                    if (referenceComponent != null)
                    {
                        // The referenced component is normalized first, so references nested
                        // inside it are already merged when it is copied into this element.
                        FindComponentAndMerge(components, referenceComponent);
                        JSON.Merge(element, referenceComponent);
                    }
                    // The same "from" id is also searched in this component's own "components"
                    // list, and only that match's "params" are merged.
                    JObject includeComponent = JSON.Find((JArray)component["components"], new JObject { {"id", (string)element["from"]} });
                    if (includeComponent != null)
                    {
                        FindComponentAndMerge(components, includeComponent);
                        JSON.Merge(element, new JObject { {"params", includeComponent["params"]}});
                    }
                }
            }
        }
    }
}
