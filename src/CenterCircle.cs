/*
 * Makes the clock's centre circle speak the clock's time: a release over its own collider, or a
 * call to Click, plays the button sound and the SvingSprite animation, then asks the
 * ClockController to say the time.
 */
using UnityEngine;

public class CenterCircle : MonoBehaviour {

	private ClockController clockCtrl;
	private Animator animator;
	void Start () {
		
	}
	
	void Awake()
	{
		// Uses the ClockController on the root of this object's hierarchy first, and falls back to
		// a scene object named ClockController when the root has none.
		clockCtrl = transform.root.GetComponent<ClockController>();

		if (!clockCtrl)
		{
			clockCtrl = GameObject.Find("ClockController").GetComponent<ClockController>();
		}

		animator = GetComponent<Animator>();
	}

    void OnMouseUp()
    {
        Vector2 mousePos2D = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
        // A raycast with zero direction only finds the collider under the release point, so the
        // time is spoken only when the release lands on this object.
        RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(mousePos2D), Vector2.zero);

        if (hit && hit.collider.gameObject == gameObject) {
            SayTime();
        }
	}

	void OnMouseDown () {

	}

	void OnMouseDrag () {

	}

	public void Click() {
		SayTime();
	}

	private void SayTime() {

		SoundManager.instance.btnSound();
		animator.Play("SvingSprite");

		clockCtrl.sayTime();
	}
}
