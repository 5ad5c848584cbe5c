// The host's part of the Unity scenes "Platform" and "Render" and of the prefabs the scripts load from
// Resources: the objects, names, components and inspector fields that the Unity editor would hold.
using System.Collections.Generic;
using Render.View.LoadingView;
using Render.View.Popup;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Player
{
    public static class Scenes
    {
        /// <summary>RenderScene's inspector field "platform" ("" turns off store config, sign-in popup and ads).</summary>
        public static string platform = "";
        /// <summary>PlatformScene's inspector field "DebugTheLastGirl" (plays the last girl at once, without the store's pages).</summary>
        public static bool debugTheLastGirl;

        /// <summary>
        /// Must run before SceneManager.LoadScene in Program.Main, which asks for one of the two
        /// scene names registered here.
        /// </summary>
        public static void Register()
        {
            Host.RegisterScene("Platform", BuildPlatform);
            Host.RegisterScene("Render", BuildRender);
            Host.RegisterPrefab("Prefabs/Item", BuildItem);
            Host.RegisterPrefab("Prefabs/LoadingCycle", BuildLoadingCycle);
        }

        static void BuildPlatform()
        {
            // Env is fixed to dev; the debug flag comes from Program.Main's command line.
            var scene = new GameObject("PlatformScene").AddComponent<PlatformScene>();
            scene.Env = PlatformScene.Environments.dev;
            scene.DebugTheLastGirl = debugTheLastGirl;

            // The login page holds two input fields and a Sign in button, each a direct child of
            // the canvas.
            scene.LoginCanvas = NewCanvas("LoginCanvas");
            Add<InputField>("Username", scene.LoginCanvas);
            Add<InputField>("Password", scene.LoginCanvas);
            NewButton("Button", scene.LoginCanvas, "Sign in");

            // Main and My get the header and list; Category and Personal center get only the
            // footer.
            scene.MainCanvas = Page("MainCanvas", true);
            scene.MyCanvas = Page("MyCanvas", true);
            scene.CategoryCanvas = Page("CategoryCanvas", false);
            scene.PersonalCenterCanvas = Page("PersonalCenterCanvas", false);

            scene.MessageCanvas = NewCanvas("PopupMessageCanvas");
            // The message popup starts hidden, with its canvas disabled.
            scene.MessageCanvas.enabled = false;
            Label("Text", scene.MessageCanvas, "");
            NewButton("ConfirmButton", scene.MessageCanvas, "OK");

            // Each scene gets an EventSystem, which Unity's UI needs to receive pointer and key
            // events.
            new GameObject("EventSystem").AddComponent<EventSystem>();
        }

        /// <summary>
        /// With list, a page also gets a Header with logout and displayName, and a list ending in
        /// Body/tbody/Viewport/Content/SpawnPoint; every page gets a five-button Footer.
        /// </summary>
        static Canvas Page(string name, bool list)
        {
            var canvas = NewCanvas(name);
            if (list)
            {
                var header = New("Header", canvas);
                NewButton("logout", header, "Sign out");
                Label("displayName", header, "");
                // New returns each Transform, so the inner call runs first: Body goes under the
                // canvas, tbody under Body, Viewport under tbody, then Content.
                var content = Add<RectTransform>("Content", New("Viewport", New("tbody", New("Body", canvas))));
                New("SpawnPoint", content);
            }
            var footer = New("Footer", canvas);
            NewButton("Button1", footer, "Main");
            NewButton("Button2", footer, "Category");
            NewButton("Button3", footer, "My");
            // Button4 keeps an empty label, while the other four name their pages.
            NewButton("Button4", footer, "");
            NewButton("Button5", footer, "Personal center");
            return canvas;
        }

        /// <summary>
        /// Gives RenderScene its platform field and loading bar, then adds a SceneCanvas and a
        /// Popup canvas holding the sign-in and loading popups.
        /// </summary>
        static void BuildRender()
        {
            var scene = new GameObject("RenderScene").AddComponent<RenderScene>();
            scene.platform = platform;
            scene.loading = NewCanvas("Loading");
            scene.loadingBar = Add<Slider>("LoadingBar", scene.loading);
            scene.loadingText = Label("LoadingText", scene.loading, "");

            NewCanvas("SceneCanvas").gameObject.AddComponent<CanvasScaler>();

            var popup = NewCanvas("Popup");
            popup.gameObject.AddComponent<CanvasScaler>();
            popup.gameObject.AddComponent<Popup>();

            var signin = Add<Canvas>("PopupSigninSignup", popup);
            signin.gameObject.AddComponent<PopupSigninSignup>();
            foreach (var name in new[] { "Title", "ErrorMsg", "Tip" }) Label(name, signin, "");
            // Each input field gets a Placeholder text child.
            foreach (var name in new[] { "Username", "Password" }) Label("Placeholder", Add<InputField>(name, signin), "");
            foreach (var name in new[] { "SignInButton", "SignUpButton" }) NewButton(name, signin, "");
            NewButton("CloseButton", signin, "Close");
            // ResetPassword is a text that also carries a Button, so it takes clicks.
            Label("ResetPassword", signin, "").gameObject.AddComponent<Button>();

            // PopupLoading goes on the new Canvas's object, so the three squares become its
            // children.
            var loading = Add<Canvas>("PopupLoading", popup).gameObject.AddComponent<PopupLoading>();
            loading.Square1 = Add<RawImage>("Square1", loading);
            loading.Square2 = Add<RawImage>("Square2", loading);
            loading.Square3 = Add<RawImage>("Square3", loading);
            loading.squares = new List<RawImage>();

            new GameObject("EventSystem").AddComponent<EventSystem>();
        }

        /// <summary>
        /// The Item prefab is a Button root with a Text, an Image and two play buttons, and each
        /// call makes a new one.
        /// </summary>
        static GameObject BuildItem()
        {
            var item = new GameObject("Item");
            item.AddComponent<Button>();
            Label("Text", item.transform, "");
            Add<Image>("Image", item.transform);
            NewButton("OnlinePlayButton", item.transform, "Online play");
            NewButton("DownloadPlayButton", item.transform, "Download play");
            return item;
        }

        static GameObject BuildLoadingCycle()
        {
            // Only UImg_Mask is wired to a field; no field here refers to the Tip label.
            var cycle = new GameObject("LoadingCycle").AddComponent<LoadingCycle>();
            cycle.UImg_Mask = Add<Image>("UImg_Mask", cycle);
            Label("Tip", cycle, "");
            cycle.gameObject.SetActive(false); // shown by SetFill while a long press lasts
            return cycle.gameObject;
        }

        static Canvas NewCanvas(string name) => new GameObject(name).AddComponent<Canvas>();

        /// <summary>
        /// SetParent with worldPositionStays false keeps the new object's local position, rotation
        /// and scale as created.
        /// </summary>
        static Transform New(string name, Component parent)
        {
            var go = new GameObject(name);
            go.transform.SetParent(parent.transform, false);
            return go.transform;
        }

        /// <summary>
        /// Components always go on a new child, never on the parent itself.
        /// </summary>
        static T Add<T>(string name, Component parent) where T : Component => New(name, parent).gameObject.AddComponent<T>();

        static Text Label(string name, Component parent, string text)
        {
            var label = Add<Text>(name, parent);
            label.text = text;
            return label;
        }

        /// <summary>
        /// A button is an object with a Button component plus a child Text, also named Text, that
        /// carries the label.
        /// </summary>
        static Button NewButton(string name, Component parent, string label)
        {
            var button = Add<Button>(name, parent);
            Label("Text", button, label);
            return button;
        }
    }
}
