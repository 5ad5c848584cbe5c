/*
 * Renders a clickable button as a pooled view object holding an image and a child GeText for its
 * label. Prepare must run first to fetch the pool object and clear leftover tweens and scale.
 * Render then rebuilds elementConfig from _config, applies visibility, alpha, rotation, sprite,
 * size and position, and creates the label once or patches and re-renders it. Cursor binding dims
 * the image and label to 30% alpha while pressed and restores the captured colors on release.
 * Destruction tears down the label and returns the view object to the pool, or destroys the
 * container when there is none.
 */
using DG.Tweening;
using Newtonsoft.Json.Linq;
using Render.Components.CursorHandlers;
using Render.Models;
using Render.Scenes;
using Render.Utils;
using Render.View;
using Render.View.ViewObjects;
using System;
using UnityEngine;
using UnityEngine.UI;
using Color = UnityEngine.Color;

namespace Render.Components.GameObjects {
    public class GeButton : Component {
        // 按钮内的文本组件
        private Component text;
        // view object
        private GeButtonViewObject _btnViewObj;
        // Unity UI Text
        private Text _uTxt;

        /// <summary>
        /// A null config becomes an empty object, so later reads of _config need no null check.
        /// </summary>
        public GeButton(GeScene scene, JObject config) {
            geType = "btn";
            _config = config ?? new JObject();
            _scene = scene;
            Init();
        }

        /// <summary>
        /// Ignores its arguments; the button reads _config directly each time Render runs.
        /// </summary>
        public override void SetConfig(JObject config, bool union = false) { }

        /// <summary>
        /// DOKill on the image transform and canvas group stops tweens still running on the pooled
        /// object, and the scale reset undoes any leftover scaling.
        /// </summary>
        public override void Prepare() {
            _btnViewObj = ViewObjectManager.Get<GeButtonViewObject>();
            _btnViewObj.SetTitle("GeButton:" + GetId());
            container = _btnViewObj.GetContainer();
            _btnViewObj.GetUIImage().rectTransform.localScale = Vector3.one;
            _btnViewObj.GetUIImage().rectTransform.DOKill();
            _btnViewObj.GetCanvasGroup().DOKill();
        }

        public override void Render(JObject parameters, JObject options) {
            elementConfig = new GeElementConfig(_config);
            switch (elementConfig.align) {
                case "left":
                case "center":
                case "right":
                    // Horizontal alignments gain a vertical part for the label: "left" becomes
                    // "middleleft" and "center" becomes "middlecenter"; any other value passes
                    // through unchanged.
                    elementConfig.align = "middle" + elementConfig.align.Substring(0, 1) + elementConfig.align.Substring(1);
                    break;
            }
            CanvasGroup uiCanvas = _btnViewObj.GetCanvasGroup();
            Image uiImg = _btnViewObj.GetUIImage();
            // The canvas group takes pointer raycasts only when a click event is bound, so clicks
            // pass through an unbound button.
            uiCanvas.blocksRaycasts = hasClickEvent;
            // 设置可见性
            container.SetActive(elementConfig.visible);
            uiCanvas.alpha = elementConfig.alpha;
            container.transform.rotation = Quaternion.identity;
            // The config angle is applied as 360 minus angle around z, so an angle of 30 gives 330
            // degrees, a 30 degree clockwise turn.
            container.transform.Rotate(new Vector3(0f, 0f, 360 - elementConfig.angle));
            Request.LoadSpriteCallback(elementConfig.textureSource, (sprite) => {
                SetImage(uiImg, sprite);
            });
            // A width or height of zero or less takes the current sprite's size; if the load
            // callback has not run yet, that is the sprite already on the image, if any.
            if (elementConfig.width <= 0 && uiImg.sprite != null) {
                elementConfig.width = uiImg.sprite.rect.width;
            }
            if (elementConfig.height <= 0 && uiImg.sprite != null) {
                elementConfig.height = uiImg.sprite.rect.height;
            }
            RectTransform rTrans = _btnViewObj.GetUIButton().GetComponent<RectTransform>();
            rTrans.sizeDelta = new Vector2(elementConfig.width, elementConfig.height);
            // Size is settled first because the position conversion takes the width and height
            // along with x and y.
            rTrans.anchoredPosition = Utils.Position.WebConvertToUnity(new Vector2(elementConfig.x, elementConfig.y), new Vector2(elementConfig.width, elementConfig.height));
            // The label is created on the first render only. Its style copies the button's
            // resolved width and height and it is anchored at its centre; later renders patch the
            // same values and re-render it.
            if (text == null) {
                text = new GeText(_scene, new JObject {
                    ["_cid"] = "ButtonText",
                    ["text"] = _config["text"],
                    ["style"] = new JObject {
                        ["color"] = elementConfig.color,
                        ["fontSize"] = elementConfig.fontSize,
                        ["align"] = elementConfig.align,
                        ["width"] = elementConfig.width,
                        ["height"] = elementConfig.height,
                    },
                    ["anchor"] = new JArray { 0.5, 0.5 },
                    ["isWebPosition"] = false
                });
                // _uTxt is set only here, so the cursor handlers and SetTextColor depend on an
                // earlier Render.
                _uTxt = text.GetGameObject().GetComponentInChildren<Text>();
            } else {
                text.PatchConfig(new JObject {
                    ["text"] = _config["text"],
                    ["style"] = new JObject {
                        ["color"] = elementConfig.color,
                        ["fontSize"] = elementConfig.fontSize,
                        ["align"] = elementConfig.align,
                        ["width"] = elementConfig.width,
                        ["height"] = elementConfig.height,
                    },
                    ["anchor"] = new JArray { 0.5, 0.5 },
                    ["isWebPosition"] = false
                });
                text.Render(new JObject { }, new JObject { });
            }
            // Reparenting with worldPositionStays false keeps the label's local layout relative to
            // the button container.
            text.GetGameObject().transform.SetParent(container.transform, false);
            _btnViewObj.SetVisible(true);
        }

        /// <summary>
        /// Both colors are captured when binding, so the pressed tint and the restored color are
        /// those current at that moment; for an opaque image the pressed alpha is 1 × 0.3 = 0.3. An
        /// exception, such as one from a label not yet created, is logged and leaves the handlers
        /// unattached.
        /// </summary>
        public override void OnBindingCursorDownUp(CursorHandlers.CursorDownUpHandler handler) {
            try {
                Image image = _btnViewObj.GetUIImage();
                Color downImgColor = image.color;
                Color downTxtColor = _uTxt.color;
                Color oriImgColor = image.color;
                Color oriTxtColor = _uTxt.color;
                // Turning off the Button's own transition keeps Unity's tint from overriding the
                // manual color changes.
                _btnViewObj.GetUIButton().transition = Selectable.Transition.None;
                OnCursorDown = (e) => {
                    Color imgColor = downImgColor;
                    Color txtColor = downTxtColor;
                    imgColor.a *= 0.3f;
                    txtColor.a *= 0.3f;
                    SetImageColor(imgColor);
                    SetTextColor(txtColor);
                };
                OnCursorUp = (e) => {
                    SetImageColor(oriImgColor);
                    SetTextColor(oriTxtColor);
                };
                handler.OnCursorDown += OnCursorDown;
                handler.OnCursorUp += OnCursorUp;
            } catch (Exception e) {
                Debug.LogError(e);
            }
        }

        public void SetImageColor(Color color) {
            _btnViewObj.GetUIImage().color = color;
        }

        public void SetTextColor(Color color) {
            _uTxt.color = color;
        }

        /// <summary>
        /// The label is destroyed before the button's own view object is recycled or destroyed.
        /// </summary>
        protected override void OnDestroyed() {
            text.Destroy();
            if (_btnViewObj != null) {
                ViewObjectManager.Recycle(_btnViewObj);
                return;
            }
            // 如果没有对象池对象则自己销毁
            if (container != null) {
                GameObject.Destroy(container);
            }
            Debug.LogWarning("Cannot recycle view object");
        }
    }
}
