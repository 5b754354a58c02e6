// Does the engine's part for the scripts in src/: lays out each scene that they load, in code, runs
// frames and prints what the screen shows after each command read.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Game
{
	static void Main(string[] args)
	{
		// Prefs are opened before any scene loads, because the scripts read them while waking and
		// starting; an existing prefs.txt brings back choices saved in earlier runs.
		PlayerPrefs.Open("prefs.txt");
		// Load looks the name up in Engine.scenes, so the builders must be registered first; a
		// name with no builder throws there.
		Layout();
		Engine.Load(args.Length > 0 ? args[0] : "Menu2");
		Console.WriteLine(Screen());
		string line;
		// Quit is checked before reading, so no further line is read once a command has made the
		// game quit.
		while(!Engine.quit && (line = Console.ReadLine()) != null)
		{
			Command(line);
			Console.WriteLine(Screen());
		}
	}

	public static void Layout()
	{
		// Both menu names share one builder, so going back from Option to TestingAnimationOfMenu
		// gives a working menu.
		Engine.scenes["Menu2"] = Menu;
		Engine.scenes["TestingAnimationOfMenu"] = Menu;
		Engine.scenes["Option"] = () => { MainCamera(); Add<UIOption>(); };
		Engine.scenes["Shop"] = Shop;
		Engine.scenes["LevelSelection"] = MainCamera;
	}

	static T Add<T>() where T : Component
	{
		return new GameObject(typeof(T).Name).AddComponent<T>();
	}

	/// <summary>
	/// Camera.main returns this camera, and GetComponent on it returns the first AudioSource, the
	/// music one that Screen reports; Click is the only clip, so any other effect name plays
	/// nothing.
	/// </summary>
	static void MainCamera()
	{
		GameObject camera = new GameObject("Main Camera");
		camera.AddComponent<Camera>();
		SoundManager sounds = camera.AddComponent<SoundManager>();
		sounds.music = camera.AddComponent<AudioSource>();
		sounds.effects = camera.AddComponent<AudioSource>();
		sounds.clips = new[] { new AudioClip { name = "Click" } };
	}

	static void Menu()
	{
		MainCamera();
		// AddComponent skips Awake while Engine.loading, so the toggle is assigned before the menu
		// script wakes.
		Add<UIMenu>().sound = Add<Toggle>();
	}

	static void Shop()
	{
		MainCamera();
		UIShop shop = Add<UIShop>();
		shop.cars = Enumerable.Range(0, 3).Select(i => new GameObject("car " + i)).ToArray();
		shop.stats = Enumerable.Range(0, 3).Select(i => new GameObject("stats " + i)).ToArray();
		shop.txt_price = Add<Text>();
		shop.img_lock = Add<Image>();
		shop.img_price = Add<Image>();
		shop.sound = Add<Toggle>();
		shop.select = new GameObject("Select");
		shop.buy = new GameObject("Buy");
		foreach(GameObject button in new[] { shop.select, shop.buy })
		{
			button.AddComponent<Image>();
			button.AddComponent<Button>();
		}
		shop.btn_select = shop.select.GetComponent<Button>();
		shop.btn_buy = shop.buy.GetComponent<Button>();
		shop.my_Money = Add<Text>();
	}

	/// <summary>click NAME, toggle, key KEY or wait SECONDS, each as the scene's controls would do it.</summary>
	public static void Command(string line)
	{
		// At most two parts, so the rest of the line is the name: "click Shop" gives click and
		// Shop, while "toggle" gives an empty name.
		string[] words = line.Trim().Split(' ', 2);
		string name = words.Length > 1 ? words[1] : "";
		UIMenu menu = Engine.Find<UIMenu>();
		UIShop shop = Engine.Find<UIShop>();
		// The menu's toggle wins over the shop's; with neither, toggle falls through to the help
		// text.
		Toggle sound = menu != null ? menu.sound : shop?.sound;
		if(words[0] == "click")
		{
			menu?.PointerDown(name);
			shop?.PointerEnter(name);
			Engine.Find<UIOption>()?.PointerDown();
		}
		else if(words[0] == "toggle" && sound != null)
		{
			sound.isOn = !sound.isOn;
			menu?.manageSound();
			shop?.manageSound();
		}
		else if(words[0] == "key")
		{
			// Engine.key goes back to None at the end of every frame, so only the frame run below
			// sees the key.
			Engine.key = Enum.Parse<KeyCode>(name);
		}
		else if(words[0] == "wait")
		{
			// Each pass runs one frame of Step seconds: "wait 1" runs 16 frames, because 1/16 adds
			// up to exactly 1. It stops early on quit and skips the extra frame below.
			for(float t = 0; t < float.Parse(name) && !Engine.quit; t += Engine.Step)
			{
				Engine.Frame();
			}
			return;
		}
		else
		{
			Console.WriteLine("commands: click NAME, toggle, key Escape, wait SECONDS");
			return;
		}
		// A scene asked for with Application.LoadLevel is loaded at the end of this frame, before
		// Screen reads it.
		Engine.Frame();
	}

	public static string Screen()
	{
		string screen = "scene " + Engine.scene + ", music " + (Camera.main.GetComponent<AudioSource>().isPlaying ? "on" : "off");
		UIMenu menu = Engine.Find<UIMenu>();
		UIShop shop = Engine.Find<UIShop>();
		Toggle sound = menu != null ? menu.sound : shop?.sound;
		if(sound != null)
		{
			screen += ", sound toggle " + (sound.isOn ? "on" : "off");
		}
		if(shop != null)
		{
			// FindIndex gives -1 when no car is active.
			screen += ", car " + Array.FindIndex(shop.cars, c => c.activeSelf) + (shop.img_lock.enabled ? " locked" : " unlocked")
				+ ", price " + (shop.txt_price.enabled ? shop.txt_price.text : "hidden")
				+ ", Buy " + (shop.btn_buy.interactable ? "on" : "off") + ", Select " + (shop.btn_select.interactable ? "on" : "off")
				+ ", coins " + shop.my_Money.text;
		}
		return screen + (Engine.quit ? "\nthe game quit" : "");
	}
}
