// Scene model and data: games made here are played through RenderScene, App and GeScene (Harness.Play), one test a job.
using Newtonsoft.Json.Linq;
using Render;
using Render.Database.Sys;
using Render.Models;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class SceneModelTests
    {
        // ---- a small game.json builder (Newtonsoft reads unquoted names and single quotes)

        public static JObject GameJson(string scenes, string extra = "")
        {
            return JObject.Parse("{app:{uuid:'model',default_lang:'en',meta:{t:[]}},plugins:[],components:[],cg:[],db:{score:1,trail:''},"
                + extra + "scenes:[" + scenes + "]}");
        }

        /// <summary>
        /// Builds the text of one scene object; for example SceneJson("c", 0, "", "f2") gives
        /// {uuid:'c',seq:0,parent_uuid:'f2'}, and a non-empty body is added after a comma.
        /// </summary>
        public static string SceneJson(string uuid, int seq, string body = "", string parent = null)
        {
            return "{uuid:'" + uuid + "',seq:" + seq + (parent == null ? "" : ",parent_uuid:'" + parent + "'") + (body == "" ? "" : "," + body) + "}";
        }

        static string Text(string cid, string text, string more = "")
        {
            // A text element at the origin in a fixed 400 by 40 box; more is pasted inside the
            // object, so it must start with a comma.
            return "{_cid:'" + cid + "',type:'text',text:'" + text + "',style:{left:0,top:0,width:400,height:40,fontSize:20}" + more + "}";
        }

        static string Bind(string cid, string jobs)
        {
            // A click binding on the element; jobs is pasted in as the job list.
            return "{type:'bind',event:'click',element:'" + cid + "',jobs:[" + jobs + "]}";
        }

        static string Sys(string command, string key = "1")
        {
            // A sys job with args.key set, 1 unless given, which the save, load and emptySave
            // tests use as the slot name.
            return "{type:'sys',command:'" + command + "',args:{key:'" + key + "'}}";
        }

        static string DbJob(string to, string from)
        {
            // A db job that writes the from text to the variable named by to.
            return "{type:'db',to:'" + to + "',from:{from:'" + from + "'}}";
        }

        // before_create job that appends the scene's uuid to the variable "trail"
        static string Trail(string uuid)
        {
            // $${trail} puts the current text of trail in front, so each scene adds its uuid and a
            // comma.
            return "before_create:[" + DbJob("trail", "$${trail}" + uuid + ",") + "]";
        }

        /// <summary>
        /// Next moves on as soon as the scene is mounted; ClickNext waits for a click on the scene.
        /// </summary>
        const string Next = "mounted:[{type:'scene',for:'default'}]";
        const string ClickNext = "mounted:[{type:'scene',for:'default',event:'click'}]";

        static string Shown(string scene, string cid)
        {
            // Text of element cid in a scene's canvas; tests wait for it to be non-null, and it is
            // null once the element has gone.
            return Harness.Text("SceneCanvas/" + scene + "/Canvas/GeText:" + cid);
        }

        static void Click(string scene, string cid = null)
        {
            // Without a cid the scene canvas itself is clicked, which is what a ClickNext scene
            // waits for.
            Assert.True(Host.Click("SceneCanvas/" + scene + (cid == null ? "" : "/Canvas/GeText:" + cid)));
        }

        static App Play(JObject game)
        {
            Harness.Reset();
            return Harness.Play(game);
        }

        // ---- jobs

        [Fact]
        public void ScenesPlayInOrderThroughAFolderToTheEnd()
        {
            // Folder f is entered between s1 and s2, so the trail reads s1, c0, c1, s2.
            Play(GameJson(SceneJson("s1", 0, Trail("s1") + "," + Next)
                + "," + SceneJson("f", 1, "type:'folder'")
                + "," + SceneJson("c0", 0, Trail("c0") + "," + Next, "f")
                + "," + SceneJson("c1", 1, Trail("c1") + "," + Next, "f")
                + "," + SceneJson("s2", 2, Trail("s2") + "," + Next)));

            Assert.True(Harness.Until(() => (string)Db.Get("trail") == "s1,c0,c1,s2,"));
            // Half a second more with the trail unchanged and s2 still current shows that play
            // stops at the last scene.
            Harness.Run(0.5f);
            Assert.Equal("s1,c0,c1,s2,", (string)Db.Get("trail"));
            Assert.Equal("s2", App.currentSceneUuid);
        }

        [Fact]
        public void IfJobAndSceneIfJump()
        {
            // With score 2 the condition > 1 holds, so branch becomes yes; scene i then jumps to x
            // before it is created.
            var ifJob = "{type:'if',ifs:[{type:'all',conds:[{a:{from:'=${score}'},op:'>',b:{from:'1'}}],jobs:[" + DbJob("branch", "yes")
                + "]}],else:{jobs:[" + DbJob("branch", "no") + "]}}";
            var jump = "before_create:[{type:'scene',for:'if',ifs:[{type:'oneOf',conds:[{a:{from:'$${branch}'},op:'=',b:{from:'yes'}}],to:'x'}],else:{to:'y'}}]";
            // By seq, y comes right after i, so arriving at x shows the jump was taken;
            // db:{score:2} replaces the default score of 1.
            Play(GameJson(SceneJson("s0", 0, "mounted:[" + ifJob + ",{type:'scene',for:'default'}]")
                + "," + SceneJson("i", 1, "type:'if'," + jump)
                + "," + SceneJson("y", 2) + "," + SceneJson("x", 3), "db:{score:2},"));

            Assert.True(Harness.Until(() => App.currentSceneUuid == "x"));
            Assert.Equal("yes", (string)Db.Get("branch"));
        }

        [Fact]
        public void DbJobValueShowsInTextAfterRerender()
        {
            // Each click adds 1 to score, and the text, rendered from its template, moves from
            // Score 1 to Score 2.
            Play(GameJson(SceneJson("s1", 0, "elements:[" + Text("t1", "Score ${score}") + "],created_bind:["
                + Bind("t1", DbJob("score", "=${score}+1")) + "]")));
            Assert.True(Harness.Until(() => Shown("s1", "t1") == "Score 1"));

            Click("s1", "t1");
            Assert.True(Harness.Until(() => Shown("s1", "t1") == "Score 2"));
        }

        [Fact]
        public void NewNestedVariableIsSetOnItsParent()
        {
            // player starts as an empty object, so name is a new key set on that object.
            Play(GameJson(SceneJson("s1", 0, "elements:[" + Text("t1", "Name ${player.name}") + "],created_bind:["
                + Bind("t1", DbJob("player.name", "Bo")) + "]"), "db:{player:{}},"));
            Harness.Run(0.3f);

            Click("s1", "t1");
            Assert.True(Harness.Until(() => Shown("s1", "t1") == "Name Bo"));
        }

        [Fact]
        public void WatchedTextFollowsADbJob()
        {
            // The watch replaces t1's text when items.1 changes; the mounted job turns b into b2,
            // so the text reads Item b2 although the element started as none.
            Play(GameJson(SceneJson("s1", 0, "elements:[" + Text("t1", "none") + "],watch:[{type:'element',element:'t1',action:'replace',"
                + "payload:{text:'Item ${items.1}'}}],mounted:[" + DbJob("items.1", "b2") + "]"), "db:{items:['a','b']},"));

            Assert.True(Harness.Until(() => Shown("s1", "t1") == "Item b2"));
        }

        [Fact]
        public void TypeStringTemplates()
        {
            // With score 3: calc is 3*2 = 6, cmp is 3>2 shown as True, and cat joins two texts
            // with & into Hi Ann.
            var props = "before_mount:[{type:'prop',to:'calc',from:{from:'=${score}*2'}},{type:'prop',to:'cmp',from:{from:'=${score}>2'}},"
                + "{type:'prop',to:'cat',from:{from:'=\"Hi \"&\"${name}\"'}}]";
            // a declared prop with no default and no parameter is null
            Play(GameJson(SceneJson("s1", 0, props + ",props:{none:{}},elements:[" + Text("t1", "${calc}|${cmp}|${cat}") + ","
                + Text("t2", "/getDbValueByPagination(names,1,2,1)") + "]"), "db:{score:3,name:'Ann',names:['x','y','z']},"));

            // Waits for t2, the later element, before reading both; the pagination call over names
            // x, y, z yields y.
            Assert.True(Harness.Until(() => Shown("s1", "t2") != null));
            Assert.Equal("6|True|Hi Ann", Shown("s1", "t1"));
            Assert.Equal("y", Shown("s1", "t2"));
        }

        [Fact]
        public void SaveLoadAndEmptySaveOfASlot()
        {
            // The save binding saves first and then sets score to 7, so slot 1 keeps score 1 and
            // scene s1 while the screen shows 7.
            Play(GameJson(SceneJson("s1", 0, "elements:[" + Text("t1", "Score ${score}") + "," + Text("save", "save") + "," + Text("load", "load") + ","
                + Text("empty", "empty") + "],created_bind:[" + Bind("save", Sys("save") + "," + DbJob("score", "7")) + ","
                + Bind("load", Sys("load")) + "," + Bind("empty", Sys("emptySave")) + "]")));
            Assert.True(Harness.Until(() => Shown("s1", "t1") == "Score 1"));

            Click("s1", "save");
            Assert.True(Harness.Until(() => Shown("s1", "t1") == "Score 7"));
            var slot = Db.HasSaveKey("1");
            Assert.Equal("s1", (string)slot["currentSceneUuid"]);
            Assert.Equal(1, (int)slot["db"]["score"]);

            // load puts score 1 back; emptySave then removes slot 1, so HasSaveKey gives null.
            Click("s1", "load");
            Assert.True(Harness.Until(() => Shown("s1", "t1") == "Score 1"));
            Harness.Run(0.3f);
            Click("s1", "empty");
            Assert.Null(Db.HasSaveKey("1"));
        }

        [Fact]
        public void SaveSlotKeysWithQuotesTemplatesOrNone()
        {
            // The \\' in the C# text becomes \' in the JSON, so the slot key is Bo's.
            Play(GameJson(SceneJson("s1", 0, "before_mount:[{type:'prop',to:'slot',from:{from:'A'}}],elements:[{_cid:'pic',type:'img',url:'images/star.png',"
                + "style:{left:0,top:300,width:50,height:50}}," + Text("quote", "quote") + "," + Text("none", "none") + "," + Text("slot", "slot") + "],created_bind:["
                + Bind("quote", Sys("save", "Bo\\'s")) + "," + Bind("none", "{type:'sys',command:'save',args:{}}") + ","
                + Bind("slot", Sys("save", "$${slot}") + ",{type:'prop',to:'slot',from:{from:'B'}}") + "]")));
            Harness.Run(0.3f);

            Click("s1", "quote");
            Assert.True(Harness.Until(() => Db.HasSaveKey("Bo's") != null));
            // with no background the snapshot is the first image
            Assert.Equal("images/star.png", (string)Db.HasSaveKey("Bo's")["snapshot"]);

            // A save without a key uses the empty key; saving to it twice still leaves two saves
            // in all, Bo's and the empty one, so a repeated key replaces its save.
            Click("s1", "none");
            Harness.Run(0.3f);
            Click("s1", "none");
            Assert.True(Harness.Until(() => Db.HasSaveKey("") != null));
            Harness.Run(0.3f);
            Assert.Equal(2, ((JArray)Db.GetDao("sys", "save").Get()).Count);

            // The slot key is read when the job runs: the first click saves under A, then the same
            // binding sets slot to B, so the second click saves under B.
            Click("s1", "slot");
            Harness.Run(0.3f);
            Click("s1", "slot");
            Assert.True(Harness.Until(() => Db.HasSaveKey("A") != null && Db.HasSaveKey("B") != null));
        }

        [Fact]
        public void DelayedJobRunsAfterItsDelay()
        {
            // The late job waits its delay of 500, so late is still null when now is already set.
            Play(GameJson(SceneJson("s1", 0, "mounted:[{type:'db',to:'late',from:{from:'yes'},delay:500}," + DbJob("now", "yes") + "]")));

            Assert.True(Harness.Until(() => (string)Db.Get("now") == "yes"));
            Assert.Null(Db.Get("late"));
            Assert.True(Harness.Until(() => (string)Db.Get("late") == "yes"));
        }

        [Fact]
        public void PluginJobFormatsItsParamsFromTheCurrentProps()
        {
            // Plugin params are filled from props at open time, with the leading $ marking a
            // template and being dropped: the first open shows Hi A, then the binding sets who to
            // B, so the next open shows Hi B.
            Play(GameJson(SceneJson("s1", 0, "before_mount:[{type:'prop',to:'who',from:{from:'A'}}],elements:[" + Text("open", "open") + "],created_bind:["
                + Bind("open", "{type:'plugin',action:'open',to:'pl',params:{msg:'$Hi ${who}'}},{type:'prop',to:'who',from:{from:'B'}}") + "]"),
                "plugins:[{id:'pl',uuid:'pl',props:{msg:{default:''}},elements:[" + Text("m", "${msg}") + "],created_bind:["
                + Bind("m", "{type:'plugin',action:'close',to:'pl'}") + "]}],"));
            Harness.Run(0.3f);

            Click("s1", "open");
            Assert.True(Harness.Until(() => Shown("pl", "m") == "Hi A"));
            Harness.Run(0.3f);
            Click("pl", "m");
            // Closing may remove either the plugin's canvas or its text; both count.
            Assert.True(Harness.Until(() => Harness.Find("SceneCanvas/pl") == null || Shown("pl", "m") == null));
            Harness.Run(0.3f);
            Click("s1", "open");
            Assert.True(Harness.Until(() => Shown("pl", "m") == "Hi B"));
        }

        [Fact]
        public void InitDbPutsBackTheVariablesAndReloadStartsAgain()
        {
            // s1 waits for a click, then s2 offers add, initDb and reload bindings.
            Play(GameJson(SceneJson("s1", 0, ClickNext) + "," + SceneJson("s2", 1, "elements:[" + Text("add", "add") + "," + Text("init", "init") + ","
                + Text("reload", "reload") + "],created_bind:[" + Bind("add", DbJob("score", "=${score}+1")) + "," + Bind("init", Sys("initDb")) + ","
                + Bind("reload", Sys("reload")) + "]")));
            Harness.Run(0.3f);
            Click("s1");
            Assert.True(Harness.Until(() => App.currentSceneUuid == "s2"));
            Harness.Run(0.3f);

            Click("s2", "add");
            Assert.True(Harness.Until(() => (int)Db.Get("score") == 2));
            Click("s2", "init");
            // initDb puts score back to its start value of 1; reload then returns to the first
            // scene and removes s2's canvas.
            Assert.True(Harness.Until(() => (int)Db.Get("score") == 1));
            Click("s2", "reload");
            Assert.True(Harness.Until(() => App.currentSceneUuid == "s1" && Harness.Find("SceneCanvas/s2") == null));
        }

        [Fact]
        public void CgOpenShowsEveryCgUnlocked()
        {
            // The only CG entry, f, starts locked, so cgImgVisible(1,1,1) shows False; cgOpen with
            // open:1 unlocks it, and the jump to s1 rebuilds the text as True.
            Play(GameJson(SceneJson("s1", 0, "elements:[" + Text("seen", "/cgImgVisible(1,1,1)") + "," + Text("open", "open") + "],created_bind:["
                + Bind("open", "{type:'sys',command:'cgOpen',args:{open:1}},{type:'scene',for:'to',to:'s1'}") + "]"), "cg:[{uuid:'f'}],"));
            Assert.True(Harness.Until(() => Shown("s1", "seen") == "False"));
            Harness.Run(0.3f);

            Click("s1", "open");
            Assert.True(Harness.Until(() => Shown("s1", "seen") == "True"));
        }

        [Fact]
        public void ASecondGameStartsFromItsOwnData()
        {
            // The first game switches to fr and exits; the second, under another app uuid, starts
            // in its own default_lang, en.
            Play(GameJson(SceneJson("s1", 0, "elements:[" + Text("fr", "fr") + "],created_bind:["
                + Bind("fr", "{type:'sys',command:'language',args:{code:'fr'}},{type:'sys',command:'exit'}") + "]")));
            Harness.Run(0.3f);
            Click("s1", "fr");
            Assert.True(Harness.Until(() => !RenderScene.playing));

            var second = GameJson(SceneJson("s1", 0));
            second["app"]["uuid"] = "second";
            Harness.Play(second);
            Assert.Equal("en", Db.GetLanguage());
        }

        [Fact]
        public void CgUnlockReplayAndEmptyCg()
        {
            // CG entry f matches folder f, so passing through c0 unlocks CG 1, which s2 shows as
            // True.
            Play(GameJson(SceneJson("s1", 0, Trail("s1") + "," + Next)
                + "," + SceneJson("f", 1, "type:'folder'")
                + "," + SceneJson("c0", 0, Trail("c0") + "," + ClickNext, "f")
                + "," + SceneJson("s2", 2, "elements:[" + Text("seen", "/cgImgVisible(1,1,1)") + "," + Text("replay", "replay") + ","
                    + Text("empty", "empty") + "],created_bind:[" + Bind("replay", Sys("cg")) + "," + Bind("empty", Sys("emptyCg")) + "]"),
                "cg:[{uuid:'f'}],"));
            Assert.True(Harness.Until(() => App.currentSceneUuid == "c0"));
            Harness.Run(0.3f);
            Click("c0");
            Assert.True(Harness.Until(() => Shown("s2", "seen") == "True"));

            Click("s2", "empty");
            // emptyCg locks the CG again at once.
            Assert.False(new Cg().IsUnlock(1));

            // The CG replay restarts at c0 with the trail begun afresh and unlocks the CG again.
            Click("s2", "replay");
            Assert.True(Harness.Until(() => App.currentSceneUuid == "c0"));
            Assert.Equal("c0,", (string)Db.Get("trail"));
            Assert.True(new Cg().IsUnlock(1));

            // the replay leaves the CG: back to the start of the game
            Harness.Run(0.3f);
            Click("c0");
            Assert.True(Harness.Until(() => (string)Db.Get("trail") == "s1,c0,"));
        }

        [Fact]
        public void LanguageChangeRerendersTexts()
        {
            // t1 carries a fr translation of its text; t2 shows sys.env.language.1, the current
            // language code.
            Play(GameJson(SceneJson("s1", 0, "elements:[" + Text("t1", "Hello", ",t:[{lang:'fr',key:'text',value:'Bonjour'}]") + ","
                + Text("t2", "${sys.env.language.1}") + "],created_bind:[{type:'bind',event:'click',element:'t1',jobs:[{type:'sys',command:'language',args:{code:'fr'}}]}]")));
            Assert.True(Harness.Until(() => Shown("s1", "t1") == "Hello"));
            Assert.Equal("en", Shown("s1", "t2"));

            Click("s1", "t1");
            Assert.True(Harness.Until(() => Shown("s1", "t1") == "Bonjour"));
            Assert.Equal("fr", Shown("s1", "t2"));
            Assert.Equal("fr", Db.GetLanguage());
            // The choice is also kept in the variable sys.env.selectLanguage.1.
            Assert.Equal("fr", (string)Db.Get("sys.env.selectLanguage.1"));
        }

        [Fact]
        public void GameLogKeepsTitleAndContent()
        {
            // Elements marked title and content go into the game log, the title with score 1
            // filled in; gameLogText(5,asc) lists them, each on its own line.
            Play(GameJson(SceneJson("s1", 0, "elements:[" + Text("h", "Chapter ${score}", ",for:'title'") + "," + Text("c", "Once", ",for:'content'") + "]," + Next)
                + "," + SceneJson("s2", 1, "elements:[" + Text("log", "/gameLogText(5,asc)") + "]")));

            Assert.True(Harness.Until(() => Shown("s2", "log") != null));
            Assert.Equal("Chapter 1\nOnce\n", Shown("s2", "log"));
        }

        [Fact]
        public void TemplatesAndThemes()
        {
            // Template tpl's main layout adds the head element, and theme dark's class big gives a
            // font size of 40.
            var extra = "templates:{tpl:{main:{elements:[" + Text("head", "Header") + "]}}},themes:{dark:{big:{style:{fontSize:40}}}},";
            Play(GameJson(SceneJson("s1", 0, "template:'tpl',layout:'main',theme:'dark',elements:["
                + "{_cid:'t1',type:'text',text:'Body',classes:['big'],style:{left:0,top:100,width:400,height:60}}],"
                + "before_mount:[" + DbJob("kept", "yes") + ",{type:'db',to:'dropped',from:{from:'yes'},renderOnSceneType:'options'}]"), extra));

            Assert.True(Harness.Until(() => Shown("s1", "t1") == "Body"));
            Assert.Equal("Header", Shown("s1", "head"));
            // t1's own style has no fontSize, so 40 comes from the big class.
            Assert.Equal(40, Harness.Find("SceneCanvas/s1/Canvas/GeText:t1/Text").GetComponent<UnityEngine.UI.Text>().fontSize);
            // A job with renderOnSceneType options is skipped in this scene, so kept is set and
            // dropped stays null.
            Assert.Equal("yes", (string)Db.Get("kept"));
            Assert.Null(Db.Get("dropped"));
        }
    }
}
