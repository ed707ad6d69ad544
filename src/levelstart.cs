/*
 * Loads the coin total, count, last score, high score, language and a screen flag from PlayerPrefs
 * on Awake, saving the current values for any missing key, and then picks which panel to show.
 * Start resets the per-run static flags and fills the game-over labels. While a run is active,
 * Update adds one point per second of play and copies the coin total into its labels. On Escape,
 * it saves the run's score, the screen flag and any new high score, then reloads "Levelscene",
 * whose next Awake shows the game-over panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class levelstart : MonoBehaviour {
	public static int TotalFoodBalls=500;
	public static string Language="English";
	public GameObject Home;
	public GameObject GamePlay;
	public GameObject GameOver;
	public UILabel coincount;
	public UILabel score;
	float calculateTime=0;
	float waitingTime=1;
	float percentTime;
	public static bool IsGameStart=false;
	public static bool isgameover;
	public static int HighScore;
	public static int levelscore;
	public static int Score;
	public static int count;
	public static int SecPage;
	public static StringManagement mystring;
	// Use this for initialization
	void Awake () {
		if (!PlayerPrefs.HasKey ("cashkey")) {
			PlayerPrefs.SetInt ("cashkey", TotalFoodBalls);
		} else {
			TotalFoodBalls = PlayerPrefs.GetInt ("cashkey");
		}
		if (!PlayerPrefs.HasKey ("countkey")) {
			PlayerPrefs.SetInt ("countkey", count);
		} else {
			count = PlayerPrefs.GetInt ("countkey");
		}

		if (!PlayerPrefs.HasKey ("highkey")) {
			PlayerPrefs.SetInt ("highkey", HighScore);
		} else {
			HighScore = PlayerPrefs.GetInt ("highkey");
		}
		if (!PlayerPrefs.HasKey ("scorekey")) {
			PlayerPrefs.SetInt ("scorekey", Score);
		} else {
			Score = PlayerPrefs.GetInt ("scorekey");
		}
		if (!PlayerPrefs.HasKey ("Language")) {
			PlayerPrefs.SetString ("Language", Language);
		}else{
			Language=PlayerPrefs.GetString("Language");
		}
		if (!PlayerPrefs.HasKey ("SecPage")) {
			PlayerPrefs.SetInt ("SecPage", SecPage);
		} else {
			SecPage = PlayerPrefs.GetInt ("SecPage");
		}
		// Built only after the saved language has been read, so it uses the stored choice rather
		// than the default.
		mystring= new StringManagement (Language);
		// SecPage 0 shows the home panel; 1 means the scene was reloaded by Escape during play, so
		// the game-over panel shows and the ad counter goes up.
		if(SecPage==0){
			Home.SetActive(true);
			GamePlay.SetActive(false);
			GameOver.SetActive(false);
		} else if(SecPage==1){
			AdsManager.showFullAddCounter++;
			Home.SetActive(false);
			GamePlay.SetActive(false);
			GameOver.SetActive(true);
			// Resetting and saving 0 makes the next load open the home panel unless Escape sets
			// the flag again.
			SecPage=0;
			PlayerPrefs.SetInt ("SecPage", SecPage);
	
		}
	}
	void Start () {
		levelscore = 0;
		ball.isdead = false;
		IsGameStart = false;
		isgameover = false;
		GameOver.transform.Find ("Best score/Best score Int").GetComponent<UILabel> ().text = HighScore + "";
		GameOver.transform.Find ("Best score/Best score Int/Best score Int_1").GetComponent<UILabel> ().text = HighScore + "";
		GameOver.transform.Find ("Last score Int").GetComponent<UILabel> ().text = Score + "";
		GameOver.transform.Find ("Last score Int/Last score Int_1").GetComponent<UILabel> ().text = Score + "";
	}
	

	void Update () {
		if (IsGameStart) {

			if (!ball.isdead && ontouch.Gameover == 0) {
				calculateTime += Time.deltaTime;
				percentTime = calculateTime / waitingTime;
				// Lerp clamps the ratio to 0..1; with waitingTime 1, once about 0.98 seconds have
				// built up, the score rises by one and the timer restarts.
				percentTime = Mathf.Lerp (0f, 1f, percentTime);
				if (percentTime > 0.98f) {
					calculateTime = 0f;
					percentTime = 0f;
					levelscore += 1;

					score.text = levelscore + "";
					score.gameObject.transform.Find ("Label_Score_1").GetComponent<UILabel> ().text = levelscore + "";

				}
			}
			// The labels are rewritten only when the coin total has changed.
			if(coincount.text!=TotalFoodBalls+""){
				coincount.text=TotalFoodBalls+"";
				coincount.gameObject.transform.Find("FoodBalls Int_1").GetComponent<UILabel>().text=TotalFoodBalls+"";
			}
			count=PlayerPrefs.GetInt("countkey");
			if (Input.GetKeyDown (KeyCode.Escape)) {
				SecPage=1;
				PlayerPrefs.SetInt ("SecPage", SecPage);
				// Saved under scorekey, this becomes Score after the reload and fills the
				// last-score labels in Start.
				PlayerPrefs.SetInt ("scorekey", levelscore);
				if (HighScore < levelscore) {
					HighScore = levelscore;
					PlayerPrefs.SetInt ("highkey", HighScore);
				}
				SceneManager.LoadScene ("Levelscene");
			}
		}
	}
}
