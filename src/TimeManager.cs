/*
 * Turns an hour and minute into the ordered list of clip names that SoundManager plays, in
 * English-style or Russian wording. Each call first converts the hour to 12-hour form when needed.
 * Successive calls then alternate between plain wording ("3","15","pm") and phrase wording
 * ("quarter","past","3","pm"), but 24-hour or simple mode always uses plain wording. The parts
 * list is replaced on each call and returned directly.
 */
using System.Collections.Generic;
using UnityEngine;

public class TimeManager : MonoBehaviour
{


	private GameLanguage lang;
	private List<string> parts;
	/// <summary>
	/// Alternation flag: after a plain reading, the next eligible call uses phrase wording, and the
	/// other way round.
	/// </summary>
	private bool nextSmartTime;

	// Use this for initialization
	void Start ()
	{
		nextSmartTime = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	public List<string> getParts (int h, int m, GameLanguage language, bool format_24, bool simpleMode)
	{
		lang = language;
		
		addTimeParts (h, m, format_24, simpleMode);
		return parts;
	}

	void addTimeParts (int h, int m, bool format_24, bool simpleMode)
	{
		
		string partOfDay = null;
		
		int hour = h;
		if (!format_24 || simpleMode) {
			// Maps 0–23 to 1–12: 0 becomes 12, 13 becomes 1, and 12 stays 12.
			hour = h >= 12 ? h - 12 : h;
			hour = hour == 0 ? 12 : hour;
			
			if (!simpleMode) {
				partOfDay = h < 12 ? "am" : "pm";
			} else if (m == 0) {
				partOfDay = "Oclock";
			}
		}
		
		parts = new List<string> ();
		if (!nextSmartTime || simpleMode || format_24) {
			
			addStandartTime (hour, m, partOfDay);
			nextSmartTime = true;
			
		} else {
			
			addSmartTime (hour, m, partOfDay);
			nextSmartTime = false;	
			
		}
	}

	void addStandartTime (int h, int m, string partOfDay)
	{
		if (lang == GameLanguage.ru) {
			addStandartTimeRu(h,m,partOfDay);
			return;
		}
		
		// Hours above 20 are built from "20" plus the remainder; for example, 23 gives "20","3".
		// This is reachable only in 24-hour format.
		if (h > 20) {
			parts.Add ("" + 20);
			parts.Add ("" + (h - 20));
		} else {
			parts.Add ("" + h);
		}
		
		if (m != 0) {
			if (m <=20 || m == 30 || m == 40 || m == 50) {
				// Single-digit minutes get a leading "0" clip; for example, 5 gives "0","5".
				if (m < 10) {
					parts.Add("0");
				}
				parts.Add ("" + m);
			} else {
				// Other minutes split into tens plus units; for example, 47 gives "40","7".
				int val = 20;
				if (m - 50 > 0) {
					val = 50;
				} else if (m - 40 > 0) {
					val = 40;
				} else if (m - 30 > 0) {
					val = 30;
				} else if (m - 20 > 0) {
					val = 20;
				}
				
				parts.Add ("" + val);
				parts.Add ("" + (m - val));
			}
		}

		if (partOfDay != null) {
			parts.Add (partOfDay);
		}
	}

	void addSmartTime (int h, int m, string partOfDay)
	{
		if (lang == GameLanguage.ru) {
			addSmartTimeRu(h,m, partOfDay);
			return;
		}
		// Exactly 12 o'clock reads as one word. Hour 12 with "am" means midnight, because hour 0
		// was already mapped to 12.
		if (m == 0) {
			if (h == 12 || h == 0) {
				parts.Add (h == 0 || partOfDay == "am" ? "midnight" : "noon");
				return;
			}
		}
		
		if (m == 0) {
			addStandartTime (h, m, partOfDay);
		} else if (m == 30) {
			parts.Add ("half_past_1");
			parts.Add ("" + h);
			
			// partOfDay is always "am" or "pm" here, because phrase wording is reached only in
			// 12-hour, non-simple mode.
			parts.Add (partOfDay);
		} else if (m == 15) {
			parts.Add ("quarter");
			parts.Add ("past");
			
			parts.Add ("" + h);
			parts.Add (partOfDay);
		} else if (m == 45 || m == 55 || m == 50 || m == 40) {
			// Counts minutes to the next hour: 3:50 pm gives "10","to","4","pm", and hour 12 wraps
			// to "1".
			parts.Add (m == 45 ? "quarter" : "" + (60 - m));
			parts.Add ("to");
			
			parts.Add (h == 12 ? "1" : ""+(h+1));
			parts.Add (partOfDay);
		} else if (m <= 20) {
			parts.Add ("" + m);
			parts.Add ("past");
			
			parts.Add ("" + h);
			parts.Add (partOfDay);
		} else if (m < 30) {
			parts.Add ("20");
			parts.Add ("" + (m - 20));
			
			parts.Add ("past");
			parts.Add ("" + h);
			parts.Add (partOfDay);
		} else {
			// The remaining minutes (31–59 except the "to" cases) fall back to plain wording.
			addStandartTime (h, m, partOfDay);
		}
	}


	void addStandartTimeRu (int h, int m, string partOfDay)
	{
		addHoursRu (h);

		addMinutesRu (m);
	}

	void addSmartTimeRu (int h, int m, string partOfDay)
	{
		if (m == 0) {
			if (h == 12 || h == 0) {
				parts.Add (h == 0 || partOfDay == "am" ? "midnight" : "noon");
				return;
			}
		}

		if (m == 0) {
			addHoursRu(h);
			parts.Add ("equal");
		} else if (m == 55 || m == 50 || m == 45 || m == 40) {
			parts.Add ("without");

			if(m == 45){
				parts.Add("quarter_to");	
			} else {
				parts.Add((60 - m) + "_to");
			}

			// Hours 12 and 1 use their own clips for the coming hour ("h1" and "2_h").
			if(h == 12){
				parts.Add("h1");
			} else if(h == 1){
				parts.Add("2_h");
			} else {
				parts.Add("" + (h+1) + "");
			}

		} else {

			if(m == 30){
				parts.Add("half");
			} else if(m == 15){
				parts.Add("quarter_past");	
			} else {
				addMinutesRu(m);
			}

			// The hour named after the minutes is the coming one: 3:15 yields
			// "quarter_past","4_h_past", and 12 wraps to 1.
			h = (h == 12) ? 1 : (h + 1);

			parts.Add(h + "_h_past");
		}
	}


	void addHoursRu(int h){
		if (h > 20) {
			parts.Add ("" + 20);

			int lastNum = h - 20;

			// 1 and 2 get separate "_h" clips, also as the last digit of 21 and 22.
			parts.Add ("" + lastNum + ((lastNum == 1 || lastNum == 2) ? "_h" : ""));


		} else {
			parts.Add ("" + h + ((h == 1 || h == 2) ? "_h" : ""));
		}
			
		// Chooses the hour-word clip by Russian number agreement: 1 and 21; 2–4 and 22–23; then
		// all others.
		if(h == 1 || h == 21){
			parts.Add("h1");
		} else if(h == 2 || h == 3 || h == 4 || h == 22 || h == 23){
			parts.Add("h");
		} else {
			parts.Add("h2");
		}
	}

	void addMinutesRu(int m){
		if (m <=20 || m == 30 || m == 40 || m == 50) {
			parts.Add ("" + m);
		} else {
			int val = 20;
			if (m - 50 > 0) {
				val = 50;
			} else if (m - 40 > 0) {
				val = 40;
			} else if (m - 30 > 0) {     
				val = 30;
			} else if (m - 20 > 0) {
				val = 20;
			}
			
			parts.Add ("" + val);
			parts.Add ("" + (m - val));

		}

		// The minute-word clip follows the same agreement: endings in 1 except 11 give "m1",
		// endings in 2–4 outside 12–14 give "m2", and everything else gives "m".
		if (m == 1 || m == 21 || m == 31 || m == 41 || m == 51) {
			parts.Add ("m1");
		} else if (m >= 2 && m < 5) {
			parts.Add ("m2");
		} else if (m >= 22 && m < 25) {
			parts.Add ("m2");
		} else if (m >= 32 && m < 35) {
			parts.Add ("m2");
		} else if (m >= 42 && m < 45) {
			parts.Add ("m2");
		} else if (m >= 52 && m < 55) {
			parts.Add ("m2");
		} else {

			parts.Add ("m");
		}
	}
}
