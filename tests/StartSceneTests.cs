/*
 * Plays the clock screen the game opens on and checks the greeting, display, hands, speech, hint,
 * layout and saved state. Play.Heard clears what it returns, so a bare Heard call drops earlier
 * clips before an action. Some tests set ClockController.currentTime or call its setters directly
 * and compare exact DateTimes.
 */
using System;
using UnityEngine;
using Xunit;

public class StartSceneTests
{
	static ClockController clock ()
	{
		return Play.Find<ClockController> ("ClockController");
	}

	static float rotation (string name)
	{
		// Rounds to two places, so float noise from the Euler conversion doesn't break exact
		// comparisons.
		return (float)Math.Round (GameObject.Find (name).transform.rotation.eulerAngles.z, 2);
	}

	[Fact]
	public void StartGreetsOnceAndShowsTheClockTime ()
	{
		Play.Start ();
		Play.Run ("wait 1");
		Assert.Equal ("Scene/music voice/en/hello/hello_1 voice/en/move_pointers/move_pointers_1", Play.Heard ());
		DateTime now = clock ().currentTime;
		Assert.Equal (now.ToString ("hh:mm"), Play.Text ("Time"));
		Assert.Equal (now.Hour < 12 ? "am" : "pm", Play.Text ("AmPm"));
		Assert.Equal (now.ToString ("dd.MM.yyyy"), Play.Text ("Date"));
		Assert.True (Play.Shown ("StartButton"));
		Assert.False (Play.Shown ("OK") || Play.Shown ("BackButton") || Play.Shown ("Score"));

		Play.Run ("click StartButton click", "click BackButton click", "wait 1");
		// The greeting plays once per boot and not again when the clock screen is shown a second
		// time.
		Assert.DoesNotContain ("hello", Play.Heard ());
	}

	[Fact]
	public void DraggingTheHandsSetsTheTimeAndTurnsTheCity ()
	{
		Play.Start ();
		clock ().currentTime = new DateTime (2026, 5, 1, 14, 50, 0);
		Play.Heard ();
		// From 14:50, dragging the minute hand to this point sets minute 15, and passing the 12
		// carries the hour on to 15:15.
		Play.Run ("drag MinuteHand 900 960");
		Assert.Equal ("Scene/tic", Play.Heard ());
		Assert.Equal ("03:15 pm", Play.Text ("Time") + " " + Play.Text ("AmPm"));
		// 262.5 is 360 minus 97.5, the clockwise angle of 3.25 hours at 30 degrees an hour.
		Assert.Equal (262.5f, rotation ("HourHand"));

		// Dragging back to minute 45 crosses the 12 the other way and returns to hour 14.
		Play.Run ("drag MinuteHand 180 960");
		Assert.Equal (new DateTime (2026, 5, 1, 14, 45, 0), clock ().currentTime);

		Play.Run ("drag HourHand 461.09 670.56");
		Assert.Equal ("Scene/tic Scene/tac", Play.Heard ());
		Assert.Equal (new DateTime (2026, 5, 1, 18, 31, 0), clock ().currentTime);
		// At 18:31 the minute hand is 31 × 6 = 186 degrees clockwise, which reads as 174 here.
		Assert.Equal (174f, rotation ("MinuteHand"));

		Assert.Equal (82.25f, rotation ("City"));
		Assert.Equal (0.5f, Play.Find<SpriteRenderer> ("Day").color.a, 2);
		Assert.Equal (0.5f, Play.Find<SpriteRenderer> ("Evening").color.a, 2);
		Assert.False (Play.Shown ("Night") || Play.Shown ("Morning"));
	}

	[Fact]
	public void HintFingerShowsOnceAfterFourSecondsUntilTheTimeIsHeard ()
	{
		Play.Start ();
		Play.Run ("wait 3.9");
		Assert.False (Play.Shown ("Finger(Clone)"));
		Play.Run ("wait 0.2");
		Assert.True (Play.Shown ("Finger(Clone)"));
		Play.Run ("click CenterCircle Click");
		Assert.False (Play.Shown ("Finger(Clone)"));

		Play.Run ("click StartButton click", "click BackButton click", "wait 5");
		// Once the time has been heard, the hint doesn't come back when the screen is shown again.
		Assert.False (Play.Shown ("Finger(Clone)"));
	}

	[Fact]
	public void HearingTheTimeSaysTheClockPlainThenSpokenStyle ()
	{
		Play.Start ();
		clock ().currentTime = new DateTime (2026, 5, 1, 15, 15, 0);
		Play.Run ("wait 1");
		Play.Heard ();
		Play.Run ("click CenterCircle Click", "wait 2");
		Assert.Equal ("Scene/chpok voice/en/3 voice/en/15 voice/en/pm", Play.Heard ());
		Play.Run ("click CenterCircle Click", "wait 2");
		Assert.Equal ("Scene/chpok voice/en/quarter voice/en/past voice/en/3 voice/en/pm", Play.Heard ());

		// A drag ending at 540 100 says nothing, while one ending at 560 980 reads the time as a
		// click would and continues the alternation.
		Play.Run ("drag CenterCircle 540 100", "wait 2");
		Assert.Equal ("", Play.Heard ());
		Play.Run ("drag CenterCircle 560 980", "wait 2");
		Assert.Equal ("Scene/chpok voice/en/3 voice/en/15 voice/en/pm", Play.Heard ());
		Play.Run ("click Display Click", "wait 2");
		Assert.Equal ("Scene/chpok voice/en/quarter voice/en/past voice/en/3 voice/en/pm", Play.Heard ());

		// A click 0.1 seconds into a reading cuts it off after its first word and starts the next
		// reading, which finishes in the following two seconds.
		Play.Run ("click CenterCircle Click", "wait 0.1", "click CenterCircle Click", "wait 0.25");
		Assert.Equal ("Scene/chpok voice/en/3 Scene/chpok voice/en/quarter", Play.Heard ());
		Play.Run ("wait 2");
		Assert.Equal ("voice/en/past voice/en/3 voice/en/pm", Play.Heard ());

		Play.Start ();
		// A click 0.1 seconds after boot keeps the greeting's move_pointers clip from playing.
		Play.Run ("wait 0.1", "click CenterCircle Click", "wait 2");
		Assert.DoesNotContain ("move_pointers", Play.Heard ());
	}

	[Fact]
	public void LayoutFollowsTheScreenAndTheLevelTheme ()
	{
		Play.Start ();
		// A 1080 by 1920 screen gives size 11.3; the taller 1080 by 2160 screen below gives 12.4
		// and moves the background, clock top, display and city.
		Assert.Equal (11.3f, Camera.main.orthographicSize);
		Assert.Equal (1.6f, GameObject.Find ("City").transform.position.y);
		Assert.Equal ("0_bg 0_circle 0_top numbers1Blue", string.Join (" ",
			Play.Find<UnityEngine.UI.Image> ("ClockBackground").sprite.name, Play.Find<SpriteRenderer> ("ClockCircle").sprite.name,
			Play.Find<UnityEngine.UI.Image> ("ClockTop").sprite.name, Play.Find<SpriteRenderer> ("Hours").sprite.name));

		Play.Start (1080, 2160);
		Assert.Equal (12.4f, Camera.main.orthographicSize);
		Assert.Equal (-0.8f, GameObject.Find ("Background").transform.position.y);
		Assert.Equal (-0.8f, GameObject.Find ("ClockTop").transform.position.y);
		Assert.Equal (6.2f, GameObject.Find ("Display").transform.position.y);
		Assert.Equal (2.2f, GameObject.Find ("City").transform.position.y);
	}

	[Fact]
	public void ProgressAndSettingsOutliveARestart ()
	{
		Play.Start ();
		// Both methods are called directly, and the restart then reads their values back from the
		// same prefs file.
		SettingsManager.instance.toogleTimeFormat ();
		Levels.instance.getScoreForLevel (1).increase ();
		Play.Start (restart: true);
		Assert.True (SettingsManager.instance.needFormat_24 ());
		Assert.Equal ("1/20", Levels.instance.getScoreForLevel (1).toString ());
		Assert.False (Play.Shown ("AmPm"));
	}

	[Fact]
	public void MinutesCarryTheHourAcrossTwelve ()
	{
		Play.Start ();
		ClockController c = clock ();
		c.currentTime = new DateTime (2026, 5, 1, 23, 50, 0);
		c.setMinutes (5);
		// From 23:50, setting minute 5 crosses the hour forward into the next day; setting 50 then
		// goes back across midnight, and 60 counts as minute 0 of the next hour.
		Assert.Equal (new DateTime (2026, 5, 2, 0, 5, 0), c.currentTime);
		c.setMinutes (50);
		Assert.Equal (new DateTime (2026, 5, 1, 23, 50, 0), c.currentTime);
		c.setMinutes (60);
		Assert.Equal (new DateTime (2026, 5, 2, 0, 0, 0), c.currentTime);
		c.setMinutes (60);
		c.setMinutes (30);
		Assert.Equal (new DateTime (2026, 5, 2, 0, 30, 0), c.currentTime);
	}

	[Fact]
	public void HoursMoveIntoTheRightHalfOfTheDay ()
	{
		Play.Start ();
		ClockController c = clock ();
		(int from, int h, int m, int day, int to, int toMinute)[] cases = {
			(10, 1, 0, 1, 13, 0), (22, 1, 0, 2, 1, 0), (1, 11, 30, 0, 23, 30),
			(13, 11, 0, 1, 11, 0), (15, 4, 10, 1, 16, 10), (4, 5, 0, 1, 5, 0), (3, 2, 60, 1, 3, 0),
		};
		// Each case gives the hour before, the hour and minute passed, the day offset and the hour
		// and minute expected. The result is whichever twelve-hour match lies nearest the old
		// time: 22:00 with 1 moves to 1:00 the next day, 1:00 with 11:30 moves to 23:30 the day
		// before, and minute 60 carries, so 2:60 gives 3:00.
		foreach (var t in cases) {
			c.currentTime = new DateTime (2026, 5, 1, t.from, 0, 0);
			c.setHours (t.h, t.m);
			Assert.Equal (new DateTime (2026, 4, 30, t.to, t.toMinute, 0).AddDays (t.day), c.currentTime);
		}
	}

	[Fact]
	public void DisplayShowsTwelveOrTwentyFourHourForm ()
	{
		Play.Start ();
		Display display = Play.Find<Display> ("Display");
		display.setTime (new DateTime (2026, 3, 5, 13, 5, 0));
		Assert.Equal ("01:05 pm 05.03.2026", Play.Text ("Time") + " " + Play.Text ("AmPm") + " " + Play.Text ("Date"));
		display.setTime (new DateTime (2026, 3, 5, 0, 7, 0));
		Assert.Equal ("12:07 am", Play.Text ("Time") + " " + Play.Text ("AmPm"));

		SettingsManager.instance.setTimeFormat (true);
		// The format is set directly, then the clock screen is left and entered again before the
		// Display is looked up anew.
		Play.Run ("click StartButton click", "click BackButton click");
		display = Play.Find<Display> ("Display");
		display.setTime (new DateTime (2026, 3, 5, 0, 7, 0));
		Assert.Equal ("00:07", Play.Text ("Time"));
		display.setTime (new DateTime (2026, 3, 5, 21, 40, 0));
		Assert.Equal ("21:40", Play.Text ("Time"));
		Assert.False (Play.Shown ("AmPm"));
	}
}
