/*
 * Drives the "My" screen. It listens for page broadcasts and shows its canvas only when the page
 * is "My". On each visit it refreshes the signed-in user and fills a scrolling list with one
 * prefab per app from Apps. The list is built once per user: isRendered skips rebuilding until the
 * email changes, though the canvas is still re-enabled each time. Tapping an item fetches that
 * app's built game data and starts it through PlatformScene, and the header button signs out and
 * hides the canvas.
 */
using System;
using Debug = UnityEngine.Debug;
using Render;
using UnityEngine;
using UnityEngine.UI;
using Newtonsoft.Json.Linq;
using Platform.Store;
using Platform.Store.Broadcast;
using Render.Utils;
using System.Threading.Tasks;

namespace Platform.Containers.My {

  public class My {
    // Root canvas
    private Canvas rootCanvas;

    // Is rendered.
    private bool isRendered; 

    // My Data
    private JObject me;

    // Store Data
    private JArray apps = new JArray();

    public My(Canvas canvas) {
      rootCanvas = canvas;

      // First disable canvas.
      rootCanvas.enabled = false;

      // Bind Event
      GameObject.Find("MyCanvas/Header/logout").GetComponent<Button>().onClick.AddListener(SignOut);

      Page.Updated += async (object payload, EventArgs args) => {
        if((string)JSON.Get((JObject)payload, "page") != "My") { rootCanvas.enabled = false; }
        else {
          // The previous email is captured before refetching so that a change of account clears
          // isRendered and forces a rebuild. On the first visit me is null, so the empty string is
          // compared and the list is built.
          string email = (string)me?.GetValue("email") ?? "";
          me = await Me.GetMe();
          if(!email.Equals((string)me.GetValue("email"))) { isRendered = false; }

          await this.Render();
        }
      };
    }

    public async void SignOut() {
      await Me.SignOut();
      rootCanvas.enabled = false;
    }

    public async void Play(string uuid) {
      LogLog.Debug($"Play {uuid}");
      string cdnBaseUrl = (string)Platform.Store.Main.config.GetValue ("cdnBaseUrl");

      JObject PlatformAppJson = await Apps.GetBuiltGameData(uuid);
      JObject defaultBuiltGameParam = new JObject {
        ["cdnBaseUrl"] = cdnBaseUrl
      };

      PlatformScene.Play(defaultBuiltGameParam, PlatformAppJson, null);
    }

    private async Task Render () {
      rootCanvas.enabled = true;

      if(isRendered) {
        return;
      }

      isRendered = !isRendered;

      if(me != null) {
        GameObject.Find("MyCanvas/Header/displayName").GetComponent<Text>().text = (string)me["email"];
      }

      GameObject Content = GameObject.Find("MyCanvas/Body/tbody/Viewport/Content");
      Transform SpawnPoint = rootCanvas.transform.Find("Body/tbody/Viewport/Content/SpawnPoint");

      // Clear old data
      for(int i = SpawnPoint.childCount - 1; i >= 0; i--) {
        Transform t = SpawnPoint.GetChild(i);
        t.SetParent(null);
        UnityEngine.Object.DestroyImmediate(t.gameObject);
      }

      // Load Apps
      apps = await Apps.Load();
      // Content height grows by 100 units per app to match the row spacing below, so three apps
      // give a 300-high scroll area.
      Content.GetComponent<RectTransform>().sizeDelta = new Vector2(0, apps.Count * 100);

      // Render Item list
      for(int i = 0; i < apps.Count; i++) {
        string uuid = (string)JSON.Get(apps, $"[{i}].uuid");
        string name = (string)JSON.Get(apps, $"[{i}].name");
        string src = (string)JSON.Get(apps, $"[{i}].src");

        float posy = i * 100;

        // Create Prefabs
        GameObject SpawnedItem = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/Item")) as GameObject;
        SpawnedItem.transform.SetPositionAndRotation(new Vector2(SpawnedItem.transform.position.x, -posy), SpawnedItem.transform.rotation);
        // With worldPositionStays false, the position set just before becomes the local offset
        // under SpawnPoint. Item 2 therefore sits 200 units below the first.
        SpawnedItem.transform.SetParent(SpawnPoint, false);

        // Setting Text
        SpawnedItem.transform.Find("Text").GetComponent<Text>().text = name;

        // Load From Url
        Request.LoadSpriteCallback(src, (Sprite sprite) => {
          SpawnedItem.transform.Find("Image").GetComponent<Image>().sprite = sprite;
        });

        SpawnedItem.GetComponent<Button>().onClick.AddListener(() => {
          Play(uuid);
        });
      }

      // Setting Footer
      new Components.RenderFooter("MyCanvas/Footer");
    }
  }
}
