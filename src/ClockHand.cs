/*
 * Lets the user drag one clock hand and keeps both hands in step through ClockController. On press
 * it stores the gap between the hand's angle and the direction to the pointer, so the hand does
 * not jump. Each drag frame rotates the hand to the pointer direction plus that gap, turns the
 * angle into minutes or hours, sends them to the controller and marks this hand as currentHand.
 * The other hand sees its partner in currentHand and redraws itself from currentTime in Update.
 * Release clears currentHand.
 */
using UnityEngine;
using System;

public class ClockHand : MonoBehaviour {

	public  ClockHandType handType;

	/// <summary>
	/// The hand whose dragging this hand follows: the hour hand watches the minute hand, and the
	/// minute hand watches the hour hand.
	/// </summary>
	private ClockHandType checkingHandType;
	private ClockController clockCtrl;
	private float deltaAngle;


	// Use this for initialization
	void Start () {
		setCheckingType();
		rotateMyself();
	}

	void Awake () {
		clockCtrl = transform.root.GetComponent<ClockController>();
	}

	// Update is called once per frame
	void Update () {
		if (checkingHandType == clockCtrl.currentHand) {
			rotateMyself();
		}
	}

	void OnMouseUp() {
		clockCtrl.currentHand = ClockHandType.None;
	}

	void OnMouseDown() {	
		Vector3 mousePos = Camera.main.ScreenToWorldPoint(getInputPosition());
		Quaternion handToMouse = Quaternion.LookRotation(Vector3.forward, mousePos - transform.position);

		float initZ = transform.rotation.eulerAngles.z;
		// Twelve o'clock reads as 0 from eulerAngles and is taken as 360 when the gap is stored.
		initZ = initZ == 0 ? 360:initZ;

		deltaAngle = initZ - handToMouse.eulerAngles.z;
	}

	void OnMouseDrag() {
		rotate();	
		clockCtrl.currentHand = this.handType;
	}

	Vector3 getInputPosition() {
	
		if (Input.touchSupported) {
			if (Input.touchCount == 0) {
				// When touch is supported but no touch is active, the fixed screen point (-1, -1,
				// -1) is returned.
				return - Vector3.one;
			}
			Touch touch = Input.touches[0];
			return new Vector3(touch.position.x, touch.position.y);
		} else {
			return Input.mousePosition;
		}
	}

	void rotateForMinutHand() {
		// Positive z turns counterclockwise, so 360 minus 6 degrees per minute turns the hand
		// clockwise: 15 minutes gives 270.
		transform.rotation = Quaternion.Euler(0, 0, 360 - clockCtrl.currentTime.Minute*6);
	}

	void rotateForHoursHand() {
		// The hand moves 30 degrees per hour plus half a degree per minute: 3:30 gives 360 - 90 -
		// 15 = 255. Hours from 12 to 23 add a full extra turn and end on the same dial position.
		transform.rotation = Quaternion.Euler(0, 0, 360 - clockCtrl.currentTime.Hour*30 - clockCtrl.currentTime.Minute/2f  );
	}

	void rotateMyself() {
		if (handType == ClockHandType.HourHand) {
			rotateForHoursHand();
		} else {
			rotateForMinutHand();
		}
	}

	void setCheckingType() {
		if (handType == ClockHandType.HourHand) {
			checkingHandType = ClockHandType.MinutHand;
		} else if (handType == ClockHandType.MinutHand) {
			checkingHandType = ClockHandType.HourHand;
		}
	}

	void rotate () {
		Vector3 mousePos = Camera.main.ScreenToWorldPoint(getInputPosition());
		Quaternion handToMouse = Quaternion.LookRotation(Vector3.forward, mousePos - transform.position);

		if (this.handType == ClockHandType.MinutHand) {
			transform.rotation = Quaternion.Euler(0, 0, handToMouse.eulerAngles.z + deltaAngle);

			// Subtracting 1 before Ceiling moves an angle that sits exactly on a mark into that
			// minute: z = 270 gives 269 / 6 = 44.83, ceiling 45, so 60 - 45 = 15. z = 0 gives 60,
			// which setMinutes treats as the top of the hour.
			float angle = transform.rotation.eulerAngles.z - 1;
			float min = angle / 6;
			
			int minInt = 60 - (int) Math.Ceiling(min);

			clockCtrl.setMinutes(minInt);
			rotateForMinutHand();

		} else {

			transform.rotation = Quaternion.Euler(0, 0, handToMouse.eulerAngles.z + deltaAngle);

			float angle = transform.rotation.eulerAngles.z;		
			float h = angle/30;

			// An angle of 255 gives 8.5, ceiling 9, so hInt = 3. The remainder (255 - 270) * -2
			// gives 30 minutes, which makes 3:30.
			int hInt = 12 - (int) Math.Ceiling(h);

		
			float minutes = (angle - (12-hInt)*30) * -2;
			int mInt = (int) Math.Ceiling(minutes);
		
			clockCtrl.setHours(hInt, mInt);
		}
	}
}
