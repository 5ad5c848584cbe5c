/*
 * Shows and hides a popup canvas driven by the shared popup broadcast store under the key
 * "Message". The constructor wires an optional confirm button that publishes a hide action, and it
 * subscribes to popup updates. Each update whose key matches reads the action stored under that
 * key: show writes the first error message into the text and enables the canvas, and hide disables
 * it.
 */
using UnityEngine;
using Render.Utils;
using Json = Newtonsoft.Json.Linq;
using Platform.Store;


namespace Platform.Components.Popups {
  public class Message {
    private Canvas rootCanvas;
    private readonly string _key = "Message";
    private readonly string rootPath = "PopupMessageCanvas";

    public Message(Canvas canvas) {
      rootCanvas = canvas;



      UnityEngine.GameObject MessageConfirmButton = UnityEngine.GameObject.Find($"{rootPath}/ConfirmButton");

      if (MessageConfirmButton != null) {
          MessageConfirmButton.GetComponent<UnityEngine.UI.Button>().onClick.AddListener(() => {
            Platform.Store.Broadcast.Popup.Set(_key, new Json.JObject {
              { "action", "hide" },
            });
          });
      }

      Platform.Store.Broadcast.Popup.Updated += (object sender, Json.JObject args) => {
        // Updates carrying any other key, or no key, stop here.
        if (((string)JSON.Get(args, "key") ?? "") != _key) {
          return;
        }

        var action = (string)JSON.Get((Json.JObject)sender, $"{_key}.action") ?? "";
        var payload = (Json.JObject)JSON.Get((Json.JObject)sender, $"{_key}.payload") ?? new Json.JObject();

        if (action == "show") {
          // 渲染 Popup Message
          Render(payload);
        } else if (action == "hide") {
          // 關閉 Popup Message
          rootCanvas.enabled = false;
        }
      };
    }
    
    // 獨自定義的 render
    private void Render (Json.JObject payload) {
      // Only the first entry of the errors array is shown; any later errors are ignored.
      var message = (string)JSON.Get(payload, "errors[0].message");
      UnityEngine.GameObject MessageText = UnityEngine.GameObject.Find($"{rootPath}/Text");

      if (MessageText != null) {
        MessageText.GetComponent<UnityEngine.UI.Text>().text = message;
      }
      rootCanvas.enabled = true;
    }
  }
}
