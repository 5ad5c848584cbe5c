using System;
using Newtonsoft.Json.Linq;
using UnityEngine;
using UnityEngine.UI;
using Render.Utils;
using Render.Components.CursorHandlers;
using Render.Scenes;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using Color = UnityEngine.Color;

namespace Render.Components
{
    /**
     * Base class
     */
    public class Component
    {
        /// <summary>
        /// Rebuilt from the config by Init and SetConfig, so any value changed here lasts only
        /// until the next config rebuild.
        /// </summary>
        protected GeElementConfig elementConfig;
        protected GeScene _scene;
        /// <summary>
        /// Raw element settings. PatchConfig merges into this same object, so subclasses see
        /// accumulated values.
        /// </summary>
        protected JObject _config;
        protected GameObject container;
        protected Button btn;
        protected CursorDownUpHandler duHandler;
        protected CursorEnterExitHandler eeHandler;
        public Action<PointerEventData> OnCursorDown;
        public Action<PointerEventData> OnCursorUp;

        protected string geType = "base";
        public string parsedText = "";
        public string parentId = "";
        public bool hasClickEvent = false;

        /// <summary>
        /// Subclass constructors set _config before calling this. Prepare runs before Render so
        /// that a view object can supply the container first.
        /// </summary>
        protected void Init()
        {
            elementConfig = new GeElementConfig(_config);
            Prepare();
            Render(_config, new JObject());
        }

        /// <summary>
        /// Stores the given config first, so GetConfig and GetPivotFromAnchorConfig read the same
        /// object that Render receives.
        /// </summary>
        protected void Init(JObject config)
        {
            _config = config;
            // Patch element config
            elementConfig = new GeElementConfig(config);
            Prepare();
            Render(config, new JObject());
        }

        public virtual void Prepare()
        {
        }

        /// <summary>
        /// The union flag is ignored here. Subclasses decide whether to merge or replace.
        /// </summary>
        public virtual void SetConfig(JObject config, bool union = false)
        {
            // Patch element config
            elementConfig = new GeElementConfig(config);
        }

        public virtual String GetId()
        {
            return elementConfig.id;
        }

        public virtual String GetGeType()
        {
            return geType;
        }

        public virtual GameObject GetGameObject()
        {
            return container;
        }

        public virtual JObject GetConfig()
        {
            return _config;
        }

        /**
         * * Calculate a bounding box's anchor point from config, and return the pivot value (percent value in unity)
         * *              
         * *   
         * *        anchor[1]
         * *    ----------------
         * *    |    ------    |
         * *    |---|    |---- |
         * *    |    ------    |
         * *    |              |
         * *    ----------------
         * * anchor[0]
         */
        public Vector2 GetPivotFromAnchorConfig()
        {
            // With no "anchor" key, both pivot coordinates stay 0, and the y rule below turns that
            // into the top-left pivot (0, 1).
            JArray anchor = _config.ContainsKey("anchor") ? JSON.JArrayGet(_config, "anchor") : null;
            float x = 0;
            float y = 0;
            // Use parse, because anchor coord might be "percentage string" like "0.9"
            if (anchor != null)
            {
                // A value that fails to parse leaves the coordinate at 0, which the y rule below
                // treats as the top edge.
                float.TryParse((string)anchor[0], out x); // pivot.x percentage
                float.TryParse((string)anchor[1], out y); // pivot.y percentage
            }

            Vector2 pivot;
            pivot.x = x;
            pivot.y = y;

            // y is flipped, because the config measures y from the top and Unity measures it from
            // the bottom. For example, 0 becomes 1, 0.25 becomes 0.75 and 1 becomes 0, while 0.5
            // passes through unchanged.
            if (y <= 0f)
            {
                pivot.y = 1f; // coordSys different: 1- pivot.y
            } else if (y >= 1f)
            {
                pivot.y = 0f;
            } else
            {
                pivot.y = 1f - y;
            }

            return pivot;
        }

        /**
         * * Get appropriate rect transform's anchored position from calcalation.
         * 
         * * x is real horizontal position number (NOT normalized) ; wow-protocol x
         * * y is real vertical position number (NOT normalized) ; width-protocol y
         */
        public Vector2 CalcAnchoredPosition(float x, float y)
        {
            float width;
            float height;
            // An unset or unparsable size reads as 0 and falls back to 1920x1080 below. That gives
            // half sizes of 960 and 540, which are passed on as the centre.
            float.TryParse((string)App.options["width"], out width);
            float.TryParse((string)App.options["height"], out height);
            width = width.Equals(0) ? 1920f : width;
            height = height.Equals(0) ? 1080f : height;
            float hw = width / 2f;
            float hy = height / 2f;
            return Position.WebConvertToUnity(x, y, hw, hy);
        }

        /**
         * * Transform local element position to web position in one of the calc procedure
         * 
         * * _f_position-render: POS.Unity2Web
         */
        public Vector2 RevertToWebPosition()
        {
            // Relies on the container having a RectTransform. The result reads the anchored
            // position before any pivot adjustment.
            RectTransform rect = GetGameObject().GetComponent<RectTransform>();
            float x = rect.anchoredPosition.x;
            float y = rect.anchoredPosition.y;
            // Centerize
            float width = JSON.FloatGet(App.options, "width");
            float height = JSON.FloatGet(App.options, "height");
            width = width.Equals(0) ? 1920f : width;
            height = height.Equals(0) ? 1080f : height;
            float hw = width / 2f;
            float hy = height / 2f;
            return Position.UnityConvertToWebPosition(new JObject { { "centerX", hw }, { "centerY", hy }, { "x", x }, { "y", y } });
        }

        /**
         * Bind cursor events
         */
        public void Bind(string eventName, UnityAction callback)
        {
            // Reuses any Button or Image already on the container, so calling Bind repeatedly adds
            // listeners but not duplicate components.
            btn = container.GetComponent<Button>();
            Image containerImage = container.GetComponent<Image>();
            CanvasGroup canvasGroup = container.GetComponent<CanvasGroup>();
            if (!btn)
            {
                btn = container.AddComponent<Button>();
            }
            if (!containerImage)
            {
                // A fully transparent Image gives the Button a raycast target without drawing
                // anything.
                Image image = container.AddComponent<Image>();
                image.color = new Color(0, 0, 0, 0);
            }
            if (eventName == "click")
            {
                hasClickEvent = true;
                // Expects a CanvasGroup on the container. ignoreParentGroups keeps the element
                // clickable even when a parent group disables raycasts.
                canvasGroup.blocksRaycasts = true;
                canvasGroup.ignoreParentGroups = true;
                btn.onClick.AddListener(callback);
                // Navigation is turned off so keyboard or gamepad focus does not move onto scene
                // elements.
                btn.navigation = new Navigation { mode = Navigation.Mode.None };

                BindCursorEvent();
            }
        }

        /**
         * Support cursor events
         */
        private void BindCursorEvent()
        {
            // Reuses existing handlers, so binding a second click keeps one handler of each kind.
            // The subclass hooks then attach their delegates again.
            duHandler = container.GetComponent<CursorDownUpHandler>();
            if (duHandler == null)
            {
                duHandler = container.AddComponent<CursorDownUpHandler>();
            }
            OnBindingCursorDownUp(duHandler);

            eeHandler = container.GetComponent<CursorEnterExitHandler>();
            if (eeHandler == null)
            {
                eeHandler = container.AddComponent<CursorEnterExitHandler>();
            }
            OnBindingCursorEnterExit(eeHandler);
        }

        // Handlers that need to be rewrote for different component subclasses
        public virtual void OnBindingCursorDownUp(CursorDownUpHandler handler) { }

        public virtual void OnBindingCursorEnterExit(CursorEnterExitHandler handler) { }

        /**
         * Allow invoking component method (not all)
         * e.g. image.Invoke('SetColor', {r: 255, g: 127, b: 73, a: 1})
         */
        public virtual void Invoke(string funcName, params string[] args) { }

        /**
         * Override sprites (for responsive design, etc.)
         */
        public virtual void SetImage(Image image, Sprite sprite)
        {
            // The first sprite becomes the base sprite. Later sprites go through overrideSprite,
            // which leaves the base sprite in place underneath.
            if (image.sprite == null)
            {
                image.sprite = sprite;
            } else
            {
                image.overrideSprite = sprite;
            }
        }

        public virtual void PatchConfig(JObject newConfig)
        {
            // Merges into the stored config and then rebuilds from the whole merged object, not
            // only from the patch.
            JSON.Merge(this._config, newConfig);
            SetConfig(this._config);
        }

        /**
         * Component's rendering
         * - If this component (GameObject) is existed in scene, then modify the original one: alter config (style, source, etc.)
         * - If this component doesn't exist, then create GameObject
         */
        public virtual void Render(JObject parameters, JObject options)
        {
        }

        /**
         * Destroy component
         */
        public void Destroy()
        {
            // Clears every click listener on the Button, including any that other code attached.
            if (btn != null)
            {
                btn.onClick.RemoveAllListeners();
            }
            if (duHandler != null)
            {
                // Unsubscribes the same delegate instances the subclass added, so OnCursorDown and
                // OnCursorUp must not be reassigned between binding and Destroy.
                duHandler.OnCursorDown -= OnCursorDown;
                duHandler.OnCursorUp -= OnCursorUp;
                UnityEngine.Object.Destroy(duHandler);
                duHandler = null;
            }
            if (eeHandler != null)
            {
                UnityEngine.Object.Destroy(eeHandler);
                eeHandler = null;
            }
            // Runs last, after the handlers are removed, so subclasses can destroy or recycle the
            // container safely.
            OnDestroyed();
        }

        /**
         * Destroy GameObject Component
         */
        protected virtual void OnDestroyed() { }
    }
}
