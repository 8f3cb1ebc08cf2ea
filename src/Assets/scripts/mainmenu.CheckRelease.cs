/*
 * Handles a finger release on the main menu: a ray is cast from the main camera through the screen
 * point (fingerx, fingery), and the name of the hit collider picks the menu action. Actions mostly
 * flip shared fields such as menuin, bubblesin, infoin, showbook, morgamesin and promotionmode.
 * They also shrink the pressed button, place stars with placestars, play sounds through
 * audioControl.sfx, write PlayerPrefs and raise GameControl store or URL requests. Every name test
 * is a separate if, so the whole chain runs on each hit. Puzzle objects set loadlevel, and the
 * closing locked check either leaves it set or diverts it into the purchase flow.
 */
using UnityEngine;

public partial class mainmenu : MonoBehaviour{
/// <summary>
/// Reads fingerx and fingery, which must already hold the release point; when the ray hits nothing,
/// no field is changed.
/// </summary>
public virtual void checkrelease (){
// scale and pos are scratch copies because Vector3 is a struct: each edit reads localScale or
// position, changes one component and writes it back.
Vector3 scale;
Vector3 pos;
// The ray has unlimited range and its result goes into the shared hit field, which every test
// below reads.
if (Physics.Raycast(Camera.main.ScreenPointToRay(new Vector3(fingerx,fingery,0)),out hit,Mathf.Infinity)){
// The special news back button only reacts while specialnews is set; it brings back menu and
// bubbles, and its 0.8 scale on both axes is the press feedback.
if((specialnews==true)&&(hit.collider.gameObject.name == "specialbackbutton")){
audioControl.sfx(7);audioControl.sfx(3);
scale = specialbackbutton.transform.localScale; scale.x = 0.8f; specialbackbutton.transform.localScale = scale;
scale = specialbackbutton.transform.localScale; scale.y = 0.8f; specialbackbutton.transform.localScale = scale;
handin=false;
menuin = true;
bubblesin = true;
specialnews = false;
}
// Needs GameControl.bookisactive equal to 1. On the fuhu store the stars go on melrito_button_book
// and the normal book button is not scaled.
if((GameControl.bookisactive==1)&&(hit.collider.gameObject.name == "button_book")){
	handin =false;
	if(GameControl.storeisfuhu==false){
	placestars(button_book.transform.position.x,button_book.transform.position.y);
	scale = button_book.transform.localScale; scale.x = 0.9f; button_book.transform.localScale = scale;
	scale = button_book.transform.localScale; scale.y = 0.9f; button_book.transform.localScale = scale;
	starani=true;
	}else{
	placestars(melrito_button_book.transform.position.x,melrito_button_book.transform.position.y);
	starani=true;
	}
	audioControl.sfx(7);audioControl.sfx(3);
	// Resets the book's mode, shrink and alpha values and parks its container at quarter scale at
	// y -10, so every opening starts from the same state; menu and bubbles are hidden while the
	// book shows.
	bookmode = 0;
	bookshrink = 0;
	bookbackalpha = 0;
	newstickeralpha = 0;
	showbook=true;
	scale = bookcontainer.transform.localScale; scale.x = 0.25f; bookcontainer.transform.localScale = scale;
	scale = bookcontainer.transform.localScale; scale.y = 0.25f; bookcontainer.transform.localScale = scale;
	pos = bookcontainer.transform.position; pos.y = -10; bookcontainer.transform.position = pos;
	

	bubblesin=false;
	showbook=true;
	menuin = false;

}
// Closing the book also counts a start: numberofstarts goes up by one and is saved to PlayerPrefs
// straight away, so the count survives a restart.
if((showbook==true)&&(hit.collider.gameObject.name == "book_back")){
	handin =false;
	scale = book_back.transform.localScale; scale.x = 0.9f; book_back.transform.localScale = scale;
	scale = book_back.transform.localScale; scale.y = 0.9f; book_back.transform.localScale = scale;
	placestars(book_back.transform.position.x,book_back.transform.position.y);
	starani=true;
	audioControl.sfx(6);
	bubblesin=true;
	menuin = true;
	showbook=false;
	GameControl.numberofstarts+=1;
	PlayerPrefs.SetInt("numberofstarts",GameControl.numberofstarts);
	// Fires only on exactly the fifth start and not on fuhu: numberofstarts 4 becomes 5 here and
	// the more-games panel replaces the menu, while 6 and later do not trigger it unless the count
	// is reset to 0 by bannerclick.
	if((GameControl.storeisfuhu==false)&&(GameControl.numberofstarts==5)){
		audioControl.sfx(3);menuin = false;bubblesin = false;morgamesin = true;
	}
}

// Only for the game named b01 and only while removeadsactiv is nonzero. It reuses the
// locked-puzzle sale path: loadlevel 11 is moved into bumb and loadlevel is zeroed, so no level
// loads and bumb holds 11.
if((GameControl.gamename == "b01")&&(hit.collider.gameObject.name == "remove_ads")&&(GameControl.removeadsactiv!=0)){
	placestars(remove_ads.transform.position.x,remove_ads.transform.position.y);
	starani=true;
	audioControl.sfx(6);
	loadlevel = 11;
	handin =false;
	Debug.Log("is locked!");
	bumb = loadlevel;
	bumbstatus = 0;
	loadlevel = 0;
	sellit = true;
	scale = remove_ads.transform.localScale; scale.x = 0.9f; remove_ads.transform.localScale = scale;
	scale = remove_ads.transform.localScale; scale.y = 0.9f; remove_ads.transform.localScale = scale;
	// When the store is ready the purchase is requested at once through buybuttonispressed;
	// otherwise a store restart is requested, redeemMessage becomes "no store", and
	// waitforstorerestart with inappstorerestarttimeout at currenttime plus 5000 lets other code
	// wait for it.
	if(GameControl.storeisready==true){
		Debug.Log("STORE IS READY!");
		GameControl.sellprocess=true;
		GameControl.buybuttonispressed=true;
		storeloading=true;
		deltax=0;
	}else{
		Debug.Log("STORE IS NOT READY!");
		GameControl.restartstore=true;
		storeloading=true;
		GameControl.sellprocess=true;
		GameControl.redeemMessage="no store";
		inappstorerestarttimeout = currenttime+5000;
		waitforstorerestart = true;
	}
	audioControl.sfx(7);
	

	
	
}
// Accepting the 50 percent offer flags a purchase and clears fiftypercent, hiding its three
// sprites right here; the 50_back button only clears the flag and hides nothing itself.
if(hit.collider.gameObject.name == "50percent"){
	GameControl.buybuttonispressed=true;
	GameControl.fiftypercent=false;
	fiftysprite.Hide(true);
	fiftyback.Hide(true);
	fiftybackground.Hide(true);
	audioControl.sfx(7);
}
if(hit.collider.gameObject.name == "50_back"){
	GameControl.fiftypercent=false;
	audioControl.sfx(7);
}
// Saves GameControl.webversion under the version key and sets promotionmode to 2. The link is
// chosen by store, tested in order: fuhu first, then Google Play when not Amazon, else Amazon.
if(hit.collider.gameObject.name == "updateapp"){
	handin =false;
	PlayerPrefs.SetInt("version",GameControl.webversion);
	promotionmode=2;
if(GameControl.storeisfuhu==true)	Application.OpenURL(GameControl.fuhuupdatelink); else
if (GameControl.storeisamazon==false)Application.OpenURL(GameControl.googleplayupdatelink);
else
Application.OpenURL(GameControl.amazonstorelink);
}

// Promotion back buttons act only while promotionmode is 1, moving it to 2; in any other mode a
// tap just clears handin.
if ((hit.collider.gameObject.name == "updateavailable_back")){
handin =false;
	if(promotionmode==1){
	scale = updateavailable_back.transform.localScale; scale.x = 0.9f; updateavailable_back.transform.localScale = scale;
	scale = updateavailable_back.transform.localScale; scale.y = 0.9f; updateavailable_back.transform.localScale = scale;
	promotionmode=2;
	placestars(updateavailable_back.transform.position.x,updateavailable_back.transform.position.y);
	starani=true;
	audioControl.sfx(6);
	}
}

// Only raises GameControl.restorebuttonispressed; the restore itself is done by whatever code
// reads that flag.
if ((hit.collider.gameObject.name == "button_restore")){
	handin =false;
	scale = button_restore.transform.localScale; scale.x = 0.9f; button_restore.transform.localScale = scale;
	scale = button_restore.transform.localScale; scale.y = 0.9f; button_restore.transform.localScale = scale;
	placestars(button_restore.transform.position.x,button_restore.transform.position.y);
	GameControl.restorebuttonispressed=true;
	starani=true;
	audioControl.sfx(6);
}

// Same pattern as the update panel back button, for the app of the day panel.
if ((hit.collider.gameObject.name == "appoftheday_back")){
handin =false;
	if(promotionmode==1){
	scale = appoftheday_back.transform.localScale; scale.x = 0.9f; appoftheday_back.transform.localScale = scale;
	scale = appoftheday_back.transform.localScale; scale.y = 0.9f; appoftheday_back.transform.localScale = scale;
	promotionmode=2;
	placestars(appoftheday_back.transform.position.x,appoftheday_back.transform.position.y);
	starani=true;
	audioControl.sfx(6);
	}
}

// Taking the app of the day closes the promotion by setting mode 2 and stores the system language
// name in language; no link is opened here.
if ((hit.collider.gameObject.name == "getappoftheday")){
handin =false;
	promotionmode=2;
	audioControl.sfx(6);
		language = Application.systemLanguage.ToString();

}
// This and the next two icons work only while the info panel is open. After askforreview, a player
// whose "rate" pref is 1, set when the info panel showed the rate hint, and whose
// GameControl.unlocked is below 1 gets unlocked set to 1, saved as "isunlocked", and waitforrate
// raised.
if ((hit.collider.gameObject.name == "button_ratethis")){
	handin =false;
	if(infoin==true){
	scale = icon1.transform.localScale; scale.x = 0.9f; icon1.transform.localScale = scale;
	scale = icon1.transform.localScale; scale.y = 0.9f; icon1.transform.localScale = scale;
	placestars(icon1.transform.position.x,icon1.transform.position.y);
	starani=true;
	audioControl.sfx(6);
	askforreview();
	if(PlayerPrefs.GetInt("rate")==1&&GameControl.unlocked<1){
		GameControl.waitforrate=true;
		if(GameControl.unlocked<1){
			GameControl.unlocked=1;
			PlayerPrefs.SetInt("isunlocked",1);
		}
	}
	}
}
// Builds an HTML mail for GameControl.language 0 to 3, linking the Google Play page unless the
// Amazon store is in use. Any other language value leaves subject and body holding whatever they
// had before.
if ((hit.collider.gameObject.name == "button_tellafriend")){
	handin =false;
	if(infoin==true){
	scale = icon2.transform.localScale; scale.x = 0.9f; icon2.transform.localScale = scale;
	scale = icon2.transform.localScale; scale.y = 0.9f; icon2.transform.localScale = scale;
	placestars(icon2.transform.position.x,icon2.transform.position.y);
	starani=true;
	audioControl.sfx(6);
		if (GameControl.storeisamazon==false){
		if(GameControl.language ==0){
			subject = "I'm playing a cool puzzle!";
			body = "<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\"><html xmlns=\"http://www.w3.org/1999/xhtml\"><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" />"
			+"<body>" 
			+"I have a lot of fun with this puzzle for kids!" 
			+"<br /><br />Maybe you want to play it too?<br />"
			+"You can download the <strong>FREE</strong> game for your android device here:<br /><a href=\""
			+GameControl.googleplaystorelink+"\"><strong>GOOGLE PLAY STORE</a></strong><br>"
			+GameControl.googleplaystorelink
			+"<br /><br />If you want to play more games,<br />"
			+"please go to <a href=\"http://www.puzzlestudio.example\"><strong>http://www.puzzlestudio.example</strong></a></p></body></html>";
			}
			if(GameControl.language ==1){
			subject = "Ich spiele gerade ein tolles Puzzle...";
			body = "<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\"><html xmlns=\"http://www.w3.org/1999/xhtml\"><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" />"
			+"<body>" 
			+"Ich habe viel Spaß mit diesem Puzzle für Kinder!" 
			+"<br /><br />Vielleicht willst du es auch spielen?<br />"
			+"Du kannst es <strong>GRATIS</strong> für dein Android Device hier runterladen:<br /><a href=\""
			+GameControl.googleplaystorelink+"\"><strong>GOOGLE PLAY STORE</a></strong><br>"
			+GameControl.googleplaystorelink
			+"<br /><br />Willst du noch andere Spiele spielen?<br />"
			+"Besuche <a href=\"http://www.puzzlestudio.example\"><strong>http://www.puzzlestudio.example</strong></a></p></body></html>";
			}
			if(GameControl.language ==2){
			subject = "Estoy jugando un puzzle muy bueno...";
			body = "<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">"
			+"<html xmlns=\"http://www.w3.org/1999/xhtml\"><head></head>"
			+"<body>"
			+"<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\">"
			+"<span lang=\"es-ES\" xml:lang=\"es-ES\">Me lo paso muy bien con este puzzle para niños!<br />"
			+"También lo quieres jugar?<br />Puedes descargarlo aquí GRATIS para el iPhone, iPad y i Pod:<br />"
			+"<a href=\""
			+GameControl.googleplaystorelink+"\"><strong>GOOGLE PLAY STORE</a></strong><br>"
			+GameControl.googleplaystorelink
			+"<br />"
			+"<br />Quieres  jugar otros juegos?<br />Visita <U><a href=\"http://www.puzzlestudio.example/\">http://www.puzzlestudio.example</a></U></span></p>"
			+"</body></html>";
			}
			if(GameControl.language ==3){
			subject = "Je m’amuse bien avec ce puzzle pur enfants!";
			body = "<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\"><html xmlns=\"http://www.w3.org/1999/xhtml\"><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" />"
			+"<body>"
			+"Je suis en train de jouer un puzzle formidable…<br /><br />Peut-être que tu veux le jouer aussi?<br />"
			+"Tu peux le télécharger <strong>GRATUITEMENT:</strong><br /><a href=\""
			+GameControl.googleplaystorelink+"\"><strong>GOOGLE PLAY STORE</a></strong><br>"
			+GameControl.googleplaystorelink
			+"<br /><br />Tu veux d’autres jeux? Visite <br /><a href=\"http://www.puzzlestudio.example\"><strong>http://www.puzzlestudio.example</strong></a></p></body></html>";
			}
		}else{
			// The Amazon variants put GameControl.amazonlink where the Google Play link was.
			if(GameControl.language ==0){
			subject = "I'm playing a cool puzzle!";
			body = "<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\"><html xmlns=\"http://www.w3.org/1999/xhtml\"><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" />"
			+"<body>" 
			+"I have a lot of fun with this puzzle for kids!" 
			+"<br /><br />Maybe you want to play it too?<br />"
			+"You can download the <strong>FREE</strong> game for your android device here:<br /><a href=\""
			+GameControl.amazonlink+"\"><strong>AMAZON APPSTORE</a></strong><br>"
			+GameControl.amazonlink
			+"<br /><br />If you want to play more games,<br>"
			+"please go to <a href=\"http://www.puzzlestudio.example\"><strong>http://www.puzzlestudio.example</strong></a></p></body></html>";
			}
			if(GameControl.language ==1){
			subject = "Ich spiele gerade ein tolles Puzzle...";
			body = "<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\"><html xmlns=\"http://www.w3.org/1999/xhtml\"><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" />"
			+"<body>" 
			+"Ich habe viel Spaß mit diesem Puzzle für Kinder!" 
			+"<br /><br />Vielleicht willst du es auch spielen?<br />"
			+"Du kannst es <strong>GRATIS</strong> für dein Android Device hier runterladen:<br /><a href=\""
			+GameControl.amazonlink+"\"><strong>AMAZON APPSTORE</a></strong><br>"
			+"<br /><br />Willst du noch andere Spiele spielen?<br>"
			+"Besuche <a href=\"http://www.puzzlestudio.example\"><strong>http://www.puzzlestudio.example</strong></a></p></body></html>";
			}
			if(GameControl.language ==2){
			subject = "Estoy jugando un puzzle muy bueno...";
			body = "<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">"
			+"<html xmlns=\"http://www.w3.org/1999/xhtml\"><head></head>"
			+"<body>"
			+"<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\">"
			+"<span lang=\"es-ES\" xml:lang=\"es-ES\">Me lo paso muy bien con este puzzle para niños!<br />"
			+"También lo quieres jugar?<br />Puedes descargarlo aquí GRATIS para el iPhone, iPad y i Pod:<br />"
			+"<a href=\""
			+GameControl.amazonlink+"\"><strong>AMAZON APPSTORE</a></strong><br>"
			+GameControl.amazonlink
			+"<br /><br />Quieres jugar otros juegos?<br />Visita <U><a href=\"http://www.puzzlestudio.example/\">http://www.puzzlestudio.example</a></U></span></p>"
			+"</body></html>";
			}
			if(GameControl.language ==3){
			subject = "Je m’amuse bien avec ce puzzle pur enfants!";
			body = "<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\"><html xmlns=\"http://www.w3.org/1999/xhtml\"><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" />"
			+"<body>"
			+"Je suis en train de jouer un puzzle formidable…<br /><br />Peut-être que tu veux le jouer aussi?<br />"
			+"Tu peux le télécharger <strong>GRATUITEMENT:</strong><br /><a href=\""
			+GameControl.amazonlink+"\"><strong>AMAZON APPSTORE</a></strong><br>"
			+GameControl.amazonlink
			+"<br /><br />Tu veux d’autres jeux?<br>Visite <a href=\"http://www.puzzlestudio.example\"><strong>http://www.puzzlestudio.example</strong></a></p></body></html>";
			}
		
		}
		// The composer opens with an empty recipient, so the player chooses whom to send it to.
		EtceteraAndroid.showEmailComposer (string.Empty, subject, body, true);
	}
}
// Outside Amazon a fixed page opens in the browser, with a partner page for game b01 when the
// country is "hawaii"; the Amazon build shows its page in a web view through EtceteraAndroid
// instead.
if(hit.collider.gameObject.name == "button_visitwebsite"){
	handin =false;
	if(infoin==true){
	scale = icon3.transform.localScale; scale.x = 0.9f; icon3.transform.localScale = scale;
	scale = icon3.transform.localScale; scale.y = 0.9f; icon3.transform.localScale = scale;
	placestars(icon3.transform.position.x,icon3.transform.position.y);
	starani=true;
	audioControl.sfx(6);
		if(GameControl.storeisamazon==false){
		if(GameControl.gamename == "b01" && GameControl.country=="hawaii"){
			Application.OpenURL("http://holiday-travel-pets-games.partner-site.example/google.html");
		}else{
		    Application.OpenURL("http://www.puzzlestudio.example/puzzles/index_google.html");
		}
		} else {
		    EtceteraAndroid.showCustomWebView ("http://www.puzzlestudio.example/puzzles", false, false);
		}
	}
}
// Opening info only works from the main menu and hides menu and bubbles while it is shown.
if(hit.collider.gameObject.name == "button_info"){
	handin =false;
	if(infoin==false){
	scale = info.transform.localScale; scale.x = 0.9f; info.transform.localScale = scale;
	scale = info.transform.localScale; scale.y = 0.9f; info.transform.localScale = scale;
	if(GameControl.storeisfuhu==false){
		placestars(info.transform.position.x,info.transform.position.y);
		starani=true;
		
	}else{
		placestars(melrito_button_info.transform.position.x,melrito_button_info.transform.position.y);
		starani=true;
	}
	menuin = false;
	bubblesin = false;
	infoin = true;
	
		// The else belongs to the inner ratmode test, so both branches run only from the eighth
		// start on. With ratmode "activ", hand sequence 20 is shown once, guarded by the "rate"
		// pref set here, and only while unlocked is below 1; otherwise Amazon builds show it once
		// under "ratonce". The hand is due 1000 ms later, as handtime counts Time.time in
		// milliseconds.
		if(GameControl.numberofstarts>=8)
		if(GameControl.ratmode=="activ"){
			if(PlayerPrefs.GetInt("rate")!=1&&GameControl.unlocked<1){
				PlayerPrefs.SetInt("rate",1);
				Debug.Log("rateseq");
				ratin = true;
				handtime = Time.time*1000+1000;
				handin =true;
				handseq = 20;
			}
		}else{
			if(PlayerPrefs.GetInt("ratonce")!=1&& GameControl.storeisamazon==true){
				PlayerPrefs.SetInt("ratonce",1);
				handtime = Time.time*1000+1000;
				handin =true;
				handseq = 20;
			}
		}
	audioControl.sfx(6);
	}
}

// Info back restores menu and bubbles; on fuhu the fuhuinfoback object gets the press feedback in
// place of buttonback.
if(hit.collider.gameObject.name == "button_back"){
	handin =false;
	if(infoin==true){
	if(GameControl.storeisfuhu==false){
	placestars(buttonback.transform.position.x,buttonback.transform.position.y);
	starani=true;

	scale = buttonback.transform.localScale; scale.x = 0.9f; buttonback.transform.localScale = scale;
	scale = buttonback.transform.localScale; scale.y = 0.9f; buttonback.transform.localScale = scale;
	}else{
	
	scale = fuhuinfoback.transform.localScale; scale.x = 0.9f; fuhuinfoback.transform.localScale = scale;
	scale = fuhuinfoback.transform.localScale; scale.y = 0.9f; fuhuinfoback.transform.localScale = scale;
	placestars(fuhuinfoback.transform.position.x,fuhuinfoback.transform.position.y);
	starani=true;
	}
	menuin = true;
	bubblesin = true;
	infoin = false;
	audioControl.sfx(6);
	}
}
// Closing more games also resets handseq and moresin to 0 before returning to the menu.
if(hit.collider.gameObject.name == "more_back"){
	handin =false;
	if(morgamesin==true){
		handseq=0;
		handin =false;
		scale = more_back.transform.localScale; scale.x = 0.8f; more_back.transform.localScale = scale;
		scale = more_back.transform.localScale; scale.y = 0.8f; more_back.transform.localScale = scale;
		placestars(more_back.transform.position.x,more_back.transform.position.y);
		
		moresin=0;
		starani=true;
		
		menuin = true;
		bubblesin = true;
		morgamesin = false;
		audioControl.sfx(6);
	}
}

// The new game panel closes the same way, resetting handseq to 0.
if(hit.collider.gameObject.name == "newgame_back"){
	handin =false;
	if(newgamein==true){
		handseq=0;
		handin =false;
		scale = newgame_back.transform.localScale; scale.x = 0.9f; newgame_back.transform.localScale = scale;
		scale = newgame_back.transform.localScale; scale.y = 0.9f; newgame_back.transform.localScale = scale;
		placestars(newgame_back.transform.position.x,newgame_back.transform.position.y);
		
		starani=true;
		
		menuin = true;
		bubblesin = true;
		newgamein = false;
		audioControl.sfx(6);
	}
}

// Each banner opens its own GameControl.more_bannerlink URL and logs it; none has a state guard,
// so any hit on its collider opens the link.
if(hit.collider.gameObject.name == "banner_1"){
		Application.OpenURL(GameControl.more_bannerlink1);
		Debug.Log("gc.more_bannerlink1: "+GameControl.more_bannerlink1);
		audioControl.sfx(6);
		
}
if(hit.collider.gameObject.name == "banner_2"){
		Application.OpenURL(GameControl.more_bannerlink2);
		Debug.Log("gc.more_bannerlink2: "+GameControl.more_bannerlink2);
		audioControl.sfx(6);
}
if(hit.collider.gameObject.name == "banner_3"){
		Application.OpenURL(GameControl.more_bannerlink3);
		
		Debug.Log("gc.more_bannerlink3: "+GameControl.more_bannerlink3);
		audioControl.sfx(6);
}
if(hit.collider.gameObject.name == "banner_4"){
		Application.OpenURL(GameControl.more_bannerlink4);
		
		Debug.Log("gc.more_bannerlink4: "+GameControl.more_bannerlink4);
		audioControl.sfx(6);
}

if(hit.collider.gameObject.name == "banner_5"){
		Application.OpenURL(GameControl.more_bannerlink5);
		
		Debug.Log("gc.more_bannerlink5: "+GameControl.more_bannerlink5);
		audioControl.sfx(6);
}
if(hit.collider.gameObject.name == "banner_6"){
		Application.OpenURL(GameControl.more_bannerlink6);
		
		Debug.Log("gc.more_bannerlink6: "+GameControl.more_bannerlink6);
		audioControl.sfx(6);
}
if(hit.collider.gameObject.name == "banner_7"){
		Application.OpenURL(GameControl.more_bannerlink7);
		
		Debug.Log("gc.more_bannerlink7: "+GameControl.more_bannerlink7);
		audioControl.sfx(6);
}

// The new game banner resets newgame, newgamecount and numberofstarts both in memory and in
// PlayerPrefs, so the fifth-start more-games trigger can fire again later.
if(hit.collider.gameObject.name=="bannerclick"){
handin =false;
GameControl.newgame = 0;
GameControl.newgamecount = 0;
PlayerPrefs.SetInt("newgamecount",0);
PlayerPrefs.SetInt("numberofstarts",0);
GameControl.numberofstarts=0;
menuin = true;
bubblesin = true;
newgamein = false;
Debug.Log("gc.bannerlink: "+GameControl.bannerlink);
audioControl.sfx(6);
// bannerlinktwo is used when it is longer than 10 characters and not "freefor24"; otherwise
// bannerlink is opened.
if(GameControl.bannerlinktwo.Length>10&& GameControl.bannerlinktwo != "freefor24"){
PlayerPrefs.SetInt("numberofstarts",0);
Application.OpenURL(GameControl.bannerlinktwo);
}else Application.OpenURL(GameControl.bannerlink);
}

// More games opens only when the info panel is closed; its container starts at half scale with
// zero alpha and deltay reset.
if(hit.collider.gameObject.name == "button_moregames"){
	handin =false;
	if(infoin==false){
	deltay = 0;
	scale = moregames.transform.localScale; scale.x = 0.9f; moregames.transform.localScale = scale;
	scale = moregames.transform.localScale; scale.y = 0.9f; moregames.transform.localScale = scale;
	placestars(moregames.transform.position.x,moregames.transform.position.y);
	scale = moregamescontainer.transform.localScale; scale.x = 0.5f; moregamescontainer.transform.localScale = scale;
	scale = moregamescontainer.transform.localScale; scale.y = 0.5f; moregamescontainer.transform.localScale = scale;
	morgamesalpha = 0;
	starani=true;
	menuin = false;
	bubblesin = false;
	morgamesin = true;
	// The first visit shows hand sequence 25, due 500 after currenttime; the tutorial4 pref stops
	// it from repeating.
	if(PlayerPrefs.GetInt("tutorial4")!=1){
	PlayerPrefs.SetInt("tutorial4",1);
	handseq=25;
	handtime = currenttime+500;
	handin=true;
}
	audioControl.sfx(7);
	}
}

// Objects obj01 to obj18 map straight to puzzle numbers 1 to 18.
if(hit.collider.gameObject.name == "obj01")loadlevel=1;
if(hit.collider.gameObject.name == "obj02")loadlevel=2;
if(hit.collider.gameObject.name == "obj03")loadlevel=3;
if(hit.collider.gameObject.name == "obj04")loadlevel=4;
if(hit.collider.gameObject.name == "obj05")loadlevel=5;
if(hit.collider.gameObject.name == "obj06")loadlevel=6;
if(hit.collider.gameObject.name == "obj07")loadlevel=7;
if(hit.collider.gameObject.name == "obj08")loadlevel=8;
if(hit.collider.gameObject.name == "obj09")loadlevel=9;
if(hit.collider.gameObject.name == "obj10")loadlevel=10;
if(hit.collider.gameObject.name == "obj11")loadlevel=11;
if(hit.collider.gameObject.name == "obj12")loadlevel=12;
if(hit.collider.gameObject.name == "obj13")loadlevel=13;
if(hit.collider.gameObject.name == "obj14")loadlevel=14;
if(hit.collider.gameObject.name == "obj15")loadlevel=15;
if(hit.collider.gameObject.name == "obj16")loadlevel=16;
if(hit.collider.gameObject.name == "obj17")loadlevel=17;
if(hit.collider.gameObject.name == "obj18")loadlevel=18;

// Runs after every hit and tests loadlevel as it stands. Example: obj09 gives loadlevel 9; with
// lockedpuzzles 6 and unlocked 0, 9 > 6, so bumb becomes 9, loadlevel 0 and the store flow starts;
// with unlocked 1 loadlevel stays 9.
if((loadlevel>lockedpuzzles)&&GameControl.unlocked<1){
handin =false;
Debug.Log("is locked!");
		bumb = loadlevel;
		bumbstatus = 0;
		loadlevel = 0;
		sellit = true;
		if(GameControl.storeisready==true){
		Debug.Log("STORE IS READY!");
		GameControl.sellprocess=true;
		GameControl.buybuttonispressed=true;
		storeloading=true;
		deltax=0;
		}else{
		Debug.Log("STORE IS NOT READY!");
		GameControl.restartstore=true;
		storeloading=true;
		GameControl.sellprocess=true;
		GameControl.redeemMessage="no store";
		inappstorerestarttimeout = currenttime+5000;
		waitforstorerestart = true;
		}

audioControl.sfx(7);

}
}
}

}
