/*
 * Turns a city backdrop once a day with the clock's time and cross-fades four layers, night,
 * morning, day and evening, according to the angle reached. The angle grows 15 degrees per hour
 * plus a quarter degree per minute, so 06:00 is 90 degrees. Each band either shows one layer at
 * full alpha or fades linearly from one layer to the next. At start every layer is almost
 * transparent, and the backdrop's height is set for narrow screen aspects.
 */
using System;
using UnityEngine;

public class SityController : MonoBehaviour
{

    public GameObject day;
    public GameObject night;
    public GameObject morning;
    public GameObject evening;
    private ClockController clockCtrl;
    private SpriteRenderer nightColor;
    private SpriteRenderer dayColor;
    private SpriteRenderer eveningColor;
    private SpriteRenderer morningColor;

    // Use this for initialization
    void Start()
    {
        // Awake has already fetched the renderers. Alpha 0.1 only lasts until the first Update
        // sets the active layers.
        nightColor.color = new Color(1, 1, 1, 0.1f);
        dayColor.color = new Color(1, 1, 1, 0.1f);
        eveningColor.color = new Color(1, 1, 1, 0.1f);
        morningColor.color = new Color(1, 1, 1, 0.1f);

		double ratio = Camera.main.aspect;
		ratio = Math.Round(ratio, 2);

		// Rounded aspect bands pick a fixed y: 0.46 gives 3.7, 0.50 gives 2.2, and 0.56 (9:16)
		// gives 1.6. Other aspects keep the scene height.
		if (ratio >= 0.45 && ratio <= 0.47) {
			transform.position = new Vector3(transform.position.x, 3.7f, transform.position.z);
		} else if (ratio >= 0.48 && ratio <= 0.52) {
			transform.position = new Vector3(transform.position.x, 2.2f, transform.position.z);
		} else if (ratio >= 0.53 && ratio <= 0.57) {
			transform.position = new Vector3(transform.position.x, 1.6f, transform.position.z);
		}
    }

    void Awake()
    {
        clockCtrl = GameObject.Find("ClockController").GetComponent<ClockController>();
        nightColor = night.GetComponent<SpriteRenderer>();
        dayColor = day.GetComponent<SpriteRenderer>();
        eveningColor = evening.GetComponent<SpriteRenderer>();
        morningColor = morning.GetComponent<SpriteRenderer>();
    }

    // Update is called once per frame
    void Update()
    {

		// The angle is subtracted so the backdrop turns clockwise: 18:30 gives 360 - 270 - 7.5 =
		// 82.5.
		transform.rotation = Quaternion.Euler(0, 0, 360 - clockCtrl.currentTime.Hour*15 - clockCtrl.currentTime.Minute*0.25f);

        // Recovers the time-of-day angle from the rotation: 82.5 becomes 277.5, which is 18:30.
        float _z = 360 - transform.rotation.eulerAngles.z;

        // 0 to 60 degrees (00:00 to 04:00) is full night.
        if (_z >= 0 && _z < 60)
        {
            day.SetActive(false);
            evening.SetActive(false);
            night.SetActive(true);
            morning.SetActive(false);
            nightColor.color = new Color(1, 1, 1, 1f);
        }
        else if (_z >= 60 && _z < 135)
        {
            // 60 to 135 degrees (04:00 to 09:00) fades night out and morning in over 75 degrees.
            // Alpha is 1 - offset/75 and offset/75: at 06:30, _z is 97.5 and the offset is 37.5,
            // so both layers are at 0.5.
            _z -= 60;
            day.SetActive(false);
            evening.SetActive(false);
            night.SetActive(true);
            morning.SetActive(true);
            nightColor.color = new Color(1, 1, 1, (255 - (_z * 255 / 75)) / 255);
            morningColor.color = new Color(1, 1, 1, (((_z * 255) / 75)) / 255);
        }
        else if (_z >= 135 && _z < 165)
        {
            // 135 to 165 degrees (09:00 to 11:00) fades morning into day over 30 degrees.
            _z -= 135;
            day.SetActive(true);
            evening.SetActive(false);
            night.SetActive(false);
            morning.SetActive(true);
            morningColor.color = new Color(1, 1, 1, (255 - (_z * 255 / 30)) / 255);
            dayColor.color = new Color(1, 1, 1, (((_z * 255) / 30)) / 255);
        }
        else if (_z >= 165 && _z < 240)
        {
            // 165 to 240 degrees (11:00 to 16:00) is full day.
            day.SetActive(true);
            evening.SetActive(false);
            night.SetActive(false);
            morning.SetActive(false);
            dayColor.color = new Color(1, 1, 1, 1);
        }
        else if (_z >= 240 && _z < 315)
        {
            // 240 to 315 degrees (16:00 to 21:00) fades day into evening over 75 degrees.
            _z -= 240;
            day.SetActive(true);
            evening.SetActive(true);
            night.SetActive(false);
            morning.SetActive(false);
            dayColor.color = new Color(1, 1, 1, (255 - (_z * 255 / 75)) / 255);
            eveningColor.color = new Color(1, 1, 1, (((_z * 255) / 75)) / 255);
        }
        else if (_z >= 315 && _z < 345)
        {
            // 315 to 345 degrees (21:00 to 23:00) fades evening into night over 30 degrees.
            _z -= 315;
            day.SetActive(false);
            evening.SetActive(true);
            night.SetActive(true);
            morning.SetActive(false);
            eveningColor.color = new Color(1, 1, 1, (255 - (_z * 255 / 30)) / 255);
            nightColor.color = new Color(1, 1, 1, (((_z * 255) / 30)) / 255);
        }
        else if (_z >= 345 && _z < 360)
        {
            // 345 to 360 degrees (23:00 to midnight) is full night again.
            day.SetActive(false);
            evening.SetActive(false);
            night.SetActive(true);
            morning.SetActive(false);
            nightColor.color = new Color(1, 1, 1, 1f);
        }
    }
}
