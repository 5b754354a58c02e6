/*
 * Car shop screen for three cars, picked by car_index and backed by PlayerPrefs keys. Each frame,
 * Update shows only the chosen car and its stats panel, then UnlockCars sets the lock icon, price
 * and button state from CARBUY. PointerEnter handles the buttons: Left and Right wrap the index,
 * Buy takes MONEY and records CARBUY, and Select saves SELECTEDCAR before leaving. The helper
 * methods switch the Image and Button components on the select and buy objects.
 */
using UnityEngine;
using UnitySampleAssets.ImageEffects;
using UnityEngine.UI;

public class UIShop : MonoBehaviour 
{
	/// <summary>
	/// cars and stats are matched by index; Update walks cars.Length, so stats needs at least as
	/// many entries.
	/// </summary>
	public GameObject[] cars;
	public GameObject[] stats;
	/// <summary>
	/// Left and Right keep this within 0..2, no matter how long cars is. Start loads it from
	/// SELECTEDCAR.
	/// </summary>
	public int car_index;

	public Text txt_price;
	public Image img_lock;
	public Image img_price;
	bool is_lock;
	public Toggle sound;
	public GameObject select;
	public GameObject buy;
	public Button btn_select;
	public Button btn_buy;
	public Text my_Money;
	/// <summary>
	/// Prices for cars 1 and 2; car 0 has no price and is always unlocked.
	/// </summary>
	public int car_price2 = 15000;
	public int car_price3 = 32000;

	/// <summary>
	/// Reads the "Money" and "Buy" keys. For car 1 with 10000 saved, 10000 &lt; 15000, so the price
	/// and buy button show and select hides.
	/// </summary>
	private void carUnlockSystem()
	{
		if (car_index == 0)
		{
			disableBuy();
			enableSelect();
		}
		if (car_index == 1)
		{
			if (PlayerPrefs.GetInt("Money") < car_price2)
			{
				txt_price.enabled = true;
				img_price.enabled = true;
				txt_price.text = car_price2.ToString();
				disableSelect();
				enableBuy();
			}
			else
			{
				if (PlayerPrefs.GetString("Buy") == "Buy")
				{
					txt_price.enabled = true;
					img_price.enabled = true;
					txt_price.text = car_price2.ToString();
					disableSelect();
					enableBuy();
				}
				else
				{
					txt_price.enabled = false;
					img_price.enabled = false;
					txt_price.text = car_price2.ToString();
					enableSelect();
					disableBuy();
				}
			}
		}
		else if (car_index == 2)
		{
			txt_price.enabled = true;
			img_price.enabled = true;
			txt_price.text = car_price3.ToString();
		}
		else
		{
			txt_price.enabled = false;
			img_price.enabled = false;
		}
	}

	void Awake()
	{
		// Shows the MONEY balance before Start runs; a missing key shows 0.
		my_Money.text = PlayerPrefs.GetInt ("MONEY").ToString ();
	}

	void Start () 
	{
		if(PlayerPrefs.GetInt("Sound")==1)
		{
			sound.isOn = true;
			Camera.main.SendMessage("MusicOn");
		}
		else
		{
			sound.isOn = false;
			Camera.main.SendMessage("MusicFalse");
		}
		// A missing SELECTEDCAR key yields 0, the first car.
		car_index = PlayerPrefs.GetInt ("SELECTEDCAR");
	}

	void Update () 
	{
		for(int i=0; i<cars.Length; i++)
		{
			if(i==car_index)
			{
				cars[i].SetActive(true);
				stats[i].SetActive(true);
			}
			else
			{
				cars[i].SetActive(false);
				stats[i].SetActive(false);
			}
		}
		UnlockCars ();
	}
	/// <summary>
	/// Car 1 unlocks when CARBUY &gt;= 2 and car 2 only when CARBUY == 3. So CARBUY 3 unlocks both:
	/// 3 &gt;= 2 covers car 1. Indexes outside 0..2 leave the UI unchanged.
	/// </summary>
	void UnlockCars()
	{
		if(car_index==0)
		{
			img_lock.enabled = false;
			txt_price.enabled = false;
			img_price.enabled = false;
			btn_buy.interactable = false;
			btn_select.interactable = true;
		}
		else if(car_index==1)
		{
			if(PlayerPrefs.GetInt("CARBUY")>=2)
			{
				img_lock.enabled = false;
				txt_price.enabled = false;
				img_price.enabled = false;
				btn_buy.interactable = false;
				btn_select.interactable = true;
			}
			else
			{
				img_lock.enabled = true;
				txt_price.enabled = true;
				img_price.enabled = true;
				txt_price.text = car_price2.ToString();
				btn_buy.interactable = true;
				btn_select.interactable = false;
			}
		}
		else if (car_index == 2)
		{
			// Lock and price show first; the branch below clears only the lock, so the price stays
			// visible even when owned.
			img_lock.enabled = true;
			txt_price.enabled = true;
			img_price.enabled = true;
			txt_price.text = car_price3.ToString();
			if(PlayerPrefs.GetInt("CARBUY")==3)
			{
				img_lock.enabled = false;
				btn_buy.interactable = false;
				btn_select.interactable = true;
			}
			else
			{
				btn_buy.interactable = true;
				btn_select.interactable = false;
			}
		}
	}

	public void PointerEnter(string operation)
	{

		if(operation=="Menu")
		{
			Camera.main.SendMessage("SoundEffect","Click");
			Application.LoadLevel("Menu2");
		}
		else if(operation=="Buy")
		{
			Camera.main.SendMessage("SoundEffect","Click");
			// Example: MONEY 20000 with car 1 gives 20000 - 15000 = 5000 and CARBUY 2. With too
			// little money nothing is written, but the label still refreshes.
			if(car_index==1 && PlayerPrefs.GetInt("MONEY")>=car_price2)
			{
				PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")- car_price2);
				PlayerPrefs.SetInt("CARBUY",2);
			}
			else if(car_index==2 && PlayerPrefs.GetInt("MONEY")>=car_price3)
			{
				PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")- car_price3);
				PlayerPrefs.SetInt("CARBUY",3);
			}
			my_Money.text = PlayerPrefs.GetInt ("MONEY").ToString ();
		}
		else if(operation=="Select")
		{
			Camera.main.SendMessage("SoundEffect","Click");
			PlayerPrefs.SetInt("SELECTEDCAR",car_index);
			Application.LoadLevel("LevelSelection");
		}
		else if(operation=="Right")
		{
			Camera.main.SendMessage("SoundEffect","Click");
			// Wraps 2 to 0; Left wraps 0 to 2.
			car_index++;
			if(car_index>2)
			{
				car_index=0;
			}
		}
		else if(operation=="Left")
		{
			Camera.main.SendMessage("SoundEffect","Click");
			car_index--;
			if(car_index<0)
			{
				car_index=2;
			}
		}
	}
	/// <summary>
	/// Needs both an Image and a Button on select; GetComponent returns null otherwise.
	/// </summary>
	private void disableSelect() 
	{
		select.GetComponent<Image>().enabled = false;
		select.GetComponent<Button>().enabled = false;
	}
	
	private void enableSelect() 
	{
		select.GetComponent<Image>().enabled = true;
		select.GetComponent<Button>().enabled = true;
	}
	
	private void disableBuy() 
	{
		buy.GetComponent<Image>().enabled = false;
		buy.GetComponent<Button>().enabled = false;
	}
	
	private void enableBuy() 
	{
		buy.GetComponent<Image>().enabled = true;
		buy.GetComponent<Button>().enabled = true;
	}
	/// <summary>
	/// Same toggle-to-PlayerPrefs handling as the menu, writing 1 or 0 to Sound.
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
