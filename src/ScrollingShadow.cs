using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Scrolls the shadow layer: slow drift before the game starts, then faster in steps as the score
/// rises.
/// </summary>
public class ScrollingShadow : MonoBehaviour
{
	private Vector2 speed = new Vector2(0.6f, 2f);

	private Vector2 direction = new Vector2(1f, 0f);

	private float inc;

	private void Update()
	{
		// inc is not reset here, so score windows already passed never raise the speed again after
		// this.
		if (levelstart.isgameover || ontouch.Gameover == 1)
		{
			this.speed.x = 0.5f;
		}
		if (!HomeScript.OnPause && !levelstart.isgameover && !levelstart.IsGameStart)
		{
			// Before the game starts, x speed is fixed at 0.5 whatever speed.x holds.
			Vector3 a = new Vector3(0.5f * this.direction.x, this.speed.y * this.direction.y, 0f);
			a *= 1f * Time.deltaTime;
			base.transform.Translate(a);
		}
		if (levelstart.IsGameStart && !HomeScript.OnPause && !ball.isdead)
		{
			// Each window (50+50*inc, 100+50*inc) gives one step, then inc moves it on. Example:
			// at score 60, speed goes 0.6->0.8 and the next window is 100..150. Stops below 2.4.
			if ((double)levelstart.levelscore < 100.0 + (double)this.inc * 50.0 && (double)levelstart.levelscore > 50.0 + (double)this.inc * 50.0 && (double)this.speed.x < 2.4000000953674316)
			{
				this.speed.x += 0.2f;
				this.inc++;
			}
			Vector3 a = new Vector3(this.speed.x * this.direction.x, this.speed.y * this.direction.y, 0f);
			a *= 1f * Time.deltaTime;
			base.transform.Translate(a);
		}
	}
}
