/*
 * Shows the Android review prompt and, as a coroutine, downloads or reuses a banner asset bundle,
 * puts its "banner" texture on the menu banner and, when newgame is 1, saves links and counters to
 * PlayerPrefs. Bundle, loaded flag and counters live in shared GameControl state, so they persist
 * across calls.
 */
using UnityEngine;
using System.Collections;

public partial class mainmenu : MonoBehaviour {

	public void askforreview(){

		// The last argument is true only for the Amazon store build; question and order text are
		// the same either way.
		if (!GameControl.storeisamazon) EtceteraAndroid.askForReviewNow(GameControl.reviewquestion, GameControl.revieworder, false);
		else EtceteraAndroid.askForReviewNow(GameControl.reviewquestion, GameControl.revieworder, true);

	}

	public IEnumerator checknewbanner(){

		if (!GameControl.storeisfuhu){
     	// Start a download of the given URL
     	GameControl.checkbanneronce = 0;
     	Debug.Log ("loading banner from "+GameControl.bannerassetbundle_url);
    	// Passing bannercount as the version lets Unity reuse a cached bundle of that version
    	// instead of downloading it again.
    	GameControl.PendingBundle = WWW.LoadFromCacheOrDownload (GameControl.bannerassetbundle_url, GameControl.bannercount);

     	if (!GameControl.assetbundleisloaded){
   
          // Polls once per frame; with timeout 10 at Time.time 5 it waits until 15, then ends the
          // coroutine if the request is still unfinished.
          waitUntil = Time.time + timeout;
            while (Time.time < waitUntil) 
            { 
                // check if the www request is done
                if (GameControl.PendingBundle.isDone) 
                { 
                    // exit the loop if we have the data
                    break; 
                }
                yield return null;
            }

     		if (GameControl.PendingBundle == null || !GameControl.PendingBundle.isDone) yield break;

   			if (GameControl.PendingBundle.error != null) {
        		Debug.Log("DOWNLOADING ERROR CHECKNEWBANNER");
        		GameControl.PendingBundle.Dispose ();
       			yield break;
     			}
     
          GameControl.myLoadedAssetBundle = GameControl.PendingBundle.assetBundle;
          // Later calls see this flag, skip the wait and read the stored bundle.
          GameControl.assetbundleisloaded = true;

       }

     	// unpack a specific item from the bundle:
    	Texture asset = (Texture)GameControl.myLoadedAssetBundle.Load("banner",typeof(Texture));
     	banner.renderer.material.mainTexture = asset;
      	bannerisnew =true;

      	if (GameControl.newgame == 1){

      		// Unlocked players get a newgamecount of 1, others 3.
      		if (GameControl.unlocked==1) GameControl.newgamecount = 1;
			else GameControl.newgamecount = 3;	

			PlayerPrefs.SetInt("newgamecount",GameControl.newgamecount);

			GameControl.bannerlink = GameControl.newbannerlink;
			PlayerPrefs.SetString("currentbannerlink",GameControl.bannerlink);


			PlayerPrefs.SetString("bannerlinktwo",GameControl.bannerlinktwo);
			
			PlayerPrefs.SetInt("bannercount",GameControl.bannercount);

			Debug.Log("RELOADING DONE, NEW LINK IS SAVED!");


			// Setting newgame to 2 stops this save block from running on later calls.
			GameControl.newgame = 2;
			handin = false;

			PlayerPrefs.SetInt("numberofstarts", 0);
			GameControl.numberofstarts = 0;

      	}

    	Debug.Log ("DOWNLOAD DONE CHECKNEWBANNER");
     	GameControl.PendingBundle.Dispose ();

		}


	}

}
