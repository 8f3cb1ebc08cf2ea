/*
 * Sets up per-game store links and save keys, restores saved progress from PlayerPrefs, runs
 * Google Play billing for a single unlock purchase, and applies a remote settings text file. Awake
 * picks the language and may schedule reminder notifications. It then fills the per-game fields of
 * GameControl, calls initsettings and starts the getwebVersion coroutine. Start, which Unity runs
 * after Awake, asks for a review once, starts billing, subscribes to its events and, after a short
 * wait, queries owned items so past purchases are restored. Update polls
 * GameControl.buybuttonispressed to start a purchase. All shared state lives in static GameControl
 * fields and PlayerPrefs; the code writes unlocked as 1 for a purchase, 2 for a promotion and 3
 * for free.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class inapp : MonoBehaviour
{
	GameControl gc;
	int i;
	string systemlanguage="";
	bool confirmPurchase;
	bool store=true;
	public string[] storeItems;
	public string[] storePrices;
	public string[] storeTitles;
	string printstring="";
	bool cheatsOn;
	List<GooglePurchase> _products;
	List<GoogleSkuInfo> _skus;
	/// <summary>
	/// URL of the remote settings file. Awake sets it per game, and getwebVersion reads it, so
	/// Awake must set it before the coroutine starts.
	/// </summary>
	string urltextfile="";
	/// <summary>
	/// Seconds getwebVersion waits for the download before treating it as failed.
	/// </summary>
	float timeout=2;
	/// <summary>
	/// Set true by getwebVersion when the request reports an error or runs past the timeout.
	/// </summary>
	bool error;
	string system="editor";
	/// <summary>
	/// Number of lines in the last settings file that getwebVersion parsed.
	/// </summary>
	int textlength;
	/// <summary>
	/// Localized notification text that createlocal builds before scheduling.
	/// </summary>
	string andromessage="";
	/// <summary>
	/// First notification delay passed to scheduleNotification; androtimelater is exactly twice
	/// this, so the second reminder fires at double the delay.
	/// </summary>
	long androtime=169200;
	long androtimelater=338400;
	bool checklocalonce=true;
	
	
	/// <summary>
	/// Empty body, so every diagnostic message sent through printme is dropped; a subclass can
	/// override it to see the billing log.
	/// </summary>
	public virtual void printme(string  putout)
	{
	}
	virtual public IEnumerator Start()
	{
		// The flag is written before the prompt, so the review request appears on the first launch
		// only, even if the user dismisses it.
		if(PlayerPrefs.GetInt("askforreviewatstart")!=1)
		{
			PlayerPrefs.SetInt("askforreviewatstart",1);
			
			// The question and request texts are already localized here, because Awake sets them
			// before Start runs.
			EtceteraAndroid.askForReview(6,30,164,GameControl.reviewquestion,GameControl.revieworder,false);
		}
		
		// Billing is skipped once the unlock was bought (unlocked 1) or on Amazon builds;
		// promotion (2) and free (3) states still start billing.
		if(GameControl.unlocked!=1&&!GameControl.storeisamazon)
		{
			printme("INIT STORE");
			// Stays null except for cars3d, so for the other games queryInventory gets null
			// instead of a product list.
			string[] stringList=null;
			// The license key depends on gamename and, for b01, on country; if no branch matches,
			// init is not called, but the events below are still subscribed.
			if(GameControl.gamename=="b01")
			{
				if(GameControl.country=="hawaii")
				GoogleIAB.init("YOUR_GOOGLE_PLAY_LICENSE_KEY_HAWAII");
				if(GameControl.country=="cars3d")
				GoogleIAB.init("YOUR_GOOGLE_PLAY_LICENSE_KEY_CARS3D");
			}
			if(GameControl.gamename=="c01")
			GoogleIAB.init("YOUR_GOOGLE_PLAY_LICENSE_KEY_C01");
			if(GameControl.gamename=="g01")
			GoogleIAB.init("YOUR_GOOGLE_PLAY_LICENSE_KEY_G01");
			if(GameControl.gamename=="f01")
			GoogleIAB.init("YOUR_GOOGLE_PLAY_LICENSE_KEY_F01");
			if(GameControl.gamename=="e01")
			GoogleIAB.init("YOUR_GOOGLE_PLAY_LICENSE_KEY_SHARED");
			if(GameControl.gamename=="d01")
			GoogleIAB.init("YOUR_GOOGLE_PLAY_LICENSE_KEY_SHARED");

			// The lambdas drop the event arguments (message, purchase data, signature), so the
			// handlers below cannot see them.
			GoogleIABManager.billingSupportedEvent+=billingSupportedAndroid;
			GoogleIABManager.billingNotSupportedEvent+=(message)=>billingNotSupportedAndroid();
			GoogleIABManager.queryInventorySucceededEvent+=querySucceededAndroid;
			GoogleIABManager.queryInventoryFailedEvent+=(message)=>queryInventoryFailedEventAndroid();
			GoogleIABManager.purchaseCompleteAwaitingVerificationEvent+=(purchaseData,signature)=>purchaseCompleteAwaitingVerificationEventAndroid();
			GoogleIABManager.purchaseSucceededEvent+=(purchase)=>purchaseSucceededEventAndroid();
			GoogleIABManager.purchaseFailedEvent+=purchaseFailedEventAndroid;
			
			
			// Gives billingSupportedEvent time to set storeisready; if the answer comes after 0.75
			// s, no inventory query is made this run.
			yield return new WaitForSeconds(0.75f);

			if(GameControl.storeisready)
			{
				if(GameControl.gamename=="b01")
				{
					if(GameControl.country=="cars3d")stringList=new string[]{"com.lanrodex.cars3d.unlock"};
				}
				// A successful query arrives in querySucceededAndroid, which restores any unlock
				// the account already owns.
				GoogleIAB.queryInventory(stringList);
			}
		}
	}
	virtual public void Update()
	{
		bool yes=true;
		// The flag is cleared before purchaseproduct runs, so one press gives exactly one purchase
		// request, even if the purchase then fails.
		if(GameControl.buybuttonispressed==yes)
		{
			GameControl.buybuttonispressed=false;
			purchaseproduct();
		}
		// Escape is the Android back key, so back quits the app from any screen.
		if(Input.GetKeyDown(KeyCode.Escape))
		Application.Quit();
		
		// GameControl.sendprintme works as a one-slot mailbox: each message is added to
		// printstring on its own line and the slot is emptied, so a message is not repeated next
		// frame.
		if(GameControl.sendprintme!="")
		{
			printstring+=GameControl.sendprintme+"\n";
			GameControl.sendprintme="";
		}
	}
	virtual public void billingSupportedAndroid()
	{
		printme("googleplaystoresupported=true :)");
		// Start and purchaseproduct read this flag; while it is false, inventory queries and
		// purchases are skipped.
		GameControl.storeisready=true;
	}
	virtual public void billingNotSupportedAndroid()
	{
		printme("googleplaystoresupported=false :(");
		GameControl.storeisready=false;
	}
	/// <summary>
	/// Owned items are checked one by one; each whose purchaseState text is "Purchased" goes to
	/// ispurchased, which unlocks only if the id is the current game's product. Example: one owned
	/// item whose id matches the current game's product and whose state is Purchased leads to
	/// UnlockPuzzlesAndroid.
	/// </summary>
	virtual public void querySucceededAndroid(List<GooglePurchase> myList,List<GoogleSkuInfo> mySkus)
	{
		printme("query was a success");
		_products=myList;
		int count=_products.Count;
		// With no owned items the method returns here, so SKU prices are not logged either.
		if(count==0)
		return;
		printme("GooglePurchases Loaded: "+_products.Count);
		// Only the first entry is logged; the loop below logs each one.
		printme("Purchases: "+_products[0]);
		string[] allItems=new string[count];
		string[] boughtItems=new string[count];
		
		for(i=0;i<count;i++)
		{
			allItems[i]=_products[i].productId.ToString();
			boughtItems[i]=_products[i].purchaseState.ToString();
			printme("inappproducts["+i+"]: "+allItems[i]+" , purchased: "+boughtItems[i]);
			
			if(boughtItems[i]=="Purchased")
			ispurchased(allItems[i]);
		}
		
		// The SKU list is only logged; prices are not stored or shown.
		_skus=mySkus;
		int count2=_skus.Count;
		if(count2==0)
		return;
		printme("GoogleSKUS Loaded: "+_skus.Count);
		printme("SKUS: "+_skus[0]);
		string[] allItems2=new string[count2];
		string[] boughtItems2=new string[count2];
		for(i=0;i<count2;i++)
		{
			allItems2[i]=_skus[i].productId.ToString();
			boughtItems2[i]=_skus[i].price.ToString();
			printme("ValidProducts["+i+"]: "+allItems2[i]+" , price without tax: "+boughtItems2[i]);
		}
	}
	/// <summary>
	/// Does nothing unless billing reported support, so a press before storeisready is true is
	/// ignored.
	/// </summary>
	virtual public void purchaseproduct()
	{
		bool yes=true;
		if(GameControl.storeisready==yes)
		{
			GameControl.menu="storecontact";
			// Deadline in milliseconds: with Time.time at 12.5 s it is 12500 + 5000 = 17500.
			GameControl.androidtimeout=Time.time*1000+5000;
			
			// Product ids here must match those in ispurchased, or a bought item would not be
			// recognized when restored.
			if(GameControl.gamename=="b01")
			{
				if(GameControl.country=="hawaii")GoogleIAB.purchaseProduct("com.elvitro.hawaii");
				if(GameControl.country=="cars3d")GoogleIAB.purchaseProduct("com.lanrodex.cars3d.unlock");
			}
			
			if(GameControl.gamename=="c01")
			GoogleIAB.purchaseProduct("com.lanrodex.puzzlesdragons");
			
			if(GameControl.gamename=="g01")
			GoogleIAB.purchaseProduct("com.lanrodex.oceanpuzzle.unlock");
			if(GameControl.gamename=="f01")
			GoogleIAB.purchaseProduct("com.lanrodex.dinopuzzle.unlock");
			if(GameControl.gamename=="e01")
			GoogleIAB.purchaseProduct("com.lanrodex.dinopuzzle3d.unlock");
			if(GameControl.gamename=="d01")
			GoogleIAB.purchaseProduct("com.lanrodex.farmpuzzle2d.unlock");
		}
	}
	/// <summary>
	/// Compares the owned id with the current game's product; ids of other games fall through all
	/// branches and do nothing.
	/// </summary>
	virtual public void ispurchased(string  itemID)
	{
		if(GameControl.gamename=="b01")
		{
			if(GameControl.country=="hawaii"&&itemID=="com.elvitro.hawaii")
			{
				printme(itemID+" already was bought!");
				UnlockPuzzlesAndroid();
			}
			if(GameControl.country=="cars3d"&&itemID=="com.lanrodex.cars3d.unlock")
			{
				printme(itemID+" already was bought!");
				UnlockPuzzlesAndroid();
			}
		}
		
		if(GameControl.gamename=="c01"&&itemID=="com.lanrodex.puzzlesdragons")
		{
			printme(itemID+" already was bought!");
			UnlockPuzzlesAndroid();
		}
		
		if(GameControl.gamename=="g01"&&itemID=="com.lanrodex.oceanpuzzle.unlock")
		{
			printme(itemID+" already was bought!");
			UnlockPuzzlesAndroid();
		}
		if(GameControl.gamename=="f01"&&itemID=="com.lanrodex.dinopuzzle.unlock")
		{
			printme(itemID+" already was bought!");
			UnlockPuzzlesAndroid();
		}
		if(GameControl.gamename=="e01"&&itemID=="com.lanrodex.dinopuzzle3d.unlock")
		{
			printme(itemID+" already was bought!");
			UnlockPuzzlesAndroid();
		}
		if(GameControl.gamename=="d01"&&itemID=="com.lanrodex.farmpuzzle2d.unlock")
		{
			printme(itemID+" already was bought!");
			UnlockPuzzlesAndroid();
		}
	}
	virtual public void queryInventoryFailedEventAndroid()
	{
		printme("query has failed");
	}
	/// <summary>
	/// Only logs; the unlock happens in purchaseSucceededEventAndroid.
	/// </summary>
	virtual public void purchaseCompleteAwaitingVerificationEventAndroid()
	{
		printme("purchase Complete Awaiting Verification");
	}
	virtual public void purchaseSucceededEventAndroid()
	{
		printme("purchase Succeeded, Unlock Puzzles");
		UnlockPuzzlesAndroid();
	}
	/// <summary>
	/// The error text is not used; only the menu state changes, to storeFailed.
	/// </summary>
	virtual public void purchaseFailedEventAndroid(string  error)
	{
		GameControl.menu="storeFailed";
		printme("purchase Failed");
	}
	/// <summary>
	/// The billing service is unbound on every call, even when already unlocked. The guard makes
	/// repeated calls, such as a restore followed by a purchase success, set the state and
	/// fireworks only once.
	/// </summary>
	virtual public void UnlockPuzzlesAndroid()
	{
		GoogleIAB.unbindService();
		if(GameControl.unlocked!=1)
		{
			printme("PUZZLES ARE UNLOCKED!");
			GameControl.unlocked=1;
			// Persisted so initsettings reads unlocked as 1 on the next launch.
			PlayerPrefs.SetInt("isunlocked",1);
			GameControl.fireworks=1;
			GameControl.sellprocess=false;
			GameControl.vungle=false;
		}
	}
	virtual public IEnumerator getwebVersion()
	{
		
		// Offline, the coroutine ends at once, before the Vungle check at the end runs.
		if(Application.internetReachability==NetworkReachability.NotReachable)
		{
			print("Version could not be retrieved.");
			yield break;
		}
		else
		{
			WWW www;
			print("getting data");
			error=false;
			// Deadline is now plus timeout (2 s); the loop below yields one frame at a time until
			// the download is done or the deadline passes.
			float timeoutTime=(Time.time+this.timeout);
			www=new WWW(urltextfile);
			print("getting data from: "+urltextfile);
			while(((!www.isDone)&&(Time.time<timeoutTime)))
			yield return null;
			
			// Counted as failure if the request reports an error or the deadline was reached, even
			// if the download finished in that same frame.
			if((((www.error==null)==false)||(!(Time.time<timeoutTime))))
			{
				error=true;
				print("## Version could not be retrieved");
			}
			else
			{
				// Responses of 5 characters or fewer are ignored. Lines are split on newline only.
				if(((www.text.Length)>5))
				{
					string[] resultlist=www.text.Split("\n"[0]);
					textlength=resultlist.Length;
					if(GameControl.storeisamazon==false)
					{
						system=resultlist[5];
						GameControl.webversion=(int.Parse(resultlist[6]));
						GameControl.newbannerlink=resultlist[7];
						GameControl.status=resultlist[8];
						GameControl.bannerlinktwo=resultlist[9];
					}
					else
					{
						system=resultlist[10];
						GameControl.webversion=(int.Parse(resultlist[11]));
						GameControl.newbannerlink=resultlist[12];
						GameControl.status=resultlist[13];
						GameControl.bannerlinktwo=resultlist[14];
						print("AMAZON");
					}
					print("system: "+system+";  version: "+GameControl.version+";  status: "+GameControl.status+";  link: "+GameControl.newbannerlink);
					print("received banner link: "+GameControl.newbannerlink+", gc.standardbannerlink: "+GameControl.standardbannerlink);
					
					// A banner counts as new only if it differs from the saved link and from the
					// standard link and is longer than 10 characters; an empty or short line never
					// counts.
					if(((GameControl.newbannerlink!=GameControl.bannerlink)&&(GameControl.newbannerlink!=GameControl.standardbannerlink))&&((GameControl.newbannerlink.Length)>10))
					{
						print("NEW BANNER! BANNERCOUNT++");
						GameControl.newgame=1;
						GameControl.bannercount++;
					}
					
					// The 24-hour banner raises bannercount at most once per install, guarded by
					// the reload pref.
					if(GameControl.bannerlinktwo=="freefor24")
					{
						print("NEW BANNER FOR 24h!");
						if(PlayerPrefs.GetInt("reload")!=1)
						{
							PlayerPrefs.SetInt("reload",1);
							GameControl.newgame=1;
							GameControl.bannercount++;
						}
					}
					print("NEUESTE VERSION IST V"+GameControl.webversion);
					
					// Persisted, so Vungle stays on in later runs even if the status changes.
					if(GameControl.status=="vungle")
					{
						GameControl.vungle=true;
						PlayerPrefs.SetInt("vungle",1);
						print("VUNGLE ACTIVATED!");
					}
					// Only raises the version; a lower remote number never lowers the saved one.
					if(GameControl.version<GameControl.webversion)
					{
						GameControl.version=GameControl.webversion;
						PlayerPrefs.SetInt("version",GameControl.version);
						print("UPDATE AVAILABLE!");
						GameControl.updateavailable=true;
					}
					// Only flags the sale for players who have not unlocked the game.
					if((GameControl.status=="50%")&&(GameControl.unlocked<1)){
						GameControl.fiftypercent=true;//just inform player about flashsale
					}
					// Of these statuses, only promotion and free change state here, and only while
					// firsttime is not 1 (firsttime is loaded in initsettings).
					if(((((GameControl.status=="promotion")||(GameControl.status=="free"))||(GameControl.status=="promotionads"))||(GameControl.status=="freewithads"))||(GameControl.status=="ratmode")||(GameControl.status=="includeads")||(GameControl.status=="promotionvungle")){
						if(GameControl.status=="promotionads")
						{
							print("promotionads");
						}
						
						if((GameControl.firsttime!=1))
						{
							print("firsttime!");
							if(GameControl.status=="promotion")
							{
								print("promotion!");
								// A bought unlock (1) is never replaced by the promotion state 2;
								// ads are turned off and saved.
								if(GameControl.unlocked!=1)
								{
									GameControl.promotion=true;
									GameControl.showiads=false;
									PlayerPrefs.SetInt("showiads",0);
									GameControl.unlocked=2;
									PlayerPrefs.SetInt("isunlocked",2);
									print("GAME IS UNLOCKED FOR PROMOTION");
								}
							}
							// Free unlock (3) is given only when unlocked is not 1, 2 or 5, so it
							// never replaces a purchase or a promotion.
							if(((((GameControl.status =="free")&&(GameControl.unlocked!=1))&&(GameControl.unlocked!=2))&&(GameControl.unlocked!=5)))
							{
								GameControl.unlocked=3;
								GameControl.showiads=false;
								PlayerPrefs.SetInt("showiads",0);
								PlayerPrefs.SetInt("isunlocked",3);
								print("GAME IS UNLOCKED FOR FREE!");
							}
						}
					}
					
				}
			}
			www.Dispose();
			//Vungle
			int activevungle=PlayerPrefs.GetInt("vungle");
			if(activevungle==1)
			{
				GameControl.vungle=true;
				if(GameControl.unlocked!=1&&GameControl.unlocked!=2)
				{
					print("INIT VUNGLE");
					initvungle();
				}
			}
			yield break;
		}
	}
	/// <summary>
	/// vungleactiv makes only the first call do anything. Only cars3d calls VungleAndroid.init; the
	/// other listed games just mark it active, and c01 and f01 have no branch, so the flag stays
	/// false for them.
	/// </summary>
	virtual public void initvungle()
	{
		if(GameControl.vungleactiv==false)
		{
			if(GameControl.gamename=="b01")
			{
				if(GameControl.country=="hawaii")
				{
					GameControl.vungleactiv=true;
					print("vungle is activ!");
				}
				if(GameControl.country=="cars3d")
				{
					VungleAndroid.init("YOUR_VUNGLE_APP_ID");
					GameControl.vungleactiv=true;
					print("vungle is activ!");
				}
			}
			if(GameControl.gamename=="d01")
			{
				GameControl.vungleactiv=true;
				print("vungle is activ!");
			}
			if(GameControl.gamename=="e01")
			{
				GameControl.vungleactiv=true;
				print("vungle is activ!");
			}
			if(GameControl.gamename=="g01")
			{
				GameControl.vungleactiv=true;
				print("vungle is activ!");
			}
		}
	}
	virtual public void initsettings()
	{
		bool yes=true;
		// A sleepTimeout of -1 keeps the screen from dimming, and turning off all four autorotate
		// options keeps the starting orientation.
		Application.targetFrameRate=60;
		Screen.sleepTimeout=-1;
		Screen.autorotateToLandscapeLeft=false;
		Screen.autorotateToPortrait=false;
		Screen.autorotateToPortraitUpsideDown=false;
		Screen.autorotateToLandscapeRight=false;
		
		// Subscribed once per run, since Awake calls initsettings once on this object, which
		// persists across scenes.
		EtceteraAndroidManager.alertButtonClickedEvent+= alertButtonFeedback;

		
		GameControl.ratmode=PlayerPrefs.GetString("ratmode");
		GameControl.version=PlayerPrefs.GetInt("version");
		// A missing or old version (below 2) is raised to 2 and the saved start count reset; the
		// reload of numberofstarts below then reads that 0.
		if(GameControl.version<2){
			GameControl.version=2;
			PlayerPrefs.SetInt("numberofstarts",0);
			GameControl.numberofstarts=0;
		}
		print ("VERSION: "+GameControl.version);
		if(GameControl.gamename=="b01" && GameControl.unlocked!=1) GameControl.vungle=true;
		GameControl.removeadsactiv=PlayerPrefs.GetInt("removeadsactiv");
		GameControl.newgamecount=PlayerPrefs.GetInt("newgamecount");
		GameControl.unlocked=PlayerPrefs.GetInt("isunlocked");
		GameControl.firsttime=PlayerPrefs.GetInt("firsttime");
		GameControl.numberofstarts=PlayerPrefs.GetInt("numberofstarts");
		GameControl.bannercount=PlayerPrefs.GetInt("bannercount");
		GameControl.promotion=false;
		GameControl.numberofplays=PlayerPrefs.GetInt("numberofplays");
		GameControl.nextlocal=PlayerPrefs.GetInt("nextlocal");
		// Whatever value was saved, nextlocal ends as 120 and is saved; createlocal uses it only
		// in its log line.
		if(GameControl.nextlocal<84600)
		{
			GameControl.nextlocal=169200;
			PlayerPrefs.SetInt("nextlocal",GameControl.nextlocal);
		}
		
		GameControl.nextlocal=120;
		PlayerPrefs.SetInt("nextlocal",GameControl.nextlocal);
		
		GameControl.bookisactive=PlayerPrefs.GetInt("bookisactive");
		
		// stickersfilename was set by Awake just before, so each game reads its own key. A missing
		// key reads as empty, which is shorter than 2 and resets the album to all zeros.
		GameControl.stickers=PlayerPrefs.GetString(GameControl.stickersfilename);
		if(((GameControl.stickers.Length)<2))
		{
			print("resetstickers");
			GameControl.stickers="00000000000000000000000000000000000000000000000000";
			PlayerPrefs.SetString(GameControl.stickersfilename,GameControl.stickers);
			GameControl.numberofstarts=0;//resetstickergame during update
		}
		// Rankings follow the same rule: under 2 characters resets them to zeros under the
		// per-game key.
		GameControl.rankings=PlayerPrefs.GetString(GameControl.rankingsfilename);
		if(((GameControl.rankings.Length)<2))
		{
			
			print("resetrankings");
			GameControl.rankings="00000000000000000000000000000000000000000000000000";
			PlayerPrefs.SetString(GameControl.rankingsfilename,GameControl.rankings);
		}
		GameControl.bannerlink=PlayerPrefs.GetString("currentbannerlink");
		// With no saved banner, the standard link set in Awake becomes both the current and the
		// new link, so getwebVersion does not count it as new.
		if(((GameControl.bannerlink.Length)<2))
		{
			GameControl.bannerlink=GameControl.standardbannerlink;
			GameControl.newbannerlink=GameControl.standardbannerlink;
			
			PlayerPrefs.SetString("currentbannerlink",GameControl.bannerlink);
		}
		GameControl.bannerlinktwo=PlayerPrefs.GetString("bannerlinktwo");
		
		// Skipped for bought (1) or promotion (2) states; initvungle itself ignores repeat calls.
		if((GameControl.vungle==yes&&GameControl.unlocked!=1)&&(GameControl.unlocked!=2))
		{
			print("INIT VUNGLE");
			initvungle();
		}

		print ("gc.stickersfilename: "+GameControl.stickersfilename+","+GameControl.stickers);
	}
	virtual public void createlocal()
	{
		// Players who bought the unlock get no reminders.
		if(GameControl.unlocked!=1)
		{
			print("createnewlocalnotification!"+System.DateTime.Now.AddSeconds(GameControl.nextlocal));
			// Language codes come from Awake: 0 English, 1 German, 2 Spanish, 3 French; any other
			// value keeps the previous text.
			if(GameControl.language==0)andromessage="Solve all puzzles to complete your sticker book";
			if(GameControl.language==1)andromessage="Loese alle Puzzles um dein Stickeralbum fertigzustellen";
			if(GameControl.language==2)andromessage="Completa todos puzles para llenar tu albúm de pegatinas!";
			if(GameControl.language==3)andromessage="Résous tous les puzzles pour collecter tous les étoiles";
			
			// Two reminders are scheduled with the same text, the second at twice the first delay.
			EtceteraAndroid.scheduleNotification(androtime, andromessage, "", andromessage, "play", -1);
			EtceteraAndroid.scheduleNotification(androtimelater, andromessage, "", andromessage, "play", -1);
			
		}
	}
	virtual public void checklocalnoification()
	{
	}
	virtual public void Awake()
	{
		if(GameControl.storeisfuhu)
		{
			print("IN APP SCRIPT IS ACTIVE, DEACTIVATION #####################################!");
			Destroy(this);
		}
		// Keeps this object across scene loads, so billing callbacks and the settings coroutine
		// outlive the first scene.
		DontDestroyOnLoad(this);
		Screen.sleepTimeout=-1;
		GameControl.language=0;
		// Any system language other than the three checked keeps language 0.
		systemlanguage=Application.systemLanguage.ToString();
		if(systemlanguage=="German")GameControl.language=1;
		if(systemlanguage=="Spanish")GameControl.language=2;
		if(systemlanguage=="French")GameControl.language=3;
		
		// localnotification is set to 2 before scheduling, so reminders are scheduled once per
		// install unless blockedlocalnotification is 1. This must follow the language choice
		// above, because createlocal reads it.
		if((PlayerPrefs.GetInt("blocklocalnotification")!=1)&&(PlayerPrefs.GetInt("localnotification")!=2))
		{
			PlayerPrefs.SetInt("localnotification",2);
			createlocal();
		}
		
		// These strings feed the review prompt in Start.
		if(GameControl.language==0){GameControl.reviewquestion="Do you like this game?";GameControl.revieworder="Please review the game if you do!";}
		if(GameControl.language==1){GameControl.reviewquestion="Magst du dieses Spiel?";GameControl.revieworder="Dann schreib bitte eine Bewertung!";}
		if(GameControl.language==2){GameControl.reviewquestion="Te gusta el juego?";GameControl.revieworder="Deja tu valoración!";}
		if(GameControl.language==3){GameControl.reviewquestion="Tu aimes ce jeu?";GameControl.revieworder="Ecris une petite évaluation, s’il-te plaît!";}
		
		// Each game sets its links, image names, save keys and settings URL. The save keys must be
		// set before initsettings reads them, and urltextfile before getwebVersion starts.
		if(GameControl.gamename=="b01")
		{
			if(GameControl.country=="cars3d")
			{
				GameControl.game=-1;//0=Puzzle, 1=g_puzzle,2=f_puzzle, 3=e_puzzle, 4=d_puzzle, -2=c_puzzle
				
				GameControl.appleId="";
				GameControl.ituneslink="";
				GameControl.amazonstorelink="";
				GameControl.amazonlink="";
				GameControl.googleplaystorelink="https://play.google.com/store/apps/details?id=com.lanrodex.smashhitcars3d";
				GameControl.googleplayupdatelink="market://details?id=com.lanrodex.smashhitcars3d";
				
				GameControl.jpglocal="/Raw/car_puzzle3d.jpg";
				GameControl.jpgname="car_puzzle3d.jpg";
				GameControl.stickersfilename="stickers_cars3dpuzzle";
				GameControl.rankingsfilename="rankings_cars3dpuzzle";
				
				urltextfile="http://www.lanrodex.com/puzzles/unity4/cars3d/carspuzzlesettings.txt";
				// Amazon builds use Amazon store links for the standard banner and banner bundle;
				// Google builds use market links.
				if(GameControl.storeisamazon==false)
				{
					GameControl.standardbannerlink="market://details?id=com.lanrodex.pepthedragon";
					GameControl.bannerassetbundle_url="http://www.lanrodex.com/puzzles/unity4/cars3d/moregames_banner_android.assetbundle";
				}
				else
				{
					GameControl.standardbannerlink="amzn://apps/android?p=";
					GameControl.bannerassetbundle_url="http://www.lanrodex.com/puzzles/farm2d/moregames_banner_amazon.assetbundle";
				}

				if(GameControl.storeisamazon==false)
				{
					GameControl.more_bannerlink1="market://details?id=com.lanrodex.PeppyFootballRio";
					GameControl.more_bannerlink2="market://details?id=com.lanrodex.pepthedragon";
					GameControl.more_bannerlink3="market://details?id=com.lanrodex.dinosaurs_walking_with_fun_3d";
					GameControl.more_bannerlink4="market://details?id=com.lanrodex.dinosaurs_walking_with_fun_hd";
					GameControl.more_bannerlink5="market://details?id=com.lanrodex.ocean_puzzle_HD_for_toddlers";
					GameControl.more_bannerlink6="market://details?id=com.lanrodex.puzzles_dragons_and_unicorns";
					GameControl.more_bannerlink7="market://details?id=com.lanrodex.animal_puzzle_for_kids_farm_hd";

				}

			}

			if(GameControl.country=="hawaii")
			{
				GameControl.game=-1;//0=Puzzle, 1=g_puzzle,2=f_puzzle, 3=e_puzzle, 4=d_puzzle, -2=c_puzzle
				
				GameControl.appleId="";
				GameControl.ituneslink="";
				GameControl.amazonstorelink="";
				GameControl.amazonlink="";
				GameControl.googleplaystorelink="https://play.google.com/store/apps/details?id=com.symetro.photo_puzzle_games_hawaii_hd";
				GameControl.googleplayupdatelink="market://details?id=com.symetro.photo_puzzle_games_hawaii_hd";
				
				GameControl.jpglocal="/Raw/peppuzzle.jpg";
				GameControl.jpgname="peppuzzle.jpg";
				GameControl.stickersfilename="stickers_hawaiipuzzle";
				GameControl.rankingsfilename="rankings_hawaiipuzzle";
				
				urltextfile="http://www.lanrodex.com/puzzles/unity4/hawaiipuzzle/hawaiipuzzlesettings.txt";
				if(GameControl.storeisamazon==false)
				{
					GameControl.standardbannerlink="market://details?id=";
					GameControl.bannerassetbundle_url="http://www.lanrodex.com/puzzles/unity4/hawaiipuzzle/moregames_banner_android.assetbundle";
				}
				else
				{
					GameControl.standardbannerlink="amzn://apps/android?p=";
					GameControl.bannerassetbundle_url="http://www.lanrodex.com/puzzles/farm2d/moregames_banner_amazon.assetbundle";
				}

				if(GameControl.storeisamazon==false)
				{
					GameControl.more_bannerlink1="market://details?id=com.lanrodex.pepthedragon";
					GameControl.more_bannerlink2="market://details?id=com.lanrodex.dinosaurs_walking_with_fun_3d";
					GameControl.more_bannerlink3="market://details?id=com.lanrodex.ocean_puzzle_HD_for_toddlers";
					GameControl.more_bannerlink4="market://details?id=com.lanrodex.dinosaurs_walking_with_fun_hd";
					GameControl.more_bannerlink5="market://details?id=com.lanrodex.animal_puzzle_for_kids_farm_hd";
				}
			}
		}
		
		if(GameControl.gamename=="c01"){
			GameControl.game=-2;//0=Puzzle, 1=g_puzzle,2=f_puzzle, 3=e_puzzle, 4=d_puzzle, -2=c_puzzle
			
			GameControl.appleId="APPLE_APP_ID_C01";
			GameControl.ituneslink="https://itunes.apple.com/app/puzzles-dragons-unicorns-for/idAPPLE_APP_ID_C01?mt=8";
			GameControl.amazonstorelink="";
			GameControl.amazonlink="";
			GameControl.googleplaystorelink="https://play.google.com/store/apps/details?id=com.lanrodex.puzzles_dragons_and_unicorns";
			GameControl.googleplayupdatelink="market://details?id=com.lanrodex.puzzles_dragons_and_unicorns";
			
			GameControl.jpglocal="/Raw/peppuzzle.jpg";
			GameControl.jpgname="peppuzzle.jpg";
			GameControl.stickersfilename="stickers_peppuzzle";
			GameControl.rankingsfilename="rankings_peppuzzle";
			
			urltextfile="http://www.lanrodex.com/puzzles/unity4/peppuzzle/peppuzzlesettings.txt";
			if(GameControl.storeisamazon==false)
			{
				GameControl.standardbannerlink="market://details?id=com.lanrodex.pepthedragon";
				GameControl.bannerassetbundle_url="http://www.lanrodex.com/puzzles/unity4/peppuzzle/moregames_banner_android.assetbundle";
			}
			else
			{
				GameControl.standardbannerlink="amzn://apps/android?p=";
				GameControl.bannerassetbundle_url="http://www.lanrodex.com/puzzles/farm2d/moregames_banner_amazon.assetbundle";
			}
			
			
			if(GameControl.storeisamazon==false)
			{
				GameControl.more_bannerlink1="market://details?id=com.lanrodex.pepthedragon";
				GameControl.more_bannerlink2="market://details?id=com.lanrodex.PeppyFootballRio";
				GameControl.more_bannerlink3="market://details?id=com.lanrodex.dinosaurs_walking_with_fun_3d";
				GameControl.more_bannerlink4="market://details?id=com.lanrodex.dinosaurs_walking_with_fun_hd";
				GameControl.more_bannerlink5="market://details?id=com.lanrodex.ocean_puzzle_HD_for_toddlers";
				GameControl.more_bannerlink6="market://details?id=com.lanrodex.animal_puzzle_for_kids_farm_hd";
			}
		}
		if(GameControl.gamename=="d01")
		{
			GameControl.game=4;//0=Puzzle, 1=g_puzzle,2=f_puzzle, 3=e_puzzle, 4=d_puzzle, -2=c_puzzle
			
			GameControl.appleId="APPLE_APP_ID_D01";
			GameControl.ituneslink="https://itunes.apple.com/app/animal-puzzle-for-toddlers/idAPPLE_APP_ID_D01";
			GameControl.amazonstorelink="";
			GameControl.amazonlink="";
			GameControl.googleplaystorelink="https://play.google.com/store/apps/details?id=com.lanrodex.animal_puzzle_for_kids_farm_hd";
			GameControl.googleplayupdatelink="market://details?id=com.lanrodex.animal_puzzle_for_kids_farm_hd";
			
			GameControl.jpglocal="/Raw/farm_puzzle2d.jpg";
			GameControl.jpgname="farm_puzzle2d.jpg";
			GameControl.stickersfilename="stickers_farm2d";
			GameControl.rankingsfilename="rankings_farm2d";
			
			urltextfile="http://www.lanrodex.com/puzzles/settings/farm2dsettings.txt";
			if(GameControl.storeisamazon==false)
			{
				GameControl.standardbannerlink="market://details?id=";
				GameControl.bannerassetbundle_url="http://www.lanrodex.com/puzzles/farm2d/moregames_banner_android.assetbundle";
			}
			else
			{
				GameControl.standardbannerlink="amzn://apps/android?p=";
				GameControl.bannerassetbundle_url="http://www.lanrodex.com/puzzles/farm2d/moregames_banner_amazon.assetbundle";
			}
			
			
			if(GameControl.storeisamazon==false)
			{
				GameControl.more_bannerlink1="market://details?id=com.lanrodex.ocean_puzzle_HD_for_toddlers";
				GameControl.more_bannerlink2="market://details?id=com.lanrodex.dinosaurs_walking_with_fun_hd";
				GameControl.more_bannerlink3="market://details?id=com.lanrodex.pepthedragon";
			}
		}
		
		if(GameControl.gamename=="e01")
		{
			GameControl.game=3;//0=Puzzle, 1=g_puzzle,2=f_puzzle, 3=e_puzzle 4=d_puzzle, -2=c_puzzle
			
			GameControl.appleId="APPLE_APP_ID_E01";
			GameControl.ituneslink="https://itunes.apple.com/app/dinosaurs-walking-fun-3d-puzzle/idAPPLE_APP_ID_E01";
			GameControl.amazonstorelink="amzn://apps/android?p=com.lanrodex.dinosaurs_walking_with_fun_3d";
			GameControl.amazonlink="http://www.amazon.com/gp/mas/dl/android?p=com.lanrodex.dinosaurs_walking_with_fun_3d";
			GameControl.googleplaystorelink="https://play.google.com/store/apps/details?id=com.lanrodex.dinosaurs_walking_with_fun_3d";
			GameControl.googleplayupdatelink="market://details?id=com.lanrodex.dinosaurs_walking_with_fun_3d";
			
			GameControl.jpglocal="/Raw/dino_puzzle3d.jpg";
			GameControl.jpgname="dino_puzzle3d.jpg";
			GameControl.stickersfilename="stickers_dino3d";
			GameControl.rankingsfilename="rankings_dino3d";
			
			urltextfile="http://www.lanrodex.com/puzzles/settings/dino3d/dinopuzzle3dsettings.txt";
			
			
			if(GameControl.storeisamazon==false)
			{
				GameControl.standardbannerlink="market://details?id=com.lanrodex.animal_puzzle_for_kids_farm_hd";
				GameControl.bannerassetbundle_url="http://www.lanrodex.com/puzzles/settings/dino3d/moregames_banner_android.assetbundle";
			}
			else
			{
				GameControl.standardbannerlink="amzn://apps/android?p=com.lanrodex.dinosaurs_walking_with_fun_hd";
				GameControl.bannerassetbundle_url="http://www.lanrodex.com/puzzles/dinopuzzle3d/moregames_banner_amazon.assetbundle";
			}
			
			
			if(GameControl.storeisamazon==false)
			{
				GameControl.more_bannerlink1="market://details?id=com.lanrodex.pepthedragon";
				GameControl.more_bannerlink2="market://details?id=com.lanrodex.dinosaurs_walking_with_fun_hd";
				GameControl.more_bannerlink3="market://details?id=com.lanrodex.ocean_puzzle_HD_for_toddlers";
				GameControl.more_bannerlink4="market://details?id=com.lanrodex.animal_puzzle_for_kids_farm_hd";
			}
		}
		if(GameControl.gamename=="f01")
		{
			GameControl.game=2;//0=Puzzle, 1=g_puzzle,2=f_puzzle, 3=e_puzzle, 4=d_puzzle, -2=c_puzzle
			
			GameControl.appleId="APPLE_APP_ID_F01";
			GameControl.ituneslink="https://itunes.apple.com/app/dinosaurs-walking-fun-hd-puzzles/idAPPLE_APP_ID_F01";
			GameControl.amazonstorelink="amzn://apps/android?p=com.lanrodex.dinosaurs_walking_with_fun_hd";
			GameControl.amazonlink="http://www.amazon.com/gp/mas/dl/android?p=com.lanrodex.dinosaurs_walking_with_fun_hd";
			GameControl.googleplaystorelink="https://play.google.com/store/apps/details?id=com.lanrodex.dinosaurs_walking_with_fun_hd";
			GameControl.googleplayupdatelink="market://details?id=com.lanrodex.dinosaurs_walking_with_fun_hd";
			
			GameControl.jpglocal="/Raw/dino_puzzle.jpg";
			GameControl.jpgname="dino_puzzle.jpg";
			GameControl.stickersfilename="stickers_dino";
			GameControl.rankingsfilename="rankings_dino";
			
			urltextfile="http://www.lanrodex.com/puzzles/dinopuzzle/dinopuzzlesettings.txt";
			
			if(GameControl.storeisamazon==false)
			{
				GameControl.standardbannerlink="market://details?id=com.lanrodex.ocean_puzzle_HD_for_toddlers";
				GameControl.bannerassetbundle_url="http://www.lanrodex.com/puzzles/dinopuzzle/moregames_banner_android.assetbundle";
			}
			else
			{
				GameControl.standardbannerlink="http://www.amazon.com/puzzle-toddlers-kindergarten-colorful-animals/dp/B00FU4L6RM";
				GameControl.bannerassetbundle_url="http://www.lanrodex.com/puzzles/dinopuzzle/moregames_banner_amazon.assetbundle";
			}
		}
		if(GameControl.gamename=="g01")
		{
			GameControl.game=1;//0=Puzzle, 1=g_puzzle,2=f_puzzle, 3=e_puzzle, 4=d_puzzle, -2=c_puzzle
			
			GameControl.appleId="APPLE_APP_ID_G01";
			GameControl.ituneslink="https://itunes.apple.com/app/ocean-puzzle-hd-for-toddlers/idAPPLE_APP_ID_G01";
			GameControl.googleplaystorelink="https://play.google.com/store/apps/details?id=com.lanrodex.ocean_puzzle_HD_for_toddlers";
			GameControl.amazonstorelink="amzn://apps/android?p=com.lanrodex.ocean_puzzle_hd_for_toddlers";
			GameControl.amazonlink="http://www.amazon.com/puzzle-toddlers-kindergarten-colorful-animals/dp/B00FU4L6RM";
			GameControl.googleplayupdatelink="market://details?id=com.lanrodex.ocean_puzzle_HD_for_toddlers";
			
			GameControl.jpglocal="/Raw/ocean_puzzle.jpg";
			GameControl.jpgname="ocean_puzzle.jpg";
			GameControl.stickersfilename="stickers";
			GameControl.rankingsfilename="rankings_ocean";
			
			urltextfile="http://www.lanrodex.com/puzzles/oceanpuzzle/oceanpuzzlesettings.txt";
			
			if(GameControl.storeisamazon==false)
			{
				GameControl.standardbannerlink="market://details?id=com.lanrodex.animal_puzzle_for_kids_farm_hd";
				GameControl.bannerassetbundle_url="http://www.lanrodex.com/puzzles/oceanpuzzle/moregames_banner_android.assetbundle";
			}
			else
			{
				GameControl.standardbannerlink="http://www.amazon.com/lanrodex-com-Pep-the-dragon-HD/dp/B00BHH34DA";
				GameControl.bannerassetbundle_url="http://www.lanrodex.com/puzzles/oceanpuzzle/moregames_banner_amazon.assetbundle";
			}
			
			
			if(GameControl.storeisamazon==false)
			{
				GameControl.more_bannerlink1="market://details?id=com.lanrodex.animal_puzzle_for_kids_farm_hd";
				GameControl.more_bannerlink2="market://details?id=com.lanrodex.dinosaurs_walking_with_fun_hd";
				GameControl.more_bannerlink3="market://details?id=com.lanrodex.dinosaurs_walking_with_fun_3d";
				GameControl.more_bannerlink4="market://details?id=com.lanrodex.pepthedragon";
			}
		}
		
		
		
		// Called last, after the per-game keys and standard banner link are set, since
		// initsettings reads them.
		initsettings();
		
		// Started after initsettings so that saved version, banner link and unlock state are
		// loaded before remote values are compared with them.
		StartCoroutine(getwebVersion());
	}
	/// <summary>
	/// Acts only while waitforrate is set. A button labelled "OK!" or containing "Yes" unlocks the
	/// game as if bought, but only from a state below 1, so promotion (2) and free (3) states are
	/// left unchanged.
	/// </summary>
	virtual public void alertButtonFeedback(string feedback)
	{
		bool yes=true;
		if(GameControl.waitforrate==yes)
		if(feedback=="OK!"||feedback.Contains("Yes"))
		{
			if(GameControl.unlocked<1)
			{
				GameControl.unlocked=1;
				
				PlayerPrefs.SetInt("isunlocked",1);
				GameControl.fireworks=1;
				GameControl.sellprocess=false;
			}
		}
	}
}
