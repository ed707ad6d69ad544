using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Scrolls the main background to the left, the fastest layer, speeding up with score.
/// </summary>
public class scrollingbackground : MonoBehaviour
{
	private Vector2 speed = new Vector2(4f, 2f);

	private Vector2 direction = new Vector2(-1f, 0f);

	private float inc;

	private void Update()
	{
		// inc survives this reset, so windows already passed cannot raise the speed again.
		if (levelstart.isgameover || ontouch.Gameover == 1)
		{
			this.speed.x = 0.5f;
		}
		if (!HomeScript.OnPause && !levelstart.isgameover && !levelstart.IsGameStart)
		{
			// Idle drift before the start uses a fixed 0.5 on x.
			Vector3 a = new Vector3(0.5f * this.direction.x, this.speed.y * this.direction.y, 0f);
			a *= 1f * Time.deltaTime;
			base.transform.Translate(a);
		}
		if (levelstart.IsGameStart && !HomeScript.OnPause && !ball.isdead)
		{
			// One +0.5 step per 50-point score window, then inc moves the window. Example: at
			// score 55 with inc 0, speed goes 4.0->4.5 and the next window is 100..150. Stops
			// below 8.5.
			if ((double)levelstart.levelscore < 100.0 + (double)this.inc * 50.0 && (double)levelstart.levelscore > 50.0 + (double)this.inc * 50.0 && (double)this.speed.x < 8.5)
			{
				this.speed.x += 0.5f;
				this.inc++;
			}
			Vector3 a = new Vector3(this.speed.x * this.direction.x, this.speed.y * this.direction.y, 0f);
			a *= 1f * Time.deltaTime;
			base.transform.Translate(a);
		}
	}
}
