/*
 * Drives the settings screen, reached from the clock by StartButton and then SettingsButton. It
 * checks each option's label, what is saved through UserData, and its effect back on the clock:
 * subtitles, language with the time-format button it brings, music and clock face. Restarting on
 * the same prefs file shows which choices persist.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SettingsTests
{
	static void open (bool restart = false)
	{
		Play.Start (restart: restart);
		Play.Run ("click StartButton click", "click SettingsButton click");
	}

	static void backToClock ()
	{
		// The two Back presses retrace open's two steps back to the clock screen.
		Play.Run ("click BackButton click", "click BackButton click");
	}

	static string label (string button)
	{
		// Several buttons each hold a child named Label, so the child is picked by its parent's
		// name.
		return Player.liveObjects.First (o => o.name == "Label" && o.transform.parent.name == button).GetComponent<Text> ().text;
	}

	[Fact]
	public void SubtitlesToggleAndAreSaved ()
	{
		open ();
		Assert.Equal ("Subtitles off", label ("Subtitles"));
		Play.Run ("click Subtitles onClick");
		Assert.Equal ("Subtitles on", label ("Subtitles"));
		Assert.True (UserData.GetBool ("subtitles", false));
	}

	[Fact]
	public void LanguageSwitchesTheLabelsAndTheTimeFormatButton ()
	{
		open ();
		Assert.Equal ("English", label ("Language"));
		Assert.False (Play.Shown ("TimeFormat"));
		Play.Run ("click Language onClick");
		// Only Russian shows the TimeFormat button, and it starts at 12.
		Assert.Equal ("Русский|Субтитры выкл|Формат времени: 12", label ("Language") + "|" + label ("Subtitles") + "|" + label ("TimeFormat"));
		Assert.Equal ("ru", UserData.GetString ("currentLanguage", null));

		open (restart: true);
		Assert.Equal ("Русский", label ("Language"));
		Play.Run ("click TimeFormat onClick", "click Language onClick");
		Assert.Equal ("English", label ("Language"));
		Assert.False (Play.Shown ("TimeFormat"));
		// Going back to English after choosing 24 hours hides the button and sets the format back
		// to 12.
		Assert.False (SettingsManager.instance.needFormat_24 ());
	}

	[Fact]
	public void TwentyFourHourFormatReachesTheDisplayAndTheRussianSpeech ()
	{
		open ();
		Play.Run ("click Language onClick", "click TimeFormat onClick");
		Assert.Equal ("Формат времени: 24", label ("TimeFormat"));
		backToClock ();
		Play.Find<ClockController> ("ClockController").currentTime = new DateTime (2026, 5, 1, 15, 15, 0);
		Play.Run ("wait 1");
		Assert.Equal ("15:15", Play.Text ("Time"));
		Assert.False (Play.Shown ("AmPm"));
		// Clears the clips heard so far, so the next assert sees only the reading.
		Play.Heard ();
		Play.Run ("click CenterCircle Click", "wait 2");
		Assert.Equal ("Scene/chpok voice/ru/15 voice/ru/h2 voice/ru/15 voice/ru/m", Play.Heard ());
	}

	[Fact]
	public void MusicTurnsOffAndOn ()
	{
		open ();
		Play.Run ("click Music Click");
		Assert.Equal ("musicOff", Play.Find<Image> ("Music").sprite.name);
		Assert.Equal (0, UserData.GetInt ("music", 1));
		Assert.True (SoundManager.instance.bgMusic.mute);
		Play.Run ("click Music Click");
		Assert.Equal ("musicOn", Play.Find<Image> ("Music").sprite.name);
		Assert.False (SoundManager.instance.bgMusic.mute);
	}

	[Fact]
	public void ClockFaceIsCheckedAloneAndReachesTheClock ()
	{
		open ();
		Assert.True (Play.Shown ("ClockWithSeconds", "Check"));
		(string face, string numbers, bool seconds)[] faces = {
			("ClockRoman", "numbers4Blue", false), ("ClocStandart", "numbers1Blue", false), ("ClockWithSeconds", "numbers1Blue", true),
		};
		foreach (var f in faces) {
			Play.Run ("click SettingsButton click", "click " + f.face + " onClick");
			// Joining the parents of every active Check gives the face's name only when that face
			// alone is checked.
			Assert.Equal (f.face, string.Join (" ", Player.liveObjects.Where (o => o.name == "Check" && o.activeInHierarchy).Select (o => o.transform.parent.name)));
			backToClock ();
			Assert.Equal (f.numbers, Play.Find<SpriteRenderer> ("Hours").sprite.name);
			Assert.Equal (f.seconds, Play.Shown ("Seconds"));
			// Returns to the screen that open reached before settings, so the next pass can click
			// SettingsButton again.
			Play.Run ("click StartButton click");
		}
	}

	[Fact]
	public void LanguageChangesAfterTheSettingsWereOpenedTwice ()
	{
		open ();
		Play.Run ("click BackButton click", "click SettingsButton click", "click Language onClick");
		// Player.send logs a message method's exception by its type name instead of letting it
		// through, so an error shows only in the log, and the log is checked for it here.
		Assert.DoesNotContain ("Exception", Play.Log ());
		Assert.Equal ("ru", UserData.GetString ("currentLanguage", null));
		Assert.Equal ("Субтитры выкл", label ("Subtitles"));
	}
}
