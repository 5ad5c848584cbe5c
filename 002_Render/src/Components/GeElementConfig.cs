/*
 * Flattens a component's JSON config into the position, texture, text and style values that the
 * renderers read. Every field is first set to a default, then overwritten by the top-level keys
 * and, if a style object exists, by its keys. A null config or a missing style returns early,
 * leaving the defaults for whatever remains.
 */
using UnityEngine;
using Render.Utils;
using Newtonsoft.Json.Linq;

namespace Render.Components
{
    /// <summary>
    /// Component's underlaying data structure
    /// </summary>
    public struct GeElementConfig
    {
        public string id;

        public float x;

        public float y;

        public string textureSource;

        public string text;

        public float alpha;

        public float angle;

        public float width;

        public float height;

        public bool visible;

        public string backgroundColor;

        public string fontSize;

        public string color;

        public string align;

        public GeElementConfig(JObject config)
        {
            // Read through ?. so a null config yields a null id instead of throwing.
            id = (string)config?["_cid"];
            x = 0;
            y = 0;
            textureSource = "";
            text = "";
            alpha = 1.0f;
            angle = 0f;
            width = 0;
            height = 0;
            visible = true;
            backgroundColor = "";
            fontSize = "16px";
            color = "#000";
            align = "left";

            if (config == null)
            {
                return;
            }
            // TryParse writes 0 when the text doesn't parse, so a bad x or y places the element at
            // 0.
            float.TryParse((string)JSON.Get(config, "x"), out x);
            float.TryParse((string)JSON.Get(config, "y"), out y);
            if (config.ContainsKey("texture"))
            {
                textureSource = (string)JSON.Get(config, "texture");
            }
            if (config.ContainsKey("text"))
            {
                text = (string)config["text"];
            }

            // Style
            JObject style = (JObject)config.GetValue("style");
            if (style == null)
            {
                return;
            }
            // alpha is only touched when the key exists, but a value that is present and doesn't
            // parse becomes 0, not 1.
            if (style.ContainsKey("alpha"))
            {
                float.TryParse((string)JSON.Get(style, "alpha"), out alpha);
            }
            if (style.ContainsKey("angle"))
            {
                float.TryParse((string)JSON.Get(style, "angle"), out angle);
            }
            if (style.ContainsKey("visible"))
            {
                visible = (bool)JSON.Get(style, "visible");
            }
            // Parsed without a key check, so a missing or bad size becomes 0, which the renderers
            // treat as a cue to take the size from the sprite or the app options.
            float.TryParse((string)JSON.Get(style, "width"), out width);
            float.TryParse((string)JSON.Get(style, "height"), out height);
            // Like align, these fields keep the defaults set above when the key is absent.
            backgroundColor = (string)style["backgroundColor"] ?? backgroundColor;
            fontSize = (string)style["fontSize"] ?? fontSize;
            color = (string)style["color"] ?? color;
            // Simple: left, center, center, justified, flex-start, flex-end, start, end, match-parent, unset
            if (style.ContainsKey("textAlign"))
            {
                // Copied as given, without checking against the listed values.
                align = (string)style["textAlign"]; 
            }
        }
    }
}
