using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Render.Utils;
using UnityEngine;
using UnityEngine.Networking;

namespace Render
{
    /// <summary>
    /// Asset loader of the elements. With useBundle an asset is read from assetBundle, where it sits
    /// beside "Assets/AssetBundleResources/game.json"; otherwise it is downloaded from resourceBaseUrl
    /// joined with its url (an absolute url is kept). Callbacks run on the main thread; a failed load
    /// is logged and its callback is not called.
    /// </summary>
    public static class Request
    {
        public static string resourceBaseUrl;
        public static bool useBundle;
        public static AssetBundle assetBundle;

        public static async void LoadSpriteCallback(string url, Action<Sprite> callback)
        {
            Sprite sprite = await LoadSpriteAsync(url);
            if (sprite != null)
            {
                callback(sprite);
            }
        }

        public static async Task<Sprite> LoadSpriteAsync(string url)
        {
            Texture2D texture = useBundle
                ? LoadFromBundle<Texture2D>(url)
                : await Download(UnityWebRequestTexture.GetTexture(GetUrl(url)), DownloadHandlerTexture.GetContent);
            if (texture == null)
            {
                return null;
            }
            return Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
        }

        public static async void LoadAudioCallback(string url, Action<AudioClip> callback)
        {
            AudioClip clip = await LoadAudioAsync(url);
            if (clip != null)
            {
                callback(clip);
            }
        }

        public static async Task<AudioClip> LoadAudioAsync(string url)
        {
            if (useBundle)
            {
                return LoadFromBundle<AudioClip>(url);
            }
            AudioType type = url.EndsWith(".wav") ? AudioType.WAV : url.EndsWith(".ogg") ? AudioType.OGGVORBIS : AudioType.MPEG;
            return await Download(UnityWebRequestMultimedia.GetAudioClip(GetUrl(url), type), DownloadHandlerAudioClip.GetContent);
        }

        /// <summary>
        /// config: {"frameWidth": px, "frameHeight": px}; a missing or 0 size is the whole sheet's.
        /// Frames are cut left to right, then top to bottom (texture rects count from the bottom).
        /// </summary>
        public static void LoadAnimationSpritesheetCallback(string url, JObject config, Action<List<Sprite>> callback)
        {
            LoadSpriteCallback(url, (Sprite sheet) =>
            {
                Texture2D texture = sheet.texture;
                float w = JSON.FloatGet(config, "frameWidth") > 0 ? JSON.FloatGet(config, "frameWidth") : texture.width;
                float h = JSON.FloatGet(config, "frameHeight") > 0 ? JSON.FloatGet(config, "frameHeight") : texture.height;
                List<Sprite> frames = new List<Sprite>();
                for (float y = texture.height - h; y >= 0; y -= h)
                {
                    for (float x = 0; x + w <= texture.width; x += w)
                    {
                        frames.Add(Sprite.Create(texture, new Rect(x, y, w, h), new Vector2(0.5f, 0.5f)));
                    }
                }
                callback(frames);
            });
        }

        public static void LoadFont(string fontName, Action<Font> callback)
        {
            callback(Resources.Load<Font>(fontName));
        }

        public static Sprite GetEmptySprite()
        {
            return Sprite.Create(Texture2D.whiteTexture, new Rect(0, 0, Texture2D.whiteTexture.width, Texture2D.whiteTexture.height), new Vector2(0.5f, 0.5f));
        }

        private static string GetUrl(string url)
        {
            return url.Contains("://") ? url : resourceBaseUrl.TrimEnd('/') + "/" + url.TrimStart('/');
        }

        private static T LoadFromBundle<T>(string url) where T : UnityEngine.Object
        {
            T asset = assetBundle.LoadAsset<T>("Assets/AssetBundleResources/" + url);
            if (asset == null)
            {
                LogLog.Error("missing in the bundle: " + url);
            }
            return asset;
        }

        private static async Task<T> Download<T>(UnityWebRequest request, Func<UnityWebRequest, T> content) where T : class
        {
            UnityWebRequestAsyncOperation asyncOp = request.SendWebRequest();
            // Polled like Apis.Request; the awaits resume on the main thread.
            while (!asyncOp.isDone)
            {
                await Task.Delay(10);
            }
            if (request.isNetworkError || request.isHttpError)
            {
                LogLog.Error(request.error + ", URL:" + request.url);
                return null;
            }
            return content(request);
        }
    }
}
