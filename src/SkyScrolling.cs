/*
 * Moves the object leftward along its local x axis while the game is neither paused nor over. It
 * gets no score-based speed-up.
 */
using UnityEngine;
using UnityEngine.UI;

public class SkyScrolling : MonoBehaviour
{
	private Vector2 speed = new Vector2(0.5f, 2f);

	private Vector2 direction = new Vector2(-1f, 0f);

	private void Update()
	{
		if (levelstart.isgameover)
		{
			speed.x = 0.5f;
		}
		// Unlike the other layers, this drift also runs during play. While the game is started,
		// both translations apply in the same frame, giving 0.5 + 0.5 = 1 unit per second to the
		// left.
		if (!HomeScript.OnPause && !levelstart.isgameover)
		{
			Vector3 drift = new Vector3(0.5f * direction.x, speed.y * direction.y, 0f);
			drift *= 1f * Time.deltaTime;
			transform.Translate(drift);
		}
		if (levelstart.IsGameStart && !HomeScript.OnPause && !ball.isdead)
		{
			Vector3 movement = new Vector3(speed.x * direction.x, speed.y * direction.y, 0f);
			movement *= 1f * Time.deltaTime;
			transform.Translate(movement);
		}
	}
}
