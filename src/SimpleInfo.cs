/*
 * Turns LeanTouch finger input into movement of the fish at Fishes[levelstart.count]. Horizontal
 * drags slide it sideways within local X bounds, and vertical drags move it up or down, each
 * clearing subEnabled so the vertical motion logic stops. A tap that barely moved enables that
 * logic and starts a rise; Update then accelerates speed, eases it near the minDepth and maxDepth
 * limits, and MoveAndRotate turns speed into vertical movement and a tilt of the fish's first
 * child. thisTransform is cached once in Start, so Fishes must be filled before then.
 */
using UnityEngine;
using UnityEngine.UI;
using Lean;

public class SimpleInfo : MonoBehaviour
{
	public GameObject[] Fishes;
	/// <summary>
	/// Set in Start; vertical motion and the depth distances use this cached transform rather than
	/// a fresh lookup.
	/// </summary>
	Transform thisTransform;
	float Distance ;
	/// <summary>
	/// Local Y range for vertical drags; once above Ymax, a vertical drag no longer moves the fish.
	/// </summary>
	float Ymax = 1f;
	float Ymin = -6.03f;

	/// <summary>
	/// Local X range that horizontal drags are clamped to.
	/// </summary>
	float Xmin = -3.2f;
	float Xmax = 3.3f;
	float Xtranslation;
	float Ytranslation;
	/// <summary>
	/// Scales both X and Y drag deltas before they are multiplied by smoothDeltaTime.
	/// </summary>
	float speedX = 0.5f;

	/// <summary>
	/// Running maximum of the drag measure from OnDrag and OnSoloDrag; a tap counts as a jump only
	/// while it is at most 1.
	/// </summary>
	public float DragValue;
	public float speed=0f;
	public float newSpeed;
	/// <summary>
	/// minDepth is the upper world-Y limit and maxDepth the lower one; drags overwrite maxDepth and
	/// a finished rise resets it to -2.
	/// </summary>
	public float minDepth = 26.0f;
	public float maxDepth = -26.0f;
	public float maxRotation = 25.0f;
	public float maxVerticalSpeed = 45.0f;
	public float maxDownVerticalSpeed = 45.0f;
	/// <summary>
	/// Within this distance of either limit, speed is capped in proportion to the remaining gap.
	/// </summary>
	public float depthEdge = 10.0f;
	/// <summary>
	/// Divides speed to give the tilt angle; with 45 / 25 = 1.8, a speed of 9 tilts 5 degrees.
	/// </summary>
	float rotationDiv;
	float distanceToMax;
	float distanceToMin;
	public bool movingUpward;
	public bool subEnabled ;
	Vector3 newRotation = new Vector3(0.0f, 0.0f, 0.0f);
	/// <summary>
	/// The same handlers are removed in OnDisable, so no handler runs while this component is
	/// disabled.
	/// </summary>
	protected virtual void OnEnable()
	{
		// Hook events
		LeanTouch.OnFingerDown += OnFingerDown;
		LeanTouch.OnFingerSet += OnFingerSet;
		LeanTouch.OnFingerUp += OnFingerUp;
		LeanTouch.OnFingerDrag += OnFingerDrag;
		LeanTouch.OnFingerTap += OnFingerTap;
		LeanTouch.OnFingerSwipe += OnFingerSwipe;
		LeanTouch.OnFingerHeldDown += OnFingerHeldDown;
		LeanTouch.OnFingerHeldSet += OnFingerHeld;
		LeanTouch.OnFingerHeldUp += OnFingerHeldUp;
		LeanTouch.OnMultiTap += OnMultiTap;
		LeanTouch.OnDrag += OnDrag;
		LeanTouch.OnSoloDrag += OnSoloDrag;
		LeanTouch.OnMultiDrag += OnMultiDrag;
		LeanTouch.OnPinch += OnPinch;
		LeanTouch.OnTwistDegrees += OnTwistDegrees;
		LeanTouch.OnTwistRadians += OnTwistRadians;
	}
	
	protected virtual void OnDisable()
	{
		// Unhook events
		LeanTouch.OnFingerDown -= OnFingerDown;
		LeanTouch.OnFingerSet -= OnFingerSet;
		LeanTouch.OnFingerUp -= OnFingerUp;
		LeanTouch.OnFingerDrag -= OnFingerDrag;
		LeanTouch.OnFingerTap -= OnFingerTap;
		LeanTouch.OnFingerSwipe -= OnFingerSwipe;
		LeanTouch.OnFingerHeldDown -= OnFingerHeldDown;
		LeanTouch.OnFingerHeldSet -= OnFingerHeld;
		LeanTouch.OnFingerHeldUp -= OnFingerHeldUp;
		LeanTouch.OnMultiTap -= OnMultiTap;
		LeanTouch.OnDrag -= OnDrag;
		LeanTouch.OnSoloDrag -= OnSoloDrag;
		LeanTouch.OnMultiDrag -= OnMultiDrag;
		LeanTouch.OnPinch -= OnPinch;
		LeanTouch.OnTwistDegrees -= OnTwistDegrees;
		LeanTouch.OnTwistRadians -= OnTwistRadians;
	}
	
	public void OnFingerDown(LeanFinger finger)
	{
		DragValue = 0;
		if (DragValue > 1) {
			DisableControls();
			movingUpward = false;
		}
	}
	
	public void OnFingerSet(LeanFinger finger)
	{
	}
	
	public void OnFingerUp(LeanFinger finger)
	{
	}
	
	public void OnFingerDrag(LeanFinger finger)
	{
		// The larger component of this frame's screen delta picks the axis; a tie counts as
		// vertical.
		bool Xaxis = Mathf.Abs (finger.DeltaScreenPosition.x) > Mathf.Abs (finger.DeltaScreenPosition.y);
		if (Xaxis) {
		
			// Uses world Y, while the clamps below use local X.
			if (Fishes [levelstart.count].transform.position.y < 1.5f) {
				speed = 0;

				Xtranslation = finger.DeltaScreenPosition.x * speedX;
				Xtranslation *= Time.smoothDeltaTime;

				Fishes [levelstart.count].transform.Translate (Xtranslation, 0,0);
				DisableControls ();
				DragValue = 0;
			}
			if (Fishes [levelstart.count].transform.localPosition.x < Xmin) {
				Fishes [levelstart.count].transform.localPosition = new Vector3 (Xmin, Fishes[levelstart.count].transform.localPosition.y, 0);
			}
			if (Fishes [levelstart.count].transform.localPosition.x > Xmax) {
				Fishes [levelstart.count].transform.localPosition = new Vector3 (Xmax, Fishes[levelstart.count].transform.localPosition.y, 0);
			}
		} else if (!Xaxis) {
			if (Fishes [levelstart.count].transform.localPosition.y <= Ymax) {

				Ytranslation = finger.DeltaScreenPosition.y * speedX;
				Ytranslation *= Time.smoothDeltaTime;
			
				Fishes [levelstart.count].transform.Translate (0, Ytranslation, 0);
				DisableControls ();
				DragValue = 0;
				// A drag below local Y -2 becomes the new lower limit that falling eases toward.
				if (Fishes [levelstart.count].transform.localPosition.y <= -2) {
					maxDepth = Fishes [levelstart.count].transform.localPosition.y;
				}
			} else {
				// Above Ymax a vertical drag only plays a sound and sets a steeper tilt ratio, 50
				// / 300 ≈ 0.17.
				SoundManager.Instance.SwipeDownSoundPlay ();
			
				maxDownVerticalSpeed = 50.0f;
				maxRotation = 300.0f;
				rotationDiv = maxDownVerticalSpeed / maxRotation;
			
			}
			if (Fishes [levelstart.count].transform.localPosition.y < Ymin) {
				Fishes [levelstart.count].transform.localPosition = new Vector3 (Fishes [levelstart.count].transform.localPosition.x, Ymin, 0);
			}
		
			// The upward clamp applies only while vertical motion is off, so a tap-driven rise may
			// pass Ymax.
			if (subEnabled == false) {
				if (Fishes [levelstart.count].transform.localPosition.y > Ymax) {
					Fishes [levelstart.count].transform.localPosition = new Vector3 (Fishes [levelstart.count].transform.localPosition.x, Ymax, 0);
				}
			}
		}
	}
	
	public void OnFingerTap(LeanFinger finger)
	{
		if (DragValue <= 1) {
			SoundManager.Instance.JumpSoundPlay ();
			if (Fishes [levelstart.count].transform.position.y < 2) {
				speed = 0;
				maxDownVerticalSpeed=20f;
				maxRotation = 165.0f;
				// Tilt ratio for a jump: 45 / 165 ≈ 0.27.
				rotationDiv = maxVerticalSpeed / maxRotation;
				EnableControls ();
				MoveUp ();
			}
		} else {
			DragValue = 0;
		}
	}

	public void OnFingerSwipe(LeanFinger finger)
	{
	}
	
	public void OnFingerHeldDown(LeanFinger finger)
	{
	}
	
	public void OnFingerHeld(LeanFinger finger)
	{
	}
	
	public void OnFingerHeldUp(LeanFinger finger)
	{
	}
	
	public void OnMultiTap(int fingerCount)
	{
	}
	
	public void OnDrag(Vector2 pixels)
	{
		// Measures the drag as |x - y|; a delta of (3, -2) gives 5, which replaces any smaller
		// stored value.
		if (Mathf.Abs (pixels.x - pixels.y) > 1 && DragValue < Mathf.Abs (pixels.x - pixels.y)) {
			DragValue = Mathf.Abs (pixels.x - pixels.y);
		}
	}
	
	public void OnSoloDrag(Vector2 pixels)
	{
		if (Mathf.Abs (pixels.x - pixels.y) > 1 && DragValue < Mathf.Abs (pixels.x - pixels.y)) {
			DragValue = Mathf.Abs (pixels.x - pixels.y);
		}
	}
	
	public void OnMultiDrag(Vector2 pixels)
	{
	}
	
	public void OnPinch(float scale)
	{
	}
	
	public void OnTwistDegrees(float angle)
	{
	}
	
	public void OnTwistRadians(float angle)
	{
	}

	void Start()
	{
		thisTransform = Fishes[levelstart.count].GetComponent<Transform>();
		rotationDiv = maxVerticalSpeed / maxRotation;
		// Vertical motion starts off, so the fish holds still until a tap.
		DisableControls();
	}
	
	void Update()
	{
		if (subEnabled)
		{
			CalculateDistances();
			CalculateMovement();
		}
		else
		{
			// With speed zero, MoveAndRotate levels the tilt and does not move the fish.
			speed = 0.0f;
		}
		
		MoveAndRotate();
	}

	void CalculateDistances()
	{
		// Both distances are positive while the fish lies between maxDepth and minDepth.
		distanceToMax = thisTransform.position.y - maxDepth;
		distanceToMin = minDepth - thisTransform.position.y;
		
	}
	
	void CalculateMovement()
	{
		if (movingUpward)
		{
			speed += Time.deltaTime * maxVerticalSpeed;
			if (distanceToMin < depthEdge)
			{
				// With minDepth 26, depthEdge 10 and y 20 this is 45 * 6 / 10 = 27; once it falls
				// below the growing speed, speed is capped and the rise ends.
				newSpeed = maxVerticalSpeed * (minDepth-thisTransform.position.y)/depthEdge;
				if( newSpeed < speed )
				{
					speed = newSpeed;
					movingUpward = false;
					maxDepth = -2;
				}
			}
			else if (distanceToMax < depthEdge)
			{
				// Near the lower limit during a rise, the cap only raises speed, and the rise ends
				// at once.
				newSpeed = maxVerticalSpeed * (maxDepth - thisTransform.position.y) / depthEdge;
				if (newSpeed > speed)
				{
					speed = newSpeed;
					movingUpward = false;
					maxDepth = -2;
				}
			}
		}
		else
		{
			speed -= Time.deltaTime * maxDownVerticalSpeed;
			if (distanceToMax < depthEdge)
			{
				// With a maxDownVerticalSpeed of 20, a maxDepth of -2 and y -1, this gives -2, so
				// the descent slows as the fish nears maxDepth.
				newSpeed = maxDownVerticalSpeed * (maxDepth - thisTransform.position.y) / depthEdge;
				if( newSpeed > speed )
				{
					speed = newSpeed;
				}
			}
			else if (distanceToMin < depthEdge)
			{
				newSpeed = maxDownVerticalSpeed * (minDepth-thisTransform.position.y)/depthEdge;
				if( newSpeed < speed )
				{
					speed = newSpeed;
				}
			}
		}
	}
	
	void MoveAndRotate()
	{
		// Tilt follows signed speed, leaning one way when rising and the other when falling.
		newRotation.z = speed / rotationDiv;


		Fishes [levelstart.count].transform.GetChild (0).transform.eulerAngles = newRotation;
		// Moves along world up by speed units per second.
		thisTransform.position += Vector3.up * speed * Time.deltaTime;
	}

	public void MoveUp()
	{
		if (subEnabled)
		{
			movingUpward = true;
		}
	}
	
	public void MoveDown()
	{
		if (distanceToMax > 0 && subEnabled)
		{
		}
	}
	
	/// <summary>
	/// Lets Update run CalculateDistances and CalculateMovement; MoveUp has effect only after this.
	/// </summary>
	public void EnableControls()
	{
		subEnabled = true;
	}
	
	public void DisableControls()
	{
		subEnabled = false;
	}
}
