using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Scrolls the water wave layer, speeding up in score-driven steps during play.
/// </summary>
public class ScrollingWaterWave : MonoBehaviour
{
	private Vector2 speed = new Vector2(3f, 2f);

	private Vector2 direction = new Vector2(1f, 0f);

	private float inc;

	private void Update()
	{
		// inc is kept, so after this the speed cannot climb back through windows already used.
		if (levelstart.isgameover || ontouch.Gameover == 1)
		{
			this.speed.x = 0.5f;
		}
		if (!HomeScript.OnPause && !levelstart.isgameover && !levelstart.IsGameStart)
		{
			// Pre-start drift uses a fixed 0.5 on x, not speed.x.
			Vector3 a = new Vector3(0.5f * this.direction.x, this.speed.y * this.direction.y, 0f);
			a *= 1f * Time.deltaTime;
			base.transform.Translate(a);
		}
		if (levelstart.IsGameStart && !HomeScript.OnPause && !ball.isdead)
		{
			// One step of +0.5 per score window of 50, then inc moves the window. Example: at
			// score 120 with inc 1, speed goes 3.5->4.0 and the next window is 150..200. Stops
			// below 7.5.
			if ((double)levelstart.levelscore < 100.0 + (double)this.inc * 50.0 && (double)levelstart.levelscore > 50.0 + (double)this.inc * 50.0 && (double)this.speed.x < 7.5)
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
