/*
 * Slides the object along its local x axis each frame, driven by shared game-state flags. Before
 * the game starts it drifts at a fixed 0.5 units per second. During play it scrolls at speed.x,
 * which grows as the score rises, and game over sets speed.x to 0.5.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScrollingShadow : MonoBehaviour
{
	private Vector2 speed = new Vector2(0.6f, 2f);

	private Vector2 direction = new Vector2(1f, 0f);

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
			// Each step raises speed by one score window. At inc 0 a score between 50 and 100
			// lifts speed.x from 0.6 to 0.8 and sets inc to 1, so the next step needs a score
			// between 100 and 150. Steps stop once speed.x reaches 2.4.
			if (levelstart.levelscore < 100f + inc * 50f && levelstart.levelscore > 50f + inc * 50f && speed.x < 2.4f)
			{
				speed.x += 0.2f;
				inc++;
			}
			Vector3 movement = new Vector3(speed.x * direction.x, speed.y * direction.y, 0f);
			movement *= 1f * Time.deltaTime;
			transform.Translate(movement);
		}
	}
}
