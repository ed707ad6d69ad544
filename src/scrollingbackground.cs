/*
 * Scrolls the object leftward along its local x axis at the fastest rate of these layers. Before
 * play it drifts at 0.5 units per second. During play it uses speed.x, which rises in score
 * windows, and game over resets speed.x to 0.5.
 */
using UnityEngine;
using UnityEngine.UI;

public class scrollingbackground : MonoBehaviour
{
	private Vector2 speed = new Vector2(4f, 2f);

	private Vector2 direction = new Vector2(-1f, 0f);

	private float inc;

	private void Update()
	{
		if (levelstart.isgameover || ontouch.Gameover == 1)
		{
			speed.x = 0.5f;
		}
		if (!HomeScript.OnPause && !levelstart.isgameover && !levelstart.IsGameStart)
		{
			Vector3 drift = new Vector3(0.5f * direction.x, speed.y * direction.y, 0f);
			drift *= 1f * Time.deltaTime;
			transform.Translate(drift);
		}
		if (levelstart.IsGameStart && !HomeScript.OnPause && !ball.isdead)
		{
			// At inc 0 a score between 50 and 100 raises speed.x from 4 to 4.5 and sets inc to 1,
			// moving the window up to 100–150. Growth stops once speed.x reaches 8.5.
			if (levelstart.levelscore < 100f + inc * 50f && levelstart.levelscore > 50f + inc * 50f && speed.x < 8.5f)
			{
				speed.x += 0.5f;
				inc++;
			}
			Vector3 movement = new Vector3(speed.x * direction.x, speed.y * direction.y, 0f);
			movement *= 1f * Time.deltaTime;
			transform.Translate(movement);
		}
	}
}
