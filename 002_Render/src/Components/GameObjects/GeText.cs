/*
 * Renders a text component into a GeTextViewObject from ViewObjectManager. Prepare obtains and
 * resets the view object. Each Render reparses the stored JSON into a GeTextConfig, resolves the
 * text against a property table, and applies alpha, rotation, pivot and visibility. Sizing and
 * positioning wait for the LoadFont callback, which measures the text at its final width before
 * settling height and y. OnDestroyed hands the view object back.
 */
using Newtonsoft.Json.Linq;
using UnityEngine;
using UnityEngine.UI;
using Render.Utils;
using Render.Scenes;
using Render.View;
using Render.Models;
using Render.View.ViewObjects;
using Render.Components.CursorHandlers;
using DG.Tweening;
using System.Text.RegularExpressions;

using Color = UnityEngine.Color;

namespace Render.Components.GameObjects
{

    public class GeText : Component
    {

        /// <summary>
        /// This is rebuilt from _config on every Render, and the LoadFont callback also rewrites
        /// its width, height and y.
        /// </summary>
        GeTextConfig _textConfig;

        GeTextViewObject _txtViewObj;

        /// <summary>
        /// Holds the last string written to the Text UI, so unchanged text isn't reassigned.
        /// </summary>
        string _prevText = "";


        public GeText(GeScene scene, JObject config)
        {
            geType = "text";
            _config = config ?? new JObject();
            _scene = scene;

            Init();
        }


        /// <summary>
        /// New config is ignored here; the text only changes through the JObject passed to the
        /// constructor.
        /// </summary>
        public override void SetConfig(JObject config, bool union = false) { }


        /// <summary>
        /// The height is recomputed only when isWebPosition is true (changePosition is its
        /// negation) and the configured height is unset or too short for non-scroll text. The
        /// result is fontSize × 1.13 × lines, at least the configured height, or the preferred
        /// height if that is larger. E.g. size 20 with 3 lines gives 67.8; with a preferred height
        /// of 80 it returns 80 but stores 67.8 when needUpdateHeight is set.
        /// </summary>
        float GetHeight(bool needUpdateHeight = false)
        {
            Text textUI = _txtViewObj.GetUIContent();
            textUI.enabled = true;
            int lineCnt = textUI.cachedTextGenerator.lineCount;
            float textHeight = textUI.preferredHeight;
            float height = _textConfig.height;
            bool changePosition = !_textConfig.isWebPosition;
            if (_textConfig.height <= 0
            || (_textConfig.height < textHeight && !"scroll".Equals(_textConfig.overflow)))
            {
                if (!changePosition)
                {
                    float configHeight = _textConfig.height;
                    float fHeight = _textConfig.fontSize * 1.13f * lineCnt;
                    if (fHeight < configHeight) fHeight = configHeight;
                    if (fHeight < textHeight && !"scroll".Equals(_textConfig.overflow)) height = textHeight;
                    else height = fHeight;
                    if (needUpdateHeight) _textConfig.height = fHeight;
                }
            }
            return height;
        }


        public override void Prepare()
        {
            _txtViewObj = ViewObjectManager.Get<GeTextViewObject>();
            _txtViewObj.SetTitle("GeText:" + GetId());

            container = _txtViewObj.GetContainer();
            _txtViewObj.GetRectTrans().localScale = new Vector3(1f, 1f, 1f);
            _txtViewObj.GetUIBackground().color = new Color32(
                r: 0, g: 0, b: 0, a: 1
            );
            // Stops tweens left on the transform and canvas group without completing them, so
            // earlier effects don't keep animating this text.
            _txtViewObj.GetRectTrans().DOKill(false);
            _txtViewObj.GetCanvasGroup().DOKill(false);
        }


        public override void Render(JObject parameters, JObject options)
        {
            // The properties used to resolve the text come from options.propsT when present,
            // otherwise from the scene.
            JObject propsT = options.ContainsKey("propsT") ? JSON.JObjectGet(options, "propsT") : _scene.GetPropsT();

            _textConfig = new GeTextConfig(_config);
            if ("scroll".Equals(_textConfig.overflow))
            {
                hasClickEvent = true;
                _txtViewObj.EnableScroll(true);
            }


            _txtViewObj.GetUIBackground().color = _textConfig.backgroundColor;
            CanvasGroup canvasGroup = _txtViewObj.GetCanvasGroup();

            RectTransform rectTransform;
            Text textUI;
            rectTransform = _txtViewObj.GetRectTrans();
            textUI = _txtViewObj.GetUIContent();
            canvasGroup.blocksRaycasts = hasClickEvent;

            parsedText = _textConfig.text;
            // Text that starts like /name(...) is passed through as it is; anything else is
            // prefixed with "$" before resolution.
            parsedText = Regex.IsMatch(parsedText, @"^/([a-zA-Z]+)\((.*)\)") ?
                            TypeString.Stringlize(parsedText, propsT, new JObject() {
                                ["needTranslate"] = true
                            })
                            : TypeString.Stringlize("$" + parsedText, propsT, new JObject() {
                                ["needTranslate"] = true
                            });

            parsedText = parsedText ?? "";
            if (!parsedText.Equals(_prevText))
            {
                _prevText = parsedText;
                textUI.text = parsedText;
            }

            // Load font
            Request.LoadFont(_textConfig.fontFamily, (font) => {

                textUI.fontSize = _textConfig.fontSize;
                textUI.alignment = TextAnchor.MiddleCenter;
                textUI.verticalOverflow = VerticalWrapMode.Overflow;

                textUI.color = _textConfig.color;
                textUI.font = font;
                textUI.alignment = _textConfig.align;
                textUI.fontStyle = _textConfig.fontStyle;
                _textConfig.width = _textConfig.width > 0 ? _textConfig.width : textUI.preferredWidth;

                textUI.lineSpacing = 1;
                textUI.rectTransform.sizeDelta = new Vector2(_textConfig.width + 1, GetHeight());
                // Forces a layout pass so lineCount and preferredHeight reflect the new width
                // before the height is recomputed and stored.
                Canvas.ForceUpdateCanvases();
                float height = GetHeight(true);
                int lineCnt = textUI.cachedTextGenerator.lineCount;
                float textHeight = textUI.preferredHeight;

                // fix position
                bool changePosition = !_textConfig.isWebPosition;
                // Spreads the overflow of the measured text over its lines. With a text height of
                // 80, a stored height of 67.8 and 3 lines, y moves by -4.07 + 6.1 ≈ +2.03 when
                // isWebPosition is true.
                float excessPerLine = (textHeight - _textConfig.height) / lineCnt;
                float diff = height - _textConfig.height;
                if (excessPerLine < 0) excessPerLine = 0;
                if (!changePosition) _textConfig.y = _textConfig.y - excessPerLine + (diff / 2f);

                Vector2 anchoredPosition = new Vector2(_textConfig.x, _textConfig.y);
                if (_textConfig.isWebPosition) {
                    anchoredPosition = CalcAnchoredPosition(
                        _textConfig.x + _textConfig.textOffsetX,
                        _textConfig.y + _textConfig.textOffsetY
                    );
                }

                rectTransform.sizeDelta = new Vector2(_textConfig.width + 1, _textConfig.height);
                rectTransform.anchoredPosition = anchoredPosition;

                textUI.rectTransform.sizeDelta = new Vector2(_textConfig.width + 1, height);

                textUI.rectTransform.anchoredPosition = Vector2.zero;
                textUI.lineSpacing = 0.92f;
                if ("scroll".Equals(_textConfig.overflow))
                {
                    textUI.rectTransform.sizeDelta = new Vector2(_textConfig.width + 1, textUI.preferredHeight);
                    // Scrolled content is as tall as its preferred height and shifted down by half
                    // its excess: a preferred height of 200 with a height of 80 gives y = -60.
                    textUI.rectTransform.anchoredPosition = new Vector2(0, -1f * (textUI.preferredHeight - height) / 2f);
                }

                if (!string.IsNullOrEmpty(_textConfig.textStrokeColor))
                {
                    ColorUtility.TryParseHtmlString(Utils.Color.ToHex(_textConfig.textStrokeColor), out Color strokeColor);
                    // The outline distance is a quarter of the stroke width; e.g. a width of 8
                    // gives 2.
                    _txtViewObj.SetOutline(strokeColor, _textConfig.textStrokeWidth / 4f);
                }
                else
                {
                    // Resets the outline so a reused view object doesn't keep an earlier stroke.
                    _txtViewObj.SetOutline(new Color(), 0);
                }

            });

            // These lines run right after LoadFont is called, not inside its callback.
            canvasGroup.alpha = _textConfig.alpha;
            rectTransform.rotation = Quaternion.identity;
            // Rotates clockwise by the configured angle: an angle of 30 gives z = 330.
            rectTransform.Rotate(new Vector3(0, 0, (360 - _textConfig.angle)));
            rectTransform.pivot = GetPivotFromAnchorConfig();

            _txtViewObj.SetVisible(_textConfig.visible);
        }

        public string GetPrevText()
        {
            return _prevText;
        }

        public Text GetText()
        {
            return _txtViewObj.GetUIContent();
        }

        public override void OnBindingCursorDownUp(CursorDownUpHandler handler)
        {
            OnCursorDown = e =>
            {
                var color = _textConfig.color;
                // Pressed text keeps its colour at 30% of the configured alpha; e.g. 1 becomes
                // 0.3.
                color.a *= 0.3f;
                SetColor(color);
            };
            OnCursorUp = e =>
            {
                SetColor(_textConfig.color);
            };
            handler.OnCursorDown += OnCursorDown;
            handler.OnCursorUp += OnCursorUp;
        }

        public void SetColor(Color color)
        {
            _txtViewObj.GetUIContent().color = color;
        }


        protected override void OnDestroyed()
        {
            // The container is destroyed only when there is no view object, and the warning is
            // logged in that case.
            if (_txtViewObj != null)
            {
                ViewObjectManager.Recycle(_txtViewObj);
                return;
            }

            if (container != null)
            {
                Object.Destroy(container);
            }
            Debug.LogWarning($"Cannot recycle view object");
        }
    }
}
