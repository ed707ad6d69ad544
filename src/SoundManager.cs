/*
 * Plays the game's audio through one shared instance. It holds one looping background track on
 * this object's AudioSource and fires one-shot effect clips at the world origin. It also manages
 * named music objects, built from clips loaded from Resources and later found again by name.
 * Muting uses stored PlayerPrefs flags: "Issound" sets the background volume, and "Ismusic" gates
 * effects and the named music.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SoundManager : MonoBehaviour
{
	/// <summary>
	/// Set in Awake to the most recently awakened SoundManager.
	/// </summary>
	public static SoundManager Instance;

	/// <summary>
	/// Each effect clip may be left null; its play method then does nothing.
	/// </summary>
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
	/// Applies the stored mute state before starting the outer background track. When "Issound" was
	/// never saved, it defaults to 1, which means full volume.
	/// </summary>
	private void Awake()
	{
		Instance = this;
		if (PlayerPrefs.GetInt("Issound", 1) == 1)
		{
			GetComponent<AudioSource>().volume = 1f;
		}
		else
		{
			GetComponent<AudioSource>().volume = 0f;
		}
		OuterBgSoundPlay();
	}

	/// <summary>
	/// Call this after changing "Issound" to apply it right away. It only changes volume, so the
	/// current track keeps playing silently when muted.
	/// </summary>
	public void AudioHandle()
	{
		if (PlayerPrefs.GetInt("Issound", 1) == 1)
		{
			GetComponent<AudioSource>().volume = 1f;
		}
		else
		{
			GetComponent<AudioSource>().volume = 0f;
		}
	}

	public void VibrateHandle()
	{
		// With no default given, a missing "Isvibration" key reads as 0, so the device vibrates
		// only after the flag has been saved as 1.
		if (PlayerPrefs.GetInt("Isvibration") == 1)
		{
			Handheld.Vibrate();
		}
	}

	/// <summary>
	/// Every effect method below follows this pattern. It plays only when "Ismusic" is stored as 1,
	/// since a missing key reads 0, and only when its clip is assigned. PlayClipAtPoint creates a
	/// temporary source at the origin, so effects can overlap and are not affected by this object's
	/// volume.
	/// </summary>
	public void ButtonSoundPlay()
	{
		if (PlayerPrefs.GetInt("Ismusic") == 1 && ButtonSound != null)
		{
			AudioSource.PlayClipAtPoint(ButtonSound, Vector3.zero);
		}
	}

	public void ArrowShotSoundPlay()
	{
		if (PlayerPrefs.GetInt("Ismusic") == 1 && ArrowShotSound != null)
		{
			AudioSource.PlayClipAtPoint(ArrowShotSound, Vector3.zero);
		}
	}

	public void Bird_1_SoundPlay()
	{
		if (PlayerPrefs.GetInt("Ismusic") == 1 && Bird_1_Sound != null)
		{
			AudioSource.PlayClipAtPoint(Bird_1_Sound, Vector3.zero);
		}
	}

	public void Bird_2_SoundPlay()
	{
		if (PlayerPrefs.GetInt("Ismusic") == 1 && Bird_2_Sound != null)
		{
			AudioSource.PlayClipAtPoint(Bird_2_Sound, Vector3.zero);
		}
	}

	public void Dead_1_SoundPlay()
	{
		if (PlayerPrefs.GetInt("Ismusic") == 1 && Dead_1_Sound != null)
		{
			AudioSource.PlayClipAtPoint(Dead_1_Sound, Vector3.zero);
		}
	}

	public void Dead_2_SoundPlay()
	{
		if (PlayerPrefs.GetInt("Ismusic") == 1 && Dead_2_Sound != null)
		{
			AudioSource.PlayClipAtPoint(Dead_2_Sound, Vector3.zero);
		}
	}

	public void DeadSplitSoundPlay()
	{
		if (PlayerPrefs.GetInt("Ismusic") == 1 && DeadSplitSound != null)
		{
			AudioSource.PlayClipAtPoint(DeadSplitSound, Vector3.zero);
		}
	}

	public void DogFishSoundPlay()
	{
		if (PlayerPrefs.GetInt("Ismusic") == 1 && DogFishSound != null)
		{
			AudioSource.PlayClipAtPoint(DogFishSound, Vector3.zero);
		}
	}

	public void ErrorSoundPlay()
	{
		if (PlayerPrefs.GetInt("Ismusic") == 1 && ErrorSound != null)
		{
			AudioSource.PlayClipAtPoint(ErrorSound, Vector3.zero);
		}
	}

	public void HitObjectSoundPlay()
	{
		if (PlayerPrefs.GetInt("Ismusic") == 1 && HitObjectSound != null)
		{
			AudioSource.PlayClipAtPoint(HitObjectSound, Vector3.zero);
		}
	}

	public void JumpSoundPlay()
	{
		if (PlayerPrefs.GetInt("Ismusic") == 1 && JumpSound != null)
		{
			AudioSource.PlayClipAtPoint(JumpSound, Vector3.zero);
		}
	}

	public void PlantCatchSoundPlay()
	{
		if (PlayerPrefs.GetInt("Ismusic") == 1 && PlantCatchSound != null)
		{
			AudioSource.PlayClipAtPoint(PlantCatchSound, Vector3.zero);
		}
	}

	public void SwipeDownSoundPlay()
	{
		if (PlayerPrefs.GetInt("Ismusic") == 1 && SwipeDownSound != null)
		{
			AudioSource.PlayClipAtPoint(SwipeDownSound, Vector3.zero);
		}
	}

	public void UpgradePurchaseSoundPlay()
	{
		if (PlayerPrefs.GetInt("Ismusic") == 1 && UpgradePurchaseSound != null)
		{
			AudioSource.PlayClipAtPoint(UpgradePurchaseSound, Vector3.zero);
		}
	}

	public void WaterSplashSoundPlay()
	{
		if (PlayerPrefs.GetInt("Ismusic") == 1 && WaterSplashSound != null)
		{
			AudioSource.PlayClipAtPoint(WaterSplashSound, Vector3.zero);
		}
	}

	public void BoatUpperSoundPlay()
	{
		if (PlayerPrefs.GetInt("Ismusic") == 1 && BoatUpperSound != null)
		{
			AudioSource.PlayClipAtPoint(BoatUpperSound, Vector3.zero);
		}
	}

	public void Dead_3_SoundPlay()
	{
		if (PlayerPrefs.GetInt("Ismusic") == 1 && Dead_3_Sound != null)
		{
			AudioSource.PlayClipAtPoint(Dead_3_Sound, Vector3.zero);
		}
	}

	public void ElectricdeadSoundPlay()
	{
		if (PlayerPrefs.GetInt("Ismusic") == 1 && ElectricdeadSound != null)
		{
			AudioSource.PlayClipAtPoint(ElectricdeadSound, Vector3.zero);
		}
	}

	public void SharkEatSoundPlay()
	{
		if (PlayerPrefs.GetInt("Ismusic") == 1 && SharkEatSound != null)
		{
			AudioSource.PlayClipAtPoint(SharkEatSound, Vector3.zero);
		}
	}

	public void FoodBallSoundPlay()
	{
		if (PlayerPrefs.GetInt("Ismusic") == 1 && FoodBallSound != null)
		{
			AudioSource.PlayClipAtPoint(FoodBallSound, Vector3.zero);
		}
	}

	public void FoodballboasterSoundPlay()
	{
		if (PlayerPrefs.GetInt("Ismusic") == 1 && FoodballboasterSound != null)
		{
			AudioSource.PlayClipAtPoint(FoodballboasterSound, Vector3.zero);
		}
	}

	public void ShieldSoundPlay()
	{
		if (PlayerPrefs.GetInt("Ismusic") == 1 && ShieldSound != null)
		{
			AudioSource.PlayClipAtPoint(ShieldSound, Vector3.zero);
		}
	}

	public void InappPurchaseSoundPlay()
	{
		if (PlayerPrefs.GetInt("Ismusic") == 1 && InappPurchaseSound != null)
		{
			AudioSource.PlayClipAtPoint(InappPurchaseSound, Vector3.zero);
		}
	}

	public void DoubleFoodBallSoundPlay()
	{
		if (PlayerPrefs.GetInt("Ismusic") == 1 && DoubleFoodBallSound != null)
		{
			AudioSource.PlayClipAtPoint(DoubleFoodBallSound, Vector3.zero);
		}
	}

	public void InvisibleSoundPlay()
	{
		if (PlayerPrefs.GetInt("Ismusic") == 1 && InvisibleSound != null)
		{
			AudioSource.PlayClipAtPoint(InvisibleSound, Vector3.zero);
		}
	}

	public void WaterWormSoundPlay()
	{
		if (PlayerPrefs.GetInt("Ismusic") == 1 && WaterwormSound != null)
		{
			AudioSource.PlayClipAtPoint(WaterwormSound, Vector3.zero);
		}
	}

	public void WordSoundPlay()
	{
		if (PlayerPrefs.GetInt("Ismusic") == 1 && WordSound != null)
		{
			AudioSource.PlayClipAtPoint(WordSound, Vector3.zero);
		}
	}

	/// <summary>
	/// Both branches do the same thing, so the "Issound" flag does not change the outcome here.
	/// Only the volume set elsewhere reflects it.
	/// </summary>
	public void OuterBgSoundPlay()
	{
		if (PlayerPrefs.GetInt("Issound", 1) == 1)
		{
			// The clip check keeps the track from restarting when the outer track is already
			// loaded. Switching from the inner track restarts playback at pitch 0.6.
			if (OuterBgSound != null && GetComponent<AudioSource>().clip != OuterBgSound)
			{
				GetComponent<AudioSource>().clip = OuterBgSound;
				GetComponent<AudioSource>().Play();
				GetComponent<AudioSource>().pitch = 0.6f;
			}
		}
		else if (OuterBgSound != null && GetComponent<AudioSource>().clip != OuterBgSound)
		{
			GetComponent<AudioSource>().clip = OuterBgSound;
			GetComponent<AudioSource>().Play();
			GetComponent<AudioSource>().pitch = 0.6f;
		}
	}

	/// <summary>
	/// Mirrors OuterBgSoundPlay on the same AudioSource, with pitch 0.8. Calling either method
	/// replaces the other's clip.
	/// </summary>
	public void InnerBgSoundPlay()
	{
		if (PlayerPrefs.GetInt("Issound", 1) == 1)
		{
			if (InnerBgSound != null && GetComponent<AudioSource>().clip != InnerBgSound)
			{
				GetComponent<AudioSource>().clip = InnerBgSound;
				GetComponent<AudioSource>().Play();
				GetComponent<AudioSource>().pitch = 0.8f;
			}
		}
		else if (InnerBgSound != null && GetComponent<AudioSource>().clip != InnerBgSound)
		{
			GetComponent<AudioSource>().clip = InnerBgSound;
			GetComponent<AudioSource>().Play();
			GetComponent<AudioSource>().pitch = 0.8f;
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
			// The name encodes audioName, and PauseMusic, ResumeMusic and StopMusic rebuild it to
			// find this object again.
			string instanceName = "MusicLoopInstance(" + audioName + ")";
			GameObject oldInstance = GameObject.Find(instanceName);
			if (oldInstance != null)
			{
				Destroy(oldInstance);
			}
			GameObject instance = new GameObject();
			instance.name = instanceName;
			instance.AddComponent<AudioSource>();
			// A name with no matching Resources asset leaves the clip null.
			instance.GetComponent<AudioSource>().clip = Resources.Load<AudioClip>(audioName);
			instance.GetComponent<AudioSource>().volume = volume;
			instance.GetComponent<AudioSource>().loop = loop;
			if (hold)
			{
				// Without hold, the object belongs to the current scene and goes away when another
				// scene loads.
				DontDestroyOnLoad(instance);
			}
			// When "Ismusic" is not 1, the object is still created but left silent, so ResumeMusic
			// can start it later.
			if (PlayerPrefs.GetInt("Ismusic") == 1)
			{
				instance.GetComponent<AudioSource>().Play();
			}
			else
			{
				instance.GetComponent<AudioSource>().Stop();
			}
		}
		catch (KeyNotFoundException)
		{
		}
	}

	/// <summary>
	/// Static entry point that locates the SoundManager on the object named "Engine". If that
	/// object or component is absent, the exception is caught and nothing plays.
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
	/// Does nothing when no music object with that name exists.
	/// </summary>
	public static void PauseMusic(string audioName)
	{
		string instanceName = "MusicLoopInstance(" + audioName + ")";
		GameObject instance = GameObject.Find(instanceName);
		if (instance != null)
		{
			instance.GetComponent<AudioSource>().Pause();
		}
	}

	/// <summary>
	/// Starts the named music object's source through Play. It has no effect when the object does
	/// not exist.
	/// </summary>
	public static void ResumeMusic(string audioName)
	{
		string instanceName = "MusicLoopInstance(" + audioName + ")";
		GameObject instance = GameObject.Find(instanceName);
		if (instance != null)
		{
			instance.GetComponent<AudioSource>().Play();
		}
	}

	/// <summary>
	/// Destroying the object means PauseMusic and ResumeMusic find nothing until PlayMusicInstance
	/// creates it again.
	/// </summary>
	public static void StopMusic(string audioName)
	{
		string instanceName = "MusicLoopInstance(" + audioName + ")";
		GameObject instance = GameObject.Find(instanceName);
		if (instance != null)
		{
			Destroy(instance);
		}
	}
}
