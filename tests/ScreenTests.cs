/*
 * Drives the game through its drawn screen. Tap presses a control by its text, Engine.Run and
 * Engine.Frame advance time, and Engine.screen lists each drawn item as its kind followed by its
 * text, such as "label ", "button " or "box ". A second StartGame reads what the first one saved,
 * so several tests start again to check that a change was kept. The tests cover choosing a
 * campaign opponent, the turn flow with the enemy's reply, winning and losing, continuing a
 * skirmish, the shop, the sound setting, ads and sign-in.
 */
using System;
using System.IO;
using System.Linq;
using Soomla.Store;
using UnityEngine;
using Xunit;

public class ScreenTests : GameTest
{
	static bool Drawn(string what)
	{
		// Contains matches whole entries, so callers must pass the full text, for example "label
		// You won", and not just a fragment.
		return Engine.screen.Contains(what);
	}

	[Fact]
	public void CampaignOpponentIsChosenAndTheGameStartsWithItsFigures()
	{
		// An earlier instance saves opponent 2 as unlocked, so the new game is expected to open on
		// 2, and ">" cannot go past it.
		StartGame().SaveInt("enemyHighestUnlocked", 2);
		gamelogic game = StartGame();
		Tap("Campaign");
		Engine.Run(2f);
		Assert.Equal(5, game.menuState);
		Assert.Equal(2, game.enemyID);
		Tap(">");
		Assert.Equal(2, game.enemyID);
		Tap("<");
		Engine.Frame();
		Assert.True(Drawn("label " + game.toolsHelper.Campaigns[1].nameLeader));
		Tap("Play");
		Engine.Run(2f);

		campaignClass campaign = game.toolsHelper.Campaigns[1];
		Assert.Equal(1, game.menuState);
		Assert.Equal(1, game.plays);
		// The first label is expected to read the colony name, two spaces and "turn 1";
		// Substring(6) removes "label ".
		Assert.Equal(campaign.nameColony + "  turn 1", Engine.screen.First(d => d.StartsWith("label ")).Substring(6));
		Assert.Equal(new[] { campaign.startingcolony, campaign.maximumcolony, campaign.startingshield, campaign.startingcolony, campaign.maximumcolony },
			new[] { game.enemytower, game.enemytowerMax, game.enemywalls, game.tower, game.towerMax });
	}

	[Fact]
	public void TurnsGoOnWithTheEnemyAnsweringAndControlComingBack()
	{
		gamelogic game = StartSkirmish();
		int played = 0, discarded = 0;
		while (game.turn < 12 && !game.wonPlayer && !game.wonEnemy)
		{
			int turn = game.turn;
			int id = game.handPlayer.First(c => c > -1);
			cardClass card = game.toolsHelper.Cards[id];
			Tap(card.NewName);
			// Even turns try Play; if Engine.Tap reports that the tap did not go through, the card
			// is discarded instead. Odd turns always discard, which the final assert depends on.
			bool play = turn % 2 == 0 && Engine.Tap("Play");
			if (!play)
				Tap("Discard");
			Engine.Run(2.5f);
			if (game.wonPlayer || game.wonEnemy)
				break;
			// After a play-again card the turn number is expected to stay the same, and the
			// per-turn checks are skipped.
			if (play && card.utilPlayAgain)
			{
				Assert.Equal(turn, game.turn);
				continue;
			}
			// Otherwise the turn advances, control returns, the hand has no empty slot and a box
			// reports the enemy's move.
			Assert.Equal(turn + 1, game.turn);
			Assert.True(game.canDoActions);
			Assert.DoesNotContain(-1, game.handPlayer);
			Assert.Contains(Engine.screen, d => d.StartsWith("box Enemy played ") || d.StartsWith("box Enemy discarded "));
			if (play) played++; else discarded++;
		}
		Assert.True(game.turn >= 12 || game.wonPlayer || game.wonEnemy);
		Assert.True(discarded > 0);
	}

	[Fact]
	public void WinningCountsTheWinGivesGoldAndUnlocksTheNextOpponent()
	{
		gamelogic game = StartGame();
		Tap("Campaign");
		Engine.Run(2f);
		Tap("Play");
		Engine.Run(2f);
		// Enemy tower 3 and gem 2 let the dealt Virtue Abstraction finish the game in a single
		// play.
		game.enemytower = 3;
		game.gem = 2;
		Tap(game.toolsHelper.Cards[Deal(game, "Virtue Abstraction")].NewName);
		Tap("Play");
		Engine.Run(1.5f);

		Assert.True(Drawn("label You won"));
		Assert.True(Drawn("label New opponent unlocked"));
		// A campaign win is expected to give 3 gold and unlock opponent 1, compared with 1 gold
		// and no unlock for a skirmish.
		Assert.Equal(new[] { 1, 3, 1 }, new[] { game.wins, game.soomlaGolds, game.enemyHighestUnlocked });
		Tap("Menu");
		Engine.Run(2f);
		Assert.Equal(0, game.menuState);
		// Continue is not offered once the game has ended; restarting is expected to keep the
		// unlock.
		Assert.False(Drawn("button Continue"));
		Assert.Equal(1, StartGame().enemyHighestUnlocked);
	}

	[Fact]
	public void LosingShowsTheLossAndCountsNoWin()
	{
		gamelogic game = StartSkirmish();
		game.tower = 5;
		game.gem = 3;
		Tap(game.toolsHelper.Cards[Deal(game, "Cryoskin")].NewName);
		Tap("Play");
		Engine.Run(1.5f);
		Assert.True(game.wonEnemy);
		Assert.True(Drawn("label You lost"));
		Assert.Equal(0, game.wins);
		// After a loss, neither the Play nor the Discard button is drawn.
		Assert.DoesNotContain(Engine.screen, d => d == "button Play" || d == "button Discard");
	}

	[Fact]
	public void SkirmishStartsAndCanBeLeftAndContinued()
	{
		gamelogic game = StartSkirmish();
		Assert.True(game.skirmish);
		Assert.Equal(1, game.menuState);
		Assert.Equal(1, game.plays);
		string enemy = game.enemyName;
		Tap("Menu");
		Engine.Run(2f);
		Assert.Equal(0, game.menuState);
		Tap("Continue");
		Engine.Run(2f);
		Assert.Equal(1, game.menuState);
		Assert.Equal(new object[] { enemy, 1, 1 }, new object[] { game.enemyName, game.turn, game.plays });
	}

	[Fact]
	public void BonusBoughtWithGoldShowsInTheNextGameAndTooLittleGoldBuysNothing()
	{
		gamelogic game = StartGame();
		game.SoomlaGiveGold(40);
		Tap("Shop");
		Engine.Frame();
		Assert.True(Drawn("label Profit bonus 0  price 26"));
		Tap("Buy Profit");
		// Paying 26 from 40 leaves 14, so the second tap is expected to buy nothing.
		Assert.Equal(new[] { 1, 14 }, new[] { game.quarryBonus, game.soomlaGolds });
		Engine.Frame();
		Tap("Buy Profit");
		Assert.Equal(new[] { 1, 14 }, new[] { game.quarryBonus, game.soomlaGolds });
		Tap("Buy 30 gold");
		// The unpaid market purchase is expected to add no gold.
		Assert.Equal(14, game.soomlaGolds);
		Tap("Back");
		Tap("Skirmish");
		Engine.Run(2f);
		Assert.True(Drawn("label Profit 2  credits 2"));
		Assert.Equal(1, StartGame().quarryBonus);
	}

	[Fact]
	public void SoundOffIsRememberedByTheNextStart()
	{
		StartGame();
		Tap("Sound off");
		Assert.Equal(0f, Camera.main.GetComponent<AudioSource>().volume);
		gamelogic game = StartGame();
		// The stored volume of 100 goes with a muted AudioSource and a "Sound on" button.
		Assert.Equal(100, game.volume);
		Assert.Equal(0f, game.GetComponent<AudioSource>().volume);
		Assert.True(Drawn("button Sound on"));
	}

	[Fact]
	public void AnAdShowsByTheTwelfthTap()
	{
		StartGame();
		TextWriter error = Console.Error;
		StringWriter shown = new StringWriter();
		// The ad is detected by its "interstitial shown" text on standard error; the finally block
		// restores the stream even when a tap throws.
		Console.SetError(shown);
		try
		{
			for (int i = 0; i < 6; i++)
			{
				Tap("Shop");
				Tap("Back");
			}
		}
		finally
		{
			Console.SetError(error);
		}
		Assert.Contains("interstitial shown", shown.ToString());
	}

	[Fact]
	public void SignOutThenSignIn()
	{
		gamelogic game = StartGame();
		Tap("Sign out");
		Engine.Frame();
		Assert.False(game.auth);
		Assert.True(Drawn("button Sign in"));
		Tap("Sign in");
		Engine.Frame();
		Assert.True(game.auth);
		Assert.True(Drawn("button Sign out"));
	}
}
