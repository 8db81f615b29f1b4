/*
 * Tests card rules on gamelogic directly rather than through screen taps. Each test starts from a
 * skirmish whose figures the constructor makes equal for both sides. It then plays named cards
 * through toolsHelper.PlayCardPlayer, or for the enemy PlayCardEnemy and EnemyMove, and checks the
 * stock, producer, walls, tower, win and unlock fields that result. Because every expected number
 * counts from the constructor's baseline, changing that baseline means recomputing every assert.
 */
using Xunit;

public class RuleTests : GameTest
{
	readonly gamelogic game;

	public RuleTests()
	{
		// The baseline gives both sides tower 10 of 50, no walls of 50, one of each producer and
		// 30 of each stock, so each expected value reflects only the cards played.
		game = StartSkirmish();
		game.tower = game.enemytower = 10;
		game.towerMax = game.enemytowerMax = 50;
		game.walls = game.enemywalls = 0;
		game.wallsMax = game.enemywallsMax = 50;
		game.quarry = game.magic = game.dungeon = game.enemyquarry = game.enemymagic = game.enemydungeon = 1;
		game.brick = game.gem = game.recruits = game.enemybrick = game.enemygem = game.enemyrecruits = 30;
	}

	/// <summary>
	/// The player plays the card of that name from the first slot.
	/// </summary>
	void Play(string name)
	{
		game.handPlayer[0] = game.playCard = Card(game, name);
		// Play sets the hand slot, the card in play and its position before calling
		// PlayCardPlayer.
		game.playCardPos = 0;
		game.toolsHelper.PlayCardPlayer();
	}

	[Fact]
	public void CostsArePaidFromTheirOwnStock()
	{
		Play("Metal Reduction");
		Play("Oracle Saber");
		Play("Alkali Fusion");
		// From 30 each, brick, gem and recruits are each expected to fall only by the costs drawn
		// on that stock, and quarry to rise from 1 to 2.
		Assert.Equal(new[] { 27, 28, 27, 2 }, new[] { game.brick, game.gem, game.recruits, game.quarry });

		game.handEnemy[0] = Card(game, "Alkali Fusion");
		game.playCardAI = 0;
		game.toolsHelper.PlayCardEnemy();
		// Three player turns each stocked the enemy one recruit.
		Assert.Equal(new[] { 33 - 3, 13 - 5 }, new[] { game.enemyrecruits, game.tower });
		// After the enemy plays, its slot 0 is expected to hold -1, the empty marker.
		Assert.Equal(-1, game.handEnemy[0]);
	}

	[Fact]
	public void DamageHitsTheShieldThenTheColony()
	{
		game.enemywalls = 7;
		Play("Alkali Fusion");
		Assert.Equal(new[] { 2, 10 }, new[] { game.enemywalls, game.enemytower });
		Play("Alkali Fusion");
		// The second hit shows overflow: walls 2 absorb 2 points and the remaining 3 come off the
		// tower, 10 to 7.
		Assert.Equal(new[] { 0, 7 }, new[] { game.enemywalls, game.enemytower });
		game.enemywalls = 5;
		Play("Virtue Abstraction");
		// Virtue Abstraction is expected to skip the walls: they stay at 5 while the tower drops
		// from 7 to 4.
		Assert.Equal(new[] { 5, 4 }, new[] { game.enemywalls, game.enemytower });
	}

	[Fact]
	public void FiguresStopAtZeroAndAtTheirMaximum()
	{
		game.brick = 3;
		game.enemybrick = 5;
		game.enemyquarry = 0;
		Play("Astroadhesion");
		// Brick 3 and enemy brick 5 are both expected at 0, so losses stop at zero instead of
		// going negative.
		Assert.Equal(new[] { 0, 0 }, new[] { game.brick, game.enemybrick });
		game.brick = 30;
		game.walls = 47;
		Play("Skeletal Adhesion");
		// Walls 47 end at 50, the wallsMax set in the constructor.
		Assert.Equal(50, game.walls);
		game.enemywalls = 0;
		game.enemytower = 2;
		game.enemyquarry = 1;
		Play("Proton Mutation");
		Play("Proton Mutation");
		// Two plays starting from enemy quarry 1 are expected to leave 0, not a negative count.
		Assert.Equal(0, game.enemyquarry);
	}

	[Fact]
	public void SpecialCardsLookAtBothSides()
	{
		game.enemyquarry = 3;
		Play("Nitrogen Reduction");
		Assert.Equal(3, game.quarry);
		Play("Nitrogen Reduction");
		// Starting from quarry 1 with the enemy at 3, the first play is expected to give 3 and the
		// second 4.
		Assert.Equal(4, game.quarry);
		game.enemyquarry = 6;
		Play("Isomer Dissociation");
		Assert.Equal(6, game.quarry);

		Play("Polar Bombardment");
		Assert.Equal(6, game.walls);
		Play("Polar Bombardment");
		Assert.Equal(9, game.walls);
		game.enemywalls = 2;
		Play("Nanocrowbar");
		// Walls 9 and enemy walls 2 are expected to trade places.
		Assert.Equal(new[] { 2, 9 }, new[] { game.walls, game.enemywalls });

		game.enemymagic = 4;
		Play("Myoconnector");
		Assert.Equal(new[] { 4, 4 }, new[] { game.magic, game.enemymagic });

		game.tower = 5;
		Play("Schizoosmosis");
		// With the enemy tower at 10, tower 5 is expected to become 7.
		Assert.Equal(7, game.tower);

		game.enemydungeon = 3;
		Play("Macrosaw");
		Assert.Equal(2, game.dungeon);

		game.walls = 0;
		game.enemywalls = 4;
		game.recruits = 30;
		Play("Gravispanner");
		Assert.Equal(new[] { 5, 1 }, new[] { game.tower, game.dungeon });

		game.enemygem = 4;
		game.enemybrick = 20;
		game.gem = game.brick = 0;
		game.recruits = 30;
		Play("Armored Sentinel");
		Assert.Equal(new[] { 2, 2 }, new[] { game.gem, game.brick });
	}

	[Fact]
	public void ConditionalDamageCardsChooseTheirHit()
	{
		game.recruits = game.gem = 100;
		game.walls = 3;
		game.enemywalls = 1;
		Play("Moleculofusion");
		Assert.Equal(new[] { 0, 8 }, new[] { game.enemywalls, game.enemytower });
		game.enemytower = 20;
		Play("Rna Exooxidation");
		Assert.Equal(10, game.enemytower);
		game.enemywalls = 1;
		Play("Gigairradiation");
		Assert.Equal(1, game.enemytower);
		game.enemytower = 20;
		game.magic = 5;
		Play("Mycooscillation");
		Assert.Equal(8, game.enemytower);
	}

	[Fact]
	public void ColonyAtTheMaximumWinsForEitherSide()
	{
		// 47 plus the card's gain is expected to reach towerMax 50 and end the game, after which
		// canContinue is false.
		game.tower = 47;
		Play("Oracle Saber");
		Assert.True(game.wonPlayer);
		Assert.False(game.wonEnemy);

		Assert.False(game.canContinue);

		game.wonPlayer = false;
		game.tower = 10;
		game.enemytower = 49;
		// The player's card raises the enemy tower from 49 to its maximum, and the win is expected
		// to go to the enemy.
		Play("Jericho Impeller");
		Assert.True(game.wonEnemy);
	}

	[Fact]
	public void WinningASkirmishOrALowerOpponentUnlocksNothing()
	{
		game.enemytower = 0;
		game.toolsHelper.EndTurn(false, true);
		// A skirmish win is expected to add one win and one gold while enemyHighestUnlocked stays
		// at 0.
		Assert.Equal(new[] { 1, 1, 0 }, new[] { game.wins, game.soomlaGolds, game.enemyHighestUnlocked });
		Assert.False(game.unlock);

		game.skirmish = false;
		game.enemyID = 0;
		game.enemyHighestUnlocked = 2;
		game.toolsHelper.EndTurn(false, true);
		// A campaign win against opponent 0, with 2 already unlocked, counts the win and gold but
		// leaves the highest at 2.
		Assert.Equal(new[] { 2, 2, 2 }, new[] { game.wins, game.soomlaGolds, game.enemyHighestUnlocked });
		Assert.False(game.unlock);
	}

	[Fact]
	public void EnemyPlaysItsFirstAffordableCardThatIsNotPlayAgainElseDiscardsTheFirst()
	{
		game.enemybrick = game.enemygem = game.enemyrecruits = 5;
		game.handEnemy[0] = Card(game, "Megaionization");
		game.handEnemy[1] = Card(game, "Resonating Level");
		game.handEnemy[2] = Card(game, "Alkali Fusion");
		game.handEnemy[3] = Card(game, "Metal Reduction");
		game.toolsHelper.EnemyMove();
		// With 5 of each stock, slots 0 and 1 are expected to be passed over and slot 2 played,
		// with -1 meaning no discard.
		Assert.Equal(new[] { 2, Card(game, "Alkali Fusion"), -1 }, new[] { game.playCardAI, game.playCardAIID, game.disCardAI });

		game.enemyrecruits = 0;
		game.enemybrick = 0;
		game.toolsHelper.EnemyMove();
		// With recruits and brick at 0, no card is expected to be playable, so slot 0 is
		// discarded.
		Assert.Equal(new[] { 0, Card(game, "Megaionization") }, new[] { game.disCardAI, game.disCardAIID });
	}
}
