/*
 * Turns a game JSON into render-ready data and answers navigation questions over it. The
 * constructor formats the JSON in place: components are normalized and plugins and scenes get
 * default keys. Kept plugins, and scenes other than folder and if, then get their template (picked
 * by template plus layout) and theme merged in, with elements sorted by style.zIndex, and those
 * scenes also have lifecycle actions filtered by renderOnSceneType. The formatted scenes are kept
 * in a list that the navigation methods search, with folders expressed through parent_uuid and
 * order through seq. The constructor also overwrites the static staticGameJson and renderConfig,
 * so static readers see the most recently built Game. Plugin exposes a plugin's id as its Uuid,
 * and RenderConfig holds start volumes and a text offset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Newtonsoft.Json.Linq;
using Utils = Render.Utils;

namespace Render.Models
{
    public class Game
    {
        /// <summary>
        /// Both fields refer to the constructor argument itself, and FormatGameJson edits that
        /// object in place, so GetRawGameJson also returns the formatted data and the caller's
        /// JObject is changed too.
        /// </summary>
        private JObject rawGameJson;
        private JObject gameJson;
        /// <summary>
        /// Hook names whose action arrays FormatGameJson filters by renderOnSceneType and
        /// MaybeNextScenes scans for scene jumps; NomalizedSceneData gives each of them an empty
        /// array by default.
        /// </summary>
        private readonly String[] lifecycle = new string[]
        {
            "watch",
            "before_create",
            "created",
            "created_bind",
            "before_mount",
            "mounted",
            "before_update",
            "updated",
            "before_destroy",
            "destroyed"
        };
        /// <summary>
        /// Formatted scenes in the order of the game's scenes array; lookups over it are linear
        /// scans that stop at the first match.
        /// </summary>
        private List<JObject> scenes = new List<JObject>();
        /// <summary>
        /// Cache from a scene uuid to its direct children's uuids sorted by seq, filled on first
        /// use by CheckSceneInScene, empty lists included; entries are never removed, so children
        /// added later are not seen.
        /// </summary>
        private Dictionary<string, List<string>> sceneFolderDict = new Dictionary<string, List<string>>();
        public static JObject staticGameJson;
        public static RenderConfig renderConfig;


        public Game(JObject gameJson)
        {
            this.rawGameJson = gameJson;
            this.gameJson = gameJson;
            Game.staticGameJson = this.gameJson;
            // Render settings come from app.meta.render; RenderConfig reads initSysVolume and
            // textOffset from that object.
            Game.renderConfig = new RenderConfig(Utils.JSON.JObjectGet(Game.staticGameJson, "app.meta.render"));

            // The scenes are formatted (defaults, templates, themes) before the list takes them.
            // Every entry of "scenes" must be an object, or the cast throws.
            FormatGameJson(this.gameJson);
            foreach (JObject scene in gameJson["scenes"])
            {
                scenes.Add(scene);
            }

        }

        public JObject GetRawGameJson()
        {
            return rawGameJson;
        }

        public JObject GetGameJson()
        {
            return gameJson;
        }

        /// <summary>
        /// Builds a new object holding every key later steps rely on (type default, empty layout,
        /// template and theme strings, empty arrays for elements, components, effects and each
        /// lifecycle hook, empty db, params and props objects) and merges the scene into it with
        /// Utils.JSON.Merge. The JArray casts in SetTemplateAndTheme, SetTheme and the lifecycle
        /// filter depend on these defaults.
        /// </summary>
        private JObject NomalizedSceneData(JObject scene)
        {
            JObject sceneDefault = new JObject()
            {
                ["parent_uuid"] = null,
                ["parent_type"] = null,
                ["uuid"] = null,
                ["seq"] = null,
                ["name"] = null,
                ["type"] = "default",
                ["layout"] = "",
                ["template"] = "",
                ["theme"] = "",
                ["elements"] = new JArray(),
                ["watch"] = new JArray(),
                ["before_create"] = new JArray(),
                ["created"] = new JArray(),
                ["created_bind"] = new JArray(),
                ["before_mount"] = new JArray(),
                ["mounted"] = new JArray(),
                ["before_update"] = new JArray(),
                ["updated"] = new JArray(),
                ["before_destroy"] = new JArray(),
                ["destroyed"] = new JArray(),
                ["components"] = new JArray(),
                ["db"] = new JObject(),
                ["params"] = new JObject(),
                ["props"] = new JObject(),
                ["effects"] = new JArray(),
            };

            Utils.JSON.Merge(sceneDefault, scene);

            return sceneDefault;
        }

        /// <summary>
        /// Returns the scene with its template and theme applied and its elements sorted. Templates
        /// are read from the game's template key or else templates, themes from theme or else
        /// themes; when neither exists an empty object is used, so lookups simply miss.
        /// </summary>
        private JToken SetTemplateAndTheme(JObject gameJson, JObject scene)
        {
            string templateName = (string)Utils.JSON.Get(scene, "template") ?? "";
            string themeName = (string)Utils.JSON.Get(scene, "theme") ?? "";
            string layout = (string)Utils.JSON.Get(scene, "layout") ?? "";
            JToken templates = Utils.JSON.Get(gameJson, "template") ?? Utils.JSON.Get(gameJson, "templates") ?? new JObject();
            JToken themes = Utils.JSON.Get(gameJson, "theme") ?? Utils.JSON.Get(gameJson, "themes") ?? new JObject();

            // A template needs both names: it is looked up at the dotted path templateName.layout,
            // e.g. template t1 with layout portrait reads t1.portrait, and a template with no
            // layout is not applied.
            if (!string.IsNullOrEmpty(templateName) && !string.IsNullOrEmpty(layout))
            {
                JObject templateScene = (JObject)Utils.JSON.Get(templates, templateName + "." + layout);

                if (templateScene == null)
                {
                    LogLog.Debug("template not found " + templateName + " of layout " + layout);
                }
                else
                {
                    LogLog.Debug("template found MergeTemplateScene: " + templateName + " of layout " + layout);
                    // The same path is passed as renderOnTemplatePath so MergeAndFilter can drop
                    // items tagged for a different template or layout.
                    scene = MergeTemplateScene(templateScene, scene, new JObject()
                    {
                        ["renderOnTemplatePath"] = templateName + "." + layout
                    });
                }

            }

            // The theme is applied only when the named entry exists in the themes object.
            if (!string.IsNullOrEmpty(themeName) && Utils.JSON.Get(themes, themeName) != null)
            {
                scene = SetTheme((JObject)Utils.JSON.Get(themes, themeName), scene);
            }


            JArray elements = (JArray)scene["elements"];

            // Sorting comes after template and theme so items added by either are ordered too. A
            // missing or non-numeric zIndex counts as 0 and OrderBy is stable, so equal values
            // keep their order: zIndex 5, none and -1 come out as -1, none, 5, and bg elements
            // given -999999 by SetTheme go first.
            elements = new JArray(elements.OrderBy(el =>
            {
                int i = 0;
                int.TryParse((string)Utils.JSON.Get(el, "style.zIndex"), out i);
                return i;
            }));

            scene["elements"] = elements;

            return scene;
        }

        /// <summary>
        /// Applies a template scene's keys to the scene in place and returns it. type and uuid are
        /// never taken from the template, so the scene keeps its identity. Array keys go through
        /// MergeAndFilter, keyed by id for components and by _cid for the others. Other keys whose
        /// name contains layout or template are skipped; the rest replace the scene's value only
        /// where the scene already holds a string there, so a template theme replaces the default
        /// empty theme, while a key the scene lacks or holds as null, number or object stays
        /// unchanged.
        /// </summary>
        private JObject MergeTemplateScene(JObject templateScene, JObject scene, JObject options)
        {

            foreach (var kvp in templateScene)
            {
                switch (kvp.Key)
                {
                    case "type":
                    case "uuid":
                        break;
                    case "elements":
                        MergeAndFilter(scene, templateScene, options, kvp.Key, (JArray)kvp.Value, "_cid", new JObject());
                        break;
                    case "components":
                        MergeAndFilter(scene, templateScene, options, kvp.Key, (JArray)kvp.Value, "id", new JObject());
                        break;
                    case "effects":
                    case "watch":
                    case "before_create":
                    case "created":
                    case "created_bind":
                    case "before_mount":
                    case "mounted":
                    case "before_update":
                    case "updated":
                    case "before_destroy":
                    case "destroyed":
                        MergeAndFilter(scene, templateScene, options, kvp.Key, (JArray)kvp.Value, "_cid", new JObject());
                        break;
                    default:
                        if (kvp.Key.Contains("layout") || kvp.Key.Contains("template")
                    || kvp.Key.Contains("layout"))
                        {
                            continue;
                        }
                        else if (scene.ContainsKey(kvp.Key))
                        {
                            if (scene[kvp.Key].Type.ToString().ToLower() == "string")
                            {
                                scene[kvp.Key] = kvp.Value;
                            }
                        }
                        break;
                }

            }

            return scene;
        }

        /// <summary>
        /// Rebuilds scene[key] from the template's array merged with the scene's own array. Each
        /// template item is deep-cloned; when the scene has an item with the same pk value, that
        /// item is merged into the clone and the scene's copy removed, and all template items are
        /// then placed first in template order. E.g. template [A, B] and scene [B2, C], where B2
        /// shares B's pk, give [A, B merged with B2, C]. Finally items tagged for another
        /// renderOnTemplatePath, and elements whose for value is missing from the template's
        /// forConfig, are removed.
        /// </summary>
        private void MergeAndFilter(JObject scene,
            JObject templateScene,
            JObject options,
            String key,
            JArray value,
            String pk = "_cid",
            JObject alwaysMergeObj = null
        )
        {
            String renderOnTemplatePath = (String)Utils.JSON.Get(options, "renderOnTemplatePath") ?? null;

            JObject templateForConfig = templateScene.ContainsKey("forConfig") ?
                (JObject)templateScene.GetValue("forConfig") : new JObject();

            JArray srcArr = (JArray)scene[key];
            //prepare extra elements
            JArray extraArr = new JArray();

            JArray keepExtraElements = new JArray();



            foreach (JToken e in value)
            {
                // The clone keeps the template object unchanged for other scenes that use the same
                // template.
                JToken el = e.DeepClone();
                JObject sameObj = Utils.JSON.Find(srcArr, new JObject()
                {
                    [pk] = el[pk]
                });

                if (sameObj != null)
                {
                    Utils.JSON.Merge((JObject)el, sameObj);
                    keepExtraElements.Add(sameObj);
                }

                // Callers in this file pass an empty object here.
                Utils.JSON.Merge((JObject)el, alwaysMergeObj);

                extraArr.Add(el);
            }

            if (scene[key] == null)
            {
                srcArr = new JArray();
            }

            // ToList takes a snapshot so items can be removed from srcArr while iterating.
            foreach (JToken item in srcArr.ToList())
            {
                if (Utils.JSON.Find(keepExtraElements, new JObject()
                {
                    [pk] = item[pk]
                }) != null)
                {
                    srcArr.Remove(item);
                }
            }

            // Reversing before AddFirst keeps template order: for [A, B], B is inserted first and
            // A then goes in front of it.
            foreach (JToken ar in extraArr.Reverse())
            {
                srcArr.AddFirst(ar);
            }

            foreach (JObject ar in srcArr.ToList())
            {
                if (ar == null)
                {
                    srcArr.Remove(ar);
                }

                // Items without renderOnTemplatePath always stay; tagged ones stay only on the
                // template path being applied.
                if (renderOnTemplatePath != null && ar["renderOnTemplatePath"] != null && (string)ar["renderOnTemplatePath"] != renderOnTemplatePath)
                {
                    srcArr.Remove(ar);
                }

                // This filter runs only for elements and only when the template defines forConfig;
                // an element with a for value keeps its place only if that value is a key of
                // forConfig.
                if (key.Equals("elements") && templateScene.ContainsKey("forConfig")
                && ar.ContainsKey("for"))
                {
                    if (!templateForConfig.ContainsKey(ar.GetValue("for")?.ToString() ?? ""))
                    {
                        srcArr.Remove(ar);
                    }
                }

            }


            scene[key] = srcArr;
        }

        /// <summary>
        /// Returns the scene with each element replaced by a deep copy that has classes and style
        /// defaults and the theme entries of its classes merged beneath it. Newtonsoft's Merge lets
        /// later content win on values and merges nested objects, so an element style {fontSize:
        /// 30} with class title whose theme style is {color: red, fontSize: 20} ends as {color:
        /// red, fontSize: 30}. With several classes, each step lays the result so far over the next
        /// class, so an earlier class wins over a later one on conflicts.
        /// </summary>
        private JObject SetTheme(JObject theme, JObject scene)
        {
            JArray elements = (JArray)scene.GetValue("elements");
            JArray newElements = new JArray();

            foreach (var el in elements)
            {
                JToken newEl = ((JObject)el).DeepClone();

                if (newEl["classes"] == null)
                {
                    newEl["classes"] = new JArray();
                }

                if (newEl["style"] == null)
                {
                    newEl["style"] = new JObject();
                }

                if (((JArray)newEl["classes"]).Any())
                {
                    foreach (var clas in (JArray)newEl["classes"])
                    {
                        string clasName = (String)clas;
                        JObject tempObj = new JObject();
                        tempObj.Merge(theme[clasName]);
                        tempObj.Merge(newEl);
                        newEl = tempObj;
                    }
                }

                int i;
                int.TryParse((string)newEl["style"]["zIndex"], out i);
                // Elements of type bg get zIndex -999999 so the sort in SetTemplateAndTheme places
                // them first.
                if ((string)newEl["type"] == "bg")
                {
                    newEl["style"]["zIndex"] = -999999;
                }

                newElements.Add(newEl);

            }

            scene["elements"] = newElements;

            return scene;
        }

        /// <summary>
        /// Formats the game JSON in place and returns it. plugins and scenes must both be arrays of
        /// objects, since they are enumerated with a JObject cast, and both are replaced by new
        /// arrays. Plugins without an id are dropped; kept plugins get defaults plus template and
        /// theme but no lifecycle filtering. Scenes of type folder or if get defaults only and skip
        /// the template, theme and lifecycle steps.
        /// </summary>
        private JObject FormatGameJson(JObject gameJson)
        {
            gameJson["components"] = Component.Normalized((JArray)gameJson.GetValue("components"));

            JArray newPlugins = new JArray();
            JArray newScenes = new JArray();
            //format plugins
            foreach (JObject plugin in gameJson["plugins"])
            {
                if (plugin["id"] != null)
                {
                    JObject pluginData = NomalizedSceneData(plugin);
                    // 把模板和主题的相关配置数据merge到comp
                    pluginData = (JObject)SetTemplateAndTheme(gameJson, pluginData);
                    newPlugins.Add(pluginData);
                }
            }

            //format scenes
            foreach (JObject scene in gameJson["scenes"])
            {
                JObject sceneData = NomalizedSceneData(scene);
                string type = (string)sceneData["type"];
                sceneData["parent_uuid"] = sceneData["parent_uuid"];

                if ("folder".Equals(type) || "if".Equals(type))
                {
                    newScenes.Add(sceneData);
                    continue;
                }

                // 把模板和主题的相关配置数据merge到scene
                sceneData = (JObject)SetTemplateAndTheme(gameJson, sceneData);

                // An action without renderOnSceneType is always kept; a tagged one stays only if
                // the tag equals the scene type, so in a default scene an action tagged options is
                // dropped and one tagged default kept.
                foreach (String item in lifecycle)
                {
                    JArray lifecycleActions = (JArray)sceneData.GetValue(item) ?? new JArray();
                    JArray newLifecycleActions = new JArray();
                    foreach (JObject eachAction in lifecycleActions)
                    {
                        if (!eachAction.ContainsKey("renderOnSceneType"))
                        {
                            newLifecycleActions.Add(eachAction);
                        }
                        else if (((string)eachAction.GetValue("renderOnSceneType")).Equals((string)sceneData.GetValue("type")))
                        {
                            newLifecycleActions.Add(eachAction);
                        }
                    }

                    sceneData[item] = newLifecycleActions;
                }


                newScenes.Add(sceneData);
            }
            gameJson["plugins"] = newPlugins;
            gameJson["scenes"] = newScenes;
            return gameJson;
        }

        /// <summary>
        /// Returns the first scene whose uuid matches, or null after logging.
        /// </summary>
        public JObject FindSceneByUuid(string uuid)
        {
            for (int i = 0; i < scenes.Count; ++i)
            {
                JObject scene = scenes[i];
                if (((string)scene["uuid"]).Equals(uuid))
                {
                    return scene;
                }
            }
            LogLog.Debug("FindSceneByUuid not found " + uuid);
            return null;
        }

        /// <summary>
        /// Finds the scene that plays after this one by seq and parent_uuid. A missing or
        /// non-numeric seq reads as 0, so the target is normally the sibling with seq + 1 under the
        /// same parent. For a folder with runFolder set, the search looks for seq 0 inside it, its
        /// first child.
        /// </summary>
        public JObject NextScene(JObject scene, bool runFolder = true)
        {
            int seq;
            int.TryParse((string)Utils.JSON.Get(scene, "seq"), out seq);
            string uuid = (string)Utils.JSON.Get(scene, "uuid");
            string parent_uuid = (string)Utils.JSON.Get(scene, "parent_uuid");

            seq = seq + 1;

            string sceneType = (string)Utils.JSON.Get(scene, "type");

            if (sceneType == "folder" & runFolder)
            {
                seq = 0;
                parent_uuid = uuid;
            }


            JObject targetScene = null;
            for (int i = 0; i < scenes.Count; ++i)
            {
                JObject _scene = scenes[i];
                // A scene with no seq (or a null one) is treated as seq 0, which makes it the first
                // child of a folder.
                int _seq = (int?)_scene["seq"] ?? 0;
                string _parent_uuid = (string)_scene["parent_uuid"];
                // seq must match exactly, so a gap in numbering (seq 1 then 3) ends the search in
                // that folder after seq 1.
                if (_seq.Equals(seq) && string.Equals(_parent_uuid, parent_uuid))
                {
                    targetScene = _scene;
                    break;
                }
            }

            // At the root, where parent_uuid is empty, a miss returns null; inside a folder the
            // search climbs to the parent.
            if (targetScene == null && !String.IsNullOrEmpty(parent_uuid))
            {
                // if next scene not in the current folder & this scene is not root, 
                // we go out the current folder to find the nextScene in the upper folder.
                JObject parentScene = FindSceneByUuid(parent_uuid);

                LogLog.Debug("not found next scene and not root yet, continue to find parent scene");

                if (parentScene == null)
                {
                    LogLog.Debug("parent scene not found");
                    return null;
                }

                // if the parent's parent is an options or if scene, we continue from that scene
                JObject grandparentScene = FindSceneByUuid((string)parentScene["parent_uuid"]);

                string[] branchTypes = { "options", "if" };

                if (grandparentScene != null && branchTypes.Contains((string)grandparentScene["type"]))
                {
                    return NextScene(grandparentScene);
                }

                // A folder parent is passed with runFolder false so the search moves to the
                // folder's next sibling instead of entering it again at its first child; an empty
                // folder entered by the folder step below is left the same way.
                return NextScene(parentScene, (string)parentScene["type"] != "folder");
            }

            if (targetScene == null)
            {
                LogLog.Debug("NextScene Not Found!");
                return targetScene;
            }

            // A folder is never returned: the search enters it and returns its first playable
            // scene, or what follows the folder when it holds none.
            if ((string)targetScene["type"] == "folder")
            {
                LogLog.Debug("NextScene Skip Folder");
                return NextScene(targetScene);
            }
            return targetScene;
        }


        /**
         * the next scene maybe defined in events, if or options
         */
        public JArray MaybeNextScenes(JObject scene)
        {
            // Lists scenes that may come after this one. Types containing default or folder give
            // only the NextScene result, at most one. Other types, such as options or if, get only
            // the scene targets found in their lifecycle action arrays, in hook order, without the
            // linear next scene and without removing duplicates.
            JArray scenesObj = new JArray();

            string sceneType = (scene.GetValue("type"))?.ToString() ?? "";
            if (sceneType.Contains("default") || sceneType.Contains("folder"))
            {
                JObject nextScene = NextScene(scene);
                if (nextScene != null)
                {
                    scenesObj.Add(nextScene);
                }
                return scenesObj;
            }

            foreach (String item in lifecycle)
            {
                if (scene.ContainsKey(item))
                {
                    if (scene.GetValue(item).Type.Equals(JTokenType.Array))
                    {
                        FindSceneByJobs(  scenesObj,
                            scene.GetValue(item).Type.Equals(JTokenType.Array)
                            ? (JArray)scene.GetValue(item)
                            : new JArray()
                        );
                    }
                }
            }

            return scenesObj;
        }

        /// <summary>
        /// Appends to the scenes parameter, not the field, every scene a job list can jump to. A
        /// job with both event and jobs is searched recursively through its nested jobs; a job of
        /// type scene adds its to target, or each ifs branch's to target plus else.to. Uuids that
        /// match no scene add nothing, a missing else branch included.
        /// </summary>
        private void FindSceneByJobs(JArray scenes,  JArray jobs)
        {
            if (jobs.Count <= 0)
            {
                return;
            }

            foreach (JObject job in jobs)
            {
                string _type = (job.GetValue("type"))?.ToString() ?? "";
                if (job.ContainsKey("event") && job.ContainsKey("jobs"))
                {
                    FindSceneByJobs(scenes, Utils.JSON.JArrayGet(job, "jobs"));
                    continue;
                }

                if (_type.Equals("scene"))
                {
                    if (job.ContainsKey("to"))
                    {
                        JObject findedScene = FindSceneByUuid((job.GetValue("to"))?.ToString());
                        if (findedScene != null)
                        {
                            scenes.Add(findedScene);
                        }
                    }
                    else if (job.ContainsKey("ifs"))
                    {
                        JObject findedScene = null;
                        foreach (JObject ifjob in Utils.JSON.JArrayGet(job, "ifs"))
                        {

                            if (!String.IsNullOrEmpty((ifjob.GetValue("to"))?.ToString() ?? ""))
                            {
                                findedScene = FindSceneByUuid((ifjob.GetValue("to"))?.ToString());

                                if (findedScene != null)
                                {
                                    scenes.Add(findedScene);
                                }
                            }
                        }

                        findedScene = FindSceneByUuid(Utils.JSON.Get(job, "else.to")?.ToString());

                        if (findedScene != null)
                        {
                            scenes.Add(findedScene);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Searches the formatted plugins array, so plugins appended by AddPlugin are found as
        /// well; matching is on id, not uuid.
        /// </summary>
        public JObject FindPluginByUuid(string uuid)
        {
            JArray plugins = (JArray)Utils.JSON.Get(gameJson, "plugins") ?? new JArray();

            for (int i = 0; i < plugins.Count; ++i)
            {
                JObject plugin = (JObject)plugins[i];
                if (((string)plugin["id"]).Equals(uuid))
                {
                    return plugin;
                }
            }
            LogLog.Debug("FindPluginByUuid not found " + uuid);
            return null;
        }


        /// <summary>
        /// Returns true when checkScene is a child of topScene at any depth, searched depth-first
        /// through the cached child lists. E.g. with folder F holding G and G holding S, F's
        /// children are [G]; G is not S, so the call recurses on G, whose children [S] give true. A
        /// scene with no children gets an empty list cached and returns false.
        /// </summary>
        public bool CheckSceneInScene(JObject topScene, JObject checkScene)
        {
            string topSceneUuid = (topScene.GetValue("uuid"))?.ToString() ?? "";
            string checkSceneUuid = (checkScene.GetValue("uuid"))?.ToString() ?? "";

            List<string> childFolderUuids = new List<string>();

            if (!sceneFolderDict.ContainsKey(topSceneUuid))
            {

                //prepare data, save data to dict
                List<JObject> childScenes = new List<JObject>();

                foreach (JObject scn in this.scenes)
                {
                    if (topSceneUuid.Equals((string)scn.GetValue("parent_uuid")))
                    {
                        childScenes.Add(scn);
                    }
                }

                // sort  orderBy seq
                foreach (JObject _scn in new JArray(childScenes.OrderBy(s=>{
                    return Utils.Number.FromString(Utils.JSON.Get(s, "seq")?.ToString());})))
                {
                    childFolderUuids.Add((string)_scn["uuid"]);
                }

                sceneFolderDict.Add(topSceneUuid, childFolderUuids);
            }
            else
            {
                childFolderUuids = sceneFolderDict[topSceneUuid];
            }

            if (childFolderUuids.Count <= 0)
            {
                return false;
            }

            foreach (string scUuid in childFolderUuids)
            {
                if (checkSceneUuid.Equals(scUuid))
                {
                    return true;
                }

                // The recursion reads only uuid from its top scene, so a new object holding the
                // child's uuid is enough.
                if (this.CheckSceneInScene(new JObject{["uuid"] = scUuid}, checkScene))
                {
                    return true;
                }
            }


            return false;
        }

        /// <summary>
        /// Appends the given config to gameJson plugins, creating the array when missing, and
        /// returns the same object. Unlike plugins present at construction, it gets no defaults,
        /// template or theme.
        /// </summary>
        public JObject AddPlugin(JObject pluginConfig)
        {
            JArray plugins;
            if (!gameJson.ContainsKey("plugins"))
            {
                plugins = new JArray();
            }
            else
            {
                plugins = (JArray)gameJson["plugins"];
            }
            plugins.Add(pluginConfig);
            gameJson["plugins"] = plugins;

            return pluginConfig;
        }
    }

    /// <summary>
    /// A scene model whose Uuid comes from the id key, matching how FindPluginByUuid identifies
    /// plugins.
    /// </summary>
    public class Plugin : AbstractBaseScene
    {
        public override string Uuid
        {
            get
            {
                return (string)data.GetValue("id");
            }
        }

        public Plugin(JObject config)
        {
            Init(config);
        }
    }

    /// <summary>
    /// Start-up render settings: each volume is parsed from its initSysVolume entry or defaults to
    /// 0.6 when the key is absent, and textOffset is kept as the raw object.
    /// </summary>
    public struct RenderConfig
    {
        public float initSysVolumeMusic;
        public float initSysVolumeSound;
        public float initSysVolumeVoice;
        public JObject textOffset; 

        public RenderConfig(JObject config)
        {
            JObject initSysVolume = Utils.JSON.JObjectGet(config, "initSysVolume");

            this.initSysVolumeMusic = initSysVolume.ContainsKey("music") ? Utils.Float.FromString((string)initSysVolume["music"]) : 0.6f;
            this.initSysVolumeSound = initSysVolume.ContainsKey("sound") ? Utils.Float.FromString((string)initSysVolume["sound"]) : 0.6f;
            this.initSysVolumeVoice = initSysVolume.ContainsKey("voice") ? Utils.Float.FromString((string)initSysVolume["voice"]) : 0.6f;
            this.textOffset = Utils.JSON.JObjectGet(config, "textOffset");
        }
    }
}
