using UnityEngine;

/// <summary>
/// The home screen's settings that the run reads: pause, power-up times in seconds, the worms
/// collected for each fish, which fish are unlocked and which power-ups are available.
/// </summary>
public class HomeScript : MonoBehaviour {
	public static bool OnPause;
	public static float BoasterTimerValue=10;
	public static float ShieldTimerValue=10;
	public static float InvisibleTimerValue=10;
	// One slot for each of WaterWorm_1 to WaterWorm_5.
	public static int[] Worm=new int[5];
	public static int[] FishLockArray={1,0,0,0,0};
	public static int[] PowerUpInd={1,1,1};
	public GameObject Home;
	public GameObject GamePlay;
	public GameObject GameOver;

	void Awake () {
		// The first run saves the empty slots; later runs load the saved worms.
		if (!PlayerPrefs.HasKey ("Worm")) {
			PlayerPrefsX.SetIntArray ("Worm", Worm);
		} else {
			Worm = PlayerPrefsX.GetIntArray ("Worm");
		}
	}

	// The Play button: the run starts on the GamePlay screen with the inner track.
	public void Play () {
		Home.SetActive (false);
		GameOver.SetActive (false);
		GamePlay.SetActive (true);
		levelstart.IsGameStart = true;
		SoundManager.Instance.InnerBgSoundPlay ();
	}

	// The pause button flips the pause that every scrolling layer reads.
	public void Pause () {
		OnPause = !OnPause;
	}
}
