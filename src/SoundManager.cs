using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays effects, background music and vibration. Instance points to the most recently woken
/// SoundManager.
/// </summary>
public class SoundManager : MonoBehaviour
{
	public static SoundManager Instance;

	public AudioClip ButtonSound;

	public AudioClip ArrowShotSound;

	public AudioClip Bird_1_Sound;

	public AudioClip Bird_2_Sound;

	public AudioClip Dead_1_Sound;

	public AudioClip Dead_2_Sound;

	public AudioClip OuterBgSound;

	public AudioClip InnerBgSound;

	public AudioClip DeadSplitSound;

	public AudioClip DogFishSound;

	public AudioClip ErrorSound;

	public AudioClip HitObjectSound;

	public AudioClip JumpSound;

	public AudioClip PlantCatchSound;

	public AudioClip SwipeDownSound;

	public AudioClip UpgradePurchaseSound;

	public AudioClip WaterSplashSound;

	public AudioClip BoatUpperSound;

	public AudioClip Dead_3_Sound;

	public AudioClip ElectricdeadSound;

	public AudioClip SharkEatSound;

	public AudioClip FoodBallSound;

	public AudioClip FoodballboasterSound;

	public AudioClip ShieldSound;

	public AudioClip InappPurchaseSound;

	public AudioClip DoubleFoodBallSound;

	public AudioClip InvisibleSound;

	public AudioClip WaterwormSound;

	public AudioClip WordSound;

	/// <summary>
	/// Sets Instance before anything else so other objects can reach it from their Start. It then
	/// applies the saved sound setting and starts the outer background music.
	/// </summary>
	private void Awake()
	{
		SoundManager.Instance = this;
		// "Issound" defaults to 1, so background audio is on when nothing is saved yet.
		if (PlayerPrefs.GetInt("Issound", 1) == 1)
		{
			base.GetComponent<AudioSource>().volume = 1f;
		}
		else
		{
			base.GetComponent<AudioSource>().volume = 0f;
		}
		this.OuterBgSoundPlay();
	}

	/// <summary>
	/// Reapplies the "Issound" setting to this object's AudioSource volume. Call this after the
	/// setting changes.
	/// </summary>
	public void AudioHandle()
	{
		if (PlayerPrefs.GetInt("Issound", 1) == 1)
		{
			base.GetComponent<AudioSource>().volume = 1f;
		}
		else
		{
			base.GetComponent<AudioSource>().volume = 0f;
		}
	}

	/// <summary>
	/// "Isvibration" has no default here, so a missing key reads 0 and there is no vibration.
	/// </summary>
	public void VibrateHandle()
	{
		if (PlayerPrefs.GetInt("Isvibration") == 1)
		{
			Handheld.Vibrate();
		}
	}

	/// <summary>
	/// Effects use the "Ismusic" key, not "Issound". A missing key reads 0, so effects stay silent
	/// until it is set to 1. Each effect is a one-shot at the origin, so volume does not depend on
	/// position.
	/// </summary>
	public void ButtonSoundPlay()
	{
		if (PlayerPrefs.GetInt("Ismusic") == 1 && this.ButtonSound != null)
		{
			AudioSource.PlayClipAtPoint(this.ButtonSound, Vector3.zero);
		}
	}

	public void ArrowShotSoundPlay()
	{
		if (PlayerPrefs.GetInt("Ismusic") == 1 && this.ArrowShotSound != null)
		{
			AudioSource.PlayClipAtPoint(this.ArrowShotSound, Vector3.zero);
		}
	}

	public void Bird_1_SoundPlay()
	{
		if (PlayerPrefs.GetInt("Ismusic") == 1 && this.Bird_1_Sound != null)
		{
			AudioSource.PlayClipAtPoint(this.Bird_1_Sound, Vector3.zero);
		}
	}

	public void Bird_2_SoundPlay()
	{
		if (PlayerPrefs.GetInt("Ismusic") == 1 && this.Bird_2_Sound != null)
		{
			AudioSource.PlayClipAtPoint(this.Bird_2_Sound, Vector3.zero);
		}
	}

	public void Dead_1_SoundPlay()
	{
		if (PlayerPrefs.GetInt("Ismusic") == 1 && this.Dead_1_Sound != null)
		{
			AudioSource.PlayClipAtPoint(this.Dead_1_Sound, Vector3.zero);
		}
	}

	public void Dead_2_SoundPlay()
	{
		if (PlayerPrefs.GetInt("Ismusic") == 1 && this.Dead_2_Sound != null)
		{
			AudioSource.PlayClipAtPoint(this.Dead_2_Sound, Vector3.zero);
		}
	}

	public void DeadSplitSoundPlay()
	{
		if (PlayerPrefs.GetInt("Ismusic") == 1 && this.DeadSplitSound != null)
		{
			AudioSource.PlayClipAtPoint(this.DeadSplitSound, Vector3.zero);
		}
	}

	public void DogFishSoundPlay()
	{
		if (PlayerPrefs.GetInt("Ismusic") == 1 && this.DogFishSound != null)
		{
			AudioSource.PlayClipAtPoint(this.DogFishSound, Vector3.zero);
		}
	}

	public void ErrorSoundPlay()
	{
		if (PlayerPrefs.GetInt("Ismusic") == 1 && this.ErrorSound != null)
		{
			AudioSource.PlayClipAtPoint(this.ErrorSound, Vector3.zero);
		}
	}

	public void HitObjectSoundPlay()
	{
		if (PlayerPrefs.GetInt("Ismusic") == 1 && this.HitObjectSound != null)
		{
			AudioSource.PlayClipAtPoint(this.HitObjectSound, Vector3.zero);
		}
	}

	public void JumpSoundPlay()
	{
		if (PlayerPrefs.GetInt("Ismusic") == 1 && this.JumpSound != null)
		{
			AudioSource.PlayClipAtPoint(this.JumpSound, Vector3.zero);
		}
	}

	public void PlantCatchSoundPlay()
	{
		if (PlayerPrefs.GetInt("Ismusic") == 1 && this.PlantCatchSound != null)
		{
			AudioSource.PlayClipAtPoint(this.PlantCatchSound, Vector3.zero);
		}
	}

	public void SwipeDownSoundPlay()
	{
		if (PlayerPrefs.GetInt("Ismusic") == 1 && this.SwipeDownSound != null)
		{
			AudioSource.PlayClipAtPoint(this.SwipeDownSound, Vector3.zero);
		}
	}

	public void UpgradePurchaseSoundPlay()
	{
		if (PlayerPrefs.GetInt("Ismusic") == 1 && this.UpgradePurchaseSound != null)
		{
			AudioSource.PlayClipAtPoint(this.UpgradePurchaseSound, Vector3.zero);
		}
	}

	public void WaterSplashSoundPlay()
	{
		if (PlayerPrefs.GetInt("Ismusic") == 1 && this.WaterSplashSound != null)
		{
			AudioSource.PlayClipAtPoint(this.WaterSplashSound, Vector3.zero);
		}
	}

	public void BoatUpperSoundPlay()
	{
		if (PlayerPrefs.GetInt("Ismusic") == 1 && this.BoatUpperSound != null)
		{
			AudioSource.PlayClipAtPoint(this.BoatUpperSound, Vector3.zero);
		}
	}

	public void Dead_3_SoundPlay()
	{
		if (PlayerPrefs.GetInt("Ismusic") == 1 && this.Dead_3_Sound != null)
		{
			AudioSource.PlayClipAtPoint(this.Dead_3_Sound, Vector3.zero);
		}
	}

	public void ElectricdeadSoundPlay()
	{
		if (PlayerPrefs.GetInt("Ismusic") == 1 && this.ElectricdeadSound != null)
		{
			AudioSource.PlayClipAtPoint(this.ElectricdeadSound, Vector3.zero);
		}
	}

	public void SharkEatSoundPlay()
	{
		if (PlayerPrefs.GetInt("Ismusic") == 1 && this.SharkEatSound != null)
		{
			AudioSource.PlayClipAtPoint(this.SharkEatSound, Vector3.zero);
		}
	}

	public void FoodBallSoundPlay()
	{
		if (PlayerPrefs.GetInt("Ismusic") == 1 && this.FoodBallSound != null)
		{
			AudioSource.PlayClipAtPoint(this.FoodBallSound, Vector3.zero);
		}
	}

	public void FoodballboasterSoundPlay()
	{
		if (PlayerPrefs.GetInt("Ismusic") == 1 && this.FoodballboasterSound != null)
		{
			AudioSource.PlayClipAtPoint(this.FoodballboasterSound, Vector3.zero);
		}
	}

	public void ShieldSoundPlay()
	{
		if (PlayerPrefs.GetInt("Ismusic") == 1 && this.ShieldSound != null)
		{
			AudioSource.PlayClipAtPoint(this.ShieldSound, Vector3.zero);
		}
	}

	public void InappPurchaseSoundPlay()
	{
		if (PlayerPrefs.GetInt("Ismusic") == 1 && this.InappPurchaseSound != null)
		{
			AudioSource.PlayClipAtPoint(this.InappPurchaseSound, Vector3.zero);
		}
	}

	public void DoubleFoodBallSoundPlay()
	{
		if (PlayerPrefs.GetInt("Ismusic") == 1 && this.DoubleFoodBallSound != null)
		{
			AudioSource.PlayClipAtPoint(this.DoubleFoodBallSound, Vector3.zero);
		}
	}

	public void InvisibleSoundPlay()
	{
		if (PlayerPrefs.GetInt("Ismusic") == 1 && this.InvisibleSound != null)
		{
			AudioSource.PlayClipAtPoint(this.InvisibleSound, Vector3.zero);
		}
	}

	public void WaterWormSoundPlay()
	{
		if (PlayerPrefs.GetInt("Ismusic") == 1 && this.WaterwormSound != null)
		{
			AudioSource.PlayClipAtPoint(this.WaterwormSound, Vector3.zero);
		}
	}

	public void WordSoundPlay()
	{
		if (PlayerPrefs.GetInt("Ismusic") == 1 && this.WordSound != null)
		{
			AudioSource.PlayClipAtPoint(this.WordSound, Vector3.zero);
		}
	}

	/// <summary>
	/// The clip check stops repeated calls from restarting a track that is already playing. Muting
	/// relies on the volume set from "Issound", not on skipping playback.
	/// </summary>
	public void OuterBgSoundPlay()
	{
		if (PlayerPrefs.GetInt("Issound", 1) == 1)
		{
			if (this.OuterBgSound != null && base.GetComponent<AudioSource>().clip != this.OuterBgSound)
			{
				base.GetComponent<AudioSource>().clip = this.OuterBgSound;
				base.GetComponent<AudioSource>().Play();
				base.GetComponent<AudioSource>().pitch = 0.6f;
			}
		}
		else if (this.OuterBgSound != null && base.GetComponent<AudioSource>().clip != this.OuterBgSound)
		{
			base.GetComponent<AudioSource>().clip = this.OuterBgSound;
			base.GetComponent<AudioSource>().Play();
			base.GetComponent<AudioSource>().pitch = 0.6f;
		}
	}

	/// <summary>
	/// Same as the outer track but at pitch 0.8. Switching clips restarts playback from the
	/// beginning.
	/// </summary>
	public void InnerBgSoundPlay()
	{
		if (PlayerPrefs.GetInt("Issound", 1) == 1)
		{
			if (this.InnerBgSound != null && base.GetComponent<AudioSource>().clip != this.InnerBgSound)
			{
				base.GetComponent<AudioSource>().clip = this.InnerBgSound;
				base.GetComponent<AudioSource>().Play();
				base.GetComponent<AudioSource>().pitch = 0.8f;
			}
		}
		else if (this.InnerBgSound != null && base.GetComponent<AudioSource>().clip != this.InnerBgSound)
		{
			base.GetComponent<AudioSource>().clip = this.InnerBgSound;
			base.GetComponent<AudioSource>().Play();
			base.GetComponent<AudioSource>().pitch = 0.8f;
		}
	}

	/// <summary>
	/// Each audioName maps to one object named "MusicLoopInstance(name)", whose source plays the
	/// clip loaded from Resources under that name. Any existing object with that name is destroyed
	/// first, so at most one of them exists per name.
	/// </summary>
	public void PlayMusicInstance(string audioName, bool loop = true, bool hold = false, float volume = 1f, int index = 0)
	{
		try
		{
			string a = "MusicLoopInstance(" + audioName + ")";
			GameObject gameObject = GameObject.Find(a);
			if (gameObject != null)
			{
				UnityEngine.Object.Destroy(gameObject);
			}
			GameObject gameObject2 = new GameObject();
			gameObject2.name = a;
			gameObject2.AddComponent<AudioSource>();
			gameObject2.GetComponent<AudioSource>().clip = Resources.Load<AudioClip>(audioName);
			gameObject2.GetComponent<AudioSource>().volume = volume;
			gameObject2.GetComponent<AudioSource>().loop = loop;
			// When hold is true, the object survives scene loads. It must then be removed with
			// StopMusic.
			if (hold)
			{
				UnityEngine.Object.DontDestroyOnLoad(gameObject2);
			}
			// Playback depends on "Ismusic". A missing key reads 0, so the source stays stopped.
			if (PlayerPrefs.GetInt("Ismusic") == 1)
			{
				gameObject2.GetComponent<AudioSource>().Play();
			}
			else
			{
				gameObject2.GetComponent<AudioSource>().Stop();
			}
		}
		catch (KeyNotFoundException)
		{
		}
	}

	/// <summary>
	/// Goes through the object named "Engine" rather than Instance. Any exception, including a
	/// missing Engine, is swallowed, so the call can silently do nothing.
	/// </summary>
	public static void DPlayMusicInstance(string audioName, bool loop = true, bool hold = false, float volume = 1f, int index = 0)
	{
		try
		{
			GameObject.Find("Engine").GetComponent<SoundManager>().PlayMusicInstance(audioName, loop, hold, volume, index);
		}
		catch (Exception)
		{
		}
	}

	/// <summary>
	/// Looks the object up by the same generated name. Nothing happens if no instance exists for
	/// audioName.
	/// </summary>
	public static void PauseMusic(string audioName)
	{
		string a = "MusicLoopInstance(" + audioName + ")";
		GameObject gameObject = GameObject.Find(a);
		if (gameObject != null)
		{
			gameObject.GetComponent<AudioSource>().Pause();
		}
	}

	/// <summary>
	/// Play on a paused source continues from where it was paused.
	/// </summary>
	public static void ResumeMusic(string audioName)
	{
		string a = "MusicLoopInstance(" + audioName + ")";
		GameObject gameObject = GameObject.Find(a);
		if (gameObject != null)
		{
			gameObject.GetComponent<AudioSource>().Play();
		}
	}

	/// <summary>
	/// Destroy takes effect at the end of the frame, so a Find for the same name in this frame can
	/// still return the object.
	/// </summary>
	public static void StopMusic(string audioName)
	{
		string a = "MusicLoopInstance(" + audioName + ")";
		GameObject gameObject = GameObject.Find(a);
		if (gameObject != null)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}
}
