/*
 * Sets the background image from the current level's theme and, on narrow screens, moves its
 * parent down by 0.8 units.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class ClockBackground : MonoBehaviour
{
    void Start()
    {
        setBgImg();

		double ratio = Camera.main.aspect;
		// After rounding to two places, the two bands cover every aspect from 0.45 to 0.52 and
		// both apply the same shift; a 9:16 screen (0.5625, rounded to 0.56) is not moved.
		ratio = Math.Round(ratio, 2);

		if (ratio >= 0.45 && ratio <= 0.47) {
			transform.parent.position = new Vector3(transform.parent.position.x, transform.parent.position.y - 0.8f, transform.parent.position.z);
		} else if (ratio >= 0.48 && ratio <= 0.52) {
			transform.parent.position = new Vector3(transform.parent.position.x, transform.parent.position.y - 0.8f, transform.parent.position.z);
		}
    }

    // Update is called once per frame
    void Update()
    {

    }

    void setBgImg()
    {
        gameObject.GetComponent<Image>().sprite = Levels.instance.getCurrentLevel().theme.getBg();
    }
}
