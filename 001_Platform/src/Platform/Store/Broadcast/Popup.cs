/*
 * Keeps one shared object of popup data keyed by name. Set stores an entry, records its key and
 * reassigns the same object to Payload, so listeners get the whole object plus args naming the
 * changed key.
 */
using System;
using Newtonsoft.Json.Linq;

namespace Platform.Store.Broadcast {
  public static class Popup {
    public static event EventHandler<JObject> Updated;
    public static string currentKey;
    public static JObject payload = new JObject();
    public static JObject Payload {
      get => payload;
      set { payload = value; Updated?.Invoke(payload, new JObject { ["key"] = currentKey } ); }
    }

    public static void Init() {
      // Prevent the code from repeatedly registering listeners
      if(Updated != null ) {
        foreach (var d in Updated.GetInvocationList()) {
          Updated -= (EventHandler<JObject>)d;
        }
      }
    }

    public static void Set(string key, JObject obj) {
      currentKey = key;
      payload[key] = obj;
      Payload = payload;
    }
  }
}
