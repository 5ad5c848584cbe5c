/*
 * Shows a single image element on a pooled GeImageViewObject. Prepare fetches the view object and
 * clears its scale and tweens. SetConfig rebuilds elementConfig, optionally after merging new
 * values into _config, and Render applies that config, setting size and position only once the
 * sprite has loaded. Pressing dims the image to 30% alpha, and release restores the color captured
 * at binding; destruction recycles the view object or destroys the container.
 */
using DG.Tweening;
using Newtonsoft.Json.Linq;
using Render.Components.CursorHandlers;
using Render.Scenes;
using Render.Utils;
using Render.View;
using Render.View.ViewObjects;
using UnityEngine;
using UnityEngine.UI;
using Color = UnityEngine.Color;

namespace Render.Components.GameObjects {
    public class GeSprite : Component {
        private GeImageViewObject _imgViewObj;

        public GeSprite(GeScene scene, JObject config) {
            geType = "img";
            _config = config ?? new JObject();
            _scene = scene;
            Init();
        }

        /// <summary>
        /// Without union the passed config is ignored and elementConfig is rebuilt from the
        /// existing _config.
        /// </summary>
        public override void SetConfig(JObject config, bool union = false) {
            if (union) {
                JSON.Merge(_config, config);
            }
            elementConfig = new GeElementConfig(_config);
        }

        public override void Prepare() {
            _imgViewObj = ViewObjectManager.Get<GeImageViewObject>();
            _imgViewObj.SetTitle("GeSprite:" + GetId());
            container = _imgViewObj.GetContainer();
            _imgViewObj.GetUIImage().rectTransform.localScale = Vector3.one;
            _imgViewObj.GetUIImage().rectTransform.DOKill();
            _imgViewObj.GetCanvasGroup().DOKill();
        }

        private Image GetUIImage() {
            if (_imgViewObj == null) {
                return null;
            }
            return _imgViewObj.GetUIImage();
        }

        /// <summary>
        /// Render reads elementConfig as it stands and does not rebuild it.
        /// </summary>
        public override void Render(JObject parameters, JObject options) {
            CanvasGroup uiCanvas = _imgViewObj.GetCanvasGroup();
            Image uiImg = GetUIImage();
            RectTransform rTrans = uiImg.GetComponent<RectTransform>();
            // Size and position wait for the load callback, so until it runs the rect keeps
            // whatever size and position it had.
            Request.LoadSpriteCallback(elementConfig.textureSource, (sprite) => {
                SetImage(uiImg, sprite);
                rTrans.sizeDelta = new Vector2(elementConfig.width, elementConfig.height);
                rTrans.anchoredPosition = CalcAnchoredPosition(elementConfig.x, elementConfig.y);
            });
            uiCanvas.blocksRaycasts = hasClickEvent;
            uiCanvas.alpha = elementConfig.alpha;
            rTrans.rotation = Quaternion.identity;
            rTrans.Rotate(new Vector3(0f, 0f, 360 - elementConfig.angle));
            // The pivot is set from the anchor config and rotation turns about it: an angle of 30
            // gives 330 degrees about z.
            rTrans.pivot = GetPivotFromAnchorConfig();
            _imgViewObj.SetVisible(elementConfig.visible);
        }

        /// <summary>
        /// Colors are captured when binding; an opaque image is dimmed to alpha 0.3 while pressed.
        /// </summary>
        public override void OnBindingCursorDownUp(CursorDownUpHandler handler) {
            Image uiImg = GetUIImage();
            Color oriColor = uiImg.color;
            Color downColor = uiImg.color;
            OnCursorDown = (e) => {
                Color pressedColor = downColor;
                pressedColor.a *= 0.3f;
                SetColor(pressedColor);
            };
            OnCursorUp = (e) => {
                SetColor(oriColor);
            };
            handler.OnCursorDown += OnCursorDown;
            handler.OnCursorUp += OnCursorUp;
        }

        /// <summary>
        /// When there is no view object, this only logs instead of throwing.
        /// </summary>
        public void SetColor(Color color) {
            Image image = GetUIImage();
            if (image != null) {
                image.color = color;
            } else {
                LogLog.Debug("Image UI (GeSprite) is null.");
            }
        }

        /// <summary>
        /// Recycling returns early; the container is destroyed only when no view object was taken
        /// from the pool.
        /// </summary>
        protected override void OnDestroyed() {
            if (_imgViewObj != null) {
                ViewObjectManager.Recycle(_imgViewObj);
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
