/*
 * Holds the current page as a broadcast payload, and assigning Payload raises Updated with the new
 * object as sender for containers to read its "page" key. Init removes every listener. SetPage
 * sends a request for "My" or "PersonalCenter" to "Login" when Me.GetMe returns null.
 */
using System;
using Newtonsoft.Json.Linq;
using System.Threading.Tasks;
using Render.Utils;

namespace Platform.Store.Broadcast {
  public static class Page {
    public static event EventHandler Updated;
    public static JObject payload = new JObject {
      ["msg"] = ""
    };
    public static JObject Payload {
      get => payload;
      set { payload = value; Updated?.Invoke(payload, EventArgs.Empty); }
    }

    public static void Init() {
      // Prevent the code from repeatedly registering listeners
      if(Updated != null ) {
        foreach (var d in Updated.GetInvocationList()) {
          Updated -= (EventHandler)d;
        }
      }
    }

    public static async Task SetPage(string page) {
      switch(page) { 
        case "My":
        case "PersonalCenter":
          JObject me = (await Me.GetMe());
          page = me == null ? "Login" : page;
          break;
      }

      Payload = new JObject {
        ["page"] = page
      };
    }
  }
}
