/*
 * Builds a set of effects for one component from a JSON description and plays them as one
 * animation. The constructor reads each entry of "animations", converts its tween settings with
 * FormattedTweenConfig and gets a configured effect from EffectFactory. PlayAnim then starts every
 * effect and counts how many are still running. When an effect finishes, its end state is written
 * back into the component's config and the component is re-rendered; once the count drops to zero,
 * OnAnimationComplete is raised. CompleteAnim jumps all tweens to their end and raises completion
 * for any effects still pending.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
 
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Render.Components.Effects;
using Render.Models;

using Render.Utils;
using UnityEngine;

namespace Render.Components
{
    public class Animation
    {
        /// <summary>
        /// Target of every effect; set in Init and passed to Prepare and Start.
        /// </summary>
        private Component _component;
        /// <summary>
        /// Set by CompleteAnim and read in Init, where it zeroes the parsed duration.
        /// </summary>
        private bool _resetToEnd;
        /// <summary>
        /// Number of effects started by StartEffect that have not yet reported completion; it is
        /// zero before PlayAnim, so IsCompleted is true then as well.
        /// </summary>
        private int _completeCounter = 0;
        public bool IsCompleted => _completeCounter <= 0;

        /// <summary>
        /// Tweens returned by started effects, kept so CompleteAnim can jump each one to its end.
        /// </summary>
        private List<Tween> _tweens = new List<Tween>();
        /// <summary>
        /// Effects built in Init, in the order of the "animations" array; PlayAnim starts them in
        /// that order.
        /// </summary>
        private List<IEffect> _effects = new List<IEffect>();

        public delegate void AnimationCompleteHandler(Animation anim);
        /// <summary>
        /// Raised from SetEffectComplete or SetAllEffectComplete, with this animation as the
        /// argument.
        /// </summary>
        public event AnimationCompleteHandler OnAnimationComplete;

        /// <summary>
        /// Expects paramaters to hold an "animations" array of objects, each with "for" (the effect
        /// name) and "tweenConfig", plus a "variables" object used to substitute prop values.
        /// </summary>
        public Animation(JObject paramaters, Component component) {
            Init(paramaters, component);
        }
        
         
        private void Init(JObject paramaters, Component component)
        {
            _completeCounter = 0;
            _component = component;
            var animations = (JArray)paramaters.GetValue("animations");
            var variables = (JObject)paramaters.GetValue("variables");

            foreach (var item in animations) {
                var config = (JObject)item;
                // FormattedTweenConfig rewrites this nested object in place, so the entry's own
                // tweenConfig ends up holding the converted values too.
                var effectConfig = (JObject)JSON.Get(config, "tweenConfig");

                // mergedConfig receives the entry's fields first and then the converted tween
                // fields, and it is the object the effect is configured with.
                var mergedConfig = new JObject();
                var tweenConfig = FormattedTweenConfig(effectConfig, config, component, new JObject() { ["variables"] = variables });

                JSON.Merge(mergedConfig, config);
                JSON.Merge(mergedConfig, tweenConfig);

                var effectName = (string)JSON.Get(config, "for");
                int duration;
                int.TryParse((string)JSON.Get(mergedConfig, "duration"), out duration);

                if (_resetToEnd)
                {
                    duration = 0;  // 快进的话，直接到最后阶段
                }

                // fromAlpha is applied at once, at construction, so the component shows that
                // opacity before the effect plays; the game object must carry a CanvasGroup.
                if (config.ContainsKey("fromAlpha"))
                {
                    component.GetGameObject().GetComponent<CanvasGroup>().alpha = Float.FromString((string)config.GetValue("fromAlpha"));
                }
                
                // An unknown effect name yields null, and that entry is then skipped with no
                // completion handler.
                var effect = AppendEffect(component, effectName, mergedConfig);
                if (effect != null) {
                    // This handler is attached before StartEffect adds its own, so the end state
                    // is written back before the completion count drops and the effect is
                    // recycled.
                    effect.OnEffectCompleted += () => OnEffectCompleted(config, mergedConfig, component);
                }


            }

        }
        
        /// <summary>
        /// Writes an effect's end state back into the component's config so that a later Render
        /// keeps it. Only toAlpha and the properties the tween animated (the keys of props) are
        /// copied; x and y come from the current position, converted back by RevertToWebPosition.
        /// </summary>
        private void OnEffectCompleted(JObject config, JObject tweenConfig, Component component)
        {
            bool yoyo = JSON.BoolGet(tweenConfig, "yoyo");
            JObject newConfig = new JObject() { ["style"] = new JObject() };
            var style = new JObject();
            var props = JSON.JObjectGet(tweenConfig, "props");

            if (config.ContainsKey("toAlpha"))
            {
                style["alpha"] = config["toAlpha"];
                style["opacity"] = config["toAlpha"];
            }

            if (props.ContainsKey("x"))
            {
                newConfig["x"] = component.RevertToWebPosition().x;
            }
            if (props.ContainsKey("y"))
            {
                newConfig["y"] = component.RevertToWebPosition().y;
            }

            // For scaleX, the width is the current sizeDelta.x, multiplied by the scaleX factor
            // when the type is "component" or "group"; a width of 200 with scaleX 1.5 stores 300.
            // Other types store the unscaled width.
            if (props.ContainsKey("scaleX"))
            {
                style["width"] = component.GetGameObject().GetComponent<RectTransform>().sizeDelta.x;
                if ("component".Equals(component.GetGeType()))
                {
                    style["width"] = component.GetGameObject().GetComponent<RectTransform>().sizeDelta.x * JSON.FloatGet(props, "scaleX");
                }
                else if ("group".Equals(component.GetGeType()))
                {
                    style["width"] = component.GetGameObject().GetComponent<RectTransform>().sizeDelta.x * JSON.FloatGet(props, "scaleX");
                }
            }
            // Height follows the same rule, using sizeDelta.y and scaleY.
            if (props.ContainsKey("scaleY"))
            {
                style["height"] = component.GetGameObject().GetComponent<RectTransform>().sizeDelta.y;
                if ("component".Equals(component.GetGeType()))
                {
                    style["height"] = component.GetGameObject().GetComponent<RectTransform>().sizeDelta.y * JSON.FloatGet(props, "scaleY");
                }
                else if ("group".Equals(component.GetGeType()))
                {
                    style["height"] = component.GetGameObject().GetComponent<RectTransform>().sizeDelta.y * JSON.FloatGet(props, "scaleY");
                }
            }
            // The stored angle is 360 minus the current z rotation; a z of 30 degrees stores 330.
            if (props.ContainsKey("angle"))
            {
                style["angle"] = 360 - component.GetGameObject().GetComponent<RectTransform>().eulerAngles.z;
            }
            newConfig["style"] = style;

            // With yoyo set, nothing is written back and nothing is re-rendered.
            if (!yoyo)
            {
                component.PatchConfig(newConfig);
                // Re-renders the component right after its config has been patched.
                component.Render(new JObject(), new JObject());
            }
        }

        /// <summary>
        /// Converts a tween config into the values the effects use, writing into tweenConfig and
        /// extendConfig in place and returning tweenConfig. Times go from milliseconds to seconds
        /// and intensity is multiplied by 2000. Each prop value goes through variable substitution
        /// and is then converted according to its key. component may be null, in which case
        /// position is taken as 0 and scale as 1.
        /// </summary>
        public static JObject FormattedTweenConfig(JObject tweenConfig, JObject extendConfig, Component component, JObject option)
        {
            // A missing props object is replaced by an empty one, which is stored back at the end.
            var props = (JObject)tweenConfig.GetValue("props") ?? new JObject();

            float tweenConfigDelay;
            // A value that is missing or not a number parses to 0. Delay and duration then default
            // to 0, and intensity is written back as 0 even when extendConfig had none.
            float.TryParse((string)tweenConfig.GetValue("delay"), out tweenConfigDelay); 
            float tweenConfigDuration;
            float.TryParse((string)tweenConfig.GetValue("duration"), out tweenConfigDuration);
            float extendConfigIntensity;
            float.TryParse((string)extendConfig.GetValue("intensity"), out extendConfigIntensity); 

            var variables = JSON.JObjectGet(option, "variables");

            float componentX = 0;
            float componentY = 0;
            float componentWidth = 0;
            float componentHeight = 0;
            float scaleX = 1;
            float scaleY = 1;

            if (component != null) {
                componentX = component.GetGameObject().transform.localPosition.x;
                componentY = component.GetGameObject().transform.localPosition.y;
                componentWidth = component.GetGameObject().GetComponent<RectTransform>().rect.width;
                componentHeight = component.GetGameObject().GetComponent<RectTransform>().rect.height;
                scaleX = component.GetGameObject().GetComponent<RectTransform>().transform.localScale.x;
                scaleY = component.GetGameObject().GetComponent<RectTransform>().transform.localScale.y;
            }

            // A delay of "500" becomes 0.5, and a duration of "1200" becomes 1.2.
            tweenConfig["delay"] = tweenConfigDelay / 1000;
            tweenConfig["duration"] = tweenConfigDuration / 1000;
            extendConfig["intensity"] = extendConfigIntensity * 2000;

            foreach (var item in props) {
                var prop = item.Key;
                // Placeholders are resolved against the variables object before parsing, and the
                // percent check runs on the resolved text.
                var formattedValue = TypeString.Stringlize((string)item.Value, variables);
                bool isPercent = formattedValue.Contains("%");

                // Keys other than x, y, scaleX, scaleY and angle keep their values unchanged.
                switch (prop)
                {
                    case "x":
                    case "y":
                        // A percent position is that percentage of the current coordinate,
                        // e.g. "50%" with x 10 gives 5.
                        var value = Float.FromString(formattedValue);
                        if (isPercent) {
                            if (prop.Equals("x")) 
                            {
                                value *= componentX / 100;
                            } 
                            else 
                            {
                                value *= componentY / 100;
                            }
                        }

                        // y is negated after any percent step, so "20" becomes -20, and "50%" with
                        // y 10 becomes -5.
                        if (prop.Equals("y")) 
                        {
                            value *= -1;
                        }

                        props[prop] = value;
                        break;
                    case "scaleX":
                    case "scaleY":
                        // A percent scale is a factor, so "150%" gives 1.5. A plain number is a
                        // target size: it is divided by the current rect size and multiplied by
                        // the current scale, so 300 with width 150 and scaleX 1 gives 2.
                        if (isPercent) {
                            props[item.Key] = Float.FromString(formattedValue) / 100;
                        } else {
                            if (prop.Equals("scaleX"))
                            {
                                props[item.Key] = Float.FromString(formattedValue) / componentWidth * scaleX;
                            } 
                            else
                            {
                                props[item.Key] = Float.FromString(formattedValue) / componentHeight * scaleY;
                            }
                        }
                        break;
                    case "angle":
                        props[item.Key] = Float.FromString(formattedValue);
                        break;
                }
            }

            // A scale in extendConfig overrides any scaleX and scaleY from props. "80%" gives 0.8
            // for both, while a value with no percent sign gives 1. scaleX and scaleY fall back to
            // 1 when the result is zero or less, but zoom keeps the result as it is.
            if (extendConfig.ContainsKey("scale"))
            {
                var originScaleStr = extendConfig.GetValue("scale").ToString();
                var scale = Float.FromString(originScaleStr);

                if (originScaleStr.Contains("%"))
                {
                    scale = scale / 100f;
                }
                else
                {
                    scale = 1f;
                }
                props["scaleX"] = scale > 0 ? scale : 1;
                props["scaleY"] = scale > 0 ? scale : 1;
                props["zoom"] = scale;
            }

            // toAlpha is passed through unconverted as the alpha prop.
            if (extendConfig.ContainsKey("toAlpha")) {
                props["alpha"] = extendConfig.GetValue("toAlpha");
            }

            tweenConfig["props"] = props;

            return tweenConfig;
        }

        /// <summary>
        /// Looks the effect up by its lower-cased name, so "FadeIn" and "fadein" resolve alike. A
        /// found effect is configured and queued for Prepare and PlayAnim.
        /// </summary>
        private IEffect AppendEffect(Component component, string effectName, JObject tweenConfig)
        {
            var effect = EffectFactory.Get(effectName.ToLower());
            if (effect != null) 
            {
                effect.SetConfig(tweenConfig);
                _effects.Add(effect);
            }

            return effect;
        }

        /// <summary>
        /// The count is raised before the completion handlers are attached, and the effect is
        /// returned to EffectFactory once it completes. An effect that returns no tween still
        /// counts toward completion.
        /// </summary>
        private void StartEffect(IEffect effect, Component component)
        {
            SetEffectWait();
            effect.OnEffectCompleted += SetEffectComplete;
            effect.OnEffectCompleted += () => EffectFactory.Recycle(effect);
            var tween = effect.Start(component);
            if (tween !=null)
            {
                _tweens.Add(tween);
            }
        }

        private void SetEffectWait()
        {
            _completeCounter++;
        }

        /// <summary>
        /// With three started effects the counter goes 3, 2, 1, 0, and the event fires on the third
        /// completion only.
        /// </summary>
        private void SetEffectComplete()
        {
            _completeCounter--;
            if (_completeCounter <= 0)
            {
                OnAnimationComplete?.Invoke(this);
            }
        }

        private void SetAllEffectComplete()
        {
            // Effects whose completion has already raised it are not raised for again.
            if (_completeCounter <= 0) return;
            _completeCounter = 0;
            OnAnimationComplete?.Invoke(this);
        }

        /// <summary>
        /// Calls Prepare on each queued effect with the component, without changing the completion
        /// count.
        /// </summary>
        public void Prepare()
        {
            foreach (var effect in _effects) {
                effect.Prepare(_component);
            }
        }

        /// <summary>
        /// Starts the effects in queue order; each start adds one to the completion count.
        /// </summary>
        public void PlayAnim()
        {
            for (int i = 0; i < _effects.Count; i++)
            {
                var effect = _effects[i];
                StartEffect(effect, _component);
            }
        }

        /// <summary>
        /// Tweens are jumped to their end before the effects' events are cleared and both lists are
        /// emptied.
        /// </summary>
        public void CompleteAnim()
        {
            _resetToEnd = true;

            foreach (var tween in _tweens)
            {
                tween.Complete();
            }
            _tweens.Clear();
            foreach (var effect in _effects) {
                effect.ClearEvent();
            }
            _effects.Clear();
            // Completion is raised here only for effects that had not completed, so listeners
            // receive it once.
            SetAllEffectComplete();
        }
    }
}
