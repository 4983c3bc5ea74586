/*
 * Plays the task levels. enter boots with a saved score for the level, unlocks levels above 1 by
 * buying the full version, and opens the level; asked reads the task time off the Display, and
 * answer sets the clock and presses OK. The tests check scoring, saving, new tasks, the winner
 * alert at 20 and level 4's voice-only task, and Task.checkTime is also called on its own.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class TaskLevelTests
{
	static void enter (int level, int savedScore = 0)
	{
		Play.Start ();
		// The score is written to the first boot's fresh prefs file and then loaded by the
		// restart.
		UserData.SetInt ("score_" + level, savedScore);
		Play.Start (restart: true);
		Play.Run ("click StartButton click");
		if (level > 1) {
			Play.Run ("click Level2 click", "click Buy byButtonAction");
			// The pending purchase is completed by hand, and one frame of 0.02 seconds lets it
			// take effect.
			UnityPurchasing.CompletePendingPurchase ();
			Play.Run ("wait 0.02");
		}
		Play.Run ("click Level" + level + " click", "wait 3");
	}

	static DateTime asked ()
	{
		return Play.Find<Display> ("Display").getTime ();
	}

	static void answer (DateTime time)
	{
		Play.Find<ClockController> ("ClockController").currentTime = time;
		// Drops the clips heard so far, so each test sees only what follows OK.
		Play.Heard ();
		Play.Run ("click OK click");
	}

	[Fact]
	public void RightAnswerScoresAndAsksANewTime ()
	{
		enter (1);
		// Level 1 asks whole hours: "%h" is the hour from 1 to 12 with no leading zero, spoken
		// with Oclock.
		Assert.Contains ("voice/en/set_time/set_time_1 voice/en/" + asked ().ToString ("%h") + " voice/en/Oclock", Play.Heard ());
		Assert.Equal (asked ().ToString ("hh:00"), Play.Text ("Time"));
		Assert.Equal ("0/20", Play.Text ("Score"));
		DateTime first = asked ();

		answer (first);
		Assert.True (Play.Shown ("Correct"));
		Assert.Contains ("voice/en/correct/", Play.Heard ());
		Play.Run ("wait 1");
		Assert.Equal ("1/20", Play.Text ("Score"));
		Assert.Equal (1, UserData.GetInt ("score_1", 0));
		Assert.Contains ("voice/en/and_now_set_time/", Play.Heard ());
		Assert.NotEqual (first, asked ());

		Play.Run ("click BackButton click");
		Assert.Equal ("1/20", Play.Text ("Score"));
	}

	[Fact]
	public void WrongAnswerKeepsTheScoreAndTheTask ()
	{
		enter (1);
		DateTime task = asked ();
		answer (task.AddHours (1));
		Assert.True (Play.Shown ("Wrong"));
		Assert.False (Play.Shown ("Correct"));
		Play.Run ("wait 2");
		Assert.DoesNotContain ("and_now_set_time", Play.Heard ());
		Assert.Equal ("0/20", Play.Text ("Score"));
		Assert.Equal (task, asked ());
	}

	[Fact]
	public void TwentiethRightAnswerShowsTheWinner ()
	{
		enter (1, 19);
		answer (asked ());
		Play.Run ("wait 1");
		Assert.Equal ("20/20", Play.Text ("Score"));
		Assert.True (Play.Shown ("WinnerAlert"));
		Assert.False (Play.Shown ("OK"));
		Assert.Contains ("Music/correct_Answer_3 voice/en/well_done/well_done_1", Play.Heard ());
	}

	[Fact]
	public void LevelFourOnlyRepeatsTheTaskAndEndsWithTheFinalPraise ()
	{
		enter (4, 19);
		Assert.True (Play.Shown ("Repeat"));
		Assert.False (Play.Shown ("Time") || Play.Shown ("Date") || Play.Shown ("AmPm"));
		Play.Heard ();
		Play.Run ("click Display Click", "wait 3");
		// The task was said plain at the start; the repeat is the spoken-style reading.
		var speech = new TimeManager ();
		// This first call gives the plain reading and is thrown away, so the next call gives the
		// spoken-style parts to compare with.
		speech.getParts (asked ().Hour, asked ().Minute, GameLanguage.en, false, false);
		string parts = string.Join (" voice/en/", speech.getParts (asked ().Hour, asked ().Minute, GameLanguage.en, false, false));
		Assert.Equal ("Scene/chpok voice/en/set_time/set_time_1 voice/en/" + parts, Play.Heard ());

		answer (asked ());
		Play.Run ("wait 1");
		Assert.Contains ("voice/en/well_done_final/", Play.Heard ());
	}

	[Fact]
	public void OtherHalfOfTheDayCountsOnLevelsOneAndTwoOnly ()
	{
		for (int level = 1; level <= 4; level++) {
			var task = new Task (level);
			task.time = DateTime.Today.AddHours (14);
			Assert.True (task.checkTime (DateTime.Today.AddHours (14)));
			// 2:00 passes for 14:00 only on levels 1 and 2, while five minutes off fails on all
			// four levels.
			Assert.Equal (level <= 2, task.checkTime (DateTime.Today.AddHours (2)));
			Assert.False (task.checkTime (DateTime.Today.AddHours (14).AddMinutes (5)));
		}
	}
}
