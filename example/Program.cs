// The start: does the engine's part for the game's scripts. It builds the scenes from the real
// classes with their inspector values set, runs frames at 1/60 s, turns typed commands into touches
// and button clicks, and prints what a player would see.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Soomla;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	public static readonly string[] Items = { "Cone1", "Cone2", "Cone3", "Scoop1", "Scoop2", "Scoop3", "Scoop4", "Scoop5", "Scoop6",
		"Cream1", "Cream2", "Cream3", "Topping1", "Topping2", "Topping3" };

	// Each item button's NextObject / FirstNext / SecondNext.
	static readonly Dictionary<string, string[]> Links = new Dictionary<string, string[]> {
		{ "Cone1", new[] { "Scoop5", "Scoop2", "Scoop6" } }, { "Scoop1", new[] { "Scoop5", "Scoop3" } },
		{ "Scoop2", new[] { "Cream2" } }, { "Scoop3", new[] { "Topping2" } }, { "Scoop4", new[] { "Scoop2", "Cone3" } },
		{ "Scoop5", new[] { "Topping2", "Topping1" } }, { "Scoop6", new[] { "Topping3" } },
		{ "Cream2", new[] { "Topping1" } }, { "Topping1", new[] { "Scoop2" } } };

	// The orders of the nine tutorial levels, by the sorted letters of their slot objects (Cone1 "a" … Topping3 "o").
	static readonly string[] Prepared = { "ah", "ahn", "dhn", "ae", "dhm", "eegkm", "cg", "aio", "dfn" };

	static bool runMade;

	static Scenes() { EngineHost.Cleared += () => runMade = false; }

	public static void Menu()
	{
		EngineHost.LoadScene(() => {
			GameObject banner = Common("Menu");
			banner.AddComponent<ShowBanner>();
			Make("Video").AddComponent<ShowVideo>();
			GameObject popup = Make("StorePopup", 400, 300, -3, false);
			popup.AddComponent<BuyBtn>();
			GameObject store = Make("StoreButton", 700, 500);
			Box(store);
			store.AddComponent<OpenPop>().respective = popup;
			GameObject coins = Make("Coins", 100, 500);
			coins.AddComponent<Text>();
			coins.AddComponent<ScoreText>().ScoreObj = coins;
			Make("PurchaseAnimator").AddComponent<StartAnim>().Anim = Make("PurchaseAnim", 400, 300, -4, false);
			Make("AdsChecker").AddComponent<AddsChecker>().AdsObj = new[] { Make("NoAdsButton", 500, 500), Make("BannerFrame", 400, -100) };
		});
		EngineHost.Frame();
	}

	public static void Game(int level)
	{
		EngineHost.LoadScene(() => {
			// What picking a level does before the level's scene loads.
			AppController.Levels = level;
			AppController.IsPositionOne = AppController.IsPositionTwo = AppController.IsPositionThree = false;
			AppController.IsPositionFour = AppController.IsPositionFive = AppController.IsPositionSix = false;
			AppController.IsMaking = AppController.IsCheck = ItemButtons.MakingAnim = false;

			Common("Game").AddComponent<DisableBanner>();
			Make("Interstitial").AddComponent<CBInterstitial>();
			GameObject app = Make("AppController");
			app.AddComponent<AudioSource>();
			app.AddComponent<AppController>();

			GameObject overlay = Make("ColliderObject", 700, 100, -1);
			Box(overlay).size = new Vector2(1500, 100);
			GameObject skip = Make("SkipButton", 1300, 500, 0, level <= 9);
			GameObject[] arrows = Enumerable.Range(1, 9).Select(n => Make("Arrow" + n, 700, 200, 0, n == level)).ToArray();
			foreach (GameObject arrow in arrows)
				arrow.AddComponent<Animator>();

			Dictionary<string, ItemButtons> buttons = new Dictionary<string, ItemButtons>();
			for (int t = 0; t < Items.Length; t++)
			{
				GameObject o = Make(Items[t], 100 * t, 100);
				Box(o);
				ItemButtons b = buttons[Items[t]] = o.AddComponent<ItemButtons>();
				b.Type = t;
				b.RespectiveObject = Make(Items[t] + "Shelf", 100 * t, 0, 0, false);
				string letter = ((char)('a' + t)).ToString();
				b.RespectiveObjects = Enumerable.Range(1, 6).Select(s => Make(letter, 100 * s, 300, 0, false, "ActiveObjects")).ToArray();
				b.ColliderObject = overlay;
				b.Arrow = arrows;
				b.SkipButton = skip;
			}
			foreach (KeyValuePair<string, string[]> link in Links)
			{
				ItemButtons b = buttons[link.Key];
				b.NextObject = buttons[link.Value[0]].gameObject;
				if (link.Value.Length > 1) b.FirstNext = buttons[link.Value[1]].gameObject;
				if (link.Value.Length > 2) b.SecondNext = buttons[link.Value[2]].gameObject;
			}

			GameObject reset = Make("Reset", 100, 500);
			Box(reset);
			ItemButtons r = reset.AddComponent<ItemButtons>();
			r.btnType = 1;
			r.Type = -1;
			GameObject make = Make("Make", 300, 500);
			Box(make);
			make.AddComponent<AudioSource>();
			ItemButtons m = make.AddComponent<ItemButtons>();
			m.btnType = 2;
			m.Type = -1;
			m.RespectiveObject = Make("Making", 700, 300, -1, false);

			Make("Control").AddComponent<Control>().WrongItem = Make("WrongItem", 700, 400, 0, false);
			foreach (string name in Prepared)
				Make(name, 700, 400, 0, true, "Prepared");
		});
		EngineHost.Frame();
	}

	// What both scenes hold, and the objects made once for the whole run; gives the banner's object.
	static GameObject Common(string screen)
	{
		Make("Main Camera", 0, 0, -10, true, "MainCamera").AddComponent<Camera>();
		Make("Background").AddComponent<bgMultiRes>();
		Make("ScreenLog").AddComponent<GAScreenLog>().screenName = screen;
		if (!runMade)
		{
			runMade = true;
			GameObject store = Make("Store");
			store.AddComponent<InitializeSoomla>();
			store.AddComponent<InAppEvents>();
			GameObject tapjoy = Make("Tapjoy");
			TapjoySample sample = tapjoy.AddComponent<TapjoySample>();
			sample.AppID = "TAPJOY_APP_ID";
			sample.SecretKey = "TAPJOY_SECRET_KEY";
			UnityEngine.Object.DontDestroyOnLoad(store);
			UnityEngine.Object.DontDestroyOnLoad(tapjoy);
			Make("Chartboost").AddComponent<CBCache>();
			Make("AdColony").AddComponent<InterstitialVideo>();
		}
		GameObject banner = Make("Banner");
		banner.AddComponent<BannerAdmob>();
		return banner;
	}

	static GameObject Make(string name, float x = 0, float y = 0, float z = 0, bool active = true, string tag = "Untagged")
	{
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, y, z);
		o.tag = tag;
		o.SetActive(active);
		return o;
	}

	static BoxCollider2D Box(GameObject o)
	{
		BoxCollider2D box = o.AddComponent<BoxCollider2D>();
		box.size = new Vector2(80, 80);
		return box;
	}

	public static GameObject Find(string name)
	{
		return EngineHost.Objects.FirstOrDefault(o => o.activeSelf && o.name == name);
	}

	/// <summary>One finger on the object's middle: Began for a frame, then Ended for a frame.</summary>
	public static bool Tap(string name)
	{
		GameObject o = Find(name);
		if (o == null || o.GetComponent<Collider2D>() == null) return false;
		Vector3 p = o.transform.position;
		EngineHost.Touch(new Vector2(p.x, p.y), TouchPhase.Began);
		EngineHost.Touch(new Vector2(p.x, p.y), TouchPhase.Ended);
		return true;
	}

	/// <summary>A store button: its BuyBtn method, passed the popup; all but ShowPop stand in the popup.</summary>
	public static bool Click(string method)
	{
		BuyBtn buttons = EngineHost.Objects.Select(o => o.GetComponent<BuyBtn>()).FirstOrDefault(b => b != null);
		MethodInfo onClick = typeof(BuyBtn).GetMethod(method, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
		if (buttons == null || onClick == null || (method != "ShowPop" && !buttons.gameObject.activeSelf)) return false;
		onClick.Invoke(buttons, new object[] { buttons.gameObject });
		EngineHost.Frame();
		return true;
	}

	public static void Wait(float seconds)
	{
		for (int i = 0; i < Math.Round(seconds * 60); i++)
			EngineHost.Frame();
	}
}

public static class Program
{
	const string Usage = "commands: load menu | load game N | tap NAME | click NAME | wait SECONDS";

	public static void Main()
	{
		Console.WriteLine(Usage);
		Scenes.Menu();
		Show();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0) continue;
			Console.WriteLine("> " + line.Trim());
			int level;
			float seconds;
			if (w.Length == 2 && w[0] == "load" && w[1] == "menu")
				Scenes.Menu();
			else if (w.Length == 3 && w[0] == "load" && w[1] == "game" && int.TryParse(w[2], out level) && level >= 1)
				Scenes.Game(level);
			else if (w.Length == 2 && w[0] == "tap")
			{
				if (!Scenes.Tap(w[1])) Console.WriteLine("no " + w[1] + " to tap on the screen");
			}
			else if (w.Length == 2 && w[0] == "click")
			{
				if (!Scenes.Click(w[1])) Console.WriteLine("no " + w[1] + " button on the screen");
			}
			else if (w.Length == 2 && w[0] == "wait" && float.TryParse(w[1], out seconds) && seconds >= 0)
				Scenes.Wait(seconds);
			else
			{
				Console.WriteLine(Usage);
				continue;
			}
			Show();
		}
	}

	static void Show()
	{
		Console.WriteLine("on screen: " + string.Join(", ", EngineHost.Objects.Where(o => o.activeSelf)
			.Select(o => o.transform.position.z == 0 ? o.name : o.name + " (z " + o.transform.position.z + ")")));
		Console.WriteLine("stock: " + string.Join(", ", Scenes.Items.Select(n => n + " " + typeof(AppController).GetField(n).GetValue(null))));
		Console.WriteLine("coins: " + PlayerPrefs.GetInt("TotalScore") + ", camera aspect: " + Camera.main.aspect.ToString("0.###"));
	}
}
