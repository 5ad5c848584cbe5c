using System;
using UnityEngine;
using Newtonsoft.Json.Linq;
using Render.Utils;
using Platform.Store.Broadcast;

namespace Platform.Containers.PersonalCenter {
  /// <summary>
  /// Screen that is shown only while the broadcast page is "PersonalCenter".
  /// </summary>
  public class PersonalCenter {
    // Root canvas
    private Canvas rootCanvas;

    public PersonalCenter(Canvas canvas) {
      rootCanvas = canvas;

      // First disable canvas.
      rootCanvas.enabled = false;

      // Setting Footer, once, so its buttons get one set of listeners.
      new Components.RenderFooter("PersonalCenterCanvas/Footer");

      // The handler is never unsubscribed here, so it stays tied to this instance until Page.Init
      // clears all handlers.
      Page.Updated += (object payload, EventArgs args) => {
        if((string)JSON.Get((JObject)payload, "page") != "PersonalCenter") { rootCanvas.enabled = false; }
        else {
          this.Render();
        }
      };
    }
    private void Render() {
      rootCanvas.enabled = true;
    }
  }
}
