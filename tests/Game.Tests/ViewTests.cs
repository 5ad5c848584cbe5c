// The game player's jobs as RenderScene starts them: elements on screen, routing, jobs, effects and sys commands.
using System;
using System.IO;
using Newtonsoft.Json.Linq;
using Render;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Tests drive a game built from inline JSON through Harness and Host, then check the Unity
    /// objects under SceneCanvas, which are found by paths of the form
    /// SceneCanvas/scene/Canvas/Type:cid.
    /// </summary>
    public class ViewTests
    {
        // The showcase game's CDN folder; "*.example" urls reach the StoreServer stand-in.
        public const string Web = "https://cdn.gamestore.example/store/11111111-1111-4111-8111-111111111111/official_app/web";

        /// <summary>A game.json: the given scenes (the first is the root entry), then extra top-level keys.</summary>
        public static JObject Game(string scenes, string more = "")
        {
            // JObject.Parse accepts the relaxed syntax used here (single quotes, unquoted keys).
            // more is appended after the scenes array, so callers start it with a comma, e.g.
            // ",store:{id:1}". Example: Game(Scene("s1",0)) has one scene and empty db, cg,
            // plugins and components.
            return JObject.Parse("{app:{uuid:'test',default_lang:'en'},db:{},cg:[],plugins:[],components:[],scenes:[" + scenes + "]" + more + "}");
        }

        /// <summary>A scene of the given seq that advances on a click.</summary>
        public static string Scene(string uuid, int seq, string body = "elements:[]")
        {
            // uuid and seq are pasted in unescaped. Every scene gets a mounted job that waits for
            // a click, so a click moves to the next scene. Example: Scene("s2",1) gives
            // {uuid:'s2',seq:1,type:'default',mounted:[...],elements:[]}.
            return "{uuid:'" + uuid + "',seq:" + seq + ",type:'default',mounted:[{type:'scene',for:'default',event:'click'}]," + body + "}";
        }

        /// <summary>
        /// Null when nothing is found at the path; "?." keeps a missing object from throwing.
        /// </summary>
        static T Get<T>(string path) where T : UnityEngine.Component => Harness.Find(path)?.GetComponent<T>();

        /// <summary>
        /// Example: El("s1","GeText:t") is "SceneCanvas/s1/Canvas/GeText:t".
        /// </summary>
        static string El(string scene, string name) => "SceneCanvas/" + scene + "/Canvas/" + name;

        /// <summary>Clicks once the scene's mounted and bind jobs have had time to run.</summary>
        static bool Click(string path)
        {
            // 0.2 s of frames first, because a click that arrives before the bind jobs run would
            // hit nothing.
            Harness.Run(0.2f);
            return Host.Click(path);
        }

        /// <summary>
        /// True only when the scene's Canvas exists and is enabled; a scene not yet built gives
        /// null, which is not true, so false.
        /// </summary>
        public static bool Shown(string scene) => Get<Canvas>("SceneCanvas/" + scene)?.enabled == true;

        [Fact]
        public void ImageElementsShowTheirSprites()
        {
            Harness.Reset();
            Harness.Play(Game(Scene("s1", 0, @"elements:[
                {_cid:'bg',type:'bg',url:'images/bg-title.png',style:{left:0,top:0,width:0,height:0}},
                {_cid:'pic',type:'img',url:'images/star.png',style:{left:10,top:10,width:80,height:80}},
                {_cid:'b',type:'btn',url:'images/button.png',text:'Go',style:{left:10,top:200,width:300,height:60,fontSize:30,color:'#ffffff'}},
                {_cid:'walk',type:'animation',url:'images/walk.png',config:{frameWidth:64,frameHeight:64},animation:{interval:50,repeat:-1},style:{left:500,top:10,width:128,height:128}}]")), Web);

            // Waits until all four element types have a sprite, because images load asynchronously
            // from Web.
            Assert.True(Harness.Until(() => Array.TrueForAll(new[] { "GeBackgroundImage:bg", "GeSprite:pic", "GeButton:b", "GeAnimation:walk" }, n => Get<Image>(El("s1", n))?.sprite != null)));
            Image bg = Get<Image>(El("s1", "GeBackgroundImage:bg"));
            Assert.Equal(32, bg.sprite.texture.width);
            // The bg element's zero width and height end up as a full 1920 by 1080 rect.
            Assert.Equal(new Vector2(1920, 1080), bg.rectTransform.sizeDelta);
            Assert.Equal(8, Get<Image>(El("s1", "GeSprite:pic")).sprite.texture.width);
            Assert.Equal("Go", Harness.Text(El("s1", "GeButton:b") + "/GeText:ButtonText"));
            Image walk = Get<Image>(El("s1", "GeAnimation:walk"));
            var frames = new System.Collections.Generic.HashSet<float>();
            // HashSet.Add returns false for an x already seen, so Until only succeeds when a new
            // frame offset brings the count to 4: four distinct frames were shown.
            Assert.True(Harness.Until(() => frames.Add(walk.sprite.rect.x) && frames.Count == 4));
            // Each frame has the configured frameHeight of 64.
            Assert.Equal(64, walk.sprite.rect.height);
        }

        [Fact]
        public void LayoutAndTextStyleFollowTheConfig()
        {
            Harness.Reset();
            // Set before Play, so the scene's scaler is built for a 4:3 screen.
            Screen.SetResolution(1024, 768, FullScreenMode.Windowed);
            Harness.Play(Game(Scene("s1", 0, @"elements:[
                {_cid:'q',type:'text',text:'Q',style:{left:0,top:0,width:300,fontSize:20,anchor:[0,0.25]}},
                {_cid:'b',type:'text',text:'B',style:{left:0,top:50,width:300,fontSize:20,fontWeight:'bold'}},
                {_cid:'bi',type:'text',text:'BI',style:{left:0,top:100,width:300,fontSize:20,fontStyle:'italic',fontWeight:'bold'}},
                {_cid:'a',type:'text',text:'A',style:{left:0,top:150,width:300,fontSize:20,color:'rgba(255,255,255,0.5)',alpha:0.8}},
                {_cid:'k',type:'btn',text:'K',style:{left:0,top:200,width:100,height:40}}]")));

            // a 16:9 scene on a 4:3 screen is scaled to the screen's width
            Assert.Equal(0, Get<CanvasScaler>("SceneCanvas/s1").matchWidthOrHeight);
            // Fonts load after the elements appear, so style checks wait for the last text's font.
            Assert.True(Harness.Until(() => Get<Text>(El("s1", "GeText:a/Text"))?.font != null));
            // The anchor's y is flipped into the pivot: anchor [0,0.25] gives pivot (0, 1 - 0.25)
            // = (0, 0.75).
            Assert.Equal(new Vector2(0, 0.75f), Get<RectTransform>(El("s1", "GeText:q")).pivot);
            Assert.Equal(FontStyle.Bold, Get<Text>(El("s1", "GeText:b/Text")).fontStyle);
            Assert.Equal(FontStyle.BoldAndItalic, Get<Text>(El("s1", "GeText:bi/Text")).fontStyle);
            // The style's alpha goes to the CanvasGroup (0.8), separate from the colour's own 0.5
            // alpha; compared to 3 decimals.
            Assert.Equal(0.8f, Get<CanvasGroup>(El("s1", "GeText:a")).alpha, 3);
            // a button's label keeps the default size and colour its style leaves out
            Text k = Get<Text>(El("s1", "GeButton:k/GeText:ButtonText/Text"));
            Assert.Equal(16, k.fontSize);
            Assert.Equal(new Color(0, 0, 0, 1), k.color);
        }

        [Fact]
        public void TextTypesOutWithTypeWriter()
        {
            Harness.Reset();
            Harness.Play(Game(Scene("s1", 0, @"elements:[{_cid:'t',type:'text',text:'Hello world',style:{left:10,top:10,width:600,fontSize:30,color:'#ffffff'},
                effects:[{type:'animate',for:'typeWriter',tweenConfig:{delay:50}}]}]")), Web);

            string path = El("s1", "GeText:t");
            // First waits for some text to appear at all.
            Assert.True(Harness.Until(() => Harness.Text(path)?.Length > 0));
            // Right after it first appears, the text is still only partly typed.
            Assert.NotEqual("Hello world", Harness.Text(path));
            // The typing then ends on the full string.
            Assert.True(Harness.Until(() => Harness.Text(path) == "Hello world"));
        }

        [Fact]
        public void GroupAndComponentRenderTheirChildren()
        {
            Harness.Reset();
            Harness.Play(Game(Scene("s1", 0, @"elements:[
                {_cid:'g',type:'group',style:{left:100,top:100}},
                {_cid:'gi',type:'img',groupId:'g',url:'images/star.png',style:{left:100,top:100,width:50,height:50}},
                {_cid:'c',type:'component',from:'card',params:{who:'Ann'},style:{left:0,top:0,width:400,height:200}}]"),
                @",components:[{id:'card',meta:{editorConfig:{width:400,height:200}},props:{who:{default:'nobody'}},
                    elements:[{_cid:'name',type:'text',text:'Hi ${who}',style:{left:0,top:0,width:300,fontSize:20}}]}]"), Web);

            // A group is built as a GeComponent holding its member elements, so 'gi' is found
            // under the group's path.
            Assert.True(Harness.Until(() => Get<Image>(El("s1", "GeComponent:g/GeSprite:gi"))?.sprite != null));
            // ${who} is filled from the element's params, which replace the prop's default.
            Assert.True(Harness.Until(() => Harness.Text(El("s1", "GeComponent:c/GeText:name")) == "Hi Ann"));
        }

        [Fact]
        public void ComponentJobsStopWithTheirScene()
        {
            Harness.Reset();
            Harness.Play(Game(Scene("s1", 0, "elements:[{_cid:'c',type:'component',from:'ticker',style:{left:0,top:0,width:400,height:200}}]")
                + "," + Scene("s2", 1, "elements:[{_cid:'b',type:'text',text:'B',style:{left:0,top:0,width:300,fontSize:20}},"
                    + "{_cid:'b2',type:'text',text:'B',style:{left:0,top:0,width:300,fontSize:20}}]"),
                @",components:[{id:'ticker',meta:{editorConfig:{width:400,height:200}},elements:[{_cid:'n',type:'text',text:'start',style:{left:0,top:0,width:300,fontSize:20}}],
                    data:{jobs:[{type:'element',element:'n',action:'replace',payload:{text:'tick'},repeat:-1,delay:100}]}}]"));
            // The repeating job on the component's child has run at least once before the scene
            // changes.
            Assert.True(Harness.Until(() => Harness.Text(El("s1", "GeComponent:c/GeText:n")) == "tick"));

            Assert.True(Click("SceneCanvas/s1"));
            Assert.True(Harness.Until(() => Harness.Text(El("s2", "GeText:b")) == "B" && Harness.Text(El("s2", "GeText:b2")) == "B"));
            // the first text takes the pooled view of the component's child: a job left running would lay it out as that child
            RectTransform b = Get<RectTransform>(El("s2", "GeText:b")), b2 = Get<RectTransform>(El("s2", "GeText:b2"));
            // Until with a 1-second limit returns false if the positions never differ in that
            // time; both texts share the same style, so any difference would come from a leftover
            // job.
            Assert.False(Harness.Until(() => b.anchoredPosition != b2.anchoredPosition, 1));
        }

        [Fact]
        public void AudioElementsPlayAtTheirVolume()
        {
            Harness.Reset();
            Harness.Play(Game(Scene("s1", 0, @"elements:[
                {_cid:'m',type:'music',url:'audio/music.wav',autoplay:true,repeat:-1,volume:0.5},
                {_cid:'s',type:'sound',url:'audio/click.wav',autoplay:true,repeat:-1},
                {_cid:'v',type:'voice',url:'audio/voice.wav',autoplay:true,repeat:-1}]")), Web);

            // Audio objects are looked up by bare name, without a SceneCanvas path, as
            // GeAudio:type-cid.
            foreach (string name in new[] { "GeAudio:music-m", "GeAudio:sound-s", "GeAudio:voice-v" })
            {
                // name is passed as the assertion message, so a failure names the audio that did
                // not start.
                Assert.True(Harness.Until(() => Get<AudioSource>(name)?.isPlaying == true), name);
            }
            // The music source's volume is pinned to 0.3, compared to 3 decimals.
            Assert.Equal(0.3f, Get<AudioSource>("GeAudio:music-m").volume, 3);
        }

        [Fact]
        public void StandaloneStartPlaysTheWindowsBundleAndQuits()
        {
            Harness.Reset();
            // The bundle must be in streamingAssets before the Render scene loads, since the
            // standalone start reads it from there.
            File.WriteAllBytes(Path.Combine(Application.streamingAssetsPath, "windows.ab"), Harness.Server.Bundle("windows"));
            TextWriter stderr = Console.Error;
            var errors = new StringWriter();
            // Standard error is captured so the bundle loader's messages can be checked after the
            // run.
            Console.SetError(errors);
            try
            {
                // Loads the Unity scene directly instead of Harness.Play, which is the standalone
                // start path.
                SceneManager.LoadScene("Render");
                Assert.True(Harness.Until(() => Harness.Text(El("w-title", "GeText:w-name")) == "Standalone Sample"
                    && Get<Image>(El("w-title", "GeBackgroundImage:bg"))?.sprite?.name == "bg-title"));
                Assert.True(Click(El("w-title", "GeButton:w-quit")));
                Assert.True(Harness.Until(() => Host.QuitRequested));
                // Lets frames run after the quit request so late errors reach the captured stream.
                Harness.Run(0.3f);
            }
            finally
            {
                // Restores standard error even when an assertion throws, so later tests write to
                // the real stream.
                Console.SetError(stderr);
            }
            // No asset may be reported as missing from the windows bundle.
            Assert.DoesNotContain("missing in the bundle", errors.ToString());
        }

        [Fact]
        public void RecycledElementsLeaveTheirScene()
        {
            Harness.Reset();
            Harness.Play(Game(Scene("s1", 0, "elements:[{_cid:'a',type:'text',text:'A',style:{left:0,top:0,width:300,fontSize:20}}]") + "," + Scene("s2", 1) + "," + Scene("s3", 2)));

            Assert.True(Click("SceneCanvas/s1"));
            Assert.True(Harness.Until(() => Shown("s2")));
            Assert.True(Click("SceneCanvas/s2"));
            Assert.True(Harness.Until(() => Shown("s3")));
            // Element 'a' belonged to s1; once recycled it must not appear under the following
            // scenes.
            Assert.Null(Harness.Find(El("s2", "GeText:a")));
            Assert.Null(Harness.Find(El("s3", "GeText:a")));
        }

        [Fact]
        public void ClickAndSpaceReleaseAdvance()
        {
            Harness.Reset();
            Harness.Play(Game(Scene("s1", 0) + "," + Scene("s2", 1) + "," + Scene("s3", 2)));

            Assert.True(Click("SceneCanvas/s1"));
            Assert.True(Harness.Until(() => Shown("s2")));
            // Waits out the new scene's setup before the key press, as Click does.
            Harness.Run(0.2f);
            Host.KeyDown(KeyCode.Space);
            // One frame between down and up, so the press and the release are seen in separate
            // frames.
            Host.Frame();
            Host.KeyUp(KeyCode.Space);
            // The release of space moves s2 on to s3.
            Assert.True(Harness.Until(() => Shown("s3")));
        }

        [Fact]
        public void LongPressFastForwards()
        {
            Harness.Reset();
            Harness.Play(Game(Scene("s1", 0) + "," + Scene("s2", 1) + "," + Scene("s3", 2)));

            // The mouse is held and never clicked, so reaching s3 comes from the held press alone,
            // through both scenes.
            Host.MouseDown(0);
            Assert.True(Harness.Until(() => Shown("s3")));
            // While fast-forwarding, the loading cycle's tip shows "Fast-Forward".
            Assert.Equal("Fast-Forward", Harness.Text("LoadingView/LoadingCycle(Clone)/Tip"));
            // Releases the held button so it does not stay down.
            Host.MouseUp(0);
        }

        [Fact]
        public void BindOnButtonRunsItsJobs()
        {
            Harness.Reset();
            Harness.Play(Game(@"{uuid:'s1',seq:0,elements:[{_cid:'b',type:'btn',url:'images/button.png',text:'Next',style:{left:0,top:0,width:300,height:60}}],
                created_bind:[{type:'bind',event:'click',element:'b',jobs:[{type:'scene',for:'to',to:'s3'}]}]}," + Scene("s2", 1) + "," + Scene("s3", 2)), Web);

            Assert.True(Click(El("s1", "GeButton:b")));
            Assert.True(Harness.Until(() => Shown("s3")));
            // The bind jumps straight to s3, so s2 is never built.
            Assert.Null(Harness.Find("SceneCanvas/s2"));
        }

        [Fact]
        public void ElementJobReplacesTextAndShowsInactiveElement()
        {
            Harness.Reset();
            Harness.Play(Game(Scene("s1", 0, @"elements:[
                {_cid:'t',type:'text',text:'old',style:{left:0,top:0,width:300,fontSize:20}},
                {_cid:'h',type:'text',text:'hidden',isActive:false,style:{left:0,top:50,width:300,fontSize:20}}],
                mounted:[{type:'element',element:'t',action:'replace',payload:{text:'new'}},{type:'element',element:'h',payload:{isActive:true}},
                    {type:'scene',for:'default',event:'click'}]")));

            Assert.True(Harness.Until(() => Harness.Text(El("s1", "GeText:t")) == "new"));
            // 'h' starts inactive; finding its text shows the isActive job turned it on.
            Assert.True(Harness.Until(() => Harness.Text(El("s1", "GeText:h")) == "hidden"));
        }

        [Fact]
        public void AudioJobStopsSound()
        {
            Harness.Reset();
            Harness.Play(Game(Scene("s1", 0, @"elements:[{_cid:'s',type:'sound',url:'audio/click.wav',autoplay:true,repeat:-1},
                {_cid:'b',type:'btn',url:'images/button.png',text:'Stop',style:{left:0,top:0,width:300,height:60}}],
                created_bind:[{type:'bind',event:'click',element:'b',jobs:[{type:'audio',action:'stopList',payload:{stopList:['s']}}]}]")), Web);

            Assert.True(Harness.Until(() => Get<AudioSource>("GeAudio:sound-s")?.isPlaying == true));
            Assert.True(Click(El("s1", "GeButton:b")));
            // Get is used without "?." here because the source was already found playing above.
            Assert.True(Harness.Until(() => !Get<AudioSource>("GeAudio:sound-s").isPlaying));
        }

        [Fact]
        public void PausedRepeatingSoundStaysPaused()
        {
            Harness.Reset();
            // from a bundle the element job's new sound plays its clip at once, so the pause finds it playing
            Harness.Play(null, null, Harness.Bundle(Game(Scene("s1", 0, @"elements:[{_cid:'v',type:'voice',url:'audio/voice.wav',autoplay:true,repeat:100},
                {_cid:'p',type:'btn',url:'images/button.png',text:'Pause',style:{left:0,top:0,width:300,height:60}}],
                created_bind:[{type:'bind',event:'click',element:'p',jobs:[{type:'element',element:'v',action:'pause',payload:{isActive:true}}]}]")),
                "audio/voice.wav", "images/button.png"));

            Assert.True(Harness.Until(() => Get<AudioSource>("GeAudio:voice-v")?.isPlaying == true));
            Assert.True(Click(El("s1", "GeButton:p")));
            // With repeat:100 the voice would loop; the assertion that it is never playing again
            // within one second shows the pause holds across repeats.
            Assert.False(Harness.Until(() => Get<AudioSource>("GeAudio:voice-v").isPlaying, 1));
        }

        [Fact]
        public void AudioMadeByAnElementJobIsNotReplayedByLaterClicks()
        {
            Harness.Reset();
            Harness.Play(Game(Scene("s1", 0, @"elements:[{_cid:'line',type:'voice',url:'audio/voice.wav',isActive:false,autoplay:true,repeat:0},
                {_cid:'ding',type:'sound',url:'audio/click.wav',isActive:false,autoplay:true,repeat:0},
                {_cid:'pv',type:'btn',url:'images/button.png',text:'Play voice',style:{left:0,top:0,width:300,height:60}},
                {_cid:'ps',type:'btn',url:'images/button.png',text:'Play sound',style:{left:0,top:100,width:300,height:60}}],
                created_bind:[{type:'bind',event:'click',element:'pv',jobs:[{type:'element',element:'line',action:'play',payload:{isActive:true}}]},
                    {type:'bind',event:'click',element:'ps',jobs:[{type:'element',element:'ding',action:'play',payload:{isActive:true}}]}]")), Web);

            Assert.True(Click(El("s1", "GeButton:pv")));
            Assert.True(Harness.Until(() => Get<AudioSource>("GeAudio:voice-line")?.isPlaying == true));
            // With repeat:0 the voice plays once and stops.
            Assert.True(Harness.Until(() => !Get<AudioSource>("GeAudio:voice-line").isPlaying));
            Assert.True(Click(El("s1", "GeButton:ps")));
            // Clicking the other button, whose job plays 'ding', must not start the voice again
            // within a second.
            Assert.False(Harness.Until(() => Get<AudioSource>("GeAudio:voice-line").isPlaying, 1));
        }

        [Fact]
        public void PackJobRunsThePackedJobs()
        {
            Harness.Reset();
            JObject game = Game(Scene("s1", 0, @"elements:[{_cid:'t',type:'text',text:'before',style:{left:0,top:0,width:300,fontSize:20}}],
                mounted:[{type:'pack',key:'p'},{type:'scene',for:'default',event:'click'}]"));
            // Packs live under app.packs; the mounted job's key 'p' matches the pack's _cid.
            game["app"]["packs"] = JArray.Parse("[{_cid:'p',type:'jobs',jobs:[{type:'element',element:'t',action:'replace',payload:{text:'packed'}}]}]");
            Harness.Play(game);

            Assert.True(Harness.Until(() => Harness.Text(El("s1", "GeText:t")) == "packed"));
        }

        [Fact]
        public void PluginOpensAndClosesByJobAndEscapeTogglesMenu()
        {
            Harness.Reset();
            Harness.Play(Game(Scene("s1", 0, @"elements:[{_cid:'b',type:'btn',url:'images/button.png',text:'Open',style:{left:0,top:0,width:300,height:60}}],
                created_bind:[{type:'bind',event:'click',element:'b',jobs:[{type:'plugin',action:'open',to:'pl'}]}]"),
                @",plugins:[{id:'pl',uuid:'pl',elements:[{_cid:'x',type:'btn',url:'images/button.png',text:'Close',style:{left:0,top:0,width:300,height:60}}],
                    created_bind:[{type:'bind',event:'click',element:'x',jobs:[{type:'plugin',action:'close',to:'pl'}]}]},
                    {id:'menu',uuid:'menu',elements:[]}]"), Web);

            Assert.True(Click(El("s1", "GeButton:b")));
            // Waits for the plugin's close button too, since the plugin can be shown before its
            // elements exist.
            Assert.True(Harness.Until(() => Shown("pl") && Harness.Find(El("pl", "GeButton:x")) != null));
            Assert.True(Click(El("pl", "GeButton:x")));
            Assert.True(Harness.Until(() => !Shown("pl")));

            // Escape is pressed and released across one frame; the first press opens the 'menu'
            // plugin and the second closes it.
            Host.KeyDown(KeyCode.Escape);
            Host.Frame();
            Host.KeyUp(KeyCode.Escape);
            Assert.True(Harness.Until(() => Shown("menu")));
            Host.KeyDown(KeyCode.Escape);
            Host.Frame();
            Host.KeyUp(KeyCode.Escape);
            Assert.True(Harness.Until(() => !Shown("menu")));
        }

        [Fact]
        public void SceneTransitionFadesOutAndIn()
        {
            Harness.Reset();
            Harness.Play(Game(Scene("s1", 0, "elements:[],before_destroy:[{type:'sceneTransition',effects:[{type:'animate',for:'fadeOut',tweenConfig:{delay:0,duration:300}}]}]") + "," +
                Scene("s2", 1, "elements:[],before_mount:[{type:'sceneTransition',effects:[{type:'animate',for:'fadeIn',tweenConfig:{delay:0,duration:300}}]}]")));
            // s1's CanvasGroup is taken before the click, while the scene still exists.
            CanvasGroup s1 = Get<CanvasGroup>("SceneCanvas/s1");

            // Track the lowest alpha each scene reaches while the transition runs; 1 means no fade
            // seen yet.
            float s1Min = 1, s2Min = 1;
            Assert.True(Click("SceneCanvas/s1"));
            Assert.True(Harness.Until(() =>
            {
                s1Min = System.Math.Min(s1Min, s1.alpha);
                CanvasGroup s2 = Get<CanvasGroup>("SceneCanvas/s2");
                // s2 counts as 1 until it exists.
                s2Min = System.Math.Min(s2Min, s2 == null ? 1 : s2.alpha);
                // Done once s2 is fully visible and s1 is no longer shown.
                return s2 != null && s2.alpha == 1 && !Shown("s1");
            }));
            // Both scenes went below 0.1, so the fade-out and the fade-in both ran.
            Assert.True(s1Min < 0.1f);
            Assert.True(s2Min < 0.1f);
        }

        [Fact]
        public void MoveEffectEndsAtItsOffset()
        {
            Harness.Reset();
            Harness.Play(Game(Scene("s1", 0, @"elements:[
                {_cid:'a',type:'text',text:'A',style:{left:100,top:100,width:50,fontSize:20},
                    effects:[{type:'animate',for:'move',tweenConfig:{delay:0,duration:300,props:{x:200,y:50}}}]},
                {_cid:'p',type:'text',text:'P',style:{left:100,top:100,width:50,fontSize:20},
                    effects:[{type:'animate',for:'move',tweenConfig:{delay:0,duration:300,props:{x:'50%'}}}]},
                {_cid:'b',type:'text',text:'B',style:{left:100,top:100,width:50,fontSize:20}}]")));
            RectTransform a = Get<RectTransform>(El("s1", "GeText:a")), b = Get<RectTransform>(El("s1", "GeText:b"));
            RectTransform p = Get<RectTransform>(El("s1", "GeText:p"));

            // 'b' has the same style and no effect, so it is the rest position; 'a' ends 200 to
            // its right.
            Assert.True(Harness.Until(() => a.anchoredPosition.x - b.anchoredPosition.x == 200));
            // a percent offset is that share of the element's own x
            Assert.True(Harness.Until(() => Math.Abs(p.anchoredPosition.x - b.anchoredPosition.x * 1.5f) < 0.01f));
            // Runs past the 300 ms duration to check the end position holds.
            Harness.Run(0.5f);
            Assert.Equal(200, a.anchoredPosition.x - b.anchoredPosition.x);
            // The y prop of 50 ends as -50 in anchoredPosition, since a positive y moves the
            // element down the screen; compared to 0 decimals.
            Assert.Equal(-50, a.anchoredPosition.y - b.anchoredPosition.y, 0);
        }

        [Fact]
        public void ScaleRotateAndShakeEffectsChangeTheTransform()
        {
            Harness.Reset();
            // The scene-level effect scales the scene's Canvas to '120%'.
            Harness.Play(Game(Scene("s1", 0, @"effects:[{type:'animate',for:'scale',tweenConfig:{delay:0,duration:300},scale:'120%'}],elements:[
                {_cid:'s',type:'text',text:'S',style:{left:100,top:100,width:50,fontSize:20},
                    effects:[{type:'animate',for:'scale',tweenConfig:{delay:0,duration:300,props:{scaleX:'150%',scaleY:'150%'}}}]},
                {_cid:'r',type:'text',text:'R',style:{left:100,top:100,width:50,fontSize:20},
                    effects:[{type:'animate',for:'rotate',tweenConfig:{delay:0,duration:300,props:{angle:8}}}]},
                {_cid:'k',type:'text',text:'K',style:{left:100,top:100,width:50,fontSize:20},
                    effects:[{type:'animate',for:'shake',tweenConfig:{delay:0,duration:300},intensity:6}]},
                {_cid:'b',type:'text',text:'B',style:{left:100,top:100,width:50,fontSize:20}}]")));
            Transform s = Harness.Find(El("s1", "GeText:s")).transform, r = Harness.Find(El("s1", "GeText:r")).transform;
            Transform k = Harness.Find(El("s1", "GeText:k")).transform, b = Harness.Find(El("s1", "GeText:b")).transform;

            bool shook = false;
            // "|=" records any frame in which the shaking 'k' left the rest position of 'b'; the
            // left side is evaluated every poll, so shook keeps its true value.
            Assert.True(Harness.Until(() => (shook |= k.localPosition != b.localPosition) && s.localScale.x == 1.5f));
            Harness.Run(0.5f);
            Assert.Equal(new Vector3(1.5f, 1.5f, 1), s.localScale);
            // An angle of 8 ends as z = 352, i.e. -8 wrapped into 0..360 (360 - 8).
            Assert.Equal(352, r.localRotation.eulerAngles.z, 3);
            // After the shake, 'k' is back at the rest position.
            Assert.Equal(b.localPosition, k.localPosition);
            // 120% becomes a Canvas scale of 1.2.
            Assert.Equal(1.2f, Harness.Find("SceneCanvas/s1/Canvas").transform.localScale.x, 3);
        }

        [Fact]
        public void SysVolumesAndResolution()
        {
            Harness.Reset();
            Harness.Play(Game(Scene("s1", 0, @"elements:[
                {_cid:'m',type:'music',url:'audio/music.wav',autoplay:true,repeat:-1,volume:0.5},
                {_cid:'s',type:'sound',url:'audio/click.wav',autoplay:true,repeat:-1,volume:1},
                {_cid:'v',type:'voice',url:'audio/voice.wav',autoplay:true,repeat:-1,volume:1},
                {_cid:'b',type:'btn',url:'images/button.png',text:'Apply',style:{left:0,top:0,width:300,height:60}}],
                created_bind:[{type:'bind',event:'click',element:'b',jobs:[{type:'sys',command:'music',args:{volume:0.4}},
                    {type:'sys',command:'sound',args:{volume:0.2}},{type:'sys',command:'voice',args:{volume:0.1}},
                    {type:'sys',command:'resolution',args:{type:1,width:1280,height:720}}]}]")), Web);

            // Waits for the last audio and the button, so the click hits a ready scene with all
            // three sources playing.
            Assert.True(Harness.Until(() => Get<AudioSource>("GeAudio:voice-v")?.isPlaying == true && Harness.Find(El("s1", "GeButton:b")) != null));
            Assert.True(Click(El("s1", "GeButton:b")));
            // The resolution command ends at 1280 by 720.
            Assert.True(Harness.Until(() => Screen.width == 1280));
            Assert.Equal(720, Screen.height);
            // The asserted volumes equal command volume times element volume: music 0.4 × 0.5 =
            // 0.2, sound 0.2 × 1, voice 0.1 × 1.
            Assert.Equal(0.2f, Get<AudioSource>("GeAudio:music-m").volume, 3);
            Assert.Equal(0.2f, Get<AudioSource>("GeAudio:sound-s").volume, 3);
            Assert.Equal(0.1f, Get<AudioSource>("GeAudio:voice-v").volume, 3);
        }

        [Fact]
        public void WebviewOpensItsTranslatedUrl()
        {
            Harness.Reset();
            JObject game = Game(Scene("s1", 0, @"elements:[],mounted:[{type:'webview',openURL:'https://default.example',
                t:[{lang:'zh-TW',key:'openURL',value:'https://tw.example'}]},{type:'scene',for:'default',event:'click'}]"));
            // With default_lang zh-TW, the t entry for that language replaces openURL.
            game["app"]["default_lang"] = "zh-TW";
            Harness.Play(game);

            Assert.True(Harness.Until(() => Host.LastOpenedUrl == "https://tw.example"));
        }

        [Fact]
        public void LoadingIndicatorShowsItsSquares()
        {
            Harness.Reset();
            Harness.Play(Game(Scene("s1", 0)));
            // Nothing is built before Display(true).
            Assert.Null(Harness.Find("Popup/PopupLoading"));

            Render.View.Popup.PopupLoading.Singleton.Display(true);
            // The indicator's squares are built after Display(true), so the test waits for one of
            // them.
            Assert.True(Harness.Until(() => Harness.Find("Popup/PopupLoading/Square3") != null));
            Render.View.Popup.PopupLoading.Singleton.Display(false);
            // Display(false) removes the indicator at once, without waiting for frames.
            Assert.Null(Harness.Find("Popup/PopupLoading"));
        }

        [Fact]
        public void MissingAssetLeavesTheSceneRunning()
        {
            Harness.Reset();
            Harness.Play(Game(Scene("s1", 0, @"elements:[
                {_cid:'gone',type:'img',url:'images/missing.png',style:{left:0,top:0,width:50,height:50}},
                {_cid:'ok',type:'img',url:'images/star.png',style:{left:0,top:0,width:50,height:50}},
                {_cid:'nb',type:'btn',url:'images/missing.png',text:'Go',style:{left:0,top:100}}]") + "," + Scene("s2", 1)), Web);

            Assert.True(Harness.Until(() => Get<Image>(El("s1", "GeSprite:ok"))?.sprite != null));
            // The missing image leaves the sprite null instead of failing the scene.
            Assert.Null(Get<Image>(El("s1", "GeSprite:gone")).sprite);
            // a button sized by a sprite it has not got still shows its label
            Assert.Equal("Go", Harness.Text(El("s1", "GeButton:nb") + "/GeText:ButtonText"));
            // The scene still advances on a click despite the missing assets.
            Assert.True(Click("SceneCanvas/s1"));
            Assert.True(Harness.Until(() => Shown("s2")));
        }
    }
}
