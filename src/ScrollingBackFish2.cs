/*
 * Scrolls this object right, since direction.x is 1, on each unpaused frame: it drifts before
 * play, and during play its speed grows by 0.2 per 50-point score window while below 3.
 */
using UnityEngine;

public class ScrollingBackFish2 : MonoBehaviour
{
	private float inc;

	private Vector2 speed = new Vector2(1.2f, 2f);

	private Vector2 direction = new Vector2(1f, 0f);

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
				// For example, score 60 with inc 0 falls in (50,100), lifting speed from 1.2 to
				// 1.4 and moving the window to (100,150).
				if (levelstart.levelscore < 100f + inc * 50f && levelstart.levelscore > 50f + inc * 50f && speed.x < 3f)
				{
					speed.x = speed.x + 0.2f;
					inc += 1f;
				}
				Vector3 movement = new Vector3(speed.x * direction.x, speed.y * direction.y, 0f);
				movement *= 1f * Time.deltaTime;
				transform.Translate(movement);
			}
		}
	}
}
