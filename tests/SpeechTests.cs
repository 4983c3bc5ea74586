/*
 * Calls TimeManager.getParts directly and checks the clip names it returns for a time. In
 * twelve-hour mode one TimeManager alternates between a plain reading and a spoken-style one on
 * successive calls, so the order of calls in each test matters.
 */
using Xunit;

public class SpeechTests
{
	static string say (TimeManager speech, int h, int m, GameLanguage language, bool format24 = false, bool simpleMode = false)
	{
		return string.Join (" ", speech.getParts (h, m, language, format24, simpleMode));
	}

	[Fact]
	public void EnglishTwelveHourAlternatesPlainAndSpokenStyle ()
	{
		var speech = new TimeManager ();
		Assert.Equal ("3 15 pm", say (speech, 15, 15, GameLanguage.en));
		Assert.Equal ("quarter past 3 pm", say (speech, 15, 15, GameLanguage.en));
		Assert.Equal ("12 0 7 am", say (speech, 0, 7, GameLanguage.en));
		Assert.Equal ("quarter to 4 am", say (speech, 3, 45, GameLanguage.en));
		// Minutes are split into tens and units, so 47 becomes "40 7", and a single-digit minute
		// such as 7 is read "0 7".
		Assert.Equal ("11 40 7 pm", say (speech, 23, 47, GameLanguage.en));
		Assert.Equal ("10 to 1 pm", say (speech, 12, 50, GameLanguage.en));
		// Calls whose result is ignored advance the alternation, so the next checked call is in
		// spoken style.
		say (speech, 9, 0, GameLanguage.en);
		Assert.Equal ("midnight", say (speech, 0, 0, GameLanguage.en));
		say (speech, 9, 0, GameLanguage.en);
		Assert.Equal ("20 5 past 9 am", say (speech, 9, 25, GameLanguage.en));
		say (speech, 9, 0, GameLanguage.en);
		Assert.Equal ("half_past_1 9 pm", say (speech, 21, 30, GameLanguage.en));
	}

	[Fact]
	public void TwentyFourHourIsAlwaysPlainWithoutPartOfDay ()
	{
		var speech = new TimeManager ();
		// In 24 hours 23 splits like a minute, "20 3", and no am or pm follows.
		Assert.Equal ("20 3 40 7", say (speech, 23, 47, GameLanguage.en, true));
		Assert.Equal ("0 15", say (speech, 0, 15, GameLanguage.en, true));
	}

	[Fact]
	public void SimpleModeIsPlainTwelveHourWithOclockOnTheHour ()
	{
		var speech = new TimeManager ();
		// Simple mode reads twelve-hour even though format24 is passed true here: 14:00 gives 2
		// with Oclock.
		Assert.Equal ("2 Oclock", say (speech, 14, 0, GameLanguage.en, true, true));
		Assert.Equal ("2 0 5", say (speech, 14, 5, GameLanguage.en, false, true));
	}

	[Fact]
	public void RussianTakesTheRussianPhrasing ()
	{
		var speech = new TimeManager ();
		Assert.Equal ("3 h 15 m", say (speech, 15, 15, GameLanguage.ru));
		Assert.Equal ("quarter_past 4_h_past", say (speech, 15, 15, GameLanguage.ru));
		// For 21:22 both numbers split into tens and units, each part followed by its own hour or
		// minute word.
		Assert.Equal ("20 1_h h1 20 2 m2", say (speech, 21, 22, GameLanguage.ru, true));
		Assert.Equal ("without quarter_to 2_h", say (speech, 1, 45, GameLanguage.ru));
		say (speech, 1, 0, GameLanguage.ru);
		Assert.Equal ("without 10_to h1", say (speech, 12, 50, GameLanguage.ru));
		say (speech, 1, 0, GameLanguage.ru);
		Assert.Equal ("40 1 m1 7_h_past", say (speech, 6, 41, GameLanguage.ru));
	}
}
