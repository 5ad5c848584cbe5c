/*
 * Shows the login canvas only while the broadcast page is "Login". When its button is clicked, it
 * reads the username and password fields and passes them to the Me store's sign-in.
 */
using System;
using UnityEngine;
using Render;
using Render.Utils;
using Platform.Store;
using Json = Newtonsoft.Json.Linq;


namespace Platform.Containers.Login {
  public class Login {
    private Canvas rootCanvas;

    public Login(Canvas canvas) {
      rootCanvas = canvas;
      rootCanvas.enabled = false;

      // The button is looked up once, in the constructor, so LoginCanvas/Button must already exist
      // in the scene or this line throws.
      UnityEngine.GameObject.Find("LoginCanvas/Button").GetComponent<UnityEngine.UI.Button>().onClick.AddListener(SignIn);

      // 監聽當前要 close 哪個 page
      Platform.Store.Broadcast.Page.Updated += (object payload, EventArgs args) => {
        var page = (string)JSON.Get((Json.JObject)payload, "page") ?? "";
        // Any other page hides this canvas, including a missing page, which is read as empty.
        if (page != "Login") {
          rootCanvas.enabled = false;
          return;
        }

        Render();
      };
    }

    public async void SignIn () {
      LogLog.Debug("SignIn...");
      var email = UnityEngine.GameObject.Find("LoginCanvas/Username").GetComponent<UnityEngine.UI.InputField>().text ?? "";
      var password = UnityEngine.GameObject.Find("LoginCanvas/Password").GetComponent<UnityEngine.UI.InputField>().text ?? "";
      email = String.IsNullOrEmpty(email) ? "" : email;
      password = String.IsNullOrEmpty(password) ? "" : password;
      await Platform.Store.Me.SignIn(email, password);
    }

    // 獨自定義的 render
    private void Render () {
      rootCanvas.enabled = true;
    }
  }
}
