/*
 * Fetches store entries and their asset-bundle data from the GraphQL endpoint named by
 * apiGraphqlUrl. Load posts one findStore query, publishes deep copies of the list through List
 * and returns it; the List setter raises Updated with the list as sender. Asset-bundle lookups for
 * one store id come in three forms that build the same query. GetAbUrlCallback hands the result to
 * a callback without waiting, GetAbUrlAsync returns it as a task, and GetAbUrl blocks until
 * GetAbUrlAsync finishes. GetGameJson forwards a path to Request.GetJson.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Render.Utils;

namespace Platform.Store {
  public static class Store {
    public static event EventHandler Updated;
    public static JArray list;

    /// <summary>
    /// Setter and Getter for Store Data - List
    /// </summary>
    public static JArray List {
      get => list;
      set { list = value; Updated?.Invoke(list, EventArgs.Empty); }
    }

    public static async Task<JArray> Load() {
      string url = (string)Main.config.GetValue ("apiGraphqlUrl");

      JObject query = new JObject {
        ["query"] =
          @"query (
                                $id: [UInt!]
                                $user_uuid: [UUID!]
                                $search_type: String
                                $status: String
                                $tag_id: [UInt]
                                $type: [UInt!]
                                $release_type: [UInt!]
                                $categories: [String!]
                                $labels: [String!]
                                $q: PaginationInput
                            ) {
                                findStore(
                                id: $id
                                user_uuid: $user_uuid
                                search_type: $search_type
                                status: $status
                                tag_id: $tag_id
                                type: $type
                                release_type: $release_type
                                categories: $categories
                                labels: $labels
                                q: $q
                                ) {
                                list {
                                    id
                                    uid
                                    uuid
                                    user_id
                                    author_id
                                    type
                                    release_type
                                    default_lang
                                    categories
                                    support_platform
                                    game_pack
                                    start_preview_at
                                    submitted_at
                                    released_at
                                    created_at
                                    updated_at

                                    store_info {
                                    id
                                    uuid
                                    store_id
                                    language
                                    name
                                    brief
                                    introduction
                                    labels
                                    data
                                    created_at
                                    updated_at
                                    }

                                    store_price {
                                    id
                                    uuid
                                    store_id
                                    country
                                    meowcent
                                    created_at
                                    updated_at
                                    }

                                    user {
                                    uuid
                                    social
                                    profile
                                    metadata
                                    }

                                    author {
                                    uuid
                                    social
                                    profile
                                    metadata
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

      // new JArray(1) is an array holding the single number 1, not an empty array of length 1. The
      // request therefore filters type to [1], and no other variable is sent.
      query ["variables"] = new JObject {
        ["type"] = new JArray(1)
      };

      // A null response is swapped for an empty object, so the path lookup always has an object to
      // search.
      JObject res = (await Request.Post (url, query) ?? new JObject());
      JArray list = JSON.JArrayGet (res, "data.findStore.list");
      JArray rlist = new JArray();

      // Copy
      for (int i = 0; i < list.Count; i++) {
        // Entries are deep-cloned so the published list shares no tokens with the response. Each
        // entry must be a JSON object for the cast to succeed.
        JObject currentData = (JObject)list[i].DeepClone();
        rlist.Add(currentData);
      }

      // The setter raises Updated before Load returns, so listeners receive the list before the
      // awaiting caller.
      List = rlist;
      return List;
    }

    /// <summary>
    /// Sends the request and returns at once without a task to wait on. The result reaches the
    /// caller only through callback, which runs inside the continuation once the request ends.
    /// </summary>
    public static void GetAbUrlCallback(int id, string os = null, Action<JObject> callback = null) {
      string url = (string)Main.config.GetValue ("apiGraphqlUrl");

      JObject query = new JObject {
        ["query"] =
          @"query (
                                $id: [UInt!]
                                $os: String!
                            ) {
                                findStoreAssetBundleUrl(
                                id: $id
                                os: $os
                                )
                            }"
      };

      // As in Load, new JArray(id) wraps the one id in a list, so id 42 sends {"id":[42]}. A null
      // os falls back to PlatformScene.OS.
      query ["variables"] = new JObject { ["id"] = new JArray(id), ["os"] = os ?? PlatformScene.OS };

      // The continuation task is neither awaited nor returned, so an exception thrown inside the
      // callback is not seen by the caller.
      Request.Post (url, query)
        .ContinueWith((task) => {
          // A failed request, no entries or a null entry give an empty object, so the callback
          // always runs.
          JObject obj = (task.IsFaulted ? null : JSON.JArrayGet (task.Result ?? new JObject(), "data.findStoreAssetBundleUrl").FirstOrDefault()) as JObject ?? new JObject();
          callback?.Invoke(obj);
        });
    }

    /// <summary>
    /// Returns the first asset-bundle entry for one store id, or an empty object when there is none
    /// or it is null.
    /// </summary>
    public static async Task<JObject> GetAbUrlAsync(int id, string os = null) {
      string url = (string)Main.config.GetValue ("apiGraphqlUrl");

      // Builds the same query and variables as GetAbUrlCallback, but the result is awaited and
      // returned instead of passed to a callback.
      JObject query = new JObject {
        ["query"] =
          @"query (
                                $id: [UInt!]
                                $os: String!
                            ) {
                                findStoreAssetBundleUrl(
                                id: $id
                                os: $os
                                )
                            }"
      };

      query ["variables"] = new JObject { ["id"] = new JArray(id), ["os"] = os ?? PlatformScene.OS };

      // Only the first entry is used. FirstOrDefault gives null for an empty list and the as-cast
      // gives null for a non-object, and both cases become an empty object. A faulted request is
      // not caught here, so its exception reaches whoever awaits this task.
      return JSON.JArrayGet (await Request.Post (url, query) ?? new JObject(), "data.findStoreAssetBundleUrl").FirstOrDefault() as JObject ?? new JObject();
    }

    public static JObject GetAbUrl(int id, string os = null) {
      // Blocks the caller until the request ends; on the Unity main thread this freezes the frame
      // for the whole round trip. The request runs off the caller's context, so its continuations
      // do not wait for the blocked thread.
      return Task.Run(() => GetAbUrlAsync(id, os)).GetAwaiter().GetResult();
    }

    public static async Task<JObject> GetGameJson(string gameJsonPath) {
      // Same body as PlatformApp.GetGameJson: the result is whatever Request.GetJson returns for
      // the path.
      return await Request.GetJson(gameJsonPath);
    }
  }
}
