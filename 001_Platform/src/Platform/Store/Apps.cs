/*
 * Load maps each app from PlatformApp.Load to a row of uuid, the first language's name and the
 * cover joined under cdnBaseUrl. GetBuiltGameData finds one app by uuid and fetches its game.json
 * from the same CDN.
 */
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Render.Utils;

namespace Platform.Store {
  /// <summary>
  /// The user's platform apps as the My page lists them, and their game.json.
  /// </summary>
  public static class Apps {
    public static async Task<JArray> Load() {
      var cdnBaseUrl = (string)Main.config.GetValue("cdnBaseUrl");
      var apps = new JArray();
      foreach (var app in await PlatformApp.Load()) {
        apps.Add(new JObject {
          ["uuid"] = app["uuid"],
          ["name"] = JSON.Get(app, "platform_app_lang[0].name"),
          ["src"] = cdnBaseUrl + "/" + (string)JSON.Get(app, "platform_app_lang[0].cover")
        });
      }
      return apps;
    }

    public static async Task<JObject> GetBuiltGameData(string uuid) {
      // An already filled PlatformApp.List is reused; otherwise the list is loaded here.
      var app = (PlatformApp.List ?? await PlatformApp.Load()).FirstOrDefault(a => (string)a["uuid"] == uuid);
      return await PlatformApp.GetGameJson(Main.config.GetValue("cdnBaseUrl") + "/" + (string)app?["gameJsonPath"]);
    }
  }
}
