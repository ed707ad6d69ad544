using UnityEngine;

/// <summary>
/// On the player's fish. Holds the fish's state flags and power-up timers, and each frame counts a
/// running power-up down and ends it when its time runs out.
/// </summary>
public class ball : MonoBehaviour {
	public static bool isdead;
	public static bool IsShield;
	public static bool Isvisible;
	public static bool IsCoinBoaster;
	public static float timing;
	public static float Shieldtiming;
	public static float Invisibletiming;

	void Update () {
		if (IsCoinBoaster) {
			timing -= Time.deltaTime;
			if (timing <= 0) {
				IsCoinBoaster = false;
			}
		}
		if (IsShield) {
			Shieldtiming -= Time.deltaTime;
			if (Shieldtiming <= 0) {
				IsShield = false;
				transform.GetChild (0).Find ("Shields").gameObject.SetActive (false);
			}
		}
		if (Isvisible) {
			Invisibletiming -= Time.deltaTime;
			if (Invisibletiming <= 0) {
				Isvisible = false;
				// The sprites return to full alpha after the 0.4 that invisibility gave them.
				foreach (Component renderer in GetComponentsInChildren (typeof(SpriteRenderer), true)) {
					((SpriteRenderer)renderer).color = new Color (1, 1, 1, 1);
				}
			}
		}
	}
}
