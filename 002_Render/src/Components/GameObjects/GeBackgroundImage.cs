using System;
using UnityEngine;
using UnityEngine.UI;
using Newtonsoft.Json.Linq;
using Render.Utils;
using Render.View.ViewObjects;
using Render.View;
using Render.Components.CursorHandlers;
using Render.Scenes;

using DG.Tweening;
using UnityEngine.EventSystems;
using Color = UnityEngine.Color;

namespace Render.Components.GameObjects
{
    public class GeBackgroundImage : Component
    {
        private GeBackgroundViewObject _bgViewObj;

        public GeBackgroundImage(GeScene scene, JObject config)
        {
            geType = "bg";
            _config = config ?? new JObject();
            _scene = scene;
            Init();
        }

        public override void SetConfig(JObject config, bool union = false)
        {
            if (union)
            {
                JSON.Merge(_config, config);
            }
            elementConfig = new GeElementConfig(_config);
        }

        public override void Prepare()
        {
            // The view object comes from a shared pool, so any state left by a previous user must
            // be reset here.
            _bgViewObj = ViewObjectManager.Get<GeBackgroundViewObject>();
            _bgViewObj.SetTitle($"GeBackgroundImage:{GetId()}");
            container = _bgViewObj.GetContainer();
            Image image = _bgViewObj.GetUIImage();
            image.color = Color.white;

            // Reset image transform in the view pool for being reused
            image.rectTransform.localScale = Vector3.one;

            // Reset image rect transform's tweenings
            // To prevent new image sprite being affected by previous translation/scale
            image.rectTransform.DOKill();
            _bgViewObj.GetCanvasGroup().DOKill();
        }

        public override void Render(JObject parameters, JObject options)
        {
            /**
             * * Component's props
             * 
             * - x, y: position
             * - type: fill, fit, etc.
             * - backgroundColor: "#FFFFFF"
             * - alpha: 1.0
             */
            JObject style = (JObject)_config.GetValue("style") ?? new JObject();

            // A width or height of 0 or less fills the app size from the options.
            if (elementConfig.width <= 0)
            {
                elementConfig.width = JSON.FloatGet(App.options, "width");
            }
            if (elementConfig.height <= 0)
            {
                elementConfig.height = JSON.FloatGet(App.options, "height");
            }

            CanvasGroup cg = _bgViewObj.GetCanvasGroup();
            Image img = _bgViewObj.GetUIImage();
            RectTransform rectTransform = img.GetComponent<RectTransform>();

            // As color
            /*  
             *  Patch backgroundColor exception: 
             *  
             *  {
             *      "c": "bgr01",
             *      "texture": "cbg.png",
             *      "style": {
             *          "backgroundColor": "rgba(0,0,0,0.5)", // Besides texture, we have a color
             *          "width": 1920,
             *          "height": 1080
             *      }
             *  }
             */
            if (style.ContainsKey("backgroundColor") && String.IsNullOrEmpty(elementConfig.textureSource))
            {
                string color = elementConfig.backgroundColor;
                // An explicit style alpha wins. Otherwise the alpha comes from the colour string,
                // so "rgba(0,0,0,0.5)" gives a canvas alpha of 0.5.
                elementConfig.alpha = style.ContainsKey("alpha") ? elementConfig.alpha : JSON.FloatGet(global::Render.Utils.Color.ToRGBAObj(color), "a");
                Color imgColor;
                // ! Must use direct HTML color string
                ColorUtility.TryParseHtmlString(global::Render.Utils.Color.ToHex(color), out imgColor);
                img.color = imgColor;
            }
            // As color - End

            rectTransform.sizeDelta = new Vector2(elementConfig.width, elementConfig.height); // Applicable scaling in the view object pool
            rectTransform.anchoredPosition = CalcAnchoredPosition(elementConfig.x, elementConfig.y);
            // Texture?
            if (String.IsNullOrEmpty(elementConfig.textureSource))
            {
                // Texture-null (Color-not-null): color-only background image keeps its color
                if (!style.ContainsKey("backgroundColor"))
                {
                    // Texture-null and output-as-clear-color
                    if (img.color.Equals(Color.clear))
                    {
                        // Texture-null with struct-only-container: Use empty image to fill the parent space
                        SetImage(img, Request.GetEmptySprite());
                    }
                }
            } else
            {
                // Texture-not-null (Color-null or Color-not-null)
                Request.LoadSpriteCallback(
                    elementConfig.textureSource,
                    (Sprite sprite) =>
                    {
                        SetImage(img, sprite);
                        if (elementConfig.width <= 0 && img.sprite != null)
                        {
                            elementConfig.width = img.sprite.rect.width;
                        }
                        if (elementConfig.height <= 0 && img.sprite != null)
                        {
                            elementConfig.height = img.sprite.rect.height;
                        }
                        rectTransform.sizeDelta = new Vector2(elementConfig.width, elementConfig.height);
                        // The position is reapplied only when the config sets x or y. Otherwise
                        // the position from before the load stays in place.
                        if (_config.ContainsKey("x") || _config.ContainsKey("y"))
                        {
                            rectTransform.anchoredPosition = CalcAnchoredPosition(elementConfig.x, elementConfig.y);
                        }
                    }
                );
            }

            // Setup image instance
            cg.blocksRaycasts = hasClickEvent;
            cg.alpha = elementConfig.alpha;
            rectTransform.rotation = Quaternion.identity; // Reset rotation quaternion
            // Rotates the container, not the image, after the image rotation is reset. The angle
            // is applied clockwise.
            container.transform.Rotate(new Vector3(0.0f, 0.0f, 360.0f - elementConfig.angle));
            rectTransform.pivot = GetPivotFromAnchorConfig();
            _bgViewObj.SetVisible(elementConfig.visible);
        }

        /**
         * * on Cursor Down/Up
         */
        public override void OnBindingCursorDownUp(CursorDownUpHandler handler)
        {
            Image img = _bgViewObj.GetUIImage();
            // Colours are captured when binding, so a colour changed later is overwritten by
            // oriColor on cursor up.
            Color oriColor = img.color;
            Color downColor = img.color;
            // Cursor down
            OnCursorDown = ((PointerEventData e) =>
            {
                // A copy of downColor is dimmed, so every press dims to 30% of the bound alpha.
                Color pressedColor = downColor;
                pressedColor.a *= 0.3f;
                SetColor(pressedColor);
            });

            // Cursor up
            OnCursorUp = ((e) =>
            {
                SetColor(oriColor);
            });

            handler.OnCursorDown += OnCursorDown;
            handler.OnCursorUp += OnCursorUp;
        }

        /// <summary>
        /// Color string - "#C0C0C0", or rgba - "rgba(192,192,192,1)"
        /// </summary>
        public void SetColor(Color color)
        {
            Image img = _bgViewObj.GetUIImage();
            if (img != null)
            {
                img.color = color;
            }
            else
            {
                LogLog.Debug("Image UI (GeSprite) is null.");
            }
        }

        /// <summary>
        /// Destroy GameObject Component, recycles this component object (Shouldn't destroy)
        /// </summary>
        protected override void OnDestroyed()
        {
            if (_bgViewObj != null)
            {
                // The pooled view object is returned to the pool rather than destroyed, so it can
                // be reused by the next background.
                ViewObjectManager.Recycle<GeBackgroundViewObject>(_bgViewObj);
            }
            else
            {
                if (container != null) GameObject.Destroy(container);
                Debug.LogWarning("Cannot recycle view object");
            }
        }
    }
}
