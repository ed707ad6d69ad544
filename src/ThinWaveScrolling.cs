using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Scrolls the thin wave layer to the left, speeding up in score-driven steps.
/// </summary>
public class ThinWaveScrolling : MonoBehaviour
{
	private Vector2 speed = new Vector2(2f, 2f);

	private Vector2 direction = new Vector2(-1f, 0f);

	private float inc;

	private void Update()
	{
		// inc is not reset, so the layer keeps its step count for the rest of the scene.
		if (levelstart.isgameover || ontouch.Gameover == 1)
		{
			this.speed.x = 0.5f;
		}
		if (!HomeScript.OnPause && !levelstart.isgameover && !levelstart.IsGameStart)
		{
			// Before the game starts, x speed is fixed at 0.5.
			Vector3 a = new Vector3(0.5f * this.direction.x, this.speed.y * this.direction.y, 0f);
			a *= 1f * Time.deltaTime;
			base.transform.Translate(a);
		}
		if (levelstart.IsGameStart && !HomeScript.OnPause && !ball.isdead)
		{
			// +0.5 once per score window (50+50*inc, 100+50*inc). Example: at score 70 with inc 0,
			// speed goes 2.0->2.5 and the window becomes 100..150. Stops below 7.0.
			if ((double)levelstart.levelscore < 100.0 + (double)this.inc * 50.0 && (double)levelstart.levelscore > 50.0 + (double)this.inc * 50.0 && (double)this.speed.x < 7.0)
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
