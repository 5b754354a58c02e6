/*
 * Drives the game through Game.Command and Engine.Load, as the console example does, and checks
 * the scene, the printed lines, the saved prefs and the shop's controls. Each test starts from
 * first-launch state: no prefs file, the scenes registered again, quit cleared, and Console output
 * captured in a StringWriter. Engine and PlayerPrefs keep static state, so the constructor has to
 * reset it before every test.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in's state is shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests : IDisposable
{
	/// <summary>
	/// GetTempFileName creates an empty file; deleting it makes PlayerPrefs.Open start with no
	/// values, so GetInt reads 0 for every key until SetInt writes the file again.
	/// </summary>
	readonly string prefs = Path.GetTempFileName();
	readonly StringWriter output = new StringWriter();

	public JobTests()
	{
		File.Delete(prefs);
		PlayerPrefs.Open(prefs);
		Game.Layout();
		// Engine.Load does not reset quit, and the Escape test leaves it true.
		Engine.quit = false;
		Console.SetOut(output);
	}

	public void Dispose()
	{
		File.Delete(prefs);
	}

	static UIShop Shop()
	{
		Engine.Load("Shop");
		return Engine.Find<UIShop>();
	}

	static void Run(params string[] commands)
	{
		foreach(string command in commands)
		{
			Game.Command(command);
		}
	}

	[Fact]
	public void FirstLaunchSwitchesSoundOnAndLaterLaunchesKeepTheSavedChoice()
	{
		// No Sound key is saved yet, so this load is the first launch. Reopening the file
		// afterwards reads back what the toggle saved, as a later launch would.
		Engine.Load("Menu2");
		Assert.Contains("music on, sound toggle on", Game.Screen());
		Run("toggle");
		PlayerPrefs.Open(prefs);
		Engine.Load("Menu2");
		Assert.Contains("music off, sound toggle off", Game.Screen());
	}

	[Theory]
	[InlineData("Menu2")]
	[InlineData("Shop")]
	public void SoundToggleSavesTheChoiceAndSwitchesTheMusic(string scene)
	{
		// Saving 1 first means the toggle starts on, so the first toggle turns it off.
		PlayerPrefs.SetInt("Sound", 1);
		Engine.Load(scene);
		Run("toggle");
		Assert.Equal(0, PlayerPrefs.GetInt("Sound"));
		Assert.False(Camera.main.GetComponent<AudioSource>().isPlaying);
		Run("toggle");
		Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
		Assert.True(Camera.main.GetComponent<AudioSource>().isPlaying);
	}

	[Theory]
	[InlineData("Shop", "Shop")]
	[InlineData("Option", "Option")]
	[InlineData("QuickRace", "LevelSelection")]
	[InlineData("CareerMode", "LevelSelection")]
	public void MenuButtonsLoadTheirScenesWithAClick(string button, string scene)
	{
		Engine.Load("Menu2");
		// The click is expected to be audible because first launch switches sound on. The new
		// scene is already loaded when Run returns, since the frame after the click applies it.
		Run("click " + button);
		Assert.Equal(scene, Engine.scene);
		Assert.Contains("plays Click", output.ToString());
	}

	[Fact]
	public void ClickSoundIsSilentWhileSoundIsOff()
	{
		Engine.Load("Menu2");
		Run("toggle", "click Shop");
		Assert.Equal("Shop", Engine.scene);
		Assert.DoesNotContain("plays Click", output.ToString());
	}

	[Fact]
	public void MoreGamesOpensTheStorePageAndOtherNamesDoNothing()
	{
		Engine.Load("Menu2");
		Run("click Nowhere");
		// Output is still empty, so neither loading Menu2 nor an unknown name printed anything.
		Assert.Equal("", output.ToString());
		Run("click MoreGames");
		Assert.Equal("Menu2", Engine.scene);
		Assert.Contains("opens https://play.google.com/store/apps/developer?id=", output.ToString());
	}

	[Fact]
	public void EscapeShowsAnInterstitialAndQuitsTwoSecondsLater()
	{
		Engine.Load("Menu2");
		Run("key Escape");
		Assert.Contains("interstitial ad shown", output.ToString());
		// "wait 1" runs 16 frames. The ad must appear only once over them, and one second is not
		// yet enough to quit; the second wait passes the two seconds.
		Run("wait 1");
		Assert.Single(output.ToString().Split('\n'), line => line.StartsWith("interstitial ad shown"));
		Assert.False(Engine.quit);
		Run("wait 1");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void OptionButtonGoesBackToTheMenu()
	{
		Engine.Load("Option");
		// A bare "click" gives an empty name, which the Option click ignores.
		Run("click");
		Assert.Equal("TestingAnimationOfMenu", Engine.scene);
		Assert.NotNull(Engine.Find<UIMenu>());
	}

	[Fact]
	public void ShopShowsTheCoinsAndBrowsesTheCarsWithWrap()
	{
		PlayerPrefs.SetInt("MONEY", 700);
		UIShop shop = Shop();
		Assert.Equal("700", shop.my_Money.text);
		// Left from car 0 wraps to car 2, and only that car's stats stay active.
		Run("click Left");
		Assert.Contains("car 2 locked", Game.Screen());
		Assert.False(shop.stats[0].activeSelf || shop.stats[1].activeSelf || shop.cars[0].activeSelf);
		Assert.True(shop.stats[2].activeSelf);
		Run("click Right");
		Assert.Contains("car 0 unlocked", Game.Screen());
	}

	[Fact]
	public void Car1IsLockedWithItsPriceUntilBought()
	{
		Shop();
		Run("click Right");
		Assert.Contains("car 1 locked, price 15000, Buy on, Select off", Game.Screen());
	}

	[Fact]
	public void CarBuy3UnlocksCars1And2()
	{
		PlayerPrefs.SetInt("CARBUY", 3);
		Shop();
		Run("click Right");
		Assert.Contains("car 1 unlocked, price hidden, Buy off, Select on", Game.Screen());
		Run("click Right");
		Assert.Contains("car 2 unlocked, price 32000, Buy off, Select on", Game.Screen());
	}

	[Fact]
	public void BuyTakesThePriceAndUnlocksTheCar()
	{
		// Buying car 1 leaves 20000 - 15000 = 5000 coins and saves CARBUY 2. Browsing away and
		// back checks that the unlock holds.
		PlayerPrefs.SetInt("MONEY", 20000);
		Shop();
		Run("click Right", "click Buy");
		Assert.Equal(2, PlayerPrefs.GetInt("CARBUY"));
		Assert.Contains("car 1 unlocked, price hidden, Buy off, Select on, coins 5000", Game.Screen());
		Run("click Right", "click Left");
		Assert.Contains("car 1 unlocked, price hidden", Game.Screen());
	}

	[Fact]
	public void BuyOfCar2TakesItsPriceAndSetsCarBuy3()
	{
		PlayerPrefs.SetInt("MONEY", 40000);
		Shop();
		// Left wraps to car 2: 40000 - 32000 = 8000 coins, CARBUY 3.
		Run("click Left", "click Buy");
		Assert.Equal(3, PlayerPrefs.GetInt("CARBUY"));
		Assert.Contains("car 2 unlocked, price 32000, Buy off, Select on, coins 8000", Game.Screen());
	}

	[Fact]
	public void BuyChangesNothingWhenTheCoinsFallShort()
	{
		PlayerPrefs.SetInt("MONEY", 10000);
		Shop();
		Run("click Right", "click Buy");
		// 10000 is below the 15000 price, so no CARBUY is ever written and GetInt reads 0.
		Assert.Equal(0, PlayerPrefs.GetInt("CARBUY"));
		Assert.Contains("car 1 locked, price 15000, Buy on, Select off, coins 10000", Game.Screen());
	}

	[Fact]
	public void SelectSavesTheCarForTheNextVisit()
	{
		Shop();
		Run("click Left", "click Select");
		Assert.Equal("LevelSelection", Engine.scene);
		// Loading the shop again shows car 2 first, the one selected before.
		Shop();
		Assert.Contains("car 2", Game.Screen());
		Run("click Menu");
		Assert.Equal("Menu2", Engine.scene);
	}
}
