/*
 * Checks the level selection screen through the game's objects and log: the saved scores on the
 * four tiles, the locks on levels 2 to 4, the buy alert a locked tile opens, the store's failed
 * and completed purchases, and that a completed purchase survives a restart. Each test boots on a
 * fresh prefs file, and Start with restart reloads that same file, which is how values written
 * with UserData reach the game.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

public class LevelSelectionTests
{
	static string tile (int n)
	{
		GameObject t = GameObject.Find ("Level" + n);
		// Every tile has its own child named Score, so the one under this tile is picked by its
		// parent rather than by name alone.
		string score = Player.liveObjects.First (o => o.name == "Score" && o.transform.parent == t.transform).GetComponent<Text> ().text;
		// Gives, for example, "20/20 star" or "0/20 number locked": the score text, then the
		// active markers under the tile.
		return score + (Play.Shown (t.name, "Star") ? " star" : "") + (Play.Shown (t.name, "Number") ? " number" : "")
			+ (Play.Shown (t.name, "Lock") ? " locked" : "");
	}

	static string tiles ()
	{
		return string.Join (", ", Enumerable.Range (1, 4).Select (tile));
	}

	[Fact]
	public void TilesShowTheSavedScoresAndOnlyLevelOneIsOpen ()
	{
		Play.Start ();
		UserData.SetInt ("score_1", 20);
		UserData.SetInt ("score_3", 7);
		Play.Start (restart: true);
		Play.Run ("click StartButton click");
		Assert.Contains ("play voice/en/select_level/", Play.Log ());
		// Level 3 keeps its saved 7 while locked, and only level 1's full score shows the star in
		// place of the number.
		Assert.Equal ("20/20 star, 0/20 number locked, 7/20 number locked, 0/20 number locked", tiles ());

		Play.Run ("click Level1 click");
		Assert.True (Play.Shown ("OK") && Play.Shown ("BackButton"));
		Assert.False (Play.Shown ("StartButton"));
		Assert.Equal (1, Levels.instance.currentLevelNum);
	}

	[Fact]
	public void LockedTileOffersTheFullVersionAndTheStoreAnswersUnpaid ()
	{
		Play.Start ();
		Play.Run ("click StartButton click", "click Level2 click");
		Assert.True (Play.Shown ("BuyAlert"));
		// The locked tile opens the alert without choosing a level, so the current level stays 0.
		Assert.Equal (0, Levels.instance.currentLevelNum);
		Play.Run ("click Cancel cancelButtonAction");
		Assert.False (Play.Shown ("BuyAlert"));

		Play.Run ("click Level3 click", "click Buy byButtonAction", "click Restore RestorePurchases");
		Assert.Contains ("Purchasing product asychronously: 'full_version'", Play.Log ());
		Assert.Contains ("OnPurchaseFailed: FAIL. Product: 'full_version'", Play.Log ());
		Assert.Contains ("RestorePurchases FAIL. Not supported on this platform.", Play.Log ());
		Assert.EndsWith ("locked", tile (2));
		Play.Start (restart: true);
		Play.Run ("click StartButton click");
		Assert.EndsWith ("locked", tile (4));
	}

	[Fact]
	public void CompletedPurchaseOpensEveryLevelForGood ()
	{
		Play.Start ();
		Play.Run ("click StartButton click", "click Level2 click", "click Buy byButtonAction");
		// The pending purchase is completed by hand, and one frame of 0.02 seconds lets the tiles
		// take it up.
		UnityPurchasing.CompletePendingPurchase ();
		Play.Run ("wait 0.02");
		Assert.Equal ("0/20 number, 0/20 number, 0/20 number, 0/20 number", tiles ());
		Play.Start (restart: true);
		Play.Run ("click StartButton click", "click Level4 click");
		// Level 4 opens after the restart, so the purchase was saved.
		Assert.Equal (4, Levels.instance.currentLevelNum);
	}
}
