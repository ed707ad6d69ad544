/*
 * Drives banner and interstitial ads through an Android Java object read from the static field
 * "ctx" of class com.unity.game.Point. Awake hides the banner, and bannerShowAds shows it again
 * only when the stored "Isadd" flag is 1. Update requests an interstitial whenever the shared
 * static counter reaches 4, then resets it. The PlayerPrefs key "Isadd" is seeded from the static
 * default on first use, and after that the stored value overrides the field.
 */
using UnityEngine;
using UnityEngine.UI;  


public class AdsManager : MonoBehaviour {

	/// <summary>
	/// Default of 1 is what gets saved when the key is absent; any other stored value blocks both
	/// the banner and the interstitial calls.
	/// </summary>
	public static int Isadd = 1;
	public static int showFullAddCounter;
	public static bool hasRewardedVideo = false;
	public static int rewardVideo;


    //  java class call
    void Awake(){
        bannerhideAds();
    }
    /// <summary>
    /// Passes true to hideAds without checking Isadd, so hiding happens even when ads are enabled.
    /// </summary>
    public static void  bannerhideAds() {

        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity.game.Point"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("ctx"))
            {
                jo.Call("hideAds", true);
            }
        }
    }

    public static void bannerShowAds()
    {
        if (PlayerPrefs.HasKey("Isadd")==false)
        {
            PlayerPrefs.SetInt("Isadd",Isadd);
        }
        else
        {
            Isadd = PlayerPrefs.GetInt("Isadd");
        }
        // The Java call runs only when the stored value is 1 (ads not removed).
        if(Isadd == 1)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity.game.Point"))
            {
                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("ctx"))
                {
                    jo.Call("hideAds", false);
                }
            }
        }
    }
    void Update() {
        // Using >= means a counter that has jumped past 4 still triggers; it is zeroed before the
        // Java call, so the next request needs four more counts.
        if (showFullAddCounter >= 4 )
        {
            showFullAddCounter = 0;
            if (PlayerPrefs.HasKey("Isadd") == false)
            {
                PlayerPrefs.SetInt("Isadd", Isadd);
            }
            else
            {
                Isadd = PlayerPrefs.GetInt("Isadd");
            }
            if (Isadd == 1)
            {
                using (AndroidJavaClass jc = new AndroidJavaClass("com.unity.game.Point"))
                {
                    using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("ctx"))
                    {
                        jo.Call("loadInterstital", true);
                    }
                }
            }
        }
	}
}
