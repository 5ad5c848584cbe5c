/*
 * Fetches platform apps from the GraphQL endpoint named by the apiGraphqlUrl config entry and
 * keeps the last result in List, whose setter raises Updated with the list as sender. Load posts
 * one findPlatformApp query and publishes deep copies of the returned entries. GetAbUrl asks for
 * asset-bundle data for one app uuid and an OS, hands the first entry to an optional callback and
 * returns it. GetGameJson forwards a path to Request.GetJson unchanged.
 */
using System;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Render.Utils;

namespace Platform.Store {
  public static class PlatformApp {
    public static event EventHandler Updated;
    public static JArray list;

    /// <summary>
    /// Setter and Getter for Platform App Data - List
    /// </summary>
    public static JArray List {
      get => list;
      set { list = value; Updated?.Invoke(list, EventArgs.Empty); }
    }

    /// <summary>
    /// Get platform app list from server
    /// </summary>
    public static async Task<JArray> Load() {
      // The URL is read from Main.config on every call, so a changed config value applies to the
      // next request.
      string url = (string)Main.config.GetValue ("apiGraphqlUrl");

      JObject query = new JObject {
        ["query"] =
          @"query (
                              $uuid: [UUID]
                              $platform_id: UInt!
                              $search_type: String
                              $status: String
                              $tag_id: [UInt]
                              $type: [String!]
                              $q: PaginationInput
                            ) {
                              findPlatformApp(
                                uuid: $uuid
                                platform_id: $platform_id
                                search_type: $search_type 
                                status: $status 
                                tag_id: $tag_id
                                type: $type
                                q: $q
                              ) {
                                list {
                                  id
                                  uuid
                                  platform_id
                                  app_id
                                  user_id
                                  default_lang
                                  type
                                  meta
                                  gameJsonPath
                                  created_at
                                  updated_at

                                  platform_app_lang {
                                    id
                                    uuid
                                    platform_app_id
                                    language
                                    name
                                    brief
                                    introduction
                                    cover
                                    screenshots
                                    labels
                                    created_at
                                    updated_at
                                  }

                                  user {
                                    uuid profile metadata social
                                  }

                                  tags {
                                    id
                                    name
                                    scope
                                    scope_id
                                    category
                                    created_at
                                    updated_at
                                  }
                                }
                                totalCount
                                pageInfo {
                                  offset,
                                  page,
                                  pageSize,
                                  start,
                                  limit,
                                  orderField,

                                  count,
                                  hasNextPage,
                                  hasPreviousPage
                                }
                              }
                            }"
      };

      // Only platform_id is sent, fixed at 1. Every other declared variable is nullable in the
      // query and is left out.
      query ["variables"] = new JObject {
        ["platform_id"] = 1
      };

      // A null response becomes an empty object and a null list becomes an empty array, so Load
      // then publishes and returns an empty list.
      JObject res = (await Request.Post (url, query) ?? new JObject());
      JArray list = (JArray)JSON.Get (res, "data.findPlatformApp.list") ?? new JArray();
      JArray rlist = new JArray();

      // Copy
      for (int i = 0; i < list.Count; i++) {
        // Each entry is deep-cloned so the published list shares no tokens with the response
        // object. Every entry must be a JSON object or the cast throws.
        JObject currentData = (JObject)list[i].DeepClone();
        rlist.Add(currentData);
      }

      // Assigning through the property raises Updated before the method returns, so listeners see
      // the new list before the awaiting caller does.
      List = rlist;
      return List;
    }

    /// <summary>
    /// Getting the asset bundle URL of an app
    /// </summary>
    public static async Task<JObject> GetAbUrl(string uuid, string os = null, Action<JObject> callback = null) {
      string url = (string)Main.config.GetValue ("apiGraphqlUrl");

      JObject query = new JObject {
        ["query"] =
          @"query ($uuid: [UUID], $os: String!) { findPlatformAppAbUrl(uuid: $uuid, os: $os) }"
      };

      // When os is null, the scene's current PlatformScene.OS is sent instead.
      query ["variables"] = new JObject {
        ["uuid"] = uuid,
        ["os"] = os ?? PlatformScene.OS
      };

      JArray res = (JArray)Render.Utils.JSON.Get(await Request.Post(url, query) ?? new JObject(), "data.findPlatformAppAbUrl");

      // With no data or no entries, a single empty object is put in its place, so res[0] below always
      // exists and callers get an empty object.
      if(res == null || res.Count == 0) { 
        res = new JArray();
        res.Add(new JObject());
      }

      // Only the first entry is used even though uuid is declared as a list; a null entry gives an
      // empty object.
      JObject obj = res[0] as JObject ?? new JObject();
      // The callback receives the same object that is returned and runs before the returned task
      // completes.
      callback?.Invoke(obj);

      return obj;
    }

    /// <summary>
    /// Getting the Link URL of GameDataPath
    /// </summary>
    public static async Task<JObject> GetGameJson(string gameJsonPath) {
      // Adds nothing to Request.GetJson, and Store.GetGameJson has the same body.
      return await Request.GetJson(gameJsonPath);
    }
  }
}
