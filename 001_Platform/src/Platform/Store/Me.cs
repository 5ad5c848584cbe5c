using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using UnityEngine;
using Render.Utils;

namespace Platform.Store {
  /// <summary>
  /// The signed-in user, kept in PlayerPrefs "user" and "token" as the game player reads them.
  /// </summary>
  public static class Me {
    public static Task<JObject> GetMe() {
      var user = PlayerPrefs.GetString("user");
      return Task.FromResult(string.IsNullOrEmpty(user) ? null : JObject.Parse(user));
    }

    /// <summary>
    /// On success shows the Main page; otherwise the Message popup shows the server's first error.
    /// </summary>
    public static async Task SignIn(string email, string password) {
      JObject res = await Request.Post((string)Main.config.GetValue("apiGraphqlUrl"), new JObject {
        ["query"] = @"mutation($email: String!, $password: String!, $lang: String) {
                        firebaseLogin(email: $email, password: $password, lang: $lang) {
                          uuid, token, email, email_verified
                        }
                      }",
        ["variables"] = new JObject { ["email"] = email, ["password"] = password }
      });
      var user = JSON.Get(res ?? new JObject(), "data.firebaseLogin") as JObject;
      if (user == null) {
        Broadcast.Popup.Set("Message", new JObject { ["action"] = "show", ["payload"] = res ?? new JObject() });
        return;
      }
      PlayerPrefs.SetString("token", (string)user["token"]);
      PlayerPrefs.SetString("user", user.ToString());
      await Broadcast.Page.SetPage("Main");
    }

    public static async Task SignOut() {
      PlayerPrefs.SetString("token", "");
      PlayerPrefs.SetString("user", "");
      await Broadcast.Page.SetPage("Login");
    }
  }
}
