/*
 * Sets up the main menu when Unity starts the component. It parks the menu's containers at fixed
 * positions and scales, applies per-game tweaks keyed on GameControl.gamename, and rebuilds the
 * sticker and ranking sprites from the per-character flags in GameControl.stickers and
 * GameControl.rankings. It writes any pending sticker or ranking upgrade back into those strings
 * and saves it to PlayerPrefs. It then picks intro screens and pointing-hand sequences by setting
 * flags such as menuin, bubblesin, showbook, morgamesin and newgamein, using start counters kept
 * in PlayerPrefs. playvungle separately plays one incentivized Vungle ad when the ad flag is on,
 * the game is not unlocked (unlocked is not 1 or 2) and a video is available.
 */
using UnityEngine;

public partial class mainmenu : MonoBehaviour
{
    public void Start()
    {
        // When storeisfuhu is set, the book is marked active and unlocked is set to 1. Because
        // unlocked is 1, playvungle will not play an ad.
        if (GameControl.storeisfuhu)
        {
            GameControl.bookisactive = 1;
            GameControl.unlocked = 1;
        }

        // transform.position and localScale return Vector3 structs, so each edit copies the value
        // into these locals, changes one axis and assigns it back. Assigning to a field of the
        // returned value directly would not compile.
        Vector3 position;
        Vector3 scale;

        position = specialcontainer.transform.position;
        position.y = -50;
        specialcontainer.transform.position = position;

        position = fiftycontainer.transform.position;
        position.y = -50;
        fiftycontainer.transform.position = position;

        scale = fiftycontainer.transform.localScale;
        scale.x = 0.5f;
        scale.y = 0.5f;
        fiftycontainer.transform.localScale = scale;

        // Time.time is in seconds; multiplying by 1000 gives milliseconds, so the hand timers
        // below are offsets in ms, for example currenttime + 750 is three quarters of a second
        // later.
        currenttime = Time.time * 1000;
        audioControl = GameObject.Find("AudioC").GetComponent(typeof(AudioControl)) as AudioControl;

        position = menuContainer.transform.position;
        position.x = 0;
        menuContainer.transform.position = position;

        position = updateavailablecontainer.transform.position;
        position.y = -50;
        updateavailablecontainer.transform.position = position;

        position = newgamescontainer.transform.position;
        position.y = -50;
        newgamescontainer.transform.position = position;

        // c01 is handled in two separate blocks: this one hides infospecial, and the block further
        // down sets its menu limits.
        if (GameControl.gamename == "c01")
        {
            infospecial.Hide(true);
        }

        // Each game-specific block sets GameControl.maxmenuright and parks getalltext and
        // getallpic at y = -50, with its own extras. Here b01 also hides the middle bar, sets
        // maxbannery to 40 and lockedpuzzles to 5, and shows the remove-ads sprites only when
        // removeadsactiv is not 0.
        if (GameControl.gamename == "b01")
        {
            GameControl.maxmenuright = -150;
            position = getalltext.transform.position;
            position.y = -50;
            getalltext.transform.position = position;
            position = getallpic.transform.position;
            position.y = -50;
            getallpic.transform.position = position;
            // The language index is used as the animation number, so each language plays its own
            // frame of the text sprite.
            getalltext.PlayAnim(GameControl.language);
            main_bar_middle.Hide(true);
            maxbannery = 40;
            lockedpuzzles = 5;
            remove_ads_l.PlayAnim(GameControl.language);
            if (GameControl.removeadsactiv == 0)
            {
                remove_ads.Hide(true);
                remove_ads_l.Hide(true);
            }
            else
            {
                remove_ads.Hide(false);
                remove_ads_l.Hide(false);
            }
        }

        if (GameControl.gamename == "c01")
        {
            GameControl.maxmenuright = -105;
            position = getalltext.transform.position;
            position.y = -50;
            getalltext.transform.position = position;
            position = getallpic.transform.position;
            position.y = -50;
            getallpic.transform.position = position;
            getalltext.PlayAnim(GameControl.language);
            maxbannery = 33;
        }

        if (GameControl.gamename == "d01")
        {
            // Only d01 starts the cloud animations, playing animation 1 on every element of
            // fluffyclouds.
            for (loopIndex = 0; loopIndex < fluffyclouds.Length; loopIndex++)
            {
                fluffyclouds[loopIndex].PlayAnim(1);
            }
            GameControl.maxmenuright = -105;
            position = getalltext.transform.position;
            position.y = -50;
            getalltext.transform.position = position;
            position = getallpic.transform.position;
            position.y = -50;
            getallpic.transform.position = position;
            getalltext.PlayAnim(GameControl.language);
        }

        if (GameControl.gamename == "e01")
        {
            GameControl.maxmenuright = -125;
            position = getalltext.transform.position;
            position.y = -50;
            getalltext.transform.position = position;
            position = getallpic.transform.position;
            position.y = -50;
            getallpic.transform.position = position;
            getalltext.PlayAnim(GameControl.language);
            // e01 locks 10 puzzles and hides padlocks 0 to 4, so the padlocks array needs at least
            // five entries.
            lockedpuzzles = 10;
            for (loopIndex = 0; loopIndex < 5; loopIndex++)
            {
                padlocks[loopIndex].Hide(true);
            }
        }

        // g01 does not park the get-all sprites; it hides every stripe instead, and its maxbannery
        // of 30 is set a few lines further down.
        if (GameControl.gamename == "g01")
        {
            GameControl.maxmenuright = -75;
            for (loopIndex = 0; loopIndex < stripes.Length; loopIndex++)
            {
                stripes[loopIndex].Hide(true);
            }
        }

        if (GameControl.gamename == "f01")
        {
            GameControl.maxmenuright = -65;
            position = getalltext.transform.position;
            position.y = -50;
            getalltext.transform.position = position;
            position = getallpic.transform.position;
            position.y = -50;
            getallpic.transform.position = position;
            getalltext.PlayAnim(GameControl.language);
        }

        position = button_restore.transform.position;
        position.x = 200;
        button_restore.transform.position = position;

        if (GameControl.gamename == "g01")
        {
            maxbannery = 30;
        }

        // The special promotion only runs after the first bootup. Its counter is persisted and
        // incremented on every such start, so the special news shows while the counter is at most
        // specialbanners.Length. With 3 banners, starts with counts 1 to 3 show it and count 4
        // onward do not. Either way specialatstart is cleared, so this runs once per launch.
        if (GameControl.specialatstart && GameControl.bootups > 1)
        {
            specialpromotion = PlayerPrefs.GetInt("specialpromotion");
            specialpromotion++;
            PlayerPrefs.SetInt("specialpromotion", specialpromotion);
            if (specialpromotion < specialbanners.Length + 1)
            {
                menuin = false;
                bubblesin = false;
                specialnews = true;
                handseq = 32;
                handin = true;
                handtime = currenttime + 750;
            }
            GameControl.specialatstart = false;
        }

        if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
        {
            GameControl.ismobile = true;
        }
        else
        {
            GameControl.ismobile = false;
        }

        // If firsttime is already 1, numberofplays is reset to 4 and saved. Otherwise only the
        // firsttime key is written. GameControl.firsttime itself is not changed here.
        if (GameControl.firsttime == 1)
        {
            GameControl.numberofplays = 4;
            PlayerPrefs.SetInt("numberofplays", GameControl.numberofplays);
        }
        else
        {
            PlayerPrefs.SetInt("firsttime", 1);
        }

        // A deviceModel containing "iPad" sets scaler to 1 and shrinks the credits to 0.75 scale.
        if (SystemInfo.deviceModel.Contains("iPad"))
        {
            scaler = 1;
            scale = credits.transform.localScale;
            scale.x = 0.75f;
            scale.y = 0.75f;
            credits.transform.localScale = scale;
        }

        position = menuContainer.transform.position;
        position.y = 0;
        menuContainer.transform.position = position;

        rate.Hide(true);

        // Index 0 of obj is skipped. For the other entries the original x and y are saved in BaseX
        // and BaseY before y is forced to 15. Each entry gets a random sinus value in 0 to 10,
        // since Random.value lies in 0 to 1, and slowa records its own index.
        for (loopIndex = 1; loopIndex < obj.Length; loopIndex++)
        {
            BaseX[loopIndex] = obj[loopIndex].transform.position.x;
            BaseY[loopIndex] = obj[loopIndex].transform.position.y;
            position = obj[loopIndex].transform.position;
            position.y = 15;
            obj[loopIndex].transform.position = position;
            sinus[loopIndex] = Random.value * 10;
            slowa[loopIndex] = loopIndex;
        }

        for (loopIndex = 1; loopIndex < inappmessagesprites.Length; loopIndex++)
        {
            inappmessagesprites[loopIndex].Hide(true);
        }
        inappback.Hide(true);

        music.audio.volume = musicvol;

        position = submenu.transform.position;
        position.y = -10;
        submenu.transform.position = position;

        position = infocontainer.transform.position;
        position.y = 20;
        infocontainer.transform.position = position;

        position = moregamescontainer.transform.position;
        position.y = -50;
        moregamescontainer.transform.position = position;

        scale = alle_banner.transform.localScale;
        scale.x = 0.5f;
        scale.y = 0.5f;
        alle_banner.transform.localScale = scale;

        // The five more_banners alternate between x = -5 and x = 5, so the array needs at least
        // five entries.
        position = more_banners[0].transform.position;
        position.x = -5;
        more_banners[0].transform.position = position;
        position = more_banners[1].transform.position;
        position.x = 5;
        more_banners[1].transform.position = position;
        position = more_banners[2].transform.position;
        position.x = -5;
        more_banners[2].transform.position = position;
        position = more_banners[3].transform.position;
        position.x = 5;
        more_banners[3].transform.position = position;
        position = more_banners[4].transform.position;
        position.x = -5;
        more_banners[4].transform.position = position;

        position = buyme_container.transform.position;
        position.y = -50;
        buyme_container.transform.position = position;

        position = loadingstorecircle.transform.position;
        position.y = -100;
        loadingstorecircle.transform.position = position;

        position = bookcontainer.transform.position;
        position.y = -50;
        bookcontainer.transform.position = position;

        position = appofthedaycontainer.transform.position;
        position.y = -50;
        appofthedaycontainer.transform.position = position;

        // For b01 the melrito containers keep their scene positions; for every other game they are
        // moved to y = 30 and y = -10.
        if (GameControl.gamename != "b01")
        {
            position = infocontainer_melrito.transform.position;
            position.y = 30;
            infocontainer_melrito.transform.position = position;
            position = sub_melrito.transform.position;
            position.y = -10;
            sub_melrito.transform.position = position;
        }

        position = hand.transform.position;
        position.x = 200;
        hand.transform.position = position;

        credits_a.Hide(true);
        credits_b.Hide(true);
        c_book.Hide(true);
        loadingstorecircle.Hide(true);
        lightblue.Hide(true);

        // Language 0 keeps the default animation on the menu buttons; any other language plays its
        // matching animation.
        if (GameControl.language != 0)
        {
            MenuButtonOne.PlayAnim(GameControl.language);
            MenuButtonTwo.PlayAnim(GameControl.language);
            MenuButtonThree.PlayAnim(GameControl.language);
            MenuButtonFour.PlayAnim(GameControl.language);
            a_text.PlayAnim(GameControl.language);
        }

        // A promotion shows the app-of-the-day container at y = 0 and half scale, and hides its
        // back sprite.
        if (GameControl.promotion)
        {
            Debug.Log("PROMOTION = TRUE");
            scale = appofthedaycontainer.transform.localScale;
            scale.x = 0.5f;
            scale.y = 0.5f;
            appofthedaycontainer.transform.localScale = scale;
            position = appofthedaycontainer.transform.position;
            position.y = 0;
            appofthedaycontainer.transform.position = position;
            appoftheday_back.Hide(true);
        }

        if (GameControl.updateavailable)
        {
            scale = updateavailablecontainer.transform.localScale;
            scale.x = 0.5f;
            scale.y = 0.5f;
            updateavailablecontainer.transform.localScale = scale;
            position = updateavailablecontainer.transform.position;
            position.y = 0;
            updateavailablecontainer.transform.position = position;
            // When iadsoffset is 1, the update notice sits 2 units lower, at y = -2 instead of 0.
            if (GameControl.iadsoffset == 1)
            {
                position = updateavailablecontainer.transform.position;
                position.y = -2;
                updateavailablecontainer.transform.position = position;
            }
        }

        // Character i of GameControl.stickers holds the flag for book entry i, and index 0 is
        // never read here. Any "1" marks the book active; every other entry is hidden. b01
        // disables 3D renderers while other games hide sprites. The string must be longer than the
        // last index used, or Substring throws.
        if (GameControl.gamename == "b01")
        {
            for (loopIndex = 1; loopIndex < book3ds.Length; loopIndex++)
            {
                if (GameControl.stickers.Substring(loopIndex, 1) == "1")
                {
                    GameControl.bookisactive = 1;
                }
                else
                {
                    book3ds[loopIndex].renderer.enabled = false;
                }
            }
        }
        else
        {
            for (loopIndex = 1; loopIndex < bookcolorsprites.Length; loopIndex++)
            {
                if (GameControl.stickers.Substring(loopIndex, 1) == "1")
                {
                    GameControl.bookisactive = 1;
                }
                else
                {
                    bookcolorsprites[loopIndex].Hide(true);
                }
            }
        }

        // Each ranking character selects a sprite state: "1", "2" or "3" play that animation and
        // show the sprite. Any other character, such as "0", leaves it hidden.
        for (loopIndex = 1; loopIndex < rankingsprites.Length; loopIndex++)
        {
            rankingsprites[loopIndex].Hide(true);
            if (GameControl.rankings.Substring(loopIndex, 1) == "1")
            {
                rankingsprites[loopIndex].PlayAnim(1);
                rankingsprites[loopIndex].Hide(false);
            }
            if (GameControl.rankings.Substring(loopIndex, 1) == "2")
            {
                rankingsprites[loopIndex].PlayAnim(2);
                rankingsprites[loopIndex].Hide(false);
            }
            if (GameControl.rankings.Substring(loopIndex, 1) == "3")
            {
                rankingsprites[loopIndex].PlayAnim(3);
                rankingsprites[loopIndex].Hide(false);
            }
        }

        for (loopIndex = 0; loopIndex < buystars.Length; loopIndex++)
        {
            buystars[loopIndex].Hide(true);
            bsalpha[loopIndex] = 1f;
        }

        // c_book was hidden above and is shown again only if a sticker or the storeisfuhu branch
        // set bookisactive.
        if (GameControl.bookisactive == 1)
        {
            c_book.Hide(false);
        }

        // A pending sticker opens the book at quarter scale instead of the menu. It replaces the
        // character at index newsticker with "1" and saves the string. For example, stickers
        // "0000" with newsticker 2 become "00" + "1" + "0" = "0010".
        if (GameControl.newsticker > 0)
        {
            scale = bookcontainer.transform.localScale;
            scale.x = 0.25f;
            scale.y = 0.25f;
            bookcontainer.transform.localScale = scale;
            position = bookcontainer.transform.position;
            position.y = -10;
            bookcontainer.transform.position = position;
            bubblesin = false;
            showbook = true;
            menuin = false;
            string stickersBefore = GameControl.stickers.Substring(0, GameControl.newsticker);
            string stickersAfter = GameControl.stickers.Substring(GameControl.newsticker + 1, GameControl.stickers.Length - GameControl.newsticker - 1);
            GameControl.stickers = stickersBefore + "1" + stickersAfter;
            PlayerPrefs.SetString(GameControl.stickersfilename, GameControl.stickers);
            rankingsprites[GameControl.newsticker].Hide(false);
            // Clearing newranking skips the ranking upgrade below on a start that unlocked a
            // sticker.
            GameControl.newranking = 0;
        }

        // A pending ranking raises the character at index newranking by one step: "0" to "1", "1"
        // to "2", "2" to "3". All three checks read the unmodified string, so at most one matches.
        // A "3" matches none, and no rankings upgrade is written from it.
        if (GameControl.newranking > 0)
        {
            if (GameControl.rankings.Substring(GameControl.newranking, 1) == "0")
            {
                Debug.Log("found 0 at " + GameControl.newranking);
                rankingfx = true;
                rankingstring = "1";
            }
            if (GameControl.rankings.Substring(GameControl.newranking, 1) == "1")
            {
                Debug.Log("found 1 at " + GameControl.newranking);
                rankingfx = true;
                rankingstring = "2";
            }
            if (GameControl.rankings.Substring(GameControl.newranking, 1) == "2")
            {
                Debug.Log("found 2 at " + GameControl.newranking);
                rankingfx = true;
                rankingstring = "3";
            }
            if (rankingfx)
            {
                // The new rank is spliced in and saved. For example, rankings "0120" with
                // newranking 2 read "2" and become "01" + "3" + "0" = "0130".
                string rankingsBefore = GameControl.rankings.Substring(0, GameControl.newranking);
                string rankingsAfter = GameControl.rankings.Substring(GameControl.newranking + 1, GameControl.rankings.Length - GameControl.newranking - 1);
                GameControl.rankings = rankingsBefore + rankingstring + rankingsAfter;
                PlayerPrefs.SetString(GameControl.rankingsfilename, GameControl.rankings);
                Debug.Log("gc.rankings: " + GameControl.rankings);
            }
        }

        if (!GameControl.storeisfuhu)
        {
            // Starts are counted only when no book, promotion or update screen is open. On the
            // third counted start the hand points toward more games (sequence 17), guarded by
            // newhand. On the fifth, the more-games screen opens with sound 3, and the tutorial4
            // key makes its hand sequence 25 play only once ever.
            if (!showbook && !GameControl.promotion && !GameControl.updateavailable)
            {
                GameControl.numberofstarts++;
                PlayerPrefs.SetInt("numberofstarts", GameControl.numberofstarts);
                if (GameControl.numberofstarts == 3)
                {
                    Debug.Log("NEWHAND SHOW TO MORE GAMES");
                    if (!newhand)
                    {
                        newhand = true;
                        handtime = Time.time * 1000 + 1000;
                        handin = true;
                        handseq = 17;
                    }
                }
                if (GameControl.numberofstarts == 5)
                {
                    menuin = false;
                    bubblesin = false;
                    morgamesin = true;
                    if (PlayerPrefs.GetInt("tutorial4") != 1)
                    {
                        PlayerPrefs.SetInt("tutorial4", 1);
                        handseq = 25;
                        handtime = currenttime + 500;
                        handin = true;
                    }
                    audioControl.sfx(3);
                }
            }

            // The new-game banner needs no other screen open, including more games, plus newgame
            // equal to 2 and a positive newgamecount. Each showing decrements and saves the count,
            // so it appears at most that many times.
            if (!showbook && !GameControl.promotion && !GameControl.updateavailable && !morgamesin && GameControl.newgamecount > 0 && GameControl.newgame == 2)
            {
                GameControl.newgamecount--;
                PlayerPrefs.SetInt("newgamecount", GameControl.newgamecount);
                menuin = false;
                bubblesin = false;
                newgamein = true;
                Debug.Log("NEWGAME, HANDSEQ! = 9");
                handseq = 9;
                handin = true;
                handtime = Time.time * 1000 + 1000;
                scale = banner.transform.localScale;
                scale.x = 0.5f;
                scale.y = 0.5f;
                banner.transform.localScale = scale;
            }

            // The counter drops by one on each pass. The review prompt fires when it reaches 1
            // after the decrement, and the counter is then zeroed. Starting from 3, the first pass
            // leaves 2 and the next asks. A starting value of 1 drops to 0 without asking.
            if (GameControl.askforreviewafterunlock > 0)
            {
                GameControl.askforreviewafterunlock--;
                if (GameControl.askforreviewafterunlock == 1)
                {
                    GameControl.askforreviewafterunlock = 0;
                    askforreview();
                }
            }
        }

        // checknewbanner runs as a coroutine, so Start returns before it finishes.
        StartCoroutine(checknewbanner());
    }

    public void playvungle()
    {
        if (GameControl.vungleactiv)
        {
            Debug.Log("PLAY VUNGLE VIDEO! ++++++++");
            // The && short-circuits, so VungleAndroid.isVideoAvailable is only queried when
            // unlocked is neither 1 nor 2.
            if (GameControl.unlocked != 1 && GameControl.unlocked != 2 && VungleAndroid.isVideoAvailable())
            {
                Debug.Log("Vungle ad is available!");
                // videoonce is cleared before the ad plays, so later calls do nothing until it is
                // set true again. finishedgame is reset at the same point.
                if (videoonce)
                {
                    videoonce = false;
                    GameControl.finishedgame = false;
                    VungleAndroid.playIncentivizedAd(string.Empty, false);
                    Debug.Log("Play Vungle Ad!");
                }
            }
        }
    }
}
