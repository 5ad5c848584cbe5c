/*
 * Renders a composite element whose children, scripted jobs and props come from its config. Render
 * parses the config into GeComponentConfig, derives a scale from the configured size against the
 * editor size, rebuilds propsT, runs the jobs, and lays out the pooled container. It then creates
 * missing children or re-renders existing ones from a list cloned once from the config. New
 * children go through AddGameObject, which parents them to the container, records them in
 * _elements and starts their animate effects; element jobs receive the same callback. Prepare must
 * run before Render, and _lifecycle turns to "mounted" after the first render.
 */
using DG.Tweening;
using Newtonsoft.Json.Linq;
using Render.Components.CursorHandlers;
using Render.Models;
using Render.Scenes;
using Render.Scenes.Helpers;
using Render.Utils;
using Render.View;
using Render.View.ViewObjects;
using System;
using System.Threading.Tasks;
using UnityEngine;

namespace Render.Components.GameObjects {
    public class GeComponent : Component {
        // 组件 id
        private string id;
        // 克隆 elements
        private JArray cloneElements;
        // props
        private JObject props = new JObject();
        // propsT
        private JObject propsT = new JObject();
        // 组件内的组件列表
        public IElementCollection _elements = new ElementCollection();
        // 组件生命周期
        public string _lifecycle = "beforeMount";
        // 生命周期间参数
        private GeComponentConfig _componentConfig;
        // view object
        private GeComponentViewObject _comViewObj;
        
        /// <summary>
        /// The id is read straight from the top-level config; a missing id leaves it null.
        /// </summary>
        public GeComponent(GeScene scene, JObject config) {
            geType = "component";
            _config = config ?? new JObject();
            _scene = scene;
            id = (string)_config.GetValue("id");
            Init();
        }

        /// <summary>
        /// propsT is rebuilt from the component's props together with the given props, params and t
        /// configs; the props object itself is passed along, not copied here.
        /// </summary>
        private void SetProps(JObject propsConfig, JObject parameters, JArray tConfig) {
            propsT = GeSceneHelper.SetProps(props, propsConfig, parameters, tConfig);
        }

        /// <summary>
        /// Does nothing; the component reads _config afresh in each Render.
        /// </summary>
        public override void SetConfig(JObject config, bool union = false) {

        }

        /// <summary>
        /// Killing tweens on the rect transform also stops job sequences from an earlier use of the
        /// pooled object, since RunJobsAsync targets them at it.
        /// </summary>
        public override void Prepare() {
            _comViewObj = ViewObjectManager.Get<GeComponentViewObject>();
            _comViewObj.SetTitle("GeComponent:" + GetId());
            container = _comViewObj.GetContainer();
            _comViewObj.GetRectTrans().DOKill();
            _comViewObj.GetCanvasGroup().DOKill();
        }

        public override void Render(JObject parameters, JObject options) {
            _componentConfig = new GeComponentConfig(_config);
            // forTranslate makes existing children take translated texture, text and url values
            // further down.
            bool forTranslate = JSON.BoolGet(options, "forTranslate");
            JObject styleObj = (JObject)_config.GetValue("style");
            JArray jobs = _componentConfig.jobs;
            RectTransform rTrans = _comViewObj.GetRectTrans();
            CanvasGroup uiCanvas = _comViewObj.GetCanvasGroup();
            uiCanvas.blocksRaycasts = hasClickEvent;
            // Scaling happens only when the style gives a width and the editor width is positive;
            // otherwise scaleX stays 1. A style width of 960 against an editor width of 1920 gives
            // scaleX 0.5.
            if (styleObj != null && styleObj.ContainsKey("width") && _componentConfig.editorWidth > 0) {
                _componentConfig.scaleX = _componentConfig.scaleWidth / _componentConfig.editorWidth;
            }
            if (styleObj != null && styleObj.ContainsKey("height") && _componentConfig.editorHeight > 0) {
                _componentConfig.scaleY = _componentConfig.scaleHeight / _componentConfig.editorHeight;
            }
            // Props are set before the jobs so that if and element jobs read the current values.
            SetProps(_componentConfig.propsConfig, _componentConfig.paramsConfig, _componentConfig.t);
            // Called without await, but every RunJobsAsync call returns an already completed task,
            // so all inline jobs finish before layout continues; delayed or repeated jobs fire
            // later from their DOTween sequences.
            RunJobs(jobs);
            uiCanvas.alpha = _componentConfig.alpha;
            rTrans.rotation = Quaternion.identity;
            // As with other elements, an angle of 30 becomes 330 degrees about z, a clockwise
            // turn.
            rTrans.Rotate(new Vector3(0f, 0f, 360 - _componentConfig.angle));
            rTrans.pivot = GetPivotFromAnchorConfig();
            container.SetActive(_componentConfig.visible);
            // The rect keeps editor-sized content and the scale shrinks it: with width 960 and
            // scaleX 0.5 the sizeDelta is 1920 and localScale is 0.5, so it shows 960 wide.
            // Unscaled, the size is just the style size.
            rTrans.sizeDelta = new Vector2(_componentConfig.scaleWidth / _componentConfig.scaleX, _componentConfig.scaleHeight / _componentConfig.scaleY);
            rTrans.anchoredPosition = CalcAnchoredPosition(_componentConfig.x, _componentConfig.y);
            rTrans.localScale = new Vector3(_componentConfig.scaleX, _componentConfig.scaleY, 1);
            _comViewObj.SetVisible(true);
            // The element list is deep-cloned on the first render only; later renders reuse that
            // clone, so values written into it, such as formatted props and shifted styles, carry
            // over.
            if (cloneElements == null) {
                cloneElements = (JArray)_componentConfig.elements.DeepClone();
            }
            for (int i = 0; i < cloneElements.Count; i++) {
                JObject cloneElement = (JObject)cloneElements[i];
                // Children are matched to config entries by _cid; a miss means the child is
                // created in this pass.
                Component elObj = _elements.GetElement((string)cloneElement["_cid"]);
                GeSceneHelper.FormatGameObjData(cloneElement, props);
                if (elObj == null) {
                    // A child left uncreated gets its unshifted style back, so the offset below is
                    // not added again on the next render.
                    JToken editorStyle = cloneElement["style"].DeepClone();
                    float x = JSON.FloatGet(cloneElement, "style.left");
                    float y = JSON.FloatGet(cloneElement, "style.top");
                    // Children are laid out in editor space and moved by half the difference
                    // between app and editor size: with a 1920×1080 app and a 960×540 editor, left
                    // grows by 480 and top by 270.
                    x += (_componentConfig.appWidth / 2) - (_componentConfig.editorWidth / 2);
                    y += (_componentConfig.appHeight / 2) - (_componentConfig.editorHeight / 2);
                    cloneElement["style"]["left"] = x;
                    cloneElement["style"]["top"] = y;
                    GeSceneHelper.TranslateElement(cloneElement);
                    elObj = AddGameObject(cloneElement);
                    if (elObj == null) cloneElement["style"] = editorStyle;
                } else {
                    // In translate mode the first clone with the child's _cid is copied, filled
                    // with propsT rather than props, and translated. Only its texture, text and
                    // url are patched into the child.
                    if (forTranslate) {
                        JObject targetClone = null;
                        for (int ii = 0; ii < (cloneElements).Count; ii++) {
                            var singleObj = (JObject)cloneElements[ii];
                            if (String.Equals((string)singleObj["_cid"], elObj.GetId())) {
                                targetClone = singleObj;
                                break;
                            }
                        }
                        if (targetClone != null) {
                            var cloneTarget = (JObject)targetClone.DeepClone();
                            GeSceneHelper.FormatGameObjData(cloneTarget, propsT);
                            GeSceneHelper.TranslateElement(cloneTarget);
                            elObj.PatchConfig(new JObject { 
                                ["texture"] = cloneTarget.GetValue("texture"),
                                ["text"] = cloneTarget.GetValue("text"),
                                ["url"] = cloneTarget.GetValue("url"),
                            });
                        }
                    }
                    // Existing children re-render with propsT passed in the options.
                    elObj.Render(new JObject { }, new JObject { { "propsT", propsT } });
                }
                // Text children, new or existing, get a render with propsT here, so an existing
                // text child renders twice in one pass.
                if (elObj != null && elObj.GetGeType().Equals("text")) {
                    elObj.Render(new JObject { }, new JObject {
                        { "propsT", propsT }
                    });
                }
            }
            // Element jobs run after this point see "mounted" instead of "beforeMount".
            _lifecycle = "mounted";
        }

        /// <summary>
        /// Cursor binding is passed on to every child; the component binds no handler of its own. A
        /// null handler is only logged.
        /// </summary>
        public override void OnBindingCursorDownUp(CursorDownUpHandler handler) {
            if (handler != null) {
                foreach (var child in _elements) {
                    child.OnBindingCursorDownUp(handler);
                }
            } else {
                Debug.Log("Get cursor handler failed. (container:" + container.name + ")");
            }
        }

        /// <summary>
        /// Jobs run one at a time in array order; a null or empty list does nothing.
        /// </summary>
        private async Task RunJobs(JArray jobs) {
            if (jobs == null || jobs.Count <= 0) return;
            foreach (var job in jobs) {
                await RunJobsAsync((JObject)job);
            }
        }
        
        public Task RunJobsAsync(JObject job) {
            string type = (string)job["type"];
            // Delay is configured in milliseconds and converted to seconds: 1500 becomes 1.5.
            float delay = JSON.IntGet(job, "delay") / 1000f;
            int repeat = JSON.IntGet(job, "repeat");
            bool useAsync = JSON.BoolGet(job, "useAsync");
            Action cb = () => {
                switch (type) {
                    case "if":
                        // An if job is evaluated against props by Models.Scene.RunIfJobs; the jobs
                        // it returns run through RunJobs, so nested ifs are handled recursively. A
                        // null result counts as no jobs.
                        JArray ifJobs = Models.Scene.RunIfJobs(new JArray(job), props) ?? new JArray();
                        if (ifJobs.Count > 0) {
                            RunJobs(ifJobs);
                        }
                        break;
                    case "element":
                        // Element jobs are delegated with the current props and lifecycle, plus
                        // AddGameObject so the helper can create children in this component, and
                        // the uncloned element list from the config.
                        GeSceneHelper.RunElementJob(_scene, 
                            new JObject() {
                                { "props", props },
                                { "lifecycle", _lifecycle },
                                { "job", job }
                            },
                            AddGameObject,
                            _elements,
                            _componentConfig.elements);
                        break;
                }
            };
            // Only a job with no repeat, no delay and useAsync off runs inline; any other job runs
            // inside a DOTween sequence, even with zero delay.
            if (repeat == 0 && delay == 0 && !useAsync) {
                cb();
            } else {
                Sequence seq = DOTween.Sequence();
                seq.AppendCallback(delegate () {
                    cb();
                });
                seq.SetDelay(delay);
                // SetLoops(0) gives a single run, and DOTween treats -1 as infinite looping. The
                // sequence is the component's, so it is killed with the component.
                seq.SetLoops(repeat);
                seq.SetTarget(_comViewObj.GetRectTrans());
                seq.Play();
            }
            // The task is complete on return even while the callback is still scheduled, so
            // callers awaiting it wait only for inline jobs.
            return Task.CompletedTask;
        }

        /// <summary>
        /// 添加一个游戏对象
        /// </summary>
        private Component AddGameObject(JObject gameObjConfig) {
            string type = (string)gameObjConfig.GetValue("type");
            bool isActive = !gameObjConfig.ContainsKey("isActive") || JSON.BoolGet(gameObjConfig, "isActive");
            JArray effects = JSON.JArrayGet(gameObjConfig, "effects");
            if (!isActive) {
                return null;
            }
            Component elObj = GeSceneHelper.CreateGameObject(_scene, type, gameObjConfig, cloneElements);
            if (elObj == null) {
                return null;
            }
            // worldPositionStays false keeps the child's local position, so it follows the
            // component's scale and rotation.
            elObj.GetGameObject().transform.SetParent(container.transform, false);
            _elements.AddElement(elObj);
            RunElEffects(elObj, effects);
            elObj.parentId = GetId();
            return elObj;
        }

        /// <summary>
        /// 运行元素动画
        /// </summary>
        private void RunElEffects(Component elObj, JArray effects) {
            if (elObj == null) return;
            if (effects.Count <= 0) return;
            JArray animations = new JArray();
            foreach (var effectValue in effects) {
                JObject effect = (JObject)effectValue;
                string type = (string)effect.GetValue("type");
                if ("animate".Equals(type)) {
                    if (!JSON.BoolGet(effect, "dryrun")) {
                        animations.Add(effect);
                    }
                }
            }
            if (animations.Count > 0) {
                Animation anims = new Animation(new JObject { { "animations", animations }, { "variables", props } }, elObj);
                anims.Prepare();
                anims.PlayAnim();
            }
        }

        /// <summary>
        /// Children are destroyed first; DOKill then stops job sequences targeted at the rect
        /// transform before the view object returns to the pool.
        /// </summary>
        protected override void OnDestroyed() {
            foreach (var child in _elements) {
                child.Destroy();
            }
            if (_comViewObj != null) {
                _comViewObj.GetRectTrans().DOKill();
                ViewObjectManager.Recycle(_comViewObj);
                return;
            }
            // 如果没有对象池对象则自己销毁
            if (container != null) {
                GameObject.Destroy(container);
            }
            Debug.LogWarning("Cannot recycle view object");
        }
    }

    /// <summary>
    /// 组件配置
    /// </summary>
    public struct GeComponentConfig {
        // 组件 id
        public string id;
        // x
        public float x;
        // y
        public float y;
        // 整个 App 的宽度（默认 1920）
        public float appWidth;
        // 整个 App 的高度（默认 1080）
        public float appHeight;
        // 设置的宽度
        public float scaleWidth;
        // 设置的高度
        public float scaleHeight;
        // 缩放比值
        public float scaleX;
        /// <summary>
        /// Stays 1 unless Render sets it to the style height divided by the editor height.
        /// </summary>
        public float scaleY;
        // 透明度
        public float alpha;
        // 角度
        public float angle;
        // 是否可见
        public bool visible;
        // 编辑器宽度
        public float editorWidth;
        // 编辑器高度
        public float editorHeight;
        // property 配置
        public JObject propsConfig;
        // 参数配置
        public JObject paramsConfig;
        // 组件中每个对象的详细配置
        public JArray elements;
        // 组件中的词条配置
        public JArray t;
        // 脚本配置
        public JArray jobs;

        /// <summary>
        /// Every field gets a default first, as a struct constructor must assign all fields, and a
        /// null config keeps them. float.TryParse writes 0 on failure, so a key that is present but
        /// cannot be parsed reads as 0, not as its default: an unparsable alpha gives alpha 0.
        /// </summary>
        public GeComponentConfig(JObject config) {
            id = "";
            x = 0;
            y= 0;
            // App size comes from App.options when set, otherwise 1920 by 1080; both are read as
            // integers.
            appWidth = App.options.ContainsKey("width") ? JSON.IntGet(App.options, "width") : 1920;
            appHeight = App.options.ContainsKey("height") ? JSON.IntGet(App.options, "height") : 1080;
            scaleWidth = 0;
            scaleHeight = 0;
            alpha = 1;
            angle = 0;
            visible = true;
            editorWidth = 0;
            editorHeight = 0;
            scaleX = 1;
            scaleY = 1;
            propsConfig = new JObject();
            paramsConfig = new JObject();
            elements = new JArray();
            t = new JArray();
            jobs = new JArray();
            if (config == null) return;
            id = (string)config.GetValue("id");
            // Position is read from the top-level x and y, not from the style.
            float.TryParse((string)config["x"], out x);
            float.TryParse((string)config["y"], out y);
            if (config.ContainsKey("props")) {
                propsConfig = (JObject)config.GetValue("props");
            }
            if (config.ContainsKey("params")) {
                paramsConfig = (JObject)config.GetValue("params");
            }
            if (config.ContainsKey("elements")) {
                elements = (JArray)config.GetValue("elements");
            }
            if (config.ContainsKey("t")) {
                t = (JArray)config.GetValue("t");
            }
            // Jobs come from data.jobs, and only when a data key exists.
            if (config.ContainsKey("data")) {
                jobs = JSON.JArrayGet(config, "data.jobs");
            }
            // Without a style, alpha, angle, visibility, size and editor size all keep their
            // defaults.
            JObject styleObj = (JObject)config.GetValue("style");
            if (styleObj == null) {
                return;
            }
            if (styleObj.ContainsKey("alpha")) {
                float.TryParse((string)JSON.Get(styleObj, "alpha"), out alpha);
            }
            if (styleObj.ContainsKey("angle")) {
                float.TryParse((string)JSON.Get(styleObj, "angle"), out angle);
            }
            if (styleObj.ContainsKey("visible")) {
                // visible is cast directly to bool, not parsed from a string like the other style
                // values.
                visible = (bool)JSON.Get(styleObj, "visible");
            }
            float.TryParse((string)JSON.Get(styleObj, "width"), out scaleWidth);
            float.TryParse((string)JSON.Get(styleObj, "height"), out scaleHeight);
            // Without meta.editorConfig the editor size stays 0. Render then skips scaling and
            // shifts children by half the full app size, for example left by 960 in a 1920-wide
            // app.
            JObject editorConfig = (JObject)JSON.Get(config, "meta.editorConfig");
            if (editorConfig == null) {
                return;
            }
            float.TryParse((string)JSON.Get(editorConfig, "width"), out editorWidth);
            float.TryParse((string)JSON.Get(editorConfig, "height"), out editorHeight);
        }
    }
}
