/*
 * Sets this image to the top sprite of the current level's theme and moves it down by 0.8 units
 * when the rounded screen aspect is from 0.45 to 0.52.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class ClockTop : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        setBgImg();

		double ratio = Camera.main.aspect;
		// Both bands apply the same shift; a 9:16 screen (0.5625, rounded to 0.56) keeps its scene
		// position.
		ratio = Math.Round(ratio, 2);

		if (ratio >= 0.45 && ratio <= 0.47) {
			transform.position = new Vector3(transform.position.x, transform.position.y - 0.8f, transform.position.z);
		} else if (ratio >= 0.48 && ratio <= 0.52) {
			transform.position = new Vector3(transform.position.x, transform.position.y - 0.8f, transform.position.z);
		}
    }

    // Update is called once per frame
    void Update()
    {

    }

    void setBgImg()
    {
        gameObject.GetComponent<Image>().sprite = Levels.instance.getCurrentLevel().theme.getTop();
    }
}
