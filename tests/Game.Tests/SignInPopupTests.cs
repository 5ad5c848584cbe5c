// The sign-in popup and the store config of a game played on the "steam" platform, against the StoreServer stand-in.
using System;
using Newtonsoft.Json.Linq;
using Render.View.Popup;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class SignInPopupTests
    {
        /// <summary>
        /// Path prefix of the sign-in popup; each control is addressed by appending its child name,
        /// such as "Username" or "SignInButton".
        /// </summary>
        const string Popup = "Popup/PopupSigninSignup/";

        /// <summary>Plays store 1's game whose home scene picks the language; returns once the popup shows.</summary>
        static void PlayUntilPopup(string lang = "en")
        {
            // Resets the harness for the "steam" platform before anything plays; every test in
            // this class starts with this reset, here or inline.
            Harness.Reset("steam");
            // The home scene's mounted jobs run the language sys command with lang and then wait
            // for a click. The store block names store 1 as an official app. The 'message' plugin
            // renders its message prop as text element 'm', which the sign-up and reset tests
            // read.
            Harness.Play(ViewTests.Game(ViewTests.Scene("home", 0, "elements:[],mounted:[{type:'sys',command:'language',args:{code:'" + lang + "'}},{type:'scene',for:'default',event:'click'}]"),
                @",store:{id:1,game_pack_type:'official_app'},plugins:[{id:'message',uuid:'message',props:{message:{default:''}},
                    elements:[{_cid:'m',type:'text',text:'${message}',style:{left:0,top:0,width:800,fontSize:20}}]}]"), ViewTests.Web);
            // Until's result is asserted, so a popup that never becomes active stops the calling
            // test here.
            Assert.True(Harness.Until(() => PopupSigninSignup.Singleton.isActive));
        }

        /// <summary>
        /// Fills both fields before the click, so the button's handler reads the typed values;
        /// button is the child name, e.g. "SignInButton" or "SignUpButton".
        /// </summary>
        static void SignWith(string button, string email, string password)
        {
            Host.Type(Popup + "Username", email);
            Host.Type(Popup + "Password", password);
            Assert.True(Host.Click(Popup + button));
        }

        [Fact]
        public void SignInKeepsTokenAndUser()
        {
            PlayUntilPopup();
            SignWith("SignInButton", "player@example.com", "secret123");

            // The popup closing is the sign that the sign-in round trip has finished; the stored
            // values are only checked after it.
            Assert.True(Harness.Until(() => !PopupSigninSignup.Singleton.isActive));
            Assert.StartsWith("token-", PlayerPrefs.GetString("token"));
            // The user entry is JSON text; its email field must be the address typed above.
            Assert.Equal("player@example.com", (string)JObject.Parse(PlayerPrefs.GetString("user"))["email"]);
        }

        [Fact]
        public void WrongPasswordShowsItsTranslatedError()
        {
            // The home scene selects zh-TW, so the error checked below must be the zh-TW text, not
            // the English one.
            PlayUntilPopup("zh-TW");
            SignWith("SignInButton", "player@example.com", "wrong-password");

            // A failed sign-in leaves the popup open with the message in ErrorMsg, and stores no
            // user: PlayerPrefs.GetString gives "" for an absent key.
            Assert.True(Harness.Until(() => Harness.Text(Popup + "ErrorMsg") == "登入失敗，密碼錯誤"));
            Assert.True(PopupSigninSignup.Singleton.isActive);
            Assert.Equal("", PlayerPrefs.GetString("user"));
        }

        [Fact]
        public void SignUpKeepsUserAndShowsMessage()
        {
            PlayUntilPopup();
            // A new Guid per run gives an address never registered before; the "N" format is 32
            // hex digits without hyphens.
            string email = "new-" + Guid.NewGuid().ToString("N") + "@example.com";
            SignWith("SignUpButton", email, "secret123");

            // Harness.Text yields null until the text element exists; "?." with "== true" turns
            // that into false, so Until keeps polling.
            Assert.True(Harness.Until(() => Harness.Text("SceneCanvas/message/Canvas/GeText:m")?.Contains("Login successfully!") == true));
            Assert.Equal(email, (string)JObject.Parse(PlayerPrefs.GetString("user"))["email"]);
            Assert.False(PopupSigninSignup.Singleton.isActive);
        }

        [Fact]
        public void ResetPasswordSendsTheMail()
        {
            PlayUntilPopup();
            // Only the username is typed: the reset request is sent without a password.
            Host.Type(Popup + "Username", "player@example.com");
            Assert.True(Host.Click(Popup + "ResetPassword"));

            // StartsWith, because the shown message may carry more text after this sentence.
            Assert.True(Harness.Until(() => Harness.Text("SceneCanvas/message/Canvas/GeText:m")?.StartsWith("Send reset password email successfully.") == true));
        }

        [Fact]
        public void LanguageChosenOnlineAfterAnOfflineStartShowsNoPopup()
        {
            Harness.Reset("steam");
            // Reachability is set to unreachable before Play, so the game starts offline.
            Application.internetReachability = NetworkReachability.NotReachable;
            Harness.Play(ViewTests.Game(ViewTests.Scene("home", 0, @"elements:[{_cid:'en',type:'text',text:'English',style:{left:0,top:0,width:300,fontSize:20}}],
                created_bind:[{type:'bind',event:'click',element:'en',jobs:[{type:'sys',command:'language',args:{code:'en'}},{type:'db',to:'chosen',from:{from:'yes'}}]}]"),
                ",store:{id:1,game_pack_type:'official_app'}"));
            // Runs 0.3 s of frames while still offline, so the home scene is up before the network
            // returns.
            Harness.Run(0.3f);

            // The network is back before the click, so the language command runs online; the test
            // then checks that no sign-in popup follows.
            Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            Assert.True(Host.Click("SceneCanvas/home/Canvas/GeText:en"));
            // The db job comes after the language job in the same list, so seeing "yes" means the
            // language command has already run.
            Assert.True(Harness.Until(() => (string)Render.Models.Db.Get("chosen") == "yes"));
            Assert.False(PopupSigninSignup.Singleton.isActive);
        }

        [Fact]
        public void LanguagePickerThenTheAdvertisementClosedWithItsX()
        {
            Harness.Reset("steam");
            Harness.Platform();
            Assert.True(Host.Click(PlatformTests.Rows + "[1]/OnlinePlayButton"));
            // Waits for both the scene being shown and its lang-1 button being built, since the
            // scene can be shown before its elements exist.
            Assert.True(Harness.Until(() => ViewTests.Shown("language") && Harness.Find("SceneCanvas/language/Canvas/GeButton:lang-1") != null));
            // Extra frames so the scene's bindings are in place before the click.
            Harness.Run(0.3f);

            Assert.True(Host.Click("SceneCanvas/language/Canvas/GeButton:lang-1"));
            Assert.True(Harness.Until(() => ViewTests.Shown("advertisement") && Harness.Text("SceneCanvas/advertisement/Canvas/GeText:ad-text") == "New: Mystery Manor"));
            // a second of frames at the Player's pace: a plugin starts 10 ms of real time after it opens
            Harness.Until(() => { System.Threading.Thread.Sleep(33); return false; }, 1);
            // After that second, no duplicate ad-text, addressed with the [1] suffix, may exist.
            Assert.Null(Harness.Find("SceneCanvas/advertisement/Canvas/GeText:ad-text[1]"));
            // The picked language is stored as "en".
            Assert.Equal("en", Render.Models.Db.GetLanguage());

            Assert.True(Host.Click("SceneCanvas/advertisement/Canvas/GeButton:ad-close"));
            Assert.True(Harness.Until(() => !ViewTests.Shown("advertisement")));
        }
    }
}
