/*
 * Passes a plugin action to the scene model. Execute copies the job config and fills in every
 * string in it, at any depth of arrays and objects, using the scene's propsT through
 * TypeString.Stringlize. It then sends the result, with the target scene id, to RunPluginJob. A
 * "close" action aimed at the current scene first sets stopAllEvents, which makes bound click
 * handlers skip their jobs.
 */
using Newtonsoft.Json.Linq;
using Render.Models;

namespace Render.Scenes.Jobs.PluginJob
{
    public class GePluginJob : GeJob
    {
        /// <summary>
        /// Arrays and objects are rewritten in place, strings come back as new tokens, and numbers,
        /// booleans and nulls are returned unchanged.
        /// </summary>
        JToken FormatValue(JToken value, JObject propsT)
        {
            if (value.Type.Equals(JTokenType.String)) // 字符串要拼成完整句子
            {
                value = TypeString.Stringlize((string)value, propsT);
            }
            else if (value.Type.Equals(JTokenType.Array)) // 找出所有的字符串，拼成完整句子
            {
                for (int i = 0; i < ((JArray)value).Count; i++)
                {
                    value[i] = FormatValue(value[i], propsT);
                }
            }
            else if (value.Type.Equals(JTokenType.Object)) // 找出所有的字符串，拼成完整句子
            {
                foreach (var item in (JObject)value)
                {
                    value[item.Key] = FormatValue(item.Value, propsT);
                }
            }
            return value;
        }

        public override void Execute(GeScene scene)
        {
            // A missing "action" or "to" becomes an empty string, so the Equals calls below never
            // see null.
            string action = (string)jsonConfig.GetValue("action") ?? "";
            string sceneId = (string)jsonConfig.GetValue("to") ?? "";

            if (action.Equals("close") && sceneId.Equals(scene.GetId())) // 关闭当前场景，停止所有事件
            {
                scene.stopAllEvents = true;
            }
            // A copy is formatted, so a rerun formats the text afresh from the current props.
            JObject formatted = (JObject)jsonConfig.DeepClone();
            foreach (var item in formatted)
            {
                string key = item.Key;
                JToken value = item.Value;
                formatted[key] = FormatValue(value, scene.propsT);
            }

            scene.model.RunPluginJob(sceneId, formatted);
        }
    }
}
