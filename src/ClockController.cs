/*
 * Holds the time shown on the analog clock and changes it as hands are dragged. ClockHand passes
 * the minute or the hour and minute read from a hand's angle to setMinutes or setHours, and each
 * plays a tick sound when the time moves. currentHand records which hand is being dragged, so the
 * other hand can follow it. Four seconds after start a hint finger appears if GM's flag is not yet
 * set. sayTime removes that finger and speaks the time in the 12- or 24-hour format from
 * SettingsManager.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class ClockController : MonoBehaviour {

	/// <summary>
	/// Starts at the device time and changes only through AddHours and AddMinutes, so going past
	/// midnight also changes the date.
	/// </summary>
	public DateTime currentTime;

	public ClockHandType currentHand;	
	public Text subtitles;

	public  AudioClip tic;
	public  AudioClip tac;

	private SettingsManager settings;

	public GameObject finger;

	private GameObject fingerClone;


	// Use this for initialization
	void Awake () {
		currentHand = ClockHandType.None;
		currentTime = DateTime.Now;
		settings = GameObject.Find("SettingsManager").GetComponent<SettingsManager>();
	}	

	void Start () {		
		Invoke("showFinger", 4f);
	}

	// Update is called once per frame
	void Update () {
	}

	void setTimeLabel () {
	}

	public void setMinutes (int m) {
	
		if (currentTime.Minute != m) {
			// At minute 0, an m of 60 is the same hand position, so no tick is played.
			if (!(m == 60 && currentTime.Minute == 0)) { // hack
				SoundManager.instance.RandomizeSfx(new AudioClip[] { tic });
			}
		}

		// A jump across the twelve mark is read as a change of hour: from 10:50, a drag to 5 gives
		// 11:05, and from 10:10, a drag to 50 gives 9:50.
		if (currentTime.Minute >= 45 && m <= 15) {
			currentTime = currentTime.AddHours(1);
		} else if (currentTime.Minute <= 15 && m >= 45) {
			currentTime = currentTime.AddHours(-1);
		} 

		// At 10:00 with m = 60, the rule above first gives 9:00 and then adding 60 minutes returns
		// 10:00, so the time stays the same.
		currentTime = currentTime.AddMinutes(m - currentTime.Minute);
		
		timeChanged();
	}

	private void timeChanged() {
	}

	private void showFinger() {

		// Setting the flag on GM means the finger is shown at most once while that flag stays
		// true.
		if (!GM.instance.fingerWasShowen) {
			GM.instance.fingerWasShowen = true;

			Vector3 position = new Vector3(-0.45f, -0.53f, -8.1f);
			fingerClone = Instantiate(finger, position, Quaternion.identity);
		}
	}

	private void hideFinger() {
		if (fingerClone) {
			Destroy(fingerClone);
		}
	}

	public void sayTime() {
		hideFinger();
		SoundManager.instance.sayTime(currentTime, settings.needFormat_24());
	}

	/// <summary>
	/// h is the 12-hour dial value and m the minute taken from the hour hand's angle. The offset
	/// chooses the 24-hour hour that h stands for, based on currentTime. Examples: at 10:xx, h = 1
	/// gives 13; at 22:xx, h = 1 gives 25, which is 1:00 on the next day; at 1:xx, h = 11 gives -1,
	/// which is 23:00 on the day before; at 13:xx, h = 11 stays 11; other afternoon times add 12.
	/// </summary>
	public void setHours(int h, int m) {
	
		int offset = 0;

		if (h <= 2 && currentTime.Hour <= 11 && currentTime.Hour >= 9) {
			offset = 12;
		} else if (h <= 2 &&  currentTime.Hour <= 23 && currentTime.Hour >= 21) {
			offset = 24;
		} else if (h >= 9 &&  currentTime.Hour <= 2 && currentTime.Hour >= 0) {
			offset = -12;
		} else if (h >= 9 &&  currentTime.Hour <= 14 && currentTime.Hour >= 12) {
			offset = 0;
		} else  if (currentTime.Hour <= 23 && currentTime.Hour >= 12) {
			offset = 12;
		}

		int newHour = h + offset;
		int deltaHours = newHour - currentTime.Hour;

		int deltaMin = m - currentTime.Minute;

		// deltaMin is 60 only when m is 60 and the minute is 0, and this is counted as one more
		// hour.
		if (deltaMin == 60) {
			deltaHours ++;
			deltaMin = 0;
		}

		if (deltaHours != 0 || deltaMin != 0) {
			SoundManager.instance.RandomizeSfx(new AudioClip[] {tac});
		}

		currentTime = currentTime.AddHours(deltaHours);
		currentTime = currentTime.AddMinutes(deltaMin);
		
		timeChanged();
	}
}
