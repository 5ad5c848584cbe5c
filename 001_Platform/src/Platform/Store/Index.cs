using Newtonsoft.Json.Linq;

namespace Platform.Store {
  public static class Index {
    /// <summary>
    /// Fills Main.config for Main.env and clears the page and popup handlers before the screens
    /// subscribe again.
    /// </summary>
    public static void Init() {
      var host = Main.env == "prod" ? "gamestore.example" : $"{Main.env}.gamestore.example";
      Main.config = new JObject {
        ["apiGraphqlUrl"] = $"https://api.{host}/graphql",
        ["cdnBaseUrl"] = $"https://cdn.{host}"
      };
      Broadcast.Page.Init();
      Broadcast.Popup.Init();
    }
  }
}
