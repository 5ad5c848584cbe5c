/*
 * Drives a modal sign-in and sign-up popup: it reads an email and password from UI fields, checks
 * them locally, then calls remote login, registration or reset-password requests through
 * Apis.Request. The popup is reached through the lazy Singleton property, which finds the scene
 * instance and runs Init once to bind the UI children and click handlers. Every error, whether
 * from local validation or from a request, reaches the user as an exception message used as a
 * lookup key into LangConfig. That lookup runs through GetLangConfigValue, which tries the active
 * locale, then the Default table, then shows the raw message. The language is applied on each
 * Display call, and success messages are sent to the scene set with SetGeScene, when there is one.
 */
using Newtonsoft.Json.Linq;
using Render.Apis;
using Render.GenericUtils.FastEnum;
using Render.Models;
using Render.Scenes;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

namespace Render.View.Popup
{
	/// <summary>
	/// MonoBehaviour behind the popup canvas; its UI references stay null until Init has run, so
	/// handlers and Display depend on Init having been called first.
	/// </summary>
	public class PopupSigninSignup : MonoBehaviour
	{
		/// <summary>
		/// Cached instance, filled on the first Singleton access that finds a PopupSigninSignup in
		/// the scene.
		/// </summary>
		private static PopupSigninSignup _singleton;
		private Text title;
		private InputField usernameInput;
		private Text usernamePlaceholder;
		private InputField passwordInput;
		private Text passwordPlaceholder;
		private Button signinButton;
		private Text signinButtonText;
		private Button signupButton;
		private Text signupButtonText;
		private Button closeButton;
		private Text errorMsg;
		private Text tip;

		/// <summary>
		/// Reset-password link; its GameObject carries both the Text label and the Button, and
		/// SignIn or SignUp show it after a login-type failure.
		/// </summary>
		private GameObject sendResetPassword;
		private Text sendResetPasswordText;
		private Button sendResetPasswordButton;

		/// <summary>
		/// Mirrors the last value passed to Display, so other code can see whether the popup is
		/// open without checking the GameObject.
		/// </summary>
		public bool isActive = false;
		/// <summary>
		/// Optional scene used to show success messages; when it is null, sign-up and reset still
		/// succeed but show no message.
		/// </summary>
		private GeScene currentGeScene;

		/// <summary>
		/// Lazy accessor: returns null when no instance can be found, and tries again on the next
		/// access because nothing is cached in that case.
		/// </summary>
		public static PopupSigninSignup Singleton
		{
			get
			{
				// Unity's overloaded null check also treats a destroyed instance as null, so a
				// destroyed popup is looked up again.
				if (_singleton == null)
				{
					// FindObjectOfType does not return inactive objects by default, so the popup
					// must be active in the scene on the first access.
					_singleton = FindObjectOfType<PopupSigninSignup>();
					if (_singleton == null)
					{
						return null;
					}
					// Init runs only here, once per cached instance; calling it again would
					// register each click listener a second time.
					_singleton.Init();
				}
				return _singleton;
			}
		}

		/// <summary>
		/// Normalised locale code such as "zh_tw", written by SetLang and read by
		/// GetLangConfigValue on every lookup.
		/// </summary>
		private string _lang = "default";

		/// <summary>
		/// Binds every UI child by absolute hierarchy path and wires the four buttons;
		/// GameObject.Find returns only active objects, so a renamed or inactive child makes the
		/// matching GetComponent call fail here.
		/// </summary>
		public void Init()
		{
			// All children are looked up under this root, so the popup must sit at exactly this
			// path in the hierarchy.
			string root = "Popup/PopupSigninSignup/";
			this.title = GameObject.Find(root + "Title").GetComponent<Text>();
			this.usernameInput = GameObject.Find(root + "Username").GetComponent<InputField>();
			this.usernamePlaceholder = GameObject.Find(root + "Username/Placeholder").GetComponent<Text>();
			this.passwordInput = GameObject.Find(root + "Password").GetComponent<InputField>();
			this.passwordPlaceholder = GameObject.Find(root + "Password/Placeholder").GetComponent<Text>();
			this.signinButton = GameObject.Find(root + "SignInButton").GetComponent<Button>();
			this.signinButtonText = GameObject.Find(root + "SignInButton/Text").GetComponent<Text>();
			this.signupButton = GameObject.Find(root + "SignUpButton").GetComponent<Button>();
			this.signupButtonText = GameObject.Find(root + "SignUpButton/Text").GetComponent<Text>();
			this.closeButton = GameObject.Find(root + "CloseButton").GetComponent<Button>();
			this.errorMsg = GameObject.Find(root + "ErrorMsg").GetComponent<Text>();
			this.tip = GameObject.Find(root + "Tip").GetComponent<Text>();

			// Text and Button are both taken from this one object, so the reset link has to have
			// both components.
			this.sendResetPassword = GameObject.Find(root + "ResetPassword");
			this.sendResetPasswordText = this.sendResetPassword.GetComponent<Text>();
			this.sendResetPasswordButton = this.sendResetPassword.GetComponent<Button>();

			// Buttons are enabled explicitly so the popup starts usable whatever state the scene
			// was saved in.
			this.signinButton.interactable = true;
			this.signupButton.interactable = true;
			this.closeButton.interactable = true;
			this.sendResetPasswordButton.interactable = true;

			// The handlers are async void methods, so a button click starts the request and
			// returns at once; each handler catches its own errors.
			this.signinButton.onClick.AddListener(SignIn);
			this.signupButton.onClick.AddListener(SignUp);
			this.closeButton.onClick.AddListener(Close);
			this.sendResetPasswordButton.onClick.AddListener(SendResetPassword);

			// Start with an empty error line, and with an empty tip until SetLang fills it.
			this.errorMsg.text = "";
			this.tip.text = "";
		}

		private bool IsValidEmail(string email)
		{
			// Null, empty or all-whitespace input is rejected before any regex runs.
			if (string.IsNullOrWhiteSpace(email))
			{
				return false;
			}
			try
			{
				// Normalize the domain
				email = Regex.Replace(email, @"(@)(.+)$", match =>
				{
					// IdnMapping.GetAscii throws ArgumentException for a domain it cannot convert,
					// and the catch below turns that into false.
					var idn = new System.Globalization.IdnMapping();
					string domainName = idn.GetAscii(match.Groups[2].Value);
					return match.Groups[1].Value + domainName;
				}, RegexOptions.None, TimeSpan.FromMilliseconds(200));
			}
			catch (RegexMatchTimeoutException ex)
			{
				// Both failure kinds are logged and count as an invalid email, not as a crash.
				Debug.LogError(ex);
				return false;
			}
			catch (ArgumentException ex)
			{
				Debug.LogError(ex);
				return false;
			}

			try
			{
				return Regex.IsMatch(email,
					@"^[^@\s]+@[^@\s]+\.[^@\s]+$",
					RegexOptions.IgnoreCase, TimeSpan.FromMilliseconds(250));
			}
			catch (RegexMatchTimeoutException)
			{
				// A match that runs past the 250 ms limit is treated as an invalid email.
				return false;
			}
		}

		private void Validate(string username, string password)
		{
			// Clears the previous error, so a successful validation leaves no stale message on
			// screen.
			this.errorMsg.text = "";

			// IsNullOrEmpty lets a username of spaces through to this point, and IsValidEmail then
			// rejects it as invalid.
			if (string.IsNullOrEmpty(username))
			{
				throw new Exception("errMsg/usernameRequired");
			}
			if (string.IsNullOrEmpty(password))
			{
				throw new Exception("errMsg/passwordRequired");
			}
			if (!IsValidEmail(username))
			{
				throw new Exception("errMsg/usernameInvalid");
			}
			// Length counts UTF-16 chars, so six characters is the minimum that passes.
			if (password.Length < 6)
			{
				throw new Exception("errMsg/passwordInvalid");
			}
		}

		/// <summary>
		/// Logs in with the entered credentials, stores the returned user JSON and closes the
		/// popup; any failure is shown in errorMsg instead, and the popup stays open.
		/// </summary>
		public async void SignIn()
		{
			// Language is read before the try block and passed to the login request along with the
			// credentials.
			string lang = Db.GetLanguage();
			try
			{
				string username = this.usernameInput.text;
				string password = this.passwordInput.text;
				// Validation throws before any network call, so bad input never reaches the login
				// request.
				this.Validate(username, password);

				// Any exception from the request lands in the catch below; its message then works
				// as a LangConfig key.
				JObject user = await Apis.Request.FirebaseLogin(username, password, lang);
				// The play-time call is not awaited, and any exception it throws synchronously is
				// swallowed so that a login that worked is still saved.
				try
				{
					Apis.Request.AddStorePlayTime(App.storeId, App.storeGamePackType);
				}
				catch
				{
				}
				// The user object is kept as a JSON string under the PlayerPrefs key "user", and
				// this value is overwritten on each sign-in or sign-up.
				PlayerPrefs.SetString("user", user.ToString());
				// Close runs only after the user is stored, so a failure while saving keeps the
				// popup open with an error.
				this.Close();
			}
			catch (Exception e)
			{
				// Known messages are translated; anything else, such as a raw network error, is
				// shown as it is.
				this.errorMsg.text = this.GetLangConfigValue(e.Message);

				// Contains is used, so a message that only starts with one of these codes still
				// shows the reset link, even when the exact-key translation above fails and the
				// raw text is displayed.
				if (e.Message.Contains("INVALID_PASSWORD") || e.Message.Contains("EMAIL_NOT_FOUND"))
				{
					this.sendResetPassword.SetActive(true);
				}
			}
		}

		/// <summary>
		/// Localised success text, filled by SetLang and empty until Display has been called once.
		/// </summary>
		private string signupSuccessMsg = "";

		/// <summary>
		/// Registers a new account with the store id, stores the user, shows the localised success
		/// message through the current scene, then closes; errors are handled the same way as in
		/// SignIn.
		/// </summary>
		public async void SignUp()
		{
			string lang = Db.GetLanguage();
			try
			{
				string username = this.usernameInput.text;
				string password = this.passwordInput.text;
				this.Validate(username, password);

				// Same contract as the login request but also takes App.storeId; its result is
				// stored exactly as in SignIn.
				JObject user = await Apis.Request.FirebaseSignin(username, password, lang, App.storeId);
				try
				{
					Apis.Request.AddStorePlayTime(App.storeId, App.storeGamePackType);
				}
				catch
				{
				}
				PlayerPrefs.SetString("user", user.ToString());
				// Without a scene set through SetGeScene the account is still created and stored,
				// but no success message is shown.
				if (this.currentGeScene != null)
				{
					// Asks the scene's plugin runner to open a "message" popup carrying
					// signupSuccessMsg.
					this.currentGeScene.model.RunPluginJob.Invoke("message", new JObject
					{
						["action"] = "open",
						["params"] = new JObject
						{
							["message"] = this.signupSuccessMsg
						}
					});
				}
				// Closing after the message job is started leaves the message on screen while this
				// popup hides.
				this.Close();
			}
			catch (Exception e)
			{
				this.errorMsg.text = this.GetLangConfigValue(e.Message);
				// Same reset-link rule as SignIn, so a failed registration with these codes also
				// offers a reset email.
				if (e.Message.Contains("INVALID_PASSWORD") || e.Message.Contains("EMAIL_NOT_FOUND"))
				{
					this.sendResetPassword.SetActive(true);
				}
			}
		}

		/// <summary>
		/// Localised confirmation text for a sent reset email, filled by SetLang.
		/// </summary>
		private string sendResetPasswordSuccessMsg = "";

		/// <summary>
		/// Sends a password-reset email to the address in the username field; only the email is
		/// checked, so the password field may be empty.
		/// </summary>
		public async void SendResetPassword()
		{
			string lang = Db.GetLanguage();
			try
			{
				// Clears any previous error first, so after a success the error line stays blank.
				this.errorMsg.text = "";
				string email = this.usernameInput.text;
				// Same first two checks as Validate, with the same message keys and order.
				if (string.IsNullOrEmpty(email))
				{
					throw new Exception("errMsg/usernameRequired");
				}
				if (!this.IsValidEmail(email))
				{
					throw new Exception("errMsg/usernameInvalid");
				}

				// On failure nothing below runs, and the catch shows the error without hiding the
				// popup.
				await Apis.Request.FirebaseSendPasswordResetEmail(email, lang);
				// The popup is not closed after a reset, so the user can sign in right away.
				if (this.currentGeScene != null)
				{
					// sortOrder 32767 is the largest Int16 value and is passed only here, so this
					// message is sent with a higher ordering value than the sign-up one.
					this.currentGeScene.model.RunPluginJob.Invoke("message", new JObject
					{
						["action"] = "open",
						["params"] = new JObject
						{
							["message"] = this.sendResetPasswordSuccessMsg
						},
						["sortOrder"] = 32767
					});
				}
			}
			catch (Exception e)
			{
				// An exact "EMAIL_NOT_FOUND" is remapped to a reset-specific key; any other
				// message is looked up unchanged.
				var msg = e.Message;
				if ("EMAIL_NOT_FOUND".Equals(msg))
				{
					msg = "errMsg/emailNotExist";
				}
				// Locales without errMsg/emailNotExist fall back to the Default English text.
				this.errorMsg.text = this.GetLangConfigValue(msg);
			}
		}

		/// <summary>
		/// Hiding goes through Display, which also re-applies the "default" language to every
		/// label.
		/// </summary>
		public void Close()
		{
			this.Display(false);
		}

		/// <summary>
		/// Stores the scene used to show success messages; passing null turns those messages off.
		/// </summary>
		public void SetGeScene(GeScene s)
		{
			this.currentGeScene = s;
		}

		/// <summary>
		/// Shows or hides the popup; each call re-applies the language, so a language given when
		/// opening is replaced by "default" on Close.
		/// </summary>
		public void Display(bool display, string lang = "default")
		{
			this.SetLang(lang);
			// Forces sorting order 9999 on this object's Canvas so the popup draws above canvases
			// with lower orders; the object needs a Canvas component.
			this.gameObject.GetComponent<Canvas>().sortingOrder = 9999;
			// isActive is set right after SetActive, so the two stay in step whenever the popup is
			// toggled through this method.
			this.gameObject.SetActive(display);
			this.isActive = display;
		}

		/// <summary>
		/// Normalises the code, then rewrites every label and both success messages from
		/// LangConfig, so all visible text matches the new locale after one call.
		/// </summary>
		private void SetLang(string lang = "")
		{
			// Null becomes "default"; an empty string is passed through unchanged and resolved by
			// GetLangConfigValue's lookup.
			if (lang == null)
			{
				lang = "default";
			}
			// Dashes become underscores and the text is lowercased; for example "pt-BR" becomes
			// "pt_br".
			this._lang = lang.Replace('-', '_').ToLower();

			// Keys missing from the chosen locale, such as "title" in every non-Default table,
			// take the Default value.
			this.title.text = this.GetLangConfigValue("title");
			this.usernamePlaceholder.text = this.GetLangConfigValue("usernamePlaceholder");
			this.passwordPlaceholder.text = this.GetLangConfigValue("passwordPlaceholder");
			this.signinButtonText.text = this.GetLangConfigValue("signinButtonText");
			this.signupButtonText.text = this.GetLangConfigValue("signupButtonText");
			this.sendResetPasswordText.text = this.GetLangConfigValue("sendResetPasswordText");

			// Tip and success texts are refreshed here too, so they follow the latest Display
			// call.
			this.tip.text = this.GetLangConfigValue("tipText");
			this.signupSuccessMsg = this.GetLangConfigValue("signupSuccessMsg");
			this.sendResetPasswordSuccessMsg = this.GetLangConfigValue("sendResetPasswordSuccessMsg");
		}

		/// <summary>
		/// Resolves a text key in three steps: the current locale's table, then the Default table,
		/// then the key itself; for example with _lang "de_de", "signinButtonText" gives
		/// "Anmeldung", "sendResetPasswordText" falls back to the Default English text, and an
		/// unknown "QUOTA_EXCEEDED" comes back unchanged.
		/// </summary>
		private string GetLangConfigValue(string key)
		{
			// The parse result is ignored; when _lang does not match, locale keeps whatever value
			// TryParse leaves in it.
			FastEnum<ELocaleType>.TryParse(this._lang, out ELocaleType locale, EParseCase.Matched | EParseCase.Lower);

			// The Default table is the last stop for every key before the raw key is returned.
			Dictionary<string, string> dftLocaleStringList = PopupSigninSignup.LangConfig[ELocaleType.Default];
			// The dictionary indexer throws when the parsed locale has no entry, so every locale
			// value that can be reached here needs a table in LangConfig, even an empty one.
			Dictionary<string, string> localeStrList = PopupSigninSignup.LangConfig[locale];

			// A locale entry wins even when Default also has the key.
			if (localeStrList.ContainsKey(key))
			{
				return localeStrList[key];
			}
			// Returning the key lets untranslated error messages from the requests still show up
			// as readable text.
			if (!dftLocaleStringList.ContainsKey(key))
			{
				return key;
			}
			return dftLocaleStringList[key];
		}

		/// <summary>
		/// Text per locale, keyed by UI key, by validation key ("errMsg/..."), or by the exact
		/// exception message from a request; the Default table holds every key, and the empty
		/// EN_US, IT_IT and PL_PL tables take all their text from it.
		/// </summary>
		public static readonly Dictionary<ELocaleType, Dictionary<string, string>> LangConfig = new Dictionary<ELocaleType, Dictionary<string, string>>()
		{
			{
				ELocaleType.Default,
				new Dictionary<string, string>()
				{
					{ "title", "Sytatix" },
					{ "usernamePlaceholder", "Email address" },
					{ "passwordPlaceholder", "Password (at least 6 characters)" },
					{ "signinButtonText", "Login" },
					{ "signupButtonText", "Sign Up" },
					{ "tipText", "*After the registration, you can get the latest game information and more game benefits." },

					{ "errMsg/usernameRequired", "Email must not be empty." },
					{ "errMsg/usernameInvalid", "Please enter the correct email format." },
					{ "errMsg/passwordRequired", "Password must not be empty" },
					{ "errMsg/passwordInvalid", "Password is too short, at least 6 characters are required." },
					{ "signupSuccessMsg", " Login successfully! You will receive news about our upcoming games from time to time.\nPlease remember to check your emails and pay attention to our future game announcements." },
					{ "errMsg/emailNotExist", "Email not exist." },
					{ "sendResetPasswordText", "Send reset password email" },
					{ "sendResetPasswordSuccessMsg", "Send reset password email successfully.\nPlease to check your emails and complete reset password." },


					{ "TOO_MANY_ATTEMPTS_TRY_LATER : Access to this account has been temporarily disabled due to many failed login attempts. You can immediately restore it by resetting your password or you can try again later.", "Too many errors, please try again later." },
					{ "INVALID_PASSWORD", "Fail to login. Invalid account or wrong password." },
					{ "EMAIL_NOT_FOUND", "Fail to login. Invalid account or wrong password." },
				}
			},
			{
				ELocaleType.DE_DE,
				new Dictionary<string, string>()
				{
					{ "usernamePlaceholder", "E-Mail-Adresse" },
					{ "passwordPlaceholder", "Passwort (mind. 6 Zeichen)" },
					{ "signinButtonText", "Anmeldung" },
					{ "signupButtonText", "Registrieren" },
					{ "tipText", "*Nach der Registrierung. Du kannst die neuesten Spielinformationen und weitere Spielvorteile erhalten." },

					{ "errMsg/usernameRequired", "Email darf nicht leer sein" },
					{ "errMsg/usernameInvalid", "Bitte gib das richtige E-Mail-Format ein" },
					{ "errMsg/passwordRequired", "Passwort darf nicht leer sein" },
					{ "errMsg/passwordInvalid", "Passwort ist zu kurz, mindestens 6 Zeichen sind erforderlich" },
					{ "signupSuccessMsg", "Anmeldung erfolgreich! Du wirst von Zeit zu Zeit Neuigkeiten über unsere kommenden Spiele erhalten.\nBitte denke daran, deine E-Mails zu überprüfen und achte auf unsere zukünftigen Spielankündigungen." },
					{ "errMsg/emailNotExist", "Email not exist." },

					{ "TOO_MANY_ATTEMPTS_TRY_LATER : Access to this account has been temporarily disabled due to many failed login attempts. You can immediately restore it by resetting your password or you can try again later.", "Zu viele Fehler, bitte versuche es später noch einmal" },
					{ "INVALID_PASSWORD", "Anmeldung fehlgeschlagen. Ungültiges Konto oder falsches Passwort" },
					{ "EMAIL_NOT_FOUND", "Anmeldung fehlgeschlagen. Ungültiges Konto oder falsches Passwort" },
				}
			},
			{ ELocaleType.EN_US, new Dictionary<string, string>() {} },
			{ ELocaleType.ES_ES,
				new Dictionary<string, string>()
				{
					{ "usernamePlaceholder", "Dirección de Correo electrónico" },
					{ "passwordPlaceholder", "Contraseña (al menos 6 caracteres)" },
					{ "signinButtonText", "Iniciar sesión" },
					{ "signupButtonText", "Regístrate" },
					{ "tipText", "*Después de registrarte, podrás obtener la información más reciente del juego y más ventajas del mismo." },

					{ "errMsg/usernameRequired", "El correo electrónico no debe estar vacío." },
					{ "errMsg/usernameInvalid", "Introduce el formato de correo electrónico correcto." },
					{ "errMsg/passwordRequired", "La contraseña no debe estar vacía." },
					{ "errMsg/passwordInvalid", "La contraseña es demasiado corta, se requieren al menos 6 caracteres." },
					{ "signupSuccessMsg", "¡Inicio de sesión exitoso! De vez en cuando recibirás noticias sobre nuestros próximos juegos.\nPor favor, recuerda revisar tus correos electrónicos y prestar atención a nuestros anuncios de futuros juegos." },

					{ "TOO_MANY_ATTEMPTS_TRY_LATER : Access to this account has been temporarily disabled due to many failed login attempts. You can immediately restore it by resetting your password or you can try again later.", "Demasiados errores, por favor, inténtalo más tarde." },
					{ "INVALID_PASSWORD", "Fallo en el inicio de sesión. Cuenta no válida o contraseña incorrecta." },
					{ "EMAIL_NOT_FOUND", "Fallo en el inicio de sesión. Cuenta no válida o contraseña incorrecta." },
				}
			},
			{
				ELocaleType.FR_FR,
				new Dictionary<string, string>()
				{
					{ "usernamePlaceholder", "Adresse e-mail" },
					{ "passwordPlaceholder", "Mot de Passe (au moins 6 caractères)" },
					{ "signinButtonText", "Connexion" },
					{ "signupButtonText", "S'inscrire" },
					{ "tipText", "*Après l’enregistrement, tu peux obtenir les dernières informations sur le jeu ainsi que d'autres avantages." },

					{ "errMsg/usernameRequired", "L'email ne doit pas être vide." },
					{ "errMsg/usernameInvalid", "Veuillez entrer une adresse email valide." },
					{ "errMsg/passwordRequired", "Le mot de passe ne doit pas être vide." },
					{ "errMsg/passwordInvalid", "Le mot de passe est trop court, au moins 6 caractères sont nécessaires." },
					{ "signupSuccessMsg", "Connexion réussie ! Tu recevras des informations sur nos prochains jeux.\n N'oublie pas de vérifier tes emails ainsi que les informations disponibles concernant nos jeux." },

					{ "TOO_MANY_ATTEMPTS_TRY_LATER : Access to this account has been temporarily disabled due to many failed login attempts. You can immediately restore it by resetting your password or you can try again later.", "Trop d'erreurs, veuillez réessayer plus tard." },
					{ "INVALID_PASSWORD", "Échec de la connexion. Compte non valide ou mot de passe incorrect." },
					{ "EMAIL_NOT_FOUND", "Échec de la connexion. Compte non valide ou mot de passe incorrect." },
				}
			},
			{ ELocaleType.IT_IT, new Dictionary<string, string>() {} },
			{
				ELocaleType.JA_JP,
				new Dictionary<string, string>()
				{
					{ "usernamePlaceholder", "メールアドレス" },
					{ "passwordPlaceholder", "パスワード （最低6文字以上）" },
					{ "signinButtonText", "ログイン" },
					{ "signupButtonText", "登録" },
					{ "tipText", "*登録が完了しました。今後ゲームの新着情報やその他のゲーム特典などを受信できます。" },

					{ "errMsg/usernameRequired", "メールアドレスを入力してください" },
					{ "errMsg/usernameInvalid", "メール形式が正しくありません" },
					{ "errMsg/passwordRequired", "パスワードを入力してください" },
					{ "errMsg/passwordInvalid", "パスワードが短すぎます。最低6桁を入力してください" },
					{ "signupSuccessMsg", "ログインしました！今後のゲーム情報は随時こちらのメールアドレスに配信されます。\nゲームの最新情報を見逃さないよう定期的にメールをチェックしましょう。" },

					
					{ "TOO_MANY_ATTEMPTS_TRY_LATER : Access to this account has been temporarily disabled due to many failed login attempts. You can immediately restore it by resetting your password or you can try again later.", "パスワードを入力した回数が多すぎます。しばらくしてからもう一度お試ください。" },
					{ "INVALID_PASSWORD", "ログインに失敗しました。アカウントかパスワードが正しくありません。" },
					{ "EMAIL_NOT_FOUND", "ログインに失敗しました。アカウントかパスワードが正しくありません。" },
				}
			},
			{ ELocaleType.KO_KR,
				new Dictionary<string, string>()
				{
					{ "usernamePlaceholder", "이메일" },
					{ "passwordPlaceholder", "비밀번호(최소 6글자)" },
					{ "signinButtonText", "로그인" },
					{ "signupButtonText", "회원 가입" },
					{ "tipText", "*등록 후 최신 게임 정보와 더 많은 게임 혜택을 받을 수 있습니다." },

					{ "errMsg/usernameRequired", "이메일 항목은 비워 둘 수 없습니다." },
					{ "errMsg/usernameInvalid", "올바른 이메일 형식을 입력하십시오." },
					{ "errMsg/passwordRequired", "비밀번호 항목은 비워 둘 수 없습니다." },
					{ "errMsg/passwordInvalid", "비밀번호가 너무 짧습니다. 최소 6자 이상이어야 합니다." },
					{ "signupSuccessMsg", "로그인 성공! 곧 출시될 게임에 대한 소식을 그때그때 받아보실 수 있습니다.\n이메일을 확인하고 향후 게임 발표에 주목해 주세요." },

					
					{ "TOO_MANY_ATTEMPTS_TRY_LATER : Access to this account has been temporarily disabled due to many failed login attempts. You can immediately restore it by resetting your password or you can try again later.", "오류가 너무 많습니다. 나중에 다시 시도하십시오." },
					{ "INVALID_PASSWORD", "로그인하지 못했습니다. 계정이 잘못되었거나 암호가 잘못되었습니다." },
					{ "EMAIL_NOT_FOUND", "로그인하지 못했습니다. 계정이 잘못되었거나 암호가 잘못되었습니다." },
				}
			},
			{ ELocaleType.PL_PL, new Dictionary<string, string>() {} },
			{
				ELocaleType.PT_BR,
				new Dictionary<string, string>()
				{
					{ "usernamePlaceholder", "Endereço de E-mail" },
					{ "passwordPlaceholder", "Senha (mínimo de 6 caracteres)" },
					{ "signinButtonText", "Iniciar sessão" },
					{ "signupButtonText", "Registrar" },
					{ "tipText", "*Após o registro, você terá as informações sobre os jogos mais recentes e mais benefícios." },

					{ "errMsg/usernameRequired", "O e-mail deve ser preenchido" },
					{ "errMsg/usernameInvalid", "Por favor insira um formato correto de e-mail" },
					{ "errMsg/passwordRequired", "A senha deve ser preenchida" },
					{ "errMsg/passwordInvalid", "A senha é muito curta, ela deve ter ao menos 6 caracteres" },
					{ "signupSuccessMsg", "Sessão iniciada com sucesso! Você receberá notícias sobre nossos próximos jogos eventualmente.\nPor favor lembre-se de verificar o seu e-mail e fique de olhos nos anúcios dos nossos futuros jogos." },
					
					{ "TOO_MANY_ATTEMPTS_TRY_LATER : Access to this account has been temporarily disabled due to many failed login attempts. You can immediately restore it by resetting your password or you can try again later.", "Erros muito frequentes, por favor tente de novo mais tarde" },
					{ "INVALID_PASSWORD", "Falha ao iniciar uma sessão. Conta inválida ou senha incorreta" },
					{ "EMAIL_NOT_FOUND", "Falha ao iniciar uma sessão. Conta inválida ou senha incorreta." },
				}
			},
			{
				ELocaleType.RU_RU,
				new Dictionary<string, string>()
				{
					{ "usernamePlaceholder", "Электронная почта" },
					{ "passwordPlaceholder", "Пароль (минимум 6 символов)" },
					{ "signinButtonText", "Войти" },
					{ "signupButtonText", "Регистрация" },
					{ "tipText", "*После регистрации вы получите доступ к последней информации об игре и другим бонусам." },

					{ "errMsg/usernameRequired", "E-mail не должен быть пустым." },
					{ "errMsg/usernameInvalid", "Пожалуйста, введите e-mail в правильном формате." },
					{ "errMsg/passwordRequired", "Пароль не должен быть пустым." },
					{ "errMsg/passwordInvalid", "Пароль должнен содержать не менее 6 символов." },
					{ "signupSuccessMsg", "Вы успешно авторизовались! Время от времени мы будем присылать вам информацию о наших новых играх. \nПожалуйста, регулярно проверяйте почту и читайте наши письма." },

					{ "TOO_MANY_ATTEMPTS_TRY_LATER : Access to this account has been temporarily disabled due to many failed login attempts. You can immediately restore it by resetting your password or you can try again later.", "Слишком много ошибок. Повторите попытку позже" },
					{ "INVALID_PASSWORD", "Не удалось войти. Неверный аккаунт или неправильный пароль." },
					{ "EMAIL_NOT_FOUND", "Не удалось войти. Неверный аккаунт или неправильный пароль." },
				}
			},
			{
				ELocaleType.TH_TH,
				new Dictionary<string, string>()
				{
					{ "usernamePlaceholder", "ที่อยู่อีเมล" },
					{ "passwordPlaceholder", "รหัสผ่าน (อย่างน้อย 6 อักขระ)" },
					{ "signinButtonText", "เข้าสู่ระบบ" },
					{ "signupButtonText", "สมัครสมาชิก" },
					{ "tipText", "*หลังจากลงทะเบียนแล้ว คุณจะได้รับข้อมูลเกมล่าสุดและสิทธิประโยชน์อื่น ๆ ของเกม" },

					{ "errMsg/usernameRequired", "อีเมลต้องไม่เว้นว่าง" },
					{ "errMsg/usernameInvalid", "โปรดป้อนรูปแบบอีเมลให้ถูกต้อง" },
					{ "errMsg/passwordRequired", "รหัสผ่านต้องไม่เว้นว่าง" },
					{ "errMsg/passwordInvalid", "รหัสผ่านสั้นเกินไป ต้องมีอักขระอย่างน้อย 6 ตัว" },
					{ "signupSuccessMsg", "เข้าสู่ระบบสำเร็จ! คุณจะได้รับข่าวสารเกี่ยวกับเกมที่กำลังจะมาถึงนาน ๆ ครั้ง\nโปรดอย่าลืมตรวจสอบอีเมลของคุณและให้ความสนใจกับการประกาศเกมในอนาคตของเรา" },

					{ "TOO_MANY_ATTEMPTS_TRY_LATER : Access to this account has been temporarily disabled due to many failed login attempts. You can immediately restore it by resetting your password or you can try again later.", "มีข้อผิดพลาดมากเกินไป โปรดลองอีกครั้งในภายหลัง" },
					{ "INVALID_PASSWORD", "เข้าสู่ระบบไม่สำเร็จ บัญชีไม่ถูกต้องหรือรหัสผ่านไม่ถูกต้อง" },
					{ "EMAIL_NOT_FOUND", "เข้าสู่ระบบไม่สำเร็จ บัญชีไม่ถูกต้องหรือรหัสผ่านไม่ถูกต้อง" },
				}
			},
			{
				ELocaleType.TR_TR,
				new Dictionary<string, string>()
				{
					{ "usernamePlaceholder", "E-posta adresi" },
					{ "passwordPlaceholder", "Şifre (en az 6 karakter)" },
					{ "signinButtonText", "Giriş" },
					{ "signupButtonText", "Üye Ol" },
					{ "tipText", "*Kaydolduktan sonra en güncel oyun bilgilerini alabilir ve daha fazla oyun avantajına sahip olabilirsiniz." },

					{ "errMsg/usernameRequired", "E-posta boş olmamalıdır." },
					{ "errMsg/usernameInvalid", "Lütfen doğru e-posta biçimini girin." },
					{ "errMsg/passwordRequired", "Şifre boş olmamalıdır." },
					{ "errMsg/passwordInvalid", "Şifre çok kısa, en az 6 karakter olmalı." },
					{ "signupSuccessMsg", "Giriş başarılı! Zaman zaman gelecek oyunlarımızla ilgili haberler alacaksınız.\nLütfen e-postalarınızı kontrol etmeyi ve oyun duyurularımızı takip etmeyi unutmayın." },
					{ "errMsg/emailNotExist", "E-posta mevcut değil." },
					{ "sendResetPasswordText", "Şifre sıfırlama e-postası gönder" },
					{ "sendResetPasswordSuccessMsg", "Şifre sıfırlama e-postası başarıyla gönderildi.\nLütfen şifre sıfırlama işleminizi tamamlamak için e-posta adresinizi kontrol edin." },

					{ "TOO_MANY_ATTEMPTS_TRY_LATER : Access to this account has been temporarily disabled due to many failed login attempts. You can immediately restore it by resetting your password or you can try again later.", "Çok fazla yanlış deneme, lütfen daha sonra tekrar deneyin." },
					{ "INVALID_PASSWORD", "Oturum açılamadı. Geçersiz hesap veya yanlış şifre." },
					{ "EMAIL_NOT_FOUND", "Oturum açılamadı. Geçersiz hesap veya yanlış şifre." },
				}
			},
			{
				ELocaleType.ZH_CN,
				new Dictionary<string, string>()
				{
					{ "usernamePlaceholder", "点击输入邮箱" },
					{ "passwordPlaceholder", "点击输入密码 （至少6位数）" },
					{ "signinButtonText", "登入" },
					{ "signupButtonText", "注册" },
					{ "tipText", "*注册完成，你将收到最新的游戏讯息，及更多的游戏福利" },

					{ "errMsg/usernameRequired", "邮箱不得为空" },
					{ "errMsg/usernameInvalid", "请输入正确的邮箱格式" },
					{ "errMsg/passwordRequired", "密码不得为空" },
					{ "errMsg/passwordInvalid", "密码太短，最少需要6位数" },
					{ "signupSuccessMsg", "登入成功 ! 我们将不定时寄送我们后续的游戏情报到此邮箱\n请记得定期收信，关注我们后面的游戏讯息" },
					{ "errMsg/emailNotExist", "Email not exist." },
					{ "sendResetPasswordText", "重设密码" },
					{ "sendResetPasswordSuccessMsg", "成功寄送密码验证信.\n 请前往你的邮箱并且重新设定密码" },

					{ "TOO_MANY_ATTEMPTS_TRY_LATER : Access to this account has been temporarily disabled due to many failed login attempts. You can immediately restore it by resetting your password or you can try again later.", "错误次数太多，请稍后再试" },
					{ "INVALID_PASSWORD", "登入失败，密码错误" },
					{ "EMAIL_NOT_FOUND", "登入失败，帐号错误" },
				}
			},
			{
				ELocaleType.ZH_TW,
				new Dictionary<string, string>()
				{
					{ "usernamePlaceholder", "點擊輸入郵箱" },
					{ "passwordPlaceholder", "點擊輸入密碼 （至少6位數）" },
					{ "signinButtonText", "登入" },
					{ "signupButtonText", "註冊" },
					{ "tipText", "*註冊完成，你將收到最新的遊戲訊息，及更多的遊戲福利" },

					{ "errMsg/usernameRequired", "郵箱不得為空" },
					{ "errMsg/usernameInvalid", "請輸入正确的郵箱格式" },
					{ "errMsg/passwordRequired", "密碼不得為空" },
					{ "errMsg/passwordInvalid", "密碼太短，最少需要6位數" },
					{ "signupSuccessMsg", "登入成功 ! 我們將不定時寄送我們後續的遊戲情報到此郵箱\n請記得定期收信，關注我們後面的遊戲訊息" },
					{ "errMsg/emailNotExist", "Email not exist." },
					{ "sendResetPasswordText", "重設密碼" },
					{ "sendResetPasswordSuccessMsg", "成功寄送密碼驗證信.\n 請前往你的郵箱並且重新設定密碼" },

					{ "TOO_MANY_ATTEMPTS_TRY_LATER : Access to this account has been temporarily disabled due to many failed login attempts. You can immediately restore it by resetting your password or you can try again later.", "錯誤次數太多，請稍後再試" },
					{ "INVALID_PASSWORD", "登入失敗，密碼錯誤" },
					{ "EMAIL_NOT_FOUND", "登入失敗，帳號錯誤" },
				}
			}
		};

	}
}
