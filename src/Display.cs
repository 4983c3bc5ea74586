/*
 * Shows a time as digital text with an am/pm label and a date, and returns the shown time so it
 * can be spoken. Game calls setTime with a task or with the clock's time. Game may also turn on
 * simple mode, hide the date, or replace the whole readout with a repeat button. getTime returns
 * the stored time, moved into the first twelve hours in simple mode. The 12/24-hour choice is read
 * in Start from the SettingsManager that Awake finds by name.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class Display : MonoBehaviour
{

    /**
    time indicator
    **/
    public Text timeText;
    public Text dateText;
    public Text partOfDay;
    public Image repeatBtn;
    /// <summary>
    /// Set by activateSimpeMode; it makes getTime fold afternoon hours and forces the 12-hour text.
    /// </summary>
    private bool simpleMode;
    public bool repeatBtnState;
    private SettingsManager settings;
    private bool format_24;
    private DateTime currentTime;


    // Use this for initialization
    void Start()
    {
        // Awake runs before Start, so settings is already assigned here. When the repeat button is
        // already on, the format is not read and the am/pm label stays as it is.
        if (!repeatBtnState)
        {
            format_24 = settings.needFormat_24();
            partOfDay.gameObject.SetActive(!format_24);
        }

		double ratio = Camera.main.aspect;
		ratio = Math.Round(ratio, 2);

		if (ratio >= 0.45 && ratio <= 0.47) {
			transform.position = new Vector3(transform.position.x, transform.position.y - 0.8f, transform.position.z);
		} else if (ratio >= 0.48 && ratio <= 0.52) {
			transform.position = new Vector3(transform.position.x, transform.position.y - 0.8f, transform.position.z);
		}
    }

    void Awake()
    { 
        settings = GameObject.Find("SettingsManager").GetComponent<SettingsManager>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void activateSimpeMode()
    {
        simpleMode = true;
        format_24 = false;
        partOfDay.gameObject.SetActive(false);
    }

    public void hideDate()
    {
        dateText.gameObject.SetActive(false);
    }

    public void activateRepeatBtn()
    {
        repeatBtnState = true;
        partOfDay.gameObject.SetActive(false);
        dateText.gameObject.SetActive(false);
        timeText.gameObject.SetActive(false);
        repeatBtn.gameObject.SetActive(true);
    }

    public DateTime getTime()
    {
        if (simpleMode)
        {
            int hours = currentTime.Hour;
            // In simple mode, 15:20 is returned as 3:20 on the same date.
            if (hours >= 12)
            {
                hours -= 12;
            }
            return new DateTime(currentTime.Year, currentTime.Month, currentTime.Day, hours, 
			                           currentTime.Minute, 0);
        }
        else
        {
            return currentTime;
        }
    }

    public void setTime(DateTime time)
    {
        currentTime = time;

        int min = currentTime.Minute;


        int hour = currentTime.Hour;


        // In 12-hour mode, 13:05 sets the label to pm and the hour to 1. In 24-hour mode the label
        // is not changed and the hour is kept.
        if (!format_24)
        {
            if (hour >= 12)
            {
                partOfDay.text = "pm";
                hour -= 12;
            }
            else
            {
                partOfDay.text = "am";
            }
		}


		string hourStr;
		// Midnight, and noon after the subtraction above, shows as 12 in 12-hour mode and 00 in
		// 24-hour mode. Other hours get a leading zero, so 9:05 reads 09:05.
		if (hour == 0) {
			hourStr = format_24 ? "00" : "12";		
		} else {
			hourStr =  hour < 10 ? "0" + hour : "" + hour;
		}

        timeText.text = "" + hourStr + ":" + (min < 10 ? "0" + min : "" + min);

        int day = currentTime.Day;
        int month = currentTime.Month;
        // The date is written as day.month.year with a two-digit day and month, so 7 March shows
        // as 07.03 followed by the year.
        dateText.text = "" + (
                    day < 10 ? "0" + day : "" + day) + "."
                    + (month < 10 ? "0" + month : "" + month) + "." + currentTime.Year;
    }
}
