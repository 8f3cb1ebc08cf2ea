/*
 * Drives the main menu frame by frame. Each panel follows one pattern: a flag chooses fade-in or
 * fade-out, alpha fields step by a fixed amount per frame, and scale eases toward a target.
 * Containers are moved to y = 0 while visible and parked at y = -50 once transparent. Store and
 * message state arrives through GameControl fields, mainly the GameControl.menu string. Unless a
 * sale is in progress, the regular menu routines then run. currenttime is in milliseconds and is
 * refreshed partway through, so checks above that point see the previous frame's time.
 */
using UnityEngine;

public partial class mainmenu : MonoBehaviour {

	public void Update () {
		// The fifty panel animates only while nothing is unlocked, the game was finished and more
		// than three plays are recorded; otherwise its alpha and scale stay where they last were.
		if(GameControl.unlocked < 1 && GameControl.finishedgame == true && GameControl.numberofplays > 3){
			if(GameControl.fiftypercent == true){
				var startpos = fiftycontainer.transform.position;
				startpos.y = 0;
				fiftycontainer.transform.position = startpos;
				if(fiftyalpha < 1){
					fiftyalpha += 0.1f;
					fiftysprite.SetColor(new Color(1,1,1,fiftyalpha));
					fiftyback.SetColor(new Color(1,1,1,fiftyalpha));
					fiftybackground.SetColor(new Color(1,1,1,fiftyalpha));
				}
				var scalevec = fiftycontainer.transform.localScale;
				// Each frame the scale moves a tenth of the remaining distance toward 1. From 0.5
				// it goes to 0.55, then 0.595, approaching 1 without reaching it exactly.
				scalevec.x = fiftycontainer.transform.localScale.x - ((fiftycontainer.transform.localScale.x - 1)/10);
				fiftycontainer.transform.localScale = scalevec;
				var scalevec2 = fiftycontainer.transform.localScale;
				scalevec2.y = fiftycontainer.transform.localScale.y - ((fiftycontainer.transform.localScale.y - 1)/10);
				fiftycontainer.transform.localScale = scalevec2;
			}else{
				// When hiding, scale is tied to alpha as 0.5 + alpha × 0.5, so alpha 0.5 gives
				// 0.75 and alpha 0 gives half size. The container is parked off-screen only once
				// alpha reaches zero or below.
				if(fiftyalpha > 0){
					fiftyalpha -= 0.1f;
					fiftysprite.SetColor(new Color(1,1,1,fiftyalpha));
					fiftyback.SetColor(new Color(1,1,1,fiftyalpha));
					fiftybackground.SetColor(new Color(1,1,1,fiftyalpha));
					var scalevec3 = fiftycontainer.transform.localScale;
					scalevec3.x = 0.5f+(fiftyalpha*0.5f);
					fiftycontainer.transform.localScale = scalevec3;
					var scalevec4 = fiftycontainer.transform.localScale;
					scalevec4.y = 0.5f+(fiftyalpha*0.5f);
					fiftycontainer.transform.localScale = scalevec4;
					if(fiftyalpha <= 0){
						var startpos3 = fiftycontainer.transform.position;
						startpos3.y = -50;
						fiftycontainer.transform.position = startpos3;
					}
				}
			}
		}
		if(specialnews == true){
			// specialpromotion is treated as one-based, so 1 selects specialbanners[0]. spbanner
			// persists so that the fade-out branch below keeps shrinking the same banner after
			// specialnews turns false.
			spbanner = specialpromotion-1;
			var startpos6 = specialcontainer.transform.position;
			startpos6.y = 0;
			specialcontainer.transform.position = startpos6;

			specialbanners[spbanner].transform.position = new Vector3(0, 0, -8);
			specialhead.PlayAnim(GameControl.language);

			if(specialapha < 1){
				specialapha += 0.05f;
				specialbackground.SetColor(new Color(1,1,1,specialapha));
				specialbanners[spbanner].SetColor(new Color(1,1,1,specialapha));
			}
			// specialzoom decays by 10% per frame, so banner scale eases down toward 1.9. If it
			// starts at 1, it falls below 0.1 after 22 frames, and only then does the back button
			// begin fading in.
			specialzoom = specialzoom * 0.9f;
			var scalevec6 = specialbanners[spbanner].transform.localScale;
			scalevec6.x = 1.9f+specialzoom;
			specialbanners[spbanner].transform.localScale = scalevec6;
			var scalevec7 = specialbanners[spbanner].transform.localScale;
			scalevec7.y = 1.9f+specialzoom;
			specialbanners[spbanner].transform.localScale = scalevec7;
			if(specialzoom < 0.1f && specialbuttonalpha < 1) specialbuttonalpha += 0.1f;

			// specialsin advances 5 radians per second. The head's alpha pulses ±0.25 around 0.75
			// × specialapha, so at full fade-in it swings between 0.5 and 1.
			specialsin += Time.deltaTime * 5;
			specialhead.SetColor(new Color(1,1,1,specialapha*0.75f+Mathf.Sin(specialsin)*0.25f));
			specialbackbutton.SetColor(new Color(1,1,1,specialbuttonalpha));
		}else{
			if(specialapha > 0){
				// Fade-out steps 0.025 per frame, half the fade-in rate, so it takes about 40
				// frames from full. The banner scale also shrinks 5% each of those frames.
				specialapha -= 0.025f;
				var scalevec2 = specialbanners[spbanner].transform.localScale;
				scalevec2.x = specialbanners[spbanner].transform.localScale.x*0.95f;
				specialbanners[spbanner].transform.localScale = scalevec2;
				var scalevec3 = specialbanners[spbanner].transform.localScale;
				scalevec3.y = specialbanners[spbanner].transform.localScale.y*0.95f;
				specialbanners[spbanner].transform.localScale = scalevec3;
				specialbanners[spbanner].SetColor(new Color(1,1,1,specialapha));
				specialbackground.SetColor(new Color(1,1,1,specialapha));
				specialbackbutton.SetColor(new Color(1,1,1,specialapha));
				specialhead.SetColor(new Color(1,1,1,specialapha));
				if(specialapha <= 0){
					var specialpos = specialcontainer.transform.position;
					specialpos.y = -50;
					specialcontainer.transform.position = specialpos;
				}
			}
		}
		if(GameControl.gamename == "b01"){
			// For this game name, remove_ads eases toward scale 1. hover accumulates seconds, so
			// moregames and b_text breathe by ±2%, out of phase because one uses sin and the other
			// cos.
			var scalevec4 = remove_ads.transform.localScale;
			scalevec4.x = remove_ads.transform.localScale.x - ((remove_ads.transform.localScale.x - 1)/10);
			remove_ads.transform.localScale = scalevec4;
			var scalevec5 = remove_ads.transform.localScale;
			scalevec5.y = remove_ads.transform.localScale.y - ((remove_ads.transform.localScale.y - 1)/10);
			remove_ads.transform.localScale = scalevec5;
			hover = hover + Time.deltaTime;
			var scalevec6 = moregames.transform.localScale;
			scalevec6.x = 1-(Mathf.Sin(hover) * 0.02f);
			moregames.transform.localScale = scalevec6;
			var scalevec7 = moregames.transform.localScale;
			scalevec7.y = 1-(Mathf.Sin(hover) * 0.02f);
			moregames.transform.localScale = scalevec7;

			var scalevec8 = b_text.transform.localScale;
			scalevec8.x = 1-(Mathf.Cos(hover) * 0.02f);
			b_text.transform.localScale = scalevec8;
			var scalevec9 = b_text.transform.localScale;
			scalevec9.y = 1-(Mathf.Cos(hover) * 0.02f);
			b_text.transform.localScale = scalevec9;
		}
		if(GameControl.game == 4){
			// Cloud i drifts left at 0.025 × (i+1) units per second, so later clouds move faster.
			// Any cloud past x = -25 wraps to x = 25. loopIndex is a shared field that the star
			// loop below also uses.
			for(loopIndex=0;loopIndex<fluffyclouds.Length;loopIndex++){
				var cloudpos = fluffyclouds[loopIndex].transform.position;
				cloudpos.x = fluffyclouds[loopIndex].transform.position.x - (Time.deltaTime * (loopIndex+1) * 0.025f);
				fluffyclouds[loopIndex].transform.position = cloudpos;
				if(fluffyclouds[loopIndex].transform.position.x < -25){
					var recalcpos = fluffyclouds[loopIndex].transform.position;
					recalcpos.x = 25;
					fluffyclouds[loopIndex].transform.position = recalcpos;
				}
			}
		}
		// This runs every frame while the condition holds, so the Hide calls, the flag and the
		// call below repeat each frame rather than once.
		if(GameControl.finishedgame == true && GameControl.numberofplays > 2 && GameControl.bootups > 1 && GameControl.unlocked != 1 && GameControl.gamename != "c01" && GameControl.gamename != "g01"){
			remove_ads.Hide(false);
			remove_ads_l.Hide(false);
			GameControl.removeadsactiv = 1;
			playvungle();
		}

		if(newgamein == true){
			var startpos8 = newgamescontainer.transform.position;
			startpos8.y = 0;
			newgamescontainer.transform.position = startpos8;

			var scalevec11 = banner.transform.localScale;
			// The banner eases toward 1.2, while its container eases toward 1.
			scalevec11.x = banner.transform.localScale.x - ((banner.transform.localScale.x - 1.2f)/10);
			banner.transform.localScale = scalevec11;
			var scalevec12 = banner.transform.localScale;
			scalevec12.y = banner.transform.localScale.y - ((banner.transform.localScale.y - 1.2f)/10);
			banner.transform.localScale = scalevec12;

			var scalevec13 = newgamescontainer.transform.localScale;
			scalevec13.x = newgamescontainer.transform.localScale.x - ((newgamescontainer.transform.localScale.x - 1)/10);
			newgamescontainer.transform.localScale = scalevec13;
			var scalevec14 = newgamescontainer.transform.localScale;
			scalevec14.y = newgamescontainer.transform.localScale.y - ((newgamescontainer.transform.localScale.y - 1)/10);
			newgamescontainer.transform.localScale = scalevec14;
			if(newgamesalpha < 1){
				newgamesalpha += 0.1f;
				whiteback_newgame.SetColor(new Color(1,1,1,newgamesalpha));
				newgame_back.SetColor(new Color(1,1,1,newgamesalpha));
			}
		}else{
			// The newgames fade-out steps 0.05 per frame while the banner shrinks 5%. Once alpha
			// is zero or below, the container is re-parked at -50 every frame.
			if(newgamesalpha > 0){
				newgamesalpha -= 0.05f;
				var scalevec15 = banner.transform.localScale;
				scalevec15.x = banner.transform.localScale.x*0.95f;
				banner.transform.localScale = scalevec15;
				var scalevec16 = banner.transform.localScale;
				scalevec16.y = banner.transform.localScale.y*0.95f;
				banner.transform.localScale = scalevec16;
				whiteback_newgame.SetColor(new Color(1,1,1,newgamesalpha));
				newgame_back.SetColor(new Color(1,1,1,newgamesalpha));
			}else{
				var startpos10 = newgamescontainer.transform.position;
				startpos10.y = -50;
				newgamescontainer.transform.position = startpos10;
			}
		}
		if(ratin == true){

			// The rating image only fades in while the hand tutorial is at step 22. A rateouttime
			// of 0 disables the automatic close.
			if(handseq == 22){
				rate.Hide(false);
				if(ratalpha < 1){
					ratalpha += 0.025f;
					rate.SetColor(new Color(1,1,1,ratalpha));
				}
			}
			if(rateouttime > 0 && currenttime > rateouttime) ratin = false;
		}else{
			if(ratalpha > 0){
				ratalpha -= 0.025f;
				rate.SetColor(new Color(1,1,1,ratalpha));
				if(ratalpha <= 0) rate.Hide(true);
			}	
		}

		// The tutorial1 preference makes this first-run hand sequence start once. It begins at
		// step 1, 2000 ms from now.
		if(GameControl.newgame == 0 && !GameControl.updateavailable && !GameControl.promotion && !specialnews && PlayerPrefs.GetInt("tutorial1") !=1){
			PlayerPrefs.SetInt("tutorial1", 1);
			handtime = (Time.time*1000)+2000;
			handin = true;
			handseq = 1;
		}

		// newhand ensures step 17 is started only once per instance of this menu, even though
		// GameControl.newgame stays 2.
		if(GameControl.newgame == 2 && newhand == false){
			newhand = true;
			Debug.Log("handseq_17");
			handtime = (Time.time*1000)+1000;
			handin = true;
			handseq = 17;
		}
		// showhand runs only while a sequence is active, but anihand runs every frame.
		if(handseq > 0) showhand();

		anihand();


		if(buystarsactive == true){
			// waiter counts frames. After 25 frames, one more star is revealed each frame until
			// all of buystars are showing.
			waiter++;
			if(waiter > 25 && starnumber < buystars.Length) starnumber++;
			for(loopIndex=0;loopIndex<starnumber;loopIndex++){
				buystars[loopIndex].Hide(false);
				bsscale[loopIndex] = bsscale[loopIndex] + 0.025f;
				var scalevec17 = buystars[loopIndex].transform.localScale;
				scalevec17.x = bsscale[loopIndex];
				buystars[loopIndex].transform.localScale = scalevec17;
				var scalevec18 = buystars[loopIndex].transform.localScale;
				scalevec18.y = bsscale[loopIndex];
				buystars[loopIndex].transform.localScale = scalevec18;
				// Each star grows 0.025 per frame and rotates by -(scale × 5)², so scale 2 gives
				// -100 degrees. Past scale 2 it fades 0.025 per frame.
				buystars[loopIndex].transform.eulerAngles = new Vector3(0, 0, -(bsscale[loopIndex]*5)*(bsscale[loopIndex]*5));
				if(bsscale[loopIndex] > 2){
					bsalpha[loopIndex] = bsalpha[loopIndex] - 0.025f;
					buystars[loopIndex].SetColor(new Color(1,1,1,bsalpha[loopIndex]));
					if(bsalpha[loopIndex] <=0) buystars[loopIndex].Hide(true);
					// The burst ends when the most recently revealed star has faded; every
					// revealed star is then hidden.
					if(bsalpha[starnumber-1] <=0){
						buystarsactive = false;
						for(loopIndex=0;loopIndex<starnumber;loopIndex++) buystars[loopIndex].Hide(true);
					}
				}
			}
		}


		// fireworks = 1 is a one-shot trigger, set to 2 so this block runs once. Music is muted,
		// and restartmusic schedules it to return 10000 ms later.
		if(GameControl.fireworks == 1){
			GameControl.askforreviewafterunlock = 2;
			GameControl.targetx = -28;
			menuin = true;
			bubblesin = true;
			infoin = false;
			PlayerPrefs.SetInt("blocklocalnotification", 1);
			buystarsactive = true;
			GameControl.fireworks = 2;
			if(GameControl.gamename != "g01") {
				var startpos12 = getallcontainer.transform.position;
				startpos12.y = -50;
				getallcontainer.transform.position = startpos12;
			}
			audioControl.sfx(0);
			music.audio.volume = 0;
			restartmusic = currenttime + 10000;
			restartvol = 0;
			restart = true;
		}

		// After the delay, volume rises 0.05 per frame to 0.75, which takes about 15 frames, and
		// then restart clears.
		if(restart == true && currenttime > restartmusic){
			if(restartvol < 0.75f){
				restartvol += 0.05f;
				music.audio.volume = restartvol;
			}else{
				restart = false;
			}
		}


		// Any non-empty inappmessage shows the sprite for the current language. Only the three
		// known strings select a clip (0 to 2). Once inapptimeout passes, the message clears and
		// the sale is ended.
		if(inappmessage != ""){
			inappmessagesprites[GameControl.language].Hide(false);
			inappback.Hide(false);
			if(inappmessage == "error") inappmessagesprites[GameControl.language].PlayAnim(0);
			if(inappmessage == "failed") inappmessagesprites[GameControl.language].PlayAnim(1);
			if(inappmessage == "restoringFailed") inappmessagesprites[GameControl.language].PlayAnim(2);
			if(currenttime > inapptimeout){
				GameControl.sellprocess = false;
				inappmessagesprites[GameControl.language].Hide(true);
				inappback.Hide(true);
				inappmessage = "";
			}
		}


		// While a sale is in progress, the purchase container is shown and the lightblue overlay
		// fades in. Otherwise storeloading is forced off every frame.
		if(GameControl.sellprocess == true){
			var startpos14 = buyme_container.transform.position;
			startpos14.y = 0;
			buyme_container.transform.position = startpos14;
			lightblue.Hide(false);
			if(lightbluealpha < 1){
				lightbluealpha += 0.1f;
				lightblue.SetColor(new Color(1,1,1,lightbluealpha));
			}
		}else{
			storeloading = false;
			if(lightbluealpha > 0){
				lightbluealpha -= 0.1f;
				lightblue.SetColor(new Color(1,1,1,lightbluealpha));
				if(lightbluealpha <= 0) {
					lightblue.Hide(true);
					var startpos16 = buyme_container.transform.position;
					startpos16.y = -50;
					buyme_container.transform.position = startpos16;
				}
			}
		}

		if(storeloading == true){
			loadingstorecircle.Hide(false);
			var startpos18 = loadingstorecircle.transform.position;
			startpos18.y = 0;
			loadingstorecircle.transform.position = startpos18;
			if(circlealpha < 1){
				circlealpha += 0.1f;
				loadingstorecircle.SetColor(new Color(1,1,1,circlealpha));
				var scalevec19 = loadingstorecircle.transform.localScale;
				scalevec19.x = 0.5f+(circlealpha*0.5f);
				loadingstorecircle.transform.localScale = scalevec19;
				var scalevec20 = loadingstorecircle.transform.localScale;
				scalevec20.y = 0.5f+(circlealpha*0.5f);
				loadingstorecircle.transform.localScale = scalevec20;
			}
			// The spinner turns in 30-degree steps at most once every 60 ms, not smoothly, using
			// cirecletime as the last step time.
			if(currenttime > cirecletime+60){
				cirecletime = currenttime;
				circlespin = circlespin + 30;
				loadingstorecircle.transform.eulerAngles = new Vector3(0, 0, circlespin);
			} 
		}else{
			if(circlealpha > 0){
				circlealpha -= 0.1f;
				loadingstorecircle.SetColor(new Color(1,1,1,circlealpha));
				if(circlealpha <= 0) {
					loadingstorecircle.Hide(true);
					var startpos20 = loadingstorecircle.transform.position;
					startpos20.y = -150;
					loadingstorecircle.transform.position = startpos20;
				}
			}
		}

		// GameControl.menu carries store results into this class. "storecontact" keeps the spinner
		// on, while the other values are consumed by resetting the string.
		if(GameControl.menu == "storecontact"){
			storeloading = true;
		}
		if(GameControl.menu == "storeFailed"){
			GameControl.menu = "";
			// A failure becomes a "failed" message shown for 5000 ms.
			inappmessage = "failed";
			inappmessagealpha = 0;
			inapptimeout = currenttime + 5000;
			storeloading = false;
		}
		if(GameControl.menu == "store cancelled"){
			GameControl.menu = "";
			storeloading = false;
			GameControl.sellprocess = false;
		}
		// androidtimeout of 0 means no pending timeout. Once it passes, the sale and spinner end
		// and the timeout resets.
		if(GameControl.androidtimeout != 0 && currenttime > GameControl.androidtimeout){
			GameControl.sellprocess = false;
			storeloading = false;
			GameControl.androidtimeout = 0;
		}
		// This string is rewritten to "storeFailed", so the check above handles it on the next
		// frame.
		if(GameControl.menu == "NO Billing supported") GameControl.menu = "storeFailed";
		currenttime = Time.time*1000;
		// While a sale runs, touch, scrolling, menus and level loading are all skipped, freezing
		// interaction.
		if(!GameControl.sellprocess){
			doshowbook();
			checkupdateavailable();
			showappofftheday();
			domenus();
			checktouch();
			doscroll();
			doloadlevel();
			rescalebuttons();
			hidepadlocks();
		}
		dorestart();
		if(sellit == true){
			var startpos22 = buyme_container.transform.position;
			startpos22.y = 0;
			buyme_container.transform.position = startpos22;
			// bumbstatus 0 starts the bump: the button snaps to 0.9, stars are placed on it and a
			// sound plays.
			if(bumbstatus == 0){
				buttonpercentage = 0.9f;
				obj[bumb].transform.localScale = new Vector3(buttonpercentage, buttonpercentage, 1);
				placestars(obj[bumb].transform.position.x, obj[bumb].transform.position.y);
				starani = true;
				audioControl.sfx(6);
				bumbstatus = 1;
			}
			if(bumbstatus == 1){
				// Status 1 eases the scale back toward 1 by a twentieth of the gap (0.9, 0.905,
				// 0.90975, …). Status changes to -1 once the scale is above 0.99, which stops the
				// bump.
				buttonpercentage = buttonpercentage - ((buttonpercentage - 1)/20);
				obj[bumb].transform.localScale = new Vector3(buttonpercentage, buttonpercentage, 1);
				if(buttonpercentage > 0.99f) bumbstatus = -1;
			}
		}
		if(starani) animatestars();
		specials();
	}

	public void doshowbook(){
		if(showbook == true){
			// bookmode 0 is the opening phase and 1 is opened. Position eases a tenth of the way
			// toward y = 0 each frame, and scale eases a twentieth toward 1.
			if(bookmode == 0){
				book_back.Hide(true);
				var bookpos = bookcontainer.transform.position;
				bookpos.y = bookcontainer.transform.position.y - ((bookcontainer.transform.position.y - 0)/10);
				bookcontainer.transform.position = bookpos;
				var scalevec2 = bookcontainer.transform.localScale;
				scalevec2.x = bookcontainer.transform.localScale.x - (((bookcontainer.transform.localScale.x - 1) / 20));
				bookcontainer.transform.localScale = scalevec2;
				var scalevec3 = bookcontainer.transform.localScale;
				scalevec3.y = bookcontainer.transform.localScale.y - (((bookcontainer.transform.localScale.y - 1) / 20));
				bookcontainer.transform.localScale = scalevec3;
				if(bookcontainer.transform.localScale.x != 0){
					// The book counts as opened once scale y exceeds 0.99. Only then is the
					// backdrop shown and any new sticker celebrated with stars and a sound.
					if(bookcontainer.transform.localScale.y > 0.99f){
						book_back.Hide(false);
						if(GameControl.newsticker > 0){
							if(GameControl.gamename == "b01"){
								placestars(book3ds[GameControl.newsticker].transform.position.x, book3ds[GameControl.newsticker].transform.position.y);
							}else{
								placestars(bookcolorsprites[GameControl.newsticker].transform.position.x, bookcolorsprites[GameControl.newsticker].transform.position.y);
							}
							starani = true;
							audioControl.sfx(7);
							// tutorial3 makes the sticker hand hint (step 13, after 250 ms) appear
							// once.
							if(PlayerPrefs.GetInt("tutorial3") != 1){
								PlayerPrefs.SetInt("tutorial3", 1);
								handtime = (Time.time*1000)+250;
								handin = true;
								handseq = 13;
							}
						} 
						bookmode = 1;	
					}
				}
			}
			if(bookmode == 1) {
				// The new sticker fades in at 0.02 per frame, about 50 frames. newsticker is then
				// reset to 0 so the reveal stops; for "b01" the renderer is enabled instead of
				// fading.
				if(GameControl.newsticker > 0){
					if(newstickeralpha < 1){
						newstickeralpha += 0.02f;
						if(GameControl.gamename == "b01"){
							book3ds[GameControl.newsticker].renderer.enabled = true;	
						}else{
							bookcolorsprites[GameControl.newsticker].Hide(false);
							bookcolorsprites[GameControl.newsticker].SetColor(new Color(1,1,1,newstickeralpha));
						}
					}else{
						GameControl.newsticker = 0;
					}
				}
				if(bookbackalpha < 1){
					bookbackalpha += 0.05f;
					book_back.SetColor(new Color(1,1,1,bookbackalpha));
				}
			}
		}else{
			// Closing runs until the book is parked below y = -12. bookshrink counts frames, so
			// shrinking and falling accelerate. At frame 10 and 60 fps, scale loses about 0.0083
			// and y drops about 0.067.
			if(bookcontainer.transform.position.y > -12){
				bookshrink++;
				// The backdrop starts fading only after scale drops below 0.9.
				if(bookcontainer.transform.localScale.x < 0.9f && bookbackalpha > 0){
					bookbackalpha -= 0.1f;
					book_back.SetColor(new Color(1,1,1,bookbackalpha));
				}
				if(bookcontainer.transform.localScale.x > 0.1f){
					var scalevec4 = bookcontainer.transform.localScale;
					scalevec4.x = bookcontainer.transform.localScale.x - (bookshrink * 0.05f * Time.deltaTime);
					bookcontainer.transform.localScale = scalevec4;
					var scalevec5 = bookcontainer.transform.localScale;
					scalevec5.y = bookcontainer.transform.localScale.y - (bookshrink * 0.05f * Time.deltaTime);
					bookcontainer.transform.localScale = scalevec5;
				}else{
					// At scale 0.1 or less, the scale is clamped to 0.1 and the book is parked at
					// -50. This ends the branch, though bookshrink is not reset here.
					var rescalevec1 = bookcontainer.transform.localScale;
					rescalevec1.x = 0.1f;
					bookcontainer.transform.localScale = rescalevec1;
					var rescalevec2 = bookcontainer.transform.localScale;
					rescalevec2.y = 0.1f;
					bookcontainer.transform.localScale = rescalevec2;
					var hiddenpos = bookcontainer.transform.position;
					hiddenpos.y = -50;
					bookcontainer.transform.position = hiddenpos;
				}
				var bookpos = bookcontainer.transform.position;
				bookpos.y = bookcontainer.transform.position.y - (bookshrink * 0.4f * Time.deltaTime);
				bookcontainer.transform.position = bookpos;
			}
		}
	}
}
