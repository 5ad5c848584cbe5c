/*
 * Opens a link taken from the job JSON with Application.OpenURL. OnSetConfig parses the openURL
 * field and a translation array. Execute passes the URL through I18n and opens it unless the
 * result is null or empty.
 */
using Newtonsoft.Json.Linq;
using Render.Components;
using Render.Models;
using Render.Utils;
using UnityEngine;

namespace Render.Scenes.Jobs.WebviewJob
{
    public class GeWebviewJob : GeJob
    {
        private GeWebviewJobConfig _webviewConfig;

        protected override void OnSetConfig(JObject jsonConfig)
        {
            // The base call runs first so that jsonConfig is set before the webview fields are
            // read.
            base.OnSetConfig(jsonConfig);
            _webviewConfig = new GeWebviewJobConfig(jsonConfig);
        }

        public override void Execute(GeScene scene)
        {
            var url = _webviewConfig.openURL;
            url = I18n.Trans("openURL", _webviewConfig.t, url);

            // The emptiness check applies to the translated result, not to the raw openURL.
            if (string.IsNullOrEmpty(url))
                return;

            Application.OpenURL(url);
        }

        public struct GeWebviewJobConfig
        {
            public string openURL;

            public JArray t; // 翻译

            public GeWebviewJobConfig(JObject jsonConfig)
            {
                openURL = (string) jsonConfig.GetValue("openURL");
                t = JSON.JArrayGet(jsonConfig, "t");
            }
        }
    }
}
