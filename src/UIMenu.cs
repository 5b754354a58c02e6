/*
 * Main menu script that keeps a sound setting in PlayerPrefs, shows it on a toggle and tells the
 * main camera to switch music on or off through SendMessage. Awake seeds the setting on first run
 * and Start applies it. PointerDown sends button names to scene loads or a store page. Escape adds
 * a component to a new object and quits two seconds later.
 */
using UnityEngine;
using System.Collections;
using UnitySampleAssets.ImageEffects;
using UnityEngine.UI;

public class UIMenu : MonoBehaviour 
{
	public Toggle sound;
	void Awake()
	{
		// GetInt returns 0 for a missing "Danish" key, which marks a first run; sound then
		// defaults to on. This runs in Awake, so Start reads the seeded value.
		if(PlayerPrefs.GetInt("Danish")==0)
		{
			PlayerPrefs.SetInt("Sound",1);
			PlayerPrefs.SetInt("Danish",1);
		}
	}

	void Start()
	{
		if(PlayerPrefs.GetInt("Sound")==1)
		{
			sound.isOn = true;
			// SendMessage with default options logs an error if nothing on the main camera handles
			// it.
			Camera.main.SendMessage("MusicOn");
		}
		else
		{
			sound.isOn = false;
			Camera.main.SendMessage("MusicFalse");
		}
	}
	void Update()
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			new GameObject().AddComponent("AdmobInterstitial");
			StartCoroutine(Wait(2));
		}
	}
	IEnumerator Wait(float wait)
	{
		yield return new WaitForSeconds(wait);
		Application.Quit();
	}
	/// <summary>
	/// Matches operation exactly; unknown strings do nothing. QuickRace and CareerMode load the
	/// same scene.
	/// </summary>
	public void PointerDown(string operation)
	{
		if(operation=="Shop")
		{
			Camera.main.SendMessage("SoundEffect","Click");
			Application.LoadLevel("Shop");
		}
		else if(operation=="Option")
		{
			Camera.main.SendMessage("SoundEffect","Click");
			Application.LoadLevel("Option");
		}
		else if (operation=="MoreGames")
		{
			Application.OpenURL("https://play.google.com/store/apps/developer?id=pelrivik3d");
		}
		else if (operation=="QuickRace")
		{
			Camera.main.SendMessage("SoundEffect","Click");
			Application.LoadLevel("LevelSelection");
		}
		else if (operation=="CareerMode")
		{
			Camera.main.SendMessage("SoundEffect","Click");
			Application.LoadLevel("LevelSelection");
		}
	}
	/// <summary>
	/// Writes the toggle state back as 1 or 0, the values Start reads.
	/// </summary>
	public void manageSound()
	{
		if(sound.isOn)
		{
			PlayerPrefs.SetInt("Sound",1);
			Camera.main.SendMessage("MusicOn");
		}
		else
		{
			PlayerPrefs.SetInt("Sound",0);
			Camera.main.SendMessage("MusicFalse");
		}
	}
}
