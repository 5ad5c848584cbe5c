using System;
using UnityEngine;
using Render.Utils;
using Platform.Components;
using Json = Newtonsoft.Json.Linq;


namespace Platform.Containers.Category {
  /// <summary>
  /// Owns the category page. It is shown when a page broadcast names "Category".
  /// </summary>
  public class Category {
    private Canvas rootCanvas;

    public Category(Canvas canvas) {
      rootCanvas = canvas;
      rootCanvas.enabled = false;
      // The footer is wired once, so its buttons get one set of listeners.
      new RenderFooter("CategoryCanvas/Footer");

      // 監聽當前要 close 哪個 page
      Platform.Store.Broadcast.Page.Updated += (object payload, EventArgs args) => {
        var page = (string)JSON.Get((Json.JObject)payload, "page") ?? "";
        if (page != "Category") {
          rootCanvas.enabled = false;
          return;
        }

        Render();
      };
    }

    // 獨自定義的 render
    private void Render () {
      rootCanvas.enabled = true;
    }
  }
}
