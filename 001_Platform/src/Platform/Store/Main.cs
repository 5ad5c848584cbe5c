using Newtonsoft.Json.Linq;

namespace Platform.Store {
  /// <summary>
  /// The launcher's environment and its config (apiGraphqlUrl, cdnBaseUrl), filled by Index.Init.
  /// </summary>
  public static class Main {
    public static string env;
    public static JObject config = new JObject();
  }
}
