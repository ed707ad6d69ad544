/*
 * Scrolls this object left on each unpaused frame, slowly before play and faster as the score
 * rises during play. It also turns the Gameplay object's x position into a run distance, which is
 * shown on Run and checked against a daily challenge.
 */
using UnityEngine;

public class GroundScrolling : MonoBehaviour
{
	public GameObject Gameplay;

	private float inc;

	public static float RunMeter;

	private Vector2 speed = new Vector2(3.5f, 2f);

	private Vector2 direction = new Vector2(-1f, 0f);

	public UILabel Run;

	public static float prespeed = 3.5f;

	private void Start()
	{
		float startX = Random.Range(-38f, 0f);
		Gameplay.transform.position = new Vector3(startX, -3.41f, 0f);
		Run.text = levelstart.mystring.Language["Label"][1] + RunMeter.ToString();
		speed.x = 3.5f;
		prespeed = 3.5f;
	}

	private void Update()
	{
		if (levelstart.isgameover || ontouch.Gameover == 1)
		{
			speed.x = 0.5f;
		}
		if (!HomeScript.OnPause)
		{
			if (!levelstart.isgameover && !levelstart.IsGameStart)
			{
				Vector3 drift = new Vector3(0.5f * direction.x, speed.y * direction.y, 0f);
				drift *= 1f * Time.deltaTime;
				transform.Translate(drift);
			}
			if (levelstart.IsGameStart && !ball.isdead)
			{
				// Each 50-point window moves up after a speed step. For example, score 60 with inc
				// 0 lies in (50,100), so speed becomes 4 and the next step needs a score in
				// (100,150). Steps stop once prespeed reaches 8.
				if (levelstart.levelscore < 100f + inc * 50f && levelstart.levelscore > 50f + inc * 50f && prespeed < 8f)
				{
					speed.x = speed.x + 0.5f;
					prespeed = speed.x;
					inc += 1f;
				}
				// Leftward x becomes a positive distance: an x of -12.3456 gives 1.23456, which is
				// rounded to 1.23.
				RunMeter = Gameplay.transform.position.x * direction.x / 10f;
				RunMeter = Mathf.Round(RunMeter * 100f) / 100f;
				Run.text = levelstart.mystring.Language["Label"][1] + RunMeter.ToString();
				if (CollectingString.PowerupsTarget[CollectingString.Dailychallenge] == 6 && RunMeter >= CollectingString.DailyTarget[CollectingString.Dailychallenge] && CollectingString.IsCollected == 0)
				{
					CollectingString.IsCollected = 1;
					PlayerPrefs.SetInt("IsCollected", CollectingString.IsCollected);
				}
				Vector3 movement = new Vector3(speed.x * direction.x, speed.y * direction.y, 0f);
				movement *= 1f * Time.deltaTime;
				transform.Translate(movement);
			}
		}
	}
}
