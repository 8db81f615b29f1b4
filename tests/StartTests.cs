/*
 * Covers the intro scene's timing and what the game reads at startup: saved progress, bonuses and
 * sound, and gold bought through the Soomla store. The intro tests step time with Engine.Run and
 * check the splash's fade flags, its alpha and which scene is loaded.
 */
using System.Reflection;
using Soomla.Store;
using UnityEngine;
using Xunit;

public class StartTests : GameTest
{
	[Fact]
	public void IntroFadesInHoldsAndFadesOutThenLoadsTheGame()
	{
		Engine.Start("intro");
		intro splash = GameObject.Find("background").GetComponent<intro>();
		// Timeline: at 0.5 s fading in, at 1.5 s waiting with alpha 0, at 2.3 s still in the intro
		// with alpha rising, and by 3.0 s "_game" is loaded.
		Engine.Run(0.5f);
		Assert.True(splash.fadeIn);
		Assert.InRange(splash.alpha, 0.1f, 1f);
		Engine.Run(1f);
		Assert.True(splash.fadeWait);
		Assert.Equal(0f, splash.alpha);
		Engine.Run(0.8f);
		Assert.Equal("intro", Engine.scene);
		Assert.True(splash.alpha > 0f);
		Engine.Run(0.7f);
		Assert.Equal("_game", Engine.scene);
		Assert.Null(GameObject.Find("background"));
		Assert.NotNull(GameObject.Find("game"));
	}

	[Fact]
	public void WildcardTextGoesFromBlackToWhite()
	{
		Engine.Start("intro");
		// Left running, the intro would load "_game" before the text is white.
		GameObject.Find("background").SetActive(false);
		TextMesh text = GameObject.Find("goText").GetComponent<TextMesh>();
		Engine.Frame();
		Assert.Equal(0f, text.color.r);
		// The text starts at red 0, is still below white at 3.5 s and reaches white in all three
		// channels by 10.5 s.
		Engine.Run(3.5f);
		Assert.True(text.color.r < 1f);
		Engine.Run(7f);
		Assert.True(text.color.r >= 1f && text.color.g >= 1f && text.color.b >= 1f);
	}

	[Fact]
	public void StartReadsWhatAnEarlierRunSaved()
	{
		gamelogic game = StartGame();
		game.SaveInt("plays", 7);
		game.SaveInt("wins", 3);
		game.SaveInt("enemyHighestUnlocked", 5);
		game.SaveInt("quarryBonus", 1);
		game.SaveInt("brickBonus", 2);
		game.SaveInt("magicBonus", 3);
		game.SaveInt("gemBonus", 4);
		game.SaveInt("dungeonBonus", 5);
		game.SaveInt("recruitsBonus", 6);
		// The saved volume of 100 is expected to start the next game with both AudioSources at 0.
		PlayerPrefs.SetInt("volume", 100);

		game = StartGame();
		Assert.Equal(new[] { 7, 3, 5 }, new[] { game.plays, game.wins, game.enemyHighestUnlocked });
		Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, new[] { game.quarryBonus, game.brickBonus, game.magicBonus, game.gemBonus, game.dungeonBonus, game.recruitsBonus });
		Assert.Equal(0f, game.GetComponent<AudioSource>().volume);
		Assert.Equal(0f, Camera.main.GetComponent<AudioSource>().volume);
	}

	[Fact]
	public void GoldPackBoughtUnpaidGivesNoGold()
	{
		gamelogic game = StartGame();
		game.SoomlaBuyGold0();
		Engine.Run(1f);
		Assert.Equal(0, game.soomlaGolds);
		// Both the game's count and the store balance are expected to stay at 0.
		Assert.Equal(0, ((VirtualCurrency)StoreInfo.GetItemByItemId("gold")).GetBalance());
	}

	[Fact]
	public void PaidGoldPackIsGivenAndShownAtOnce()
	{
		gamelogic game = StartGame();
		FieldInfo paid = typeof(PurchaseWithMarket).GetField("paid", BindingFlags.Static | BindingFlags.NonPublic);
		// Reflection turns on the private static paid flag so the market purchase counts as paid;
		// the finally block turns it off again so other tests keep unpaid purchases.
		paid.SetValue(null, true);
		try
		{
			game.SoomlaBuyGold1();
		}
		finally
		{
			paid.SetValue(null, false);
		}
		// The 100 gold is expected without any Engine.Run, as soon as the purchase call returns.
		Assert.Equal(100, game.soomlaGolds);
	}
}
