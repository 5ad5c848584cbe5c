using System;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using UnityEngine;
using UnityEngine.Networking;
using Render;

namespace Platform {
  /// <summary>
  /// The launcher's web client: GraphQL posts, game.json, asset bundles and images. Each gives null
  /// (or skips the callback) when the request fails, and continues on the main thread.
  /// </summary>
  public static class Request {
    public static async Task<JObject> Post(string url, JObject body) {
      var json = body.ToString();
      var request = UnityWebRequest.Post(url, json);
      request.uploadHandler = new UploadHandlerRaw(Encoding.UTF8.GetBytes(json));
      request.SetRequestHeader("Content-Type", "application/json");
      request.SetRequestHeader("Accept", "application/json");
      var token = PlayerPrefs.GetString("token");
      if (!string.IsNullOrEmpty(token)) {
        request.SetRequestHeader("Authorization", "Bearer " + token);
      }
      return await Send(request) ? JObject.Parse(request.downloadHandler.text) : null;
    }

    public static async Task<JObject> GetJson(string url) {
      var request = UnityWebRequest.Get(url);
      return await Send(request) ? JObject.Parse(request.downloadHandler.text) : null;
    }

    public static async Task<AssetBundle> GetAssetBundle(string url, JObject opts) {
      var request = UnityWebRequestAssetBundle.GetAssetBundle(url,
        new CachedAssetBundle((string)opts["uuid"], Hash128.Parse((string)opts["hash"])), Convert.ToUInt32((string)opts["crc"]));
      return await Send(request) ? DownloadHandlerAssetBundle.GetContent(request) : null;
    }

    public static async void LoadSpriteCallback(string url, Action<Sprite> cb) {
      var request = UnityWebRequestTexture.GetTexture(url);
      if (!await Send(request)) return;
      var texture = DownloadHandlerTexture.GetContent(request);
      cb(Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f)));
    }

    // As Render's client: a code under 200 or over 400 is a failure, a 400 body is still read.
    private static async Task<bool> Send(UnityWebRequest request) {
      var op = request.SendWebRequest();
      while (!op.isDone) {
        await Task.Delay(33);
      }
      if (request.responseCode < 200 || request.responseCode > 400) {
        LogLog.Error(request.error + ", URL:" + request.url);
        return false;
      }
      return true;
    }
  }
}
