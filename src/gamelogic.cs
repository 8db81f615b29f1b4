/*
 * Central MonoBehaviour that survives scene loads and holds the whole match state: both sides'
 * resources, the player's bonus levels, decks, hands, discard piles and the menu state. Awake
 * wires it to the amenu, MenuInterface and tools components on the same object. Start loads saved
 * stats and Soomla balances and signs in to Google Play Games. GameInit sets up a match from the
 * chosen Campaigns entry. Update then runs turns by watching card indices that stay -1 until a
 * card is chosen, and hands the work to tools once the wait time has passed. OnGUI draws
 * full-screen black fades and switches menuState when a fade-out finishes.
 */
using UnityEngine;
using System.Collections.Generic;
using GooglePlayGames.BasicApi;
using GooglePlayGames;
using Soomla.Store;

public class gamelogic : MonoBehaviour 
{
	amenu amenuGO;

	Soomla.Store.VirtualCurrency soomlaCredit;
	/// <summary>
	/// These cached balances change only when Start or SoomlaUpdate reads the Soomla currencies
	/// again.
	/// </summary>
	public int soomlaCredits;
	
	Soomla.Store.VirtualCurrency soomlaGold;
	public int soomlaGolds;

	public bool auth;

	/// <summary>
	/// Counts menu taps since the last interstitial, and MenuTap sets it back to 0 when an ad is
	/// shown.
	/// </summary>
	public int countDownToInterstitual;

	public int volume;

	public MenuInterface userInterface;
	public tools toolsHelper;

	public int plays, wins;

	public int turn;

	public int towerMax;
	public int tower;
	
	public int wallsMax;
	public int walls;
	
	public int quarryBonus;
	public int quarry;
	
	public int brickBonus;
	public int brick;
	
	public int magicBonus;
	public int magic;
	
	public int gemBonus;
	public int gem;
	
	public int dungeonBonus;
	public int dungeon;
	
	public int recruitsBonus;
	public int recruits;
	
	/// <summary>
	/// Upgrade prices are recomputed every frame, but only while menuState is 7; in any other state
	/// they keep their last values.
	/// </summary>
	public int quarryBonusUpdatePrice;
	public int brickBonusUpdatePrice;
	public int magicBonusUpdatePrice;
	public int gemBonusUpdatePrice;
	public int dungeonBonusUpdatePrice;
	public int recruitsBonusUpdatePrice;
	
	public int instantbuyPrice;
	
	
	public int enemytowerMax;
	public int enemytower;
	
	public int enemywallsMax;
	public int enemywalls;
	
	public int enemyquarryDefault;
	public int enemyquarry;
	
	public int enemybrick;
	
	public int enemymagicDefault;
	public int enemymagic;
	
	public int enemygem;
	
	public int enemydungeonDefault;
	public int enemydungeon;
	
	public int enemyrecruits;
	
	public bool unlock;
	
	public bool skirmish;
	public bool restartGame;

	/// <summary>
	/// The lists are created empty in Awake, and GameInit fills them through tools.CreateDecks.
	/// </summary>
	public List<int> deckPlayer,deckEnemy,handPlayer,handEnemy,discardPlayer,discardEnemy;

	/// <summary>
	/// The highest opponent index saved so far; a skirmish picks its opponent near this value.
	/// </summary>
	public int enemyHighestUnlocked;

	public int enemyID;

	public int selectedCard;

	/// <summary>
	/// Pending card actions, where -1 means none and any other value makes Update act on it;
	/// GameInit resets all of them to -1.
	/// </summary>
	public int playCard, disCard;
	public int playCardAI, disCardAI;
	public int playCardAIID, disCardAIID;
	/// <summary>
	/// The AI's play or discard runs only once waitTime seconds have passed since this time.
	/// </summary>
	public float cardMoveStartAI;
	public float waitTime;

	public int playCardPos;

	/// <summary>
	/// The player's chosen card is played only once waitTime seconds have passed since this tap
	/// time.
	/// </summary>
	public float tapTime;

	public int discardID;

	public string enemyName;

	public int menuState,nextMenu;

	public bool canDoActionEnemy;
	/// <summary>
	/// While this is false, the AI's pending play or discard may run; Update sets it back to true
	/// after the enemy acts.
	/// </summary>
	public bool canDoActions;
	public bool canContinue;
	public bool endTurnStart;

	public bool wonPlayer,wonEnemy;

	public GameObject nebular;
	public GameObject[] Sphere;

	public GameObject GameCamera;
	public Camera GameCameraCam;

	public GUISkin gsk;

	GUIStyle myStyle;

	public Font fn;
	
	public GUIStyle customButton, customLabel, customBox;

	/// <summary>
	/// Screen size is read once in Awake, so a later resize does not reach the fades or the font
	/// sizes.
	/// </summary>
	int sW, sH;
	float sX, sY;

	/// <summary>
	/// Starting above 1 keeps the screen fully black for a few frames. At 1.2 a second, going
	/// from 1.1 to below 0.01 takes about 0.9 s.
	/// </summary>
	public float alpha = 1.1f;
	/// <summary>
	/// -1 moves alpha toward transparent and +1 toward black; each repaint scales it by fadeSpeed.
	/// </summary>
	private float fadeDir = -1f;
	private float fadeSpeed = 1.2f;
	private int drawDepth = -1000;

	public bool fadeIn;
	public bool fadeOut;
	private Texture2D white;
	private Color tr = new Color (0, 0, 0, 0);

	/// <summary>
	/// Start subscribes this to Soomla's purchase event so the cached balances refresh after any
	/// market purchase; the arguments are ignored.
	/// </summary>
	public void onMarketPurchase(PurchasableVirtualItem pvi, string payload, Dictionary<string,string> extra)
	{
		SoomlaUpdate();
	}
	
	public void SignOut()
	{
		PlayGamesPlatform.Instance.SignOut();			
		auth=false;
	}
	
	/// <summary>
	/// Sets auth at once if the user is already signed in; otherwise it activates Play Games with a
	/// default configuration and starts authentication.
	/// </summary>
	public void SignIn()
	{
		if(Social.localUser.authenticated)
			auth=true;
		else
		{
			PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder()
				.Build();
			PlayGamesPlatform.InitializeInstance(config);
			PlayGamesPlatform.Activate();
			// The callback throws away its result, so auth is set only by the TestAuth call that
			// follows, and only if the user is already authenticated when it runs.
			Social.localUser.Authenticate((bool success) => {});
		}

		TestAuth();
	}
	
	/// <summary>
	/// This only ever sets auth to true; SignOut is the one place shown that clears it.
	/// </summary>
	public void TestAuth()
	{
		if(Social.localUser.authenticated)
			auth=true;
	}

	void Awake()
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		// Keeps this object, and the components fetched below, alive across scene loads.
		DontDestroyOnLoad(gameObject);
		Application.targetFrameRate=30;

		// amenu, MenuInterface and tools must sit on this same GameObject, and the back-references
		// give them access to the match state.
		amenuGO=GetComponent<amenu>();

		userInterface=GetComponent<MenuInterface>();
		userInterface.Game=this;

		toolsHelper=GetComponent<tools>();
		toolsHelper.Logic=this;

		white = Resources.Load("white") as Texture2D;

		nebular=GameObject.Find("nebular");

		Sphere = new GameObject[4];

		// Sphere0 to Sphere3 must all exist in the scene, because FixedUpdate rotates all four
		// without checking for null.
		for(int i=0;i<4;i++)
			Sphere[i]=GameObject.Find("Sphere"+i);

		GameCamera=GameObject.Find("GameCamera");
		GameCameraCam=GameCamera.GetComponent<Camera>();
		GameCamera.SetActive(false);

		sW=Screen.width;
		sH=Screen.height;
		sX = sW / 8f;
		sY = sH / 16f;

		deckPlayer=new List<int>();
		deckEnemy=new List<int>();
		handPlayer=new List<int>();
		handEnemy=new List<int>();
		discardPlayer=new List<int>();
		discardEnemy=new List<int>();

		// volume stays 0 until the key has been saved once.
		if(PlayerPrefs.HasKey("volume"))
			volume=PlayerPrefs.GetInt("volume");

		toolsHelper.ApplyVolume();

		waitTime=1.0f;

		instantbuyPrice=6;
	}

	public void SaveInt(string value, int amount)
	{
		EncryptedPlayerPrefs.SetInt (value, amount);
	}

	void Start()
	{
		if (SoomlaStore.Initialized)
		{
		} 
		else 
		{
			SoomlaStore.Initialize(new ColoniesAssets());
		}

		// Both ids must exist in the store assets as virtual currencies, or the cast or GetBalance
		// throws.
		soomlaCredit = (VirtualCurrency)StoreInfo.GetItemByItemId ("credit");
		soomlaGold = (VirtualCurrency)StoreInfo.GetItemByItemId ("gold");

		soomlaCredits = soomlaCredit.GetBalance();
		soomlaGolds = soomlaGold.GetBalance();
		
		StoreEvents.OnMarketPurchase += onMarketPurchase;

		EncryptedPlayerPrefs.keys = new string[5];
		EncryptedPlayerPrefs.keys [0] = "ENCRYPTION_KEY_0";
		EncryptedPlayerPrefs.keys [1] = "ENCRYPTION_KEY_1";
		EncryptedPlayerPrefs.keys [2] = "ENCRYPTION_KEY_2";
		EncryptedPlayerPrefs.keys [3] = "ENCRYPTION_KEY_3";
		EncryptedPlayerPrefs.keys [4] = "ENCRYPTION_KEY_4";

		// Each stat is read only if it has been saved, so on a first launch it keeps its default
		// of 0.
		if(EncryptedPlayerPrefs.HasKey("enemyHighestUnlocked"))
			enemyHighestUnlocked=EncryptedPlayerPrefs.GetInt("enemyHighestUnlocked");

		if(EncryptedPlayerPrefs.HasKey("plays"))
			plays=EncryptedPlayerPrefs.GetInt("plays");
		if(EncryptedPlayerPrefs.HasKey("wins"))
			wins=EncryptedPlayerPrefs.GetInt("wins");

		if(EncryptedPlayerPrefs.HasKey("quarryBonus"))
			quarryBonus=EncryptedPlayerPrefs.GetInt("quarryBonus");
		if(EncryptedPlayerPrefs.HasKey("brickBonus"))
			brickBonus=EncryptedPlayerPrefs.GetInt("brickBonus");
		if(EncryptedPlayerPrefs.HasKey("magicBonus"))
			magicBonus=EncryptedPlayerPrefs.GetInt("magicBonus");
		if(EncryptedPlayerPrefs.HasKey("gemBonus"))
			gemBonus=EncryptedPlayerPrefs.GetInt("gemBonus");
		if(EncryptedPlayerPrefs.HasKey("dungeonBonus"))
			dungeonBonus=EncryptedPlayerPrefs.GetInt("dungeonBonus");
		if(EncryptedPlayerPrefs.HasKey("recruitsBonus"))
			recruitsBonus=EncryptedPlayerPrefs.GetInt("recruitsBonus");

		SignIn();
		FadeInStart();
	}

	void Update()
	{
		// For example, quarryBonus 2 gives 20+3*6=38 and brickBonus 2 gives 10+3*3=19.
		if(menuState==7)
		{
			quarryBonusUpdatePrice=20+((quarryBonus+1)*6);
			magicBonusUpdatePrice=20+((magicBonus+1)*6);
			dungeonBonusUpdatePrice=20+((dungeonBonus+1)*6);

			brickBonusUpdatePrice=10+((brickBonus+1)*3);
			gemBonusUpdatePrice=10+((gemBonus+1)*3);
			recruitsBonusUpdatePrice=10+((recruitsBonus+1)*3);
		}

		// Turn handling runs only in the match view and stops once either side has won.
		if(menuState==1 && wonPlayer==false && wonEnemy==false)
		{
			// The AI discard waits waitTime after cardMoveStartAI and runs only while canDoActions
			// is false; after it, control returns to the player and tools runs Refill(0) and
			// Stock(0).
			if(disCardAI>-1 && cardMoveStartAI+waitTime<Time.time && !canDoActions)
			{
				Debug.Log("enemy discard"+disCardAI+"/"+disCardAIID);

				toolsHelper.DiscardEnemy();
				toolsHelper.EndTurn(false,false);
				disCardAI=-1;

				canDoActions=true;
				toolsHelper.Refill(0);
				toolsHelper.Stock(0);
			}

			// After an AI play, control goes back to the player only if that card did not end the
			// match.
			if(playCardAI>-1 && cardMoveStartAI+waitTime<Time.time && !canDoActions)
			{
				toolsHelper.PlayCardEnemy();
				playCardAI=-1;
				Debug.Log("enemy play");
				if(wonPlayer==false && wonEnemy==false)
				{
					canDoActions=true;
					toolsHelper.Refill(0);
					toolsHelper.Stock(0);
				}
			}

			// If the play ended the match, playCard is left set, and the win check above then
			// stops any further handling.
			if(playCard>-1 && tapTime+waitTime<Time.time)
			{
				Debug.Log("play");
				toolsHelper.PlayCardPlayer();
				if(wonPlayer==false && wonEnemy==false)
					playCard=-1;
			}

			// A player discard runs at once with no delay and calls EndTurn(false,true), while the
			// AI discard calls EndTurn(false,false).
			if(disCard>-1)
			{
				Debug.Log("discard");
				toolsHelper.DiscardPlayer();
				toolsHelper.EndTurn(false,true);
				disCard=-1;
			}
		}
	}

	void FixedUpdate()
	{
		// The rotations run once per physics step, so their speed follows the fixed timestep
		// rather than the frame rate.
		if(menuState==1)
		{
			Sphere[0].transform.Rotate(new Vector3(0,0,.105f));
			Sphere[1].transform.Rotate(new Vector3(0,.103f,.01f));
			Sphere[2].transform.Rotate(new Vector3(0,.05f,-.102f));
			Sphere[3].transform.Rotate(new Vector3(0,0,-.103f));
		}
		else
		{
			nebular.transform.Rotate(new Vector3(0,0,.04f));
		}
	}

	/// <summary>
	/// Counts and reports the play, picks the opponent, sets both sides from that opponent's
	/// Campaigns entry, clears pending card indices, and then has tools build the decks and run
	/// Stock(0).
	/// </summary>
	public void GameInit()
	{
		plays++;
		SaveInt("plays",plays);
		Leaderboard(1,plays);

		unlock=false;
		restartGame=false;

		gameObject.GetComponent<AudioSource>().Play();

		// enemyID -1 is replaced by a real index below, so afterwards only the skirmish flag
		// records that this was a skirmish.
		if(enemyID==-1) // SKIRMISH
		{
			skirmish=true;

			// For example, enemyHighestUnlocked 6 gives r=4 and an enemyID from 2 to 10, because
			// Random.Range leaves out its upper int bound; the result is then clamped to the
			// Campaigns list.
			int r=enemyHighestUnlocked;

			if(r>4)
				r=4;

			enemyID=enemyHighestUnlocked+Random.Range(-1*r,r+1);

			if(enemyID<0)
				enemyID=0;

			if(enemyID>toolsHelper.Campaigns.Count-1)
				enemyID=toolsHelper.Campaigns.Count-1;
		}
		else 
			skirmish=false;

		enemyName=toolsHelper.Campaigns[enemyID].nameColony;

		// The player's quarry, magic and dungeon start one above their bonus level, while brick,
		// gem and recruits start at the bonus itself.
		quarry=quarryBonus+1;
		magic=magicBonus+1;
		dungeon=dungeonBonus+1;
		brick=brickBonus;
		gem=gemBonus;
		recruits=recruitsBonus;
		walls=0;

		wallsMax=toolsHelper.Campaigns[enemyID].maximumshields;

		tower =toolsHelper.Campaigns[enemyID].startingcolony; // PLAYER
		towerMax =toolsHelper.Campaigns[enemyID].maximumcolony;		

		enemytowerMax=toolsHelper.Campaigns[enemyID].maximumcolony;
		enemytower=toolsHelper.Campaigns[enemyID].startingcolony;

		enemywallsMax=toolsHelper.Campaigns[enemyID].maximumshields;
		enemywalls=toolsHelper.Campaigns[enemyID].startingshield;

		enemyquarry=toolsHelper.Campaigns[enemyID].startingProfit;
		enemybrick=toolsHelper.Campaigns[enemyID].startingBrick;
		enemymagic=toolsHelper.Campaigns[enemyID].startingLab;
		enemygem=toolsHelper.Campaigns[enemyID].startingtech;
		enemydungeon=toolsHelper.Campaigns[enemyID].startingArmy;
		enemyrecruits=toolsHelper.Campaigns[enemyID].startingRecruit;

		// With every slot at -1, Update does nothing until a card is chosen.
		discardID=-1;
		playCardPos=-1;

		disCardAI=-1;
		playCardAI=-1;
		disCardAIID=-1;
		playCardAIID=-1;

		playCard=-1;
		disCard=-1;

		toolsHelper.WallsUpdate();

		canDoActions=true;

		wonEnemy=false;
		wonPlayer=false;

		turn=0;	

		toolsHelper.CreateDecks();
		
		toolsHelper.Stock(0);
	}

	/// <summary>
	/// Scores are reported only while signed in; GameInit passes id 1 with the play count, and an
	/// id that matches no case reports nothing.
	/// </summary>
	public void Leaderboard(int id, int value)
	{
		if(Social.localUser.authenticated)
		{
			switch(id)
			{
			case Leaderboards.WINS:
			  Social.ReportScore (value, "LEADERBOARD_ID_0", (bool success) => { });
			  break;
			
			case 1:
			  Social.ReportScore (value, "LEADERBOARD_ID_1", (bool success) => { });
			  break;
			
			case Leaderboards.HALL:
			  Social.ReportScore (value, "LEADERBOARD_ID_2", (bool success) => { });
			  break;
			}
		}
	}

	public void SoomlaGiveGold(int amount)
	{
		StoreInventory.GiveItem ("gold", amount);
		
		SoomlaUpdate();
	}

	public void SoomlaUpdate()
	{
		soomlaCredits = soomlaCredit.GetBalance();
		soomlaGolds = soomlaGold.GetBalance();
	}
	
	public void SoomlaBuyGold0()
	{
		try
		{
			StoreInventory.BuyItem ("gold_pack_0");				
		}
		catch(System.Exception e)
		{}
	}
	
	public void SoomlaBuyGold1()
	{
		try
		{
			StoreInventory.BuyItem ("gold_pack_1");				
		}
		catch(System.Exception e)
		{}
	}
	
	public void SoomlaBuyGold2()
	{
		try
		{
			StoreInventory.BuyItem ("gold_pack_2");				
		}
		catch(System.Exception e)
		{}
	}

	/// <summary>
	/// Starting from alpha 0 at 1.2 a second, alpha passes 1.0 after about 0.83 s, and OnGUI then
	/// switches menus.
	/// </summary>
	public void FadeOutStart()
	{
		fadeOut=true;
		alpha=0.0f;
		fadeDir = 1f;
	}

	public void FadeInStart()
	{
		fadeIn=true;
		alpha=1.1f;
		fadeDir = -1f;
	}

	/// <summary>
	/// The threshold is drawn again on every tap from 6 to 11, so an ad can show on the 7th tap at
	/// the earliest and always shows by the 12th.
	/// </summary>
	public void MenuTap()
	{
		countDownToInterstitual++;
		if(countDownToInterstitual>Random.Range(6,12))
		{
			countDownToInterstitual=0;

			amenuGO.ShowAd();
		}
	}

	/// <summary>
	/// Styles are rebuilt on every OnGUI call, and font sizes scale with screen width: at 1080
	/// pixels, labels get 108 and buttons 54.
	/// </summary>
	void OnGUI ()
	{
		GUI.skin = gsk;

		customButton = new GUIStyle("button");
		customBox = new GUIStyle("box");
		customLabel = new GUIStyle("label");
		customLabel.font = fn;
		customLabel.wordWrap = false;
		customLabel.fontSize = (int)(sW * .1f);
		customButton.font = fn;
		customButton.wordWrap = false;
		customButton.fontSize = (int)(sW * .05f);

		if(fadeIn)
		{
			GUI.color =new Color (0, 0, 0, alpha);
			GUI.DrawTexture (new Rect(0,0,sW,sH), white, ScaleMode.StretchToFill);
			// The fade advances once a frame, in the repaint, by the frame's time.
			if(Event.current.type==EventType.Repaint){alpha += fadeDir * fadeSpeed * Time.deltaTime;}			
			if(alpha < 0.01f)
				fadeIn=false;
		}

		if(fadeOut)
		{
			GUI.color =new Color (0, 0, 0, alpha);
			GUI.DrawTexture (new Rect(0,0,sW,sH), white, ScaleMode.StretchToFill);
			if(Event.current.type==EventType.Repaint){alpha += fadeDir * fadeSpeed * Time.deltaTime;}	
			// The menu switch happens while the overlay is fully black, so the change is hidden.
			if(alpha > 1.0f)
			{
				fadeOut=false;

				if(nextMenu==1) 
				{
					menuState=1; 
					canContinue=true;
					GameCamera.SetActive(true);
				}

				if(nextMenu==0)
				{
					menuState=0; 
					GameCamera.SetActive(false);
				}

				// Menu 5 sets nextMenu back to 0, so a later fade-out with no new choice lands on
				// menu 0.
				if(nextMenu==5)
				{
					menuState=5;
					nextMenu=0;
					GameCamera.SetActive(false);
				}

				// A restart runs GameInit while the screen is black, before the following fade-in
				// reveals the new match.
				if(restartGame)
				{
					GameInit();
				}

				FadeInStart();
			}
		}
	}
}
