/*
 * Turns scene element configs (JSON) into game objects and applies runtime jobs to them.
 * CreateGameObject gathers a group's member elements into a nested element list with relative
 * positions, sizes the group with CalcBound, and normalizes every config with FormatGameObjData
 * before choosing a component class by type. RunElementJob either merges a job's payload into the
 * raw element list before mounting, or patches and re-renders an existing element after mounting.
 * SetProps and TranslateElement resolve prop values and translations through I18n, and RunAudioJob
 * stops audio found in App.audios by type or id.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Render.Components;
using Render.Components.GameObjects;
using Render.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Render.Utils;
using Component = Render.Components.Component;

namespace Render.Scenes.Helpers
{
    /// <summary>
    /// Stateless helpers: all state they touch comes from the arguments or from the App globals.
    /// </summary>
    public static class GeSceneHelper
    {
        /**
         * 创建游戏实例
         * @param scene
         * @param type
         * @param config
         * @returns
         */
        public static Component CreateGameObject(GeScene scene, string type, JObject config, JArray elements)
        {
            // Returns null for a non-group element that belongs to a group, for an inactive
            // element, for an audio element without a url, and for an unknown type.
            Component component = null;

            // group类型特殊处理
            if (type == "group")
            {
                // A group's style is rebuilt from its members. Each element whose groupId equals
                // the group's _cid is copied into config["elements"], positioned relative to the
                // group.
                string cId = (string)config["_cid"];
                bool hasEffects = config.JArrayGet("effects").Count > 0;
                JObject style = config.JObjectGet("style");
                // If left or top does not parse, TryParse leaves it at 0, so the group is treated
                // as sitting at the origin.
                float.TryParse((string)style.Get("left"), out var left);
                float.TryParse((string)style.Get("top"), out var top);
                // The rebuilt group is centred on its anchor, so half its width and height are
                // added to left and top below.
                const float anchorX = 0.5f;
                const float anchorY = 0.5f;
                // 计算boundBox
                JArray groupElements = new JArray();
                foreach (var element in elements)
                {
                    JObject elementObj = (JObject)element;
                    string groupId = (string)elementObj["groupId"];
                    if (cId.Equals(groupId))
                    {
                        // Members are deep-cloned, so the caller's elements array keeps its
                        // absolute positions and original groupId values.
                        JObject newObj = (JObject)element.DeepClone();
                        JObject newObjStyle = newObj.JObjectGet("style");
                        float.TryParse((string)newObjStyle.Get("left"), out var newObjLeft);
                        float.TryParse((string)newObjStyle.Get("top"), out var newObjTop);

                        // If the group itself has effects, member effects are cleared so the
                        // members are not animated a second time on top of the group.
                        if (hasEffects)
                        {
                            // 如果group已经设置了动效，则不需要单独处理
                            newObj["effects"] = new JArray();
                        }

                        // Example: a group at left 100 and a member at left 130 give the member a
                        // left of 30 inside the group.
                        newObjStyle["left"] = newObjLeft - left;
                        newObjStyle["top"] = newObjTop - top;
                        newObj["style"] = newObjStyle;
                        // With an empty groupId, the clone no longer hits the early null return
                        // that the else branch below gives to grouped elements.
                        newObj["groupId"] = "";
                        groupElements.Add(newObj);
                    }
                }
                // CalcBound's maxWidth and maxHeight are the farthest right and bottom edges
                // measured from the group origin. Because members were rebased, these act as the
                // group's width and height.
                JObject maxBound = CalcBound(groupElements);
                var width = maxBound.FloatGet("maxWidth");
                var height = maxBound.FloatGet("maxHeight");

                // Example: group at (100, 50), one member at (30, 30) sized 40×20 with no anchor.
                // This gives width 70 and height 50, so the group moves to (135, 75), its centre.
                left += width * anchorX;
                top += height * anchorY;
                config["elements"] = groupElements;
                // The group's original style is replaced entirely. Any other style keys it had,
                // such as opacity, are dropped.
                config["style"] = new JObject()
                {
                    ["anchor"] = new JArray() { anchorX, anchorY},
                    ["left"] = left,
                    ["top"] = top,
                    ["width"] = width,
                    ["height"] = height
                };
                config["meta"] = new JObject()
                {
                    ["editorConfig"] = new JObject()
                    {
                        ["width"] = width,
                        ["height"] = height
                    }
                };
            }
            else
            {
                // Members of a group are built through the group's nested elements list instead,
                // so they are skipped at the top level.
                if (!string.IsNullOrEmpty((string)config["groupId"]))
                {
                    // 根节点是不加入的
                    return null;
                }
            }


            // Runs after the group rewrite, so a group's computed left and top become its x and y
            // like any other element.
            FormatGameObjData(config, scene.GetProps());

            // A missing isActive counts as active. Only an explicit false suppresses creation.
            bool isActive = !config.ContainsKey("isActive") || config.BoolGet("isActive");
            if (!isActive)
            {
                return null;
            }

            switch (type)
            {
                case "bg":
                    component = new GeBackgroundImage(scene, config);
                    break;
                case "component":
                    component = new GeComponent(scene, config);
                    break;
                case "group":
                    component = new GeGroup(scene, config);
                    break;
                case "img":
                    component = new GeSprite(scene, config);
                    break;
                case "btn":
                    component = new GeButton(scene, config);
                    break;
                // The url has already been resolved against the scene props, so a url that
                // resolves to an empty string also yields no audio component.
                case "music" or "sound" or "voice" :
                    string url = (string)config["url"];
                    if (string.IsNullOrEmpty(url))
                    {
                        break;
                    }
                    component = new GeAudio(scene, config);
                    break;
                case "text":
                    component = new GeText(scene, config);
                    break;
                case "animation":
                    component = new GeAnimation(scene, config);
                    break;
                
                default:
                    component = null;
                    break;
            }

            return component;
        }

        public static void FormatGameObjData(JObject gameObjConfig, JObject parameters)
        {
            // Percentages in style are converted against the app design size, which defaults to
            // 1920×1080 when App.options lacks width or height.
            float appDesignWidth = App.options.ContainsKey("width") ? App.options.FloatGet("width") : 1920;
            float appDesignHeight = App.options.ContainsKey("height") ? App.options.FloatGet("height") : 1080;

            JObject style = gameObjConfig.JObjectGet("style");

            if (gameObjConfig.ContainsKey("url"))
            {
                // The url may contain expressions, which Stringlize resolves against the supplied
                // parameters (scene props or job props).
                gameObjConfig["url"] = TypeString.Stringlize(gameObjConfig["url"].ToString(), parameters);
            }


            /**
             * / 通过style属性确定的一些配置值
             * - left
             * - top
             * - width
             * - height
             * - anchor
             *
             * left、top、width和height支持表达式=：5%、1/4、$fontHeight/4等
             * 需要把 ["style"]里面的几个值同步到gameObjConfig外面，原来的布局参数应该是以上四个属性，后来因为加上了动画等属性导致样式属性直接写在style里面了。
             * 为了保持兼容性，在这里添加代码把style的配置写到外层。（对于props里面的配置，需要在调用此函数之前应用）
             */

            JObject styleCopy = (JObject)style.DeepClone();
            // Enumerates a deep copy because the loop writes into style, including adding alpha.
            // Changing the object being enumerated would break the foreach.
            foreach (var prop in styleCopy)
            {
                string propName = prop.Key;
                JToken propValue = prop.Value;
                // This is a substring test, so any key containing color or fill is skipped,
                // including its x/y/anchor mapping and expression handling.
                if (propName.Contains("color") || propName.Contains("fill") || propName.Contains("backgroundColor"))
                {
                    // 过滤掉和颜色相关的属性
                    continue;
                }

                // Only string values are expression-resolved or percentage-converted. Numbers pass
                // straight through to the mapping below.
                if (propValue.Type.Equals(JTokenType.String))
                {
                    string propValueString = propValue?.ToString() ?? "";
                    // Values starting with =, $ or / are expressions. The resolved result is
                    // written back and also fed into the percentage test, so an expression may
                    // itself yield a percentage.
                    if (Regex.IsMatch(propValueString, "^[=$/]"))
                    {
                        // 字符串型需要考虑特殊格式
                        propValueString = TypeString.Stringlize(propValueString, parameters);
                        style[propName] = propValueString;
                    }

                    // Example: width "25%" with a design width of 1920 becomes 25 / 100 × 1920 =
                    // 480. A percentage on any key other than left, top, width or height is left
                    // as a string.
                    if (Regex.IsMatch(propValueString, "%$"))
                    {
                        // 对百分比宽高进行特殊转化
                        switch (propName)
                        {
                            case "left" or "width":
                                style[propName] = Number.FromString(propValueString) / 100 * appDesignWidth;
                                break;
                            case "top" or "height":
                                style[propName] = Number.FromString(propValueString) / 100 * appDesignHeight;
                                break;
                        }
                    }
                }

                // Copies layout values to the top level of the config, reading from style so
                // converted values are used. Opacity is duplicated as alpha inside style.
                switch (propName)
                {
                    case "left":
                        gameObjConfig["x"] = style[propName];
                        break;
                    case "top":
                        gameObjConfig["y"] = style[propName];
                        break;
                    case "opacity":
                        style["alpha"] = style[propName];
                        break;
                    case "anchor":
                        gameObjConfig["anchor"] = style[propName];
                        break;
                }
            }
            // Runs whether or not url was present, so texture always mirrors url after formatting.
            gameObjConfig["texture"] = gameObjConfig["url"];


            gameObjConfig["style"] = style;
        }

        public static void RunElementJob(
            GeScene scene, 
            JObject option, 
            Func<JObject, Component> addGameObject, 
            IElementCollection elements,
            JArray rawElements
        )
        {
            // props is used to resolve expressions and percentages in the job payload before it is
            // patched onto the element.
            JObject props = option.JObjectGet("props");
            // 从动作数据从获取
            // `job` 动作信息
            // # action(动作名) play | pause | resume | stop | replace | 3
            // # element(元素id) 
            // # payload(入参) | 4
            // # ... 5
            JObject job = option.JObjectGet("job");
            // Missing lifecycle, action or element fields become empty strings, so the string
            // comparisons below do not meet null.
            string lifecycle = (string)option.GetValue("lifecycle") ?? "";
            string actionType = (string)job.GetValue("action") ?? "";
            string targetElementCid = (string)job.GetValue("element") ?? "";
            Component targetElement = elements.GetElement(targetElementCid);

            // Handles the raw config when the element is not live, or when the job runs before
            // mounting and must change the data the element will be built from.
            if (targetElement == null || lifecycle.Equals("beforeMount"))
            {
                /*
                 * 在beforeMount阶段， 如果动作是替换那么可以直接应用替换后的数据了
                 */
                JToken targetElementConfig = null;
                // The loop does not stop at the first match, so if several raw elements share the
                // _cid, the last one is used.
                foreach (JObject obj in rawElements)
                {
                    if (targetElementCid.Equals((string)obj.GetValue("_cid")))
                    {
                        targetElementConfig = obj;
                    }
                }
                int index = rawElements.IndexOf(targetElementConfig);
                if (targetElementConfig is null)
                {
                    LogLog.Error("RunElementJob: " + targetElementCid + " not found!");
                    return;
                }
                
                // Before mounting, the payload is translated and merged into the raw config, and
                // the result is stored back at the same index. No live element is touched, and the
                // method returns.
                if (lifecycle.Equals("beforeMount"))
                {
                    JObject targetConfig = targetElementConfig.JObjectGet("");
                    /*
                     * BeforeMount 动作，举例
                     * [
                     *      {
                     *          "element": "elementA",
                     *          "action": "replace",
                     *          "payload": {
                     *              "url":"$url",
                     *              ".xxxxx": "",
                     *              "...": ""
                     *          }
                     *      }
                     * ]
                     */
                    var origin = TranslateElement((JObject)job.JObjectGet("payload").DeepClone());
                    JSON.Merge(targetConfig, origin);
                    rawElements[index] = targetConfig;
                    return;
                }
                
                /*
                 * 场景开始后的动作处理
                 */
                bool isActive = job.BoolGet("payload.isActive");
                if (isActive)
                {
                    JObject newConfig = ((JObject)targetElementConfig.DeepClone());
                    newConfig["isActive"] = isActive;
                    /*
                     * 为什么会找不到呢，元素没有被创建吗？应该会被提前创建
                     */
                    targetElement = addGameObject(newConfig);
                }

                if (targetElement == null)
                {
                    LogLog.Error("RunElementJob: " + targetElementCid + " not found!");
                    return;
                }
            }


            // The payload becomes a config patch. It gets the target's _cid and goes through the
            // same formatting and translation as a full config, so left/top map to x/y and
            // percentages are converted.
            JObject targetElementConfigPatch = (JObject)job.JObjectGet("payload").DeepClone();
            targetElementConfigPatch["_cid"] = targetElementCid;
            FormatGameObjData(targetElementConfigPatch, props);
            TranslateElement(targetElementConfigPatch);
            targetElement.PatchConfig(targetElementConfigPatch);


            // Playback actions are forwarded by name. Any other action, such as replace,
            // re-renders the element and plays the effects listed in payload.effects.
            if (actionType is "play" or "pause" or "resume" or "stop")
            {
                /*
                 * 动画操作限定的操作，暂时没有额外逻辑
                 */
                targetElement.Invoke(actionType);
            }
            else
            {
                targetElement.Render(new JObject(), new JObject());
                /*
                 * 处理元素动效
                 */
                JArray effects = job.JArrayGet("payload.effects");
                Animation anim = scene.PrepareElementEffects(targetElement, effects);
                // PrepareElementEffects may return null, for example with no effects, and then
                // nothing is played.
                anim?.PlayAnim();
            }
        }

        public static void RunAudioJob(GeScene scene, JObject option)
        {
            string action = (string)option.Get("job.action");
            JObject payload = option.JObjectGet("job.payload");
            JArray stopTypeList = payload.JArrayGet("stopTypeList");
            JArray stopList = payload.JArrayGet("stopList");
            List<Component> needStopList = new List<Component>();

            // Both local helpers add to needStopList, which is declared outside them. An audio is
            // collected when its type (or, in the second helper, its id) appears among the list's
            // entries.
            void StopTypeListFunc(GeScene s, JArray list)
            {
                if (App.audios is null)
                {
                    return;
                }
                for (int i = 0; i < App.audios.Count; i++)
                {
                    var audio = App.audios[i];
                    if (list.ToList().Contains(audio.GetGeType()))
                    {
                        needStopList.Add(audio);
                    }
                }
            }

            void StopListFunc(GeScene s, JArray list)
            {
                if (App.audios is null)
                {
                    return;
                }
                for (int i = 0; i < App.audios.Count; i++)
                {
                    var audio = App.audios[i];
                    if (list.ToList().Contains(audio.GetId()))
                    {
                        needStopList.Add(audio);
                    }
                }
            }
            
            // Any action other than stopTypeList or stopList collects nothing, so no audio is
            // stopped.
            switch (action)
            {
                case "stopTypeList":
                    StopTypeListFunc(scene, stopTypeList);
                    break;
                case "stopList":
                    StopListFunc(scene, stopList);
                    break;
            }

            // Stopping happens in a separate pass after collection, so every scan of App.audios
            // finishes before any stop call runs.
            for (int i = 0; i < needStopList.Count; i++)
            {
                needStopList[i].Invoke("stop");
            }
        }
        /**
         * 根据props中字段的配置计算最终的props值
         * @param props         动态输入参数
         * @param propsConfig   元素传入的props声明
         * @param parameters    场景传入的参数
         * @param tConfig       传入的多语言对象配置
         */
        public static JObject SetProps(JObject props, JObject propsConfig, JObject parameters, JArray tConfig)
        {
            // First pass: for each prop declaration with a non-empty t list, each t entry's key
            // names a sub-field of that declaration, and that sub-field is replaced by its
            // translation in place in propsConfig.
            foreach (var item in propsConfig)
            {
                // A declaration without t, or with an empty t, is skipped by this pass.
                JArray translate = item.Value["t"]?.ToObject<JArray>() ?? new JArray();
                if (translate.Count <= 0)
                {
                    continue;
                }

                string key = item.Key;
                foreach (var tc in translate)
                {
                    JObject tObj = (JObject)tc;
                    string tk = (string)tObj.GetValue("key");
                    var value = propsConfig.Get($"{key}.{tk}");
                    propsConfig.Set($"{key}.{tk}", I18n.Trans(tk,translate, (string)value));
                }
            }

            foreach (var item in propsConfig)
            {
                JToken dft = item.Value["default"];
                // The scene parameter wins over the declared default. String values are resolved
                // against props, so a value can refer to props set earlier in this loop. With
                // neither, the prop is null.
                JToken data = parameters.Get(item.Key ?? "") ?? dft;
                if (data != null && data.Type.Equals(JTokenType.String))
                {
                    data = TypeString.Stringlize((string)data, props);
                }
                props[item.Key] = data;
            }

            // Translations from tConfig are applied to a copy, so the props object filled above
            // keeps its untranslated values.
            var res = (JObject)props.DeepClone();

            foreach (var tc in tConfig)
            {
                JObject tObj = (JObject)tc;

                string tk = (string)tObj.GetValue("key");
                // Example: key "params.title" gives path "title". A key of just "params" gives an
                // empty path and is skipped.
                string propPath = Regex.Replace(tk, @"^params\.?", "");

                if (!string.IsNullOrEmpty(propPath))
                {
                    // `/^params./` 去掉 'params'，或者 'params.'
                    string value = (string)res.Get(propPath);
                    res.Set(propPath, I18n.Trans(tk ,tConfig, value));
                }
            }

            return res;
        }

        public static JObject TranslateElement(JObject obj)
        {
            if (obj.ContainsKey("url"))
            {
                /*
                 * 先查看是否存在资源对应的翻译，然后格式化，然后再查看是否存在字面量翻译
                 * 这样可以在入参中进行翻译，而不需要定义声明性的文本选项
                 */
                string url = obj.GetValue("url")?.ToString() ?? "";
                // The first lookup uses the url itself as the key with no option list. The second
                // uses the "url" key with the element's own t list, falling back to the result of
                // the first.
                url = I18n.Trans(url, new JArray(), url);
                obj["url"] = I18n.Trans("url", obj.JArrayGet("t"), url);
                obj["texture"] = obj["url"];
            }

            if (obj.ContainsKey("text"))
            {
                // The text is translated with the element's t list, using its current value as the
                // fallback.
                obj["text"] = I18n.Trans("text", obj.JArrayGet("t"), obj.GetValue("text")?.ToString());
            }
            // The object is changed in place. The same instance is returned so the call can be
            // chained, as in RunElementJob's beforeMount merge.
            return obj;
        }

        /// <summary>
        /// Scans element styles for their extent. maxWidth/maxHeight hold the farthest right and
        /// bottom edges, and minLeft/minTop hold the nearest left and top edges, each taking the
        /// anchor into account.
        /// </summary>
        public static JObject CalcBound(JArray elements)
        {
            // The min values start at 1920 and 1080, so elements lying wholly beyond those never
            // lower them. The max values start very negative so the first element always sets
            // them.
            float minLeft = 1920;
            float minTop = 1080;
            float maxWidth = -999999f;
            float maxHeight = -999999f;
            foreach (var element in elements)
            {
                JObject elementObj = (JObject)element;
                JObject style = elementObj.JObjectGet("style");
                float width = style.FloatGet("width");
                float height = style.FloatGet("height");
                float left = style.FloatGet("left");
                float top = style.FloatGet("top");
                JArray anchor = style.ContainsKey("anchor") ? style.JArrayGet("anchor") : null;
                float anchorX = 0;
                float anchorY = 0;
                if(anchor is not null)
                {
                    // Anchor entries that fail to parse leave that axis at 0, which means the
                    // position is the top-left corner.
                    float.TryParse((string)anchor[0], out anchorX);
                    float.TryParse((string)anchor[1], out anchorY);
                }
                

                // Far edge = position + size × (1 − anchor). Example: left 100, width 40, anchorX
                // 0.5 gives a right edge of 120.
                if (left + width * (1-anchorX) > maxWidth)
                {
                    maxWidth = left + width * (1-anchorX);
                }

                if (top + height * (1-anchorY) > maxHeight)
                {
                    maxHeight = top + height * (1-anchorY);
                }

                if (left < minLeft)
                {
                    minLeft = left;
                }

                if (top < minTop)
                {
                    minTop = top;
                }

                // With a positive anchor the near edge lies left of the position, at left − width
                // × anchorX. For the same example this is 80, which can lower minLeft.
                if (anchorX > 0)
                {
                    float l = width * anchorX - left;
                    if (-l < minLeft)
                    {
                        minLeft = -l;
                    }
                }

                if (anchorY > 0)
                {
                    float t = height * anchorY - top;
                    if (-t < minTop)
                    {
                        minTop = -t;
                    }
                }
            }

            // For an empty array the starting values are returned unchanged, so maxWidth and
            // maxHeight come back as −999999.
            return new JObject()
            {
                ["minLeft"] = minLeft,
                ["minTop"] = minTop,
                ["maxWidth"] = maxWidth,
                ["maxHeight"] = maxHeight
            };
        }
    }
}
