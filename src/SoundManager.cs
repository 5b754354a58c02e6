using UnityEngine;

/// <summary>
/// Sits on the main camera and takes the messages that UIMenu and UIShop send it. Effects play only
/// while the saved Sound preference is 1.
/// </summary>
public class SoundManager : MonoBehaviour 
{
	public AudioSource music;
	public AudioSource effects;
	public AudioClip[] clips;

	void MusicOn()
	{
		music.Play();
	}

	void MusicFalse()
	{
		music.Stop();
	}

	void SoundEffect(string name)
	{
		if(PlayerPrefs.GetInt("Sound")==1)
		{
			foreach(AudioClip clip in clips)
			{
				if(clip.name==name)
				{
					effects.PlayOneShot(clip);
				}
			}
		}
	}
}
