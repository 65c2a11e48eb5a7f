// The start: Unity can't be had here, so this does the engine's part and no more. It builds the
// game's two levels out of GameObjects with the real scripts on them, fills their fields as a scene
// file would (blank placeholder sprites), loads level 0, then takes taps from standard input, one a
// line: OBJECT HANDLER [ARGUMENT-OBJECT]. After a level loads and after each tap it prints what
// changed on screen. An optional argument WIDTHxHEIGHT sets the screen size.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Player
{
	/// <summary>
	/// The objects that stand in a room rather than on a character.
	/// </summary>
	static readonly string[] RoomFields = { "floor", "Window_Weather", "Scene1", "Scene2", "Scene3", "Scene4", "Scene5", "Scene6", "BackgroundScreen" };

	/// <summary>
	/// What each object showed at the last look, to print only what changed.
	/// </summary>
	static readonly Dictionary<GameObject, string> screen = new Dictionary<GameObject, string> ();

	public static void Main (string[] args)
	{
		if (args.Length > 0) {
			string[] size = args [0].Split ('x');
			Screen.SetResolution (int.Parse (size [0]), int.Parse (size [1]), true);
		}
		Start ();
		string line;
		while ((line = Console.ReadLine ()) != null) {
			Tap (line);
		}
	}

	/// <summary>
	/// Registers the levels, 0 the title menu and 1 the dress-up "Scene", and loads level 0.
	/// </summary>
	public static void Start ()
	{
		Application.levels ["Menu"] = BuildMenu;
		Application.levels ["Scene"] = BuildScene;
		Application.LoadLevel (0);
		ShowChanges ();
	}

	/// <summary>
	/// Sends the handler by name to the object's scripts, with the argument object if one is named.
	/// </summary>
	public static void Tap (string line)
	{
		string[] words = line.Split ((char[]) null, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length < 2 || words.Length > 3) {
			Console.WriteLine ("error: a tap is OBJECT HANDLER [ARGUMENT-OBJECT]");
			return;
		}
		GameObject target = GameObject.Find (words [0]);
		GameObject argument = words.Length > 2 ? GameObject.Find (words [2]) : null;
		if (target == null || (words.Length > 2 && argument == null)) {
			Console.WriteLine ("error: " + (target == null ? words [0] : words [2]) + " is not on screen");
			return;
		}
		try {
			target.SendMessage (words [1], argument);
		} catch (Exception e) {
			Console.WriteLine ("error: " + e.GetType ().Name + ": " + e.Message);
		}
		ShowChanges ();
	}

	static void ShowChanges ()
	{
		GameObject[] objects = UnityEngine.Object.FindObjectsOfType<GameObject> (true);
		foreach (GameObject gone in screen.Keys.Except (objects).ToArray ()) {
			screen.Remove (gone);
		}
		foreach (GameObject obj in objects) {
			string before, now = Describe (obj);
			if (!screen.TryGetValue (obj, out before) || before != now) {
				Console.WriteLine ("  " + PathOf (obj.transform) + ": " + now);
			}
			screen [obj] = now;
		}
	}

	static string Describe (GameObject obj)
	{
		string state = obj.activeInHierarchy ? "shown" : "hidden";
		SpriteRenderer renderer = obj.GetComponent<SpriteRenderer> ();
		if (renderer != null) {
			state += ", sprite " + (renderer.sprite == null ? "none" : renderer.sprite.name);
		}
		UISprite widget = obj.GetComponent<UISprite> ();
		if (widget != null) {
			state += ", sprite name \"" + widget.spriteName + "\"" + (widget.enabled ? ", enabled" : ", disabled");
		}
		return state + ", at " + obj.transform.localPosition + ", scale " + obj.transform.localScale;
	}

	static string PathOf (Transform transform)
	{
		return transform.parent == null ? transform.gameObject.name : PathOf (transform.parent) + "/" + transform.gameObject.name;
	}

	static void BuildMenu ()
	{
		LoadingMenu menu = new GameObject ("LoadingMenu").AddComponent<LoadingMenu> ();
		menu.CheckMarkSprites = new[] { Widget (menu.gameObject, "SimiCheck"), Widget (menu.gameObject, "KimCheck"), Widget (menu.gameObject, "JoeCheck") };
		menu.RatePopUp = RateSheet ("RatePopUp");
	}

	static void BuildScene ()
	{
		Gamemanager game = new GameObject ("Gamemanager").AddComponent<Gamemanager> ();
		GameObject simi = new GameObject ("SIMI"), kim = new GameObject ("KIM"), joe = new GameObject ("JOE"), room = new GameObject ("Room");
		// As a scene file would, each field by its name: four sprites an array, and an object with a
		// sprite on the character or in the room that the name tells.
		foreach (FieldInfo field in typeof (Gamemanager).GetFields ()) {
			if (field.FieldType == typeof (Sprite[])) {
				string array = field.Name;
				field.SetValue (game, Enumerable.Range (0, 4).Select (i => new Sprite { name = array + "[" + i + "]" }).ToArray ());
			} else if (field.FieldType == typeof (GameObject)) {
				GameObject owner = field.Name.StartsWith ("KIM") ? kim : field.Name.StartsWith ("JOE") ? joe : RoomFields.Contains (field.Name) ? room : simi;
				field.SetValue (game, Item (owner, field.Name));
			}
		}
		foreach (GameObject worn in new[] { game.HairBand, game.KIMSpacs, game.JOEHair, game.JOEHat, game.Scene2, game.Scene3, game.Scene4, game.Scene5, game.Scene6 }) {
			worn.SetActive (false);
		}
		game.PlayerChar = new[] { simi, kim, joe };
		GameObject inventory = new GameObject ("Inventory");
		game.AllInventryButtonsArray = Enumerable.Range (0, 9).Select (i => Child (inventory, "Button" + i)).ToArray ();
		foreach (GameObject button in game.AllInventryButtonsArray) {
			Widget (button, "icon");
		}
		game.Particles = Enumerable.Range (0, 4).Select (i => new GameObject ("Particle" + i)).ToArray ();
		game.PromoObjects = new[] { new GameObject ("PromoGame"), new GameObject ("PromoFluGame"), new GameObject ("PromoBeachGame") };
		game.GUIObjectsToHide = new[] { inventory, new GameObject ("CompleteButton") };
		game.GUIObjects = new[] { new GameObject ("EndScreen") };
		foreach (GameObject hidden in game.Particles.Concat (game.GUIObjects)) {
			hidden.SetActive (false);
		}

		Soundmanager sound = new GameObject ("Soundmanager").AddComponent<Soundmanager> ();
		sound.Audios = new[] { "Capture", "SimiMusic", "KimMusic", "JoeMusic", "Complete" }.Select (name => Child (sound.gameObject, name).AddComponent<AudioSource> ()).ToArray ();
		new GameObject ("AdsManager").AddComponent<AdsManager> ();
		new GameObject ("ResolutionManager").AddComponent<ResolutionManager> ().BackGround = game.BackgroundScreen;
		GameComplete complete = new GameObject ("GameComplete").AddComponent<GameComplete> ();
		complete.ShareSheet = new GameObject ("ShareSheet");
		complete.cam = new GameObject ("MainCamera").AddComponent<Camera> ();
		complete.ReviewSheet = RateSheet ("ReviewSheet");
	}

	/// <summary>
	/// A star rating sheet: star buttons "1" to "5" and the rate button.
	/// </summary>
	static GameObject RateSheet (string name)
	{
		RateMe rate = new GameObject (name).AddComponent<RateMe> ();
		rate.StarSprites = Enumerable.Range (1, 5).Select (i => Widget (rate.gameObject, i.ToString ())).ToArray ();
		rate.BTSprite = Widget (rate.gameObject, "RateButton");
		rate.RateButton = rate.BTSprite.gameObject;
		return rate.gameObject;
	}

	static GameObject Child (GameObject parent, string name)
	{
		GameObject child = new GameObject (name);
		child.transform.SetParent (parent.transform);
		return child;
	}

	static GameObject Item (GameObject parent, string name)
	{
		GameObject item = Child (parent, name);
		item.AddComponent<SpriteRenderer> ().sprite = new Sprite { name = name };
		return item;
	}

	static UISprite Widget (GameObject parent, string name)
	{
		UISprite widget = Child (parent, name).AddComponent<UISprite> ();
		widget.spriteName = name;
		return widget;
	}
}
