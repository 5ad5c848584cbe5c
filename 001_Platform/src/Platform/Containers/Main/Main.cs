/*
 * Builds the main store list page each time the broadcast page becomes "Main": it fetches the
 * current user, enables the canvas and renders. The header shows the user's email on every
 * opening. The item list, loaded from the store service and spawned from the Item prefab, is built
 * only on the first render. Each item's download button is enabled when its asset-bundle URL
 * arrives. Play either loads the game online from its game.json or plays a downloaded asset bundle
 * through PlatformScene. A local done flag keeps the online and top-item clicks inert until the
 * whole list is built.
 */
using System;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.Events;
using Render;
using Render.Utils;
using Platform.Components;
using PlatformStore = Platform.Store.Store;
using Json = Newtonsoft.Json.Linq;


namespace Platform.Containers.Main {
  public class Main {
    private Canvas rootCanvas;

    // 運行過一次 Render 完就為 true
    private bool isRendered = false;

    /// <summary>
    /// Refreshed from the Me store on each opening; Render reads its email for the header.
    /// </summary>
    private Json.JObject me;

    private Json.JArray stores = new Json.JArray();
    
    public Main(Canvas canvas) {
      rootCanvas = canvas;
      rootCanvas.enabled = false;

      UnityEngine.GameObject.Find("MainCanvas/Header/logout").GetComponent<UnityEngine.UI.Button>().onClick.AddListener(SignOut);

      // 監聽當前要 close 哪個 page
      Platform.Store.Broadcast.Page.Updated += async (object payload, EventArgs args) => {
        // Any other page hides the canvas and skips the user fetch.
        var page = (string)JSON.Get((Json.JObject)payload, "page") ?? "";
        if (page != "Main") {
          rootCanvas.enabled = false;
          return;
        }

        // 開啟才要 refresh
        me = await Platform.Store.Me.GetMe();
        await Render();
      };
    }

    public async void SignOut () {
      await Platform.Store.Me.SignOut();
    }

    /// <summary>
    /// type selects both the game_pack entry and the abUrlObj entry. With no abUrlObj the game is
    /// loaded online from game.json; otherwise the asset bundle at that type's url is fetched with
    /// its crc and hash.
    /// </summary>
    public async Task Play(Json.JObject store, string type = "", Json.JObject abUrlObj = null) {      
      var cdnBaseUrl = (string)Platform.Store.Main.config.GetValue("cdnBaseUrl");
      var uuid = (string)JSON.Get(store, "uuid");

      // Example: base X, uuid abc and type official_app give X/store/abc/official_app/web, which
      // is passed to the scene as its cdnBaseUrl.
      var renderCdnBaseUrl = $"{cdnBaseUrl}/store/{uuid}/{type}/web";
      LogLog.Debug($"Play Store {uuid} {type}");

      UnityEngine.AssetBundle bundle = null;
      Json.JObject gameData = null;

      // 本機端沒有 ab 檔案 則改線上玩
      if (abUrlObj == null) {
        var gamepackWeb = (string)JSON.Get(store, $"game_pack.{type}.web") ?? "";
        var gameJsonPath = $"{cdnBaseUrl}/{gamepackWeb}/game.json";
        LogLog.Debug($"no current store {type} assetbundle file, will execute online play gameJsonPath={gameJsonPath}");

        gameData = await PlatformStore.GetGameJson(gameJsonPath);

      // 如果有 ab 檔案 則下載下來
      } else {
        var crc = (string)JSON.Get(abUrlObj, $"{type}.crc");
        var hash = (string)JSON.Get(abUrlObj, $"{type}.hash");
        bundle = await Request.GetAssetBundle(
          (string)JSON.Get(abUrlObj, $"{type}.url"),
          new Json.JObject {
            { "crc", crc },
            { "hash", hash },
            { "uuid", uuid }
          });
      }

      // Each path sets only one of gameData and bundle, and the other stays null here.
      PlatformScene.Play(new Json.JObject {
          {"cdnBaseUrl", renderCdnBaseUrl}
      }, gameData, bundle);
    }

    // 獨自定義的 render
    private async Task Render () {
      var cdnBaseUrl = (string)Platform.Store.Main.config.GetValue("cdnBaseUrl");
      // One row is reserved above the store items for the fixed top item; it shifts every item's y
      // and adds to the content height.
      var topCount = 1;// 頂端塞上 "末日少女 - 珍娜的生存日記"
      // The click lambdas below capture this flag. It becomes true only after the list and footer
      // are built, so clicks made before then do nothing.
      var done = false;

      rootCanvas.enabled = true;

      // The header follows the user fetched for this opening, before the once-only list below.
      if (me != null) {
        UnityEngine.GameObject.Find("MainCanvas/Header/displayName").GetComponent<UnityEngine.UI.Text>().text = (string)me["email"];
      }

      // 只運行一次
      if (isRendered) {
        return;
      }
      // The flag is set before the awaits below, so a second opening during loading returns early
      // instead of building the list twice.
      isRendered = !isRendered;
      
      // 刷新子項目
      UnityEngine.GameObject Content = UnityEngine.GameObject.Find("MainCanvas/Body/tbody/Viewport/Content");
      UnityEngine.Transform SpawnTrans = rootCanvas.transform.Find("Body/tbody/Viewport/Content/SpawnPoint");
      // Children are removed back to front so that the indices stay valid. Detaching each child
      // first drops it from childCount at once.
      for (int i = SpawnTrans.childCount - 1; i >= 0; i--) {
        UnityEngine.Transform go = SpawnTrans.GetChild(i);
        go.SetParent(null);
        UnityEngine.Object.DestroyImmediate(go.gameObject);
      }

      // 把 store 資料弄出來
      stores = await Platform.Store.Store.Load();
      // Height is rows times 100; with 3 stores plus the top row, the content is 400 tall.
      Content.GetComponent<UnityEngine.RectTransform>().sizeDelta = new UnityEngine.Vector2(0, (stores.Count + topCount ) * 100);


      
      // 先渲染頂端塞上 "末日少女 - 珍娜的生存日記"
      SetupTopProductItem("末日少女 - 珍娜的生存日記", SpawnTrans, 
        null,
        () => {
          if (done) {
            PlatformScene.RunTheLastGirl();
          }
        }
      );
     
      // 單一渲染每一個項目
      for (var i = 0; i < stores.Count; i++) {
        // prodInfo is declared inside the loop, so each click lambda captures its own item rather
        // than the last one.
        var prodInfo = new ProductInfo(stores, i, cdnBaseUrl);
        // 設置同步按鈕
        SetupProductItem(i, prodInfo, topCount, SpawnTrans, 
          () => {
            if (done) {
              _ = Play(prodInfo.store, prodInfo.type);
            }
          }
        );
      }



      new RenderFooter("MainCanvas/Footer");

      done = true;
    }

    /// <summary>
    /// Spawns the fixed top item at y 0. A null callback leaves its button disabled, so for this
    /// item only the download button is active.
    /// </summary>
    private void SetupTopProductItem (
      string title,
      UnityEngine.Transform spawnTrans, 
      Action onClickOnline = null,
      Action onClickDownload = null) {

      UnityEngine.GameObject topSpawnedItem = UnityEngine.Object.Instantiate(
        UnityEngine.Resources.Load("Prefabs/Item")) as UnityEngine.GameObject;
      topSpawnedItem.transform.SetPositionAndRotation(new UnityEngine.Vector2(topSpawnedItem.transform.position.x, 0), topSpawnedItem.transform.rotation);
      topSpawnedItem.transform.SetParent(spawnTrans, false);

      topSpawnedItem.transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = title;

      // 設置 logo
      Request.LoadSpriteCallback(
        "https://cdn.gamestore.example/logo.png",
        (UnityEngine.Sprite sprite) => {
          topSpawnedItem.transform.Find("Image").GetComponent<UnityEngine.UI.Image>().sprite = sprite;
        });

      // 設置線上直接遊玩按鈕
      var onlineBtn = topSpawnedItem.transform.Find("OnlinePlayButton").GetComponent<UnityEngine.UI.Button>();
      if (onClickOnline == null) {
        onlineBtn.interactable = false;
      } else {
        onlineBtn.interactable = true;
        onlineBtn.onClick.AddListener(onClickOnline.Invoke);
      }

      // 設置下載遊玩按鈕
      var downloadBtn = topSpawnedItem.transform.Find("DownloadPlayButton").GetComponent<UnityEngine.UI.Button>();
      if (onClickDownload == null) {
        downloadBtn.interactable = false;
      } else {
        downloadBtn.interactable = true;
        downloadBtn.onClick.AddListener(onClickDownload.Invoke);
      }
    }

    /// <summary>
    /// 融合商品項目的結構
    /// </summary>
    private UnityEngine.GameObject SetupProductItem (int index, ProductInfo prodInfo, int topCount, UnityEngine.Transform spawnTrans, Action onClickOnline = null) {      
      // 依序往下排列
      var y = (index + topCount) * 100;

      UnityEngine.GameObject SpawnedItem = UnityEngine.Object.Instantiate(
        UnityEngine.Resources.Load("Prefabs/Item")) 
        as UnityEngine.GameObject;
      // Each row sits 100 units lower: index 2 with one top row gives y = 300, so the item is
      // placed at -300.
      SpawnedItem.transform.SetPositionAndRotation(new UnityEngine.Vector2(SpawnedItem.transform.position.x, - y), SpawnedItem.transform.rotation);
      // Passing false keeps the position set above as a local position under the spawn point.
      SpawnedItem.transform.SetParent(spawnTrans, false);

      // 設置標題
      SpawnedItem.transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = prodInfo.name;
      
      // 設置封圖
      Request.LoadSpriteCallback(
        prodInfo.cover,
        (UnityEngine.Sprite sprite) => {
          SpawnedItem.transform.Find("Image").GetComponent<UnityEngine.UI.Image>().sprite = sprite;
        });
      
      // 設置線上直接遊玩按鈕
      var onlineBtn = SpawnedItem.transform.Find("OnlinePlayButton").GetComponent<UnityEngine.UI.Button>();
      SetupOnlineBtn(onlineBtn, onClickOnline);

      // 設置下載遊玩按鈕
      var downloadBtn = SpawnedItem.transform.Find("DownloadPlayButton").GetComponent<UnityEngine.UI.Button>();
      SetupDownloadBtn(downloadBtn, prodInfo);
        
      return SpawnedItem;
    }

    /// <summary>
    /// The button is enabled only after the callback returns an abUrlObj holding a url for this
    /// item's type. That same abUrlObj is then handed to Play so that it downloads the bundle.
    /// </summary>
    private void SetupDownloadBtn(UnityEngine.UI.Button btn, ProductInfo prodInfo) {
      // 載入當前這個 store 對應的 ab 平台
      Platform.Store.Store.GetAbUrlCallback(
        prodInfo.id,
        null, 
        (Json.JObject abUrlObj) => {
          var type = prodInfo.type;
          var url = (string)JSON.Get(abUrlObj, $"{type}.url");
          btn.interactable = url != null;

          if (url != null) {
            btn.onClick.AddListener(
              delegate {
                // 可以下載遊玩，即點擊下載的 downloadBtn 直接進行遊戲
                _ = Play(prodInfo.store, prodInfo.type, abUrlObj);
              });
          }
        });
    }

    private void SetupOnlineBtn (UnityEngine.UI.Button btn, Action onClick) {
      btn.interactable = onClick != null;
      if (onClick != null) {
        btn.onClick.AddListener(onClick.Invoke);
      }
    }

    private struct ProductInfo {
      // 該商店的類型是什麼
      public string type;
      // 該商店的詳細物件資料
      public Json.JObject store;
      // 該商店的 id
      public int id;
      // 該商店的 uuid
      public string uuid;
      // 該商店的名稱
      public string name;
      // 該商店的封圖
      public string cover;
      // 下載此 store 其中的執行檔案 gameJson
      public string gameJsonPath;

      /// <summary>
      /// Reads one store entry by index, with type fixed to official_app, which also picks the
      /// game_pack path. Example: a cover path img/a.png with base X gives X/img/a.png.
      /// </summary>
      public ProductInfo(Json.JArray stores, int index, string cdnBaseUrl) {
        type = "official_app";
        store = (Json.JObject)JSON.Get(stores, $"[{index}]");
        id = JSON.Get(stores, $"[{index}]" + ".id").ToObject<int>();
        uuid = (string)JSON.Get(stores, $"[{index}]" + ".uuid");
        name = (string)JSON.Get(stores, $"[{index}]" + ".store_info[0].name");
        cover = cdnBaseUrl + "/" + (string)JSON.Get(stores, $"[{index}]" + ".store_info[0].data.cover");
        gameJsonPath = cdnBaseUrl + "/" + (string)JSON.Get(stores, $"[{index}]" + $".game_pack.{type}.web") + "/game.json";
      }
    }
  }
}
