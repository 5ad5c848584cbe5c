/*
 * Wires the footer's navigation buttons under a given scene path so that each click asks the
 * broadcast page store to switch to a named page. Buttons are looked up by fixed child names. Any
 * button that is missing from the scene, or that lacks a Button component, is skipped rather than
 * wired.
 */
using UnityEngine;
using Json = Newtonsoft.Json.Linq;
using Platform.Store;


namespace Platform.Components {
  public class RenderFooter {
    private string rootPath;

    public RenderFooter(string path) {
      rootPath = path;
      UnityEngine.GameObject Button1 = UnityEngine.GameObject.Find($"{rootPath}/Button1");
      UnityEngine.GameObject Button2 = UnityEngine.GameObject.Find($"{rootPath}/Button2");
      UnityEngine.GameObject Button3 = UnityEngine.GameObject.Find($"{rootPath}/Button3");
      UnityEngine.GameObject Button5 = UnityEngine.GameObject.Find($"{rootPath}/Button5");

      // Both the object and its Button component are checked, so a partial footer still wires the
      // buttons it has.
      if (Button1 != null && Button1.GetComponent<UnityEngine.UI.Button>() != null) {
          Button1.GetComponent<UnityEngine.UI.Button>().onClick.AddListener(() => {
            ClickListener("Main");
          });
      }
      if (Button2 != null && Button2.GetComponent<UnityEngine.UI.Button>() != null) {
          Button2.GetComponent<UnityEngine.UI.Button>().onClick.AddListener(() => {
            ClickListener("Category");
          });
      }
      if (Button3 != null && Button3.GetComponent<UnityEngine.UI.Button>() != null) {
        Button3.GetComponent<UnityEngine.UI.Button>().onClick.AddListener(() => {
          ClickListener("My");
        });
      }

      if (Button5 != null && Button5.GetComponent<UnityEngine.UI.Button>() != null) {
        Button5.GetComponent<UnityEngine.UI.Button>().onClick.AddListener(() => {
          ClickListener("PersonalCenter");
        });
      }
    }

    /// <summary>
    /// It is async void so that it can serve as a click listener; the awaited page change is not
    /// reported back to the button.
    /// </summary>
    private async void ClickListener (string page) {
      await Platform.Store.Broadcast.Page.SetPage(page);
    }
  }
}
