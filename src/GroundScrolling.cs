using System;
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
		float num = UnityEngine.Random.Range(-38f, 0f);
		this.Gameplay.transform.position = new Vector3(num, -3.41f, 0f);
		this.Run.text = levelstart.mystring.Language["Label"][1] + GroundScrolling.RunMeter.ToString();
		this.speed.x = 3.5f;
		GroundScrolling.prespeed = 3.5f;
	}

	private void Update()
	{
		if (levelstart.isgameover || ontouch.Gameover == 1)
		{
			this.speed.x = 0.5f;
		}
		if (!HomeScript.OnPause)
		{
			if (!levelstart.isgameover && !levelstart.IsGameStart)
			{
				Vector3 vector = new Vector3(0.5f * this.direction.x, this.speed.y * this.direction.y, 0f);
				vector *= 1f * Time.deltaTime;
				base.transform.Translate(vector);
			}
			if (levelstart.IsGameStart && !ball.isdead)
			{
				// Each step raises the score window by 50. At inc 0, a score of 60 lifts the speed
				// to 4, and the next step needs a score between 100 and 150. Steps stop once the
				// speed reaches 8.
				if (levelstart.levelscore < 100f + this.inc * 50f && levelstart.levelscore > 50f + this.inc * 50f && GroundScrolling.prespeed < 8f)
				{
					this.speed.x = this.speed.x + 0.5f;
					GroundScrolling.prespeed = this.speed.x;
					this.inc += 1f;
				}
				// Distance is the Gameplay x offset divided by 10, rounded to two places: x =
				// -123.456 gives 12.35.
				GroundScrolling.RunMeter = this.Gameplay.transform.position.x * this.direction.x / 10f;
				GroundScrolling.RunMeter = Mathf.Round(GroundScrolling.RunMeter * 100f) / 100f;
				this.Run.text = levelstart.mystring.Language["Label"][1] + GroundScrolling.RunMeter.ToString();
				// The IsCollected check saves the flag only once.
				if (CollectingString.PowerupsTarget[CollectingString.Dailychallenge] == 6 && GroundScrolling.RunMeter >= (float)CollectingString.DailyTarget[CollectingString.Dailychallenge] && CollectingString.IsCollected == 0)
				{
					CollectingString.IsCollected = 1;
					PlayerPrefs.SetInt("IsCollected", CollectingString.IsCollected);
				}
				Vector3 vector2 = new Vector3(this.speed.x * this.direction.x, this.speed.y * this.direction.y, 0f);
				vector2 *= 1f * Time.deltaTime;
				base.transform.Translate(vector2);
			}
		}
	}
}
