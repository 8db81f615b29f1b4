using UnityEngine;
using Soomla.Store;

/// <summary>
/// Screens beside gamelogic, which hands itself over in Awake. OnGUI draws the screen of
/// Game.menuState: 0 main menu, 1 board, 5 opponent choice, 7 shop. Every button counts a menu
/// tap before its own action.
/// </summary>
public class MenuInterface : MonoBehaviour
{
	public gamelogic Game;

	// Layout grid of 8 columns by 16 rows of the screen, as gamelogic's.
	float sX, sY;

	void OnGUI()
	{
		sX = Screen.width / 8f;
		sY = Screen.height / 16f;

		if(Game.menuState==0)
			MainMenu();
		if(Game.menuState==5)
			OpponentChoice();
		if(Game.menuState==1)
			Board();
		if(Game.menuState==7)
			Shop();
	}

	void MainMenu()
	{
		Label(1, "Plays "+Game.plays+"  Wins "+Game.wins);

		if(Game.canContinue && Button(2, 3, 4, "Continue"))
		{
			Game.nextMenu=1;
			Game.FadeOutStart();
		}
		if(Button(2, 5, 4, "Campaign"))
		{
			Game.enemyID=HighestOpponent();
			Game.nextMenu=5;
			Game.FadeOutStart();
		}
		if(Button(2, 7, 4, "Skirmish"))
		{
			Game.enemyID=-1;
			Game.restartGame=true;
			Game.nextMenu=1;
			Game.FadeOutStart();
		}
		if(Button(2, 9, 4, "Shop"))
			Game.menuState=7;
		// Volume 100 is silence: tools.ApplyVolume sets 1 - volume/100.
		if(Button(2, 11, 4, Game.volume==0 ? "Sound off" : "Sound on"))
		{
			Game.volume = Game.volume==0 ? 100 : 0;
			PlayerPrefs.SetInt("volume", Game.volume);
			Game.toolsHelper.ApplyVolume();
		}
		if(Game.auth)
		{
			if(Button(2, 13, 4, "Sign out"))
				Game.SignOut();
		}
		else if(Button(2, 13, 4, "Sign in"))
			Game.SignIn();
	}

	void OpponentChoice()
	{
		Label(2, Game.toolsHelper.Campaigns[Game.enemyID].nameLeader);
		Label(3, Game.toolsHelper.Campaigns[Game.enemyID].nameColony);

		if(Button(1, 5, 2, "<") && Game.enemyID>0)
			Game.enemyID--;
		if(Button(5, 5, 2, ">") && Game.enemyID<HighestOpponent())
			Game.enemyID++;
		if(Button(2, 8, 4, "Play"))
		{
			Game.restartGame=true;
			Game.nextMenu=1;
			Game.FadeOutStart();
		}
		// nextMenu is 0 on this screen, so the fade-out returns to the main menu.
		if(Button(2, 10, 4, "Back"))
			Game.FadeOutStart();
	}

	void Board()
	{
		Label(0, Game.enemyName+"  turn "+Game.turn);
		Label(1, "You: colony "+Game.tower+"/"+Game.towerMax+"  shield "+Game.walls);
		Label(2, "Profit "+Game.quarry+"  credits "+Game.brick);
		Label(3, "Lab "+Game.magic+"  tech "+Game.gem);
		Label(4, "army "+Game.dungeon+"  recruits "+Game.recruits);
		Label(5, "Enemy: colony "+Game.enemytower+"/"+Game.enemytowerMax+"  shield "+Game.enemywalls);
		Label(6, "Profit "+Game.enemyquarry+"  credits "+Game.enemybrick);
		Label(7, "Lab "+Game.enemymagic+"  tech "+Game.enemygem);
		Label(8, "army "+Game.enemydungeon+"  recruits "+Game.enemyrecruits);

		// A discard leaves playCardAIID as it was, so the discard is read first.
		Rect lastMove=new Rect(0, 9*sY, 8*sX, sY);
		if(Game.disCardAIID>-1)
			GUI.Box(lastMove, "Enemy discarded "+Game.toolsHelper.Cards[Game.disCardAIID].NewName, Game.customBox);
		else if(Game.playCardAIID>-1)
			GUI.Box(lastMove, "Enemy played "+Game.toolsHelper.Cards[Game.playCardAIID].NewName, Game.customBox);

		if(Game.wonPlayer || Game.wonEnemy)
		{
			Label(11, Game.wonPlayer ? "You won" : "You lost");
			if(Game.unlock)
				Label(12, "New opponent unlocked");
		}
		else
			Hand();

		// Left while a game goes on, the game can be continued from the main menu.
		if(Button(2, 15, 4, "Menu"))
		{
			Game.nextMenu=0;
			Game.FadeOutStart();
		}
	}

	void Hand()
	{
		int slot=-1;
		for(int i=0;i<Game.handPlayer.Count;i++)
		{
			int id=Game.handPlayer[i];
			if(id==-1)
				continue;
			if(id==Game.selectedCard)
				slot=i;
			cardClass card=Game.toolsHelper.Cards[id];
			if(Button(0, 10+i, 8, card.NewName+" ("+Cost(card)+"): "+card.Description))
				Game.selectedCard=id;
		}
		if(slot==-1 || !Game.canDoActions)
			return;

		cardClass selected=Game.toolsHelper.Cards[Game.selectedCard];
		if(selected.BrickCost<=Game.brick && selected.techCost<=Game.gem && selected.RecruitCost<=Game.recruits
			&& Button(0, 14, 4, "Play"))
		{
			Game.playCard=Game.selectedCard;
			Game.playCardPos=slot;
			Game.tapTime=Time.time;
			Game.canDoActions=false;
		}
		if(Button(4, 14, 4, "Discard"))
		{
			Game.discardID=slot;
			Game.disCard=Game.selectedCard;
			Game.canDoActions=false;
		}
	}

	void Shop()
	{
		Label(1, "Gold "+Game.soomlaGolds+"  credits "+Game.soomlaCredits);

		Bonus(3, "Profit", ref Game.quarryBonus, Game.quarryBonusUpdatePrice, "quarryBonus");
		Bonus(4, "credits", ref Game.brickBonus, Game.brickBonusUpdatePrice, "brickBonus");
		Bonus(5, "Lab", ref Game.magicBonus, Game.magicBonusUpdatePrice, "magicBonus");
		Bonus(6, "tech", ref Game.gemBonus, Game.gemBonusUpdatePrice, "gemBonus");
		Bonus(7, "army", ref Game.dungeonBonus, Game.dungeonBonusUpdatePrice, "dungeonBonus");
		Bonus(8, "recruits", ref Game.recruitsBonus, Game.recruitsBonusUpdatePrice, "recruitsBonus");

		if(Button(2, 10, 4, "Buy "+StoreInfo.GetItemByItemId("gold_pack_0").Name))
			Game.SoomlaBuyGold0();
		if(Button(2, 11, 4, "Buy "+StoreInfo.GetItemByItemId("gold_pack_1").Name))
			Game.SoomlaBuyGold1();
		if(Button(2, 12, 4, "Buy "+StoreInfo.GetItemByItemId("gold_pack_2").Name))
			Game.SoomlaBuyGold2();
		if(Button(2, 14, 4, "Back"))
			Game.menuState=0;
	}

	/// <summary>
	/// One bonus with its level and price. Buying it takes the gold and saves the level under the
	/// name that gamelogic.Start reads.
	/// </summary>
	void Bonus(int row, string name, ref int bonus, int price, string saveName)
	{
		GUI.Label(new Rect(0, row*sY, 5*sX, sY), name+" bonus "+bonus+"  price "+price, Game.customLabel);
		if(Button(5, row, 3, "Buy "+name) && Game.soomlaGolds>=price)
		{
			StoreInventory.TakeItem("gold", price);
			bonus++;
			Game.SaveInt(saveName, bonus);
			Game.SoomlaUpdate();
		}
	}

	/// <summary>
	/// The highest unlocked opponent, at most the last campaign.
	/// </summary>
	int HighestOpponent()
	{
		if(Game.enemyHighestUnlocked>Game.toolsHelper.Campaigns.Count-1)
			return Game.toolsHelper.Campaigns.Count-1;
		return Game.enemyHighestUnlocked;
	}

	string Cost(cardClass card)
	{
		if(card.BrickCost>0)
			return card.BrickCost+" credits";
		if(card.techCost>0)
			return card.techCost+" tech";
		if(card.RecruitCost>0)
			return card.RecruitCost+" recruits";
		return "free";
	}

	void Label(int row, string text)
	{
		GUI.Label(new Rect(0, row*sY, 8*sX, sY), text, Game.customLabel);
	}

	bool Button(int column, int row, int width, string text)
	{
		if(!GUI.Button(new Rect(column*sX, row*sY, width*sX, sY), text, Game.customButton))
			return false;
		Game.MenuTap();
		return true;
	}
}
