using UnityEngine;

public class ScrollingBackFish : MonoBehaviour
{
	private float inc;

	private Vector2 speed = new Vector2(1.2f, 2f);

	private Vector2 direction = new Vector2(-1f, 0f);

	private void Update()
	{
		if (levelstart.isgameover || ontouch.Gameover == 1)
		{
			this.speed.x = 0.5f;
		}
		if (!HomeScript.OnPause)
		{
			// Before the run starts, this layer drifts at a fixed 0.5, whatever its current speed.
			if (!levelstart.isgameover && !levelstart.IsGameStart)
			{
				Vector3 vector = new Vector3(0.5f * this.direction.x, this.speed.y * this.direction.y, 0f);
				vector *= 1f * Time.deltaTime;
				base.transform.Translate(vector);
			}
			if (levelstart.IsGameStart && !ball.isdead)
			{
				// This uses the same 50-point score windows as GroundScrolling, with 0.2 steps
				// that stop once speed reaches 3.
				if (levelstart.levelscore < 100f + this.inc * 50f && levelstart.levelscore > 50f + this.inc * 50f && this.speed.x < 3f)
				{
					this.speed.x = this.speed.x + 0.2f;
					this.inc += 1f;
				}
				Vector3 vector2 = new Vector3(this.speed.x * this.direction.x, this.speed.y * this.direction.y, 0f);
				vector2 *= 1f * Time.deltaTime;
				base.transform.Translate(vector2);
			}
		}
	}
}
