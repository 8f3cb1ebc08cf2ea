/*
 * Runs the main menu's frame-by-frame animations: the update notice and promotional panel pop-ups,
 * the "more games" panel, the level bubbles, the store info panel, the submenu slide and the
 * level-load fade. Each call moves its animation one step, mostly by easing a value a fixed
 * fraction toward its target, so speed depends on how often the methods run unless Time.deltaTime
 * is used. The methods share fields such as promotionmode, ding, loopIndex, creditsalpha and
 * frontalpha, along with static GameControl flags. domenus does nothing while a promotion or
 * update notice is showing; otherwise it runs UpdateStoreInfo, dobubblesin, showremoveads and
 * mainmenuin in that order.
 */
using UnityEngine;

public partial class mainmenu : MonoBehaviour {
    /// <summary>
    /// Runs only while GameControl.updateavailable is set. It shares promotionmode and ding with
    /// showappofftheday, so both pop-ups advance the same state. Mode 0 grows the panel quickly,
    /// mode 1 settles it more slowly, and mode 2, which is never set here, fades it out.
    /// </summary>
    public virtual void checkupdateavailable() {
        if (GameControl.updateavailable) {
            // ding plays the sound only once, because it is cleared on first use.
            if (ding) {
                ding = false;
                audioControl.sfx(7);
            }
            if (promotionmode == 0) {
                Vector3 scale = updateavailablecontainer.transform.localScale;
                // Each step closes a tenth of the gap to scaler. For example, x = 0.5 and scaler =
                // 1 gives 0.5 - (-0.5)/10 = 0.55. Growing from below, the panel switches to mode 1
                // only if scaler is above 0.9.
                scale.x -= (scale.x - scaler) / 10;
                scale.y -= (scale.y - scaler) / 10;
                updateavailablecontainer.transform.localScale = scale;
                if (updateavailablecontainer.transform.localScale.x > 0.9f) {
                    promotionmode = 1;
                }
            }
            if (promotionmode == 1) {
                Vector3 scale = updateavailablecontainer.transform.localScale;
                // Mode 1 closes only a twentieth of the gap per call, so the panel creeps toward
                // scaler.
                scale.x -= (scale.x - scaler) / 20;
                scale.y -= (scale.y - scaler) / 20;
                updateavailablecontainer.transform.localScale = scale;
            }
            if (promotionmode == 2 && updateavailablealpha > 0) {
                // Alpha drops by 0.025 per call, about 40 calls from 1. The branch only finishes
                // once alpha goes below zero: then the flag is cleared and the panel is moved off
                // screen to y = -100 rather than hidden.
                updateavailablealpha -= 0.025f;
                updateavailable.SetColor(new Color(1, 1, 1, updateavailablealpha));
                if (updateavailablealpha < 0) {
                    GameControl.updateavailable = false;
                    Vector3 position = updateavailablecontainer.transform.position;
                    position.y = -100;
                    updateavailablecontainer.transform.position = position;
                }
            }
        }
    }
    
    /// <summary>
    /// Only for "g01". The ground sways horizontally by ±2 units. gxsin advances 0.5 per second, so
    /// one sway lasts 2π/0.5 ≈ 12.6 seconds.
    /// </summary>
    public virtual void specials() {
        if (GameControl.gamename == "g01") {
            gxsin += Time.deltaTime * 0.5f;
            Vector3 groundPosition = ground.transform.position;
            groundPosition.x = Mathf.Sin(gxsin) * 2;
            ground.transform.position = groundPosition;
            animatestripes();
        }
    }
    
    /// <summary>
    /// Uses the same easing and fade pattern as checkupdateavailable, on the promotional panel, and
    /// keys off GameControl.promotion.
    /// </summary>
    public virtual void showappofftheday() {
        if (GameControl.promotion) {
            if (ding) {
                ding = false;
                audioControl.sfx(7);
            }
            if (promotionmode == 0) {
                Debug.Log("PROMOTIONMODE=0");
                Vector3 scale = appofthedaycontainer.transform.localScale;
                scale.x -= (scale.x - scaler) / 10;
                scale.y -= (scale.y - scaler) / 10;
                appofthedaycontainer.transform.localScale = scale;
                // The background fades in by 0.1 per call while the panel grows. It is unhidden on
                // each of those calls, so it is visible before alpha reaches 1.
                if (appofthedayalpha < 1) {
                    appofthedayalpha += 0.1f;
                    appoftheday_back.Hide(false);
                    appoftheday_back.SetColor(new Color(1, 1, 1, appofthedayalpha));
                }
                if (appofthedaycontainer.transform.localScale.x > 0.9f) {
                    promotionmode = 1;
                }
            }
            if (promotionmode == 1) {
                Vector3 scale = appofthedaycontainer.transform.localScale;
                scale.x -= (scale.x - scaler) / 20;
                scale.y -= (scale.y - scaler) / 20;
                appofthedaycontainer.transform.localScale = scale;
            }
            // Fades the background and the foreground together. Clearing GameControl.promotion
            // when alpha passes below zero is what lets domenus run its animations again.
            if (promotionmode == 2 && appofthedayalpha > 0) {
                appofthedayalpha -= 0.025f;
                appoftheday_back.SetColor(new Color(1, 1, 1, appofthedayalpha));
                appoftheday.SetColor(new Color(1, 1, 1, appofthedayalpha));
                if (appofthedayalpha < 0) {
                    GameControl.promotion = false;
                    Vector3 position = appofthedaycontainer.transform.position;
                    position.y = -100;
                    appofthedaycontainer.transform.position = position;
                }
            }
        }
    }
    
    public virtual void domenus() {
        // While either pop-up is active, no menu animation in this method advances.
        if (!GameControl.promotion && !GameControl.updateavailable) {
            // Shows the "more games" panel. The banner's y is pinned to GameControl.targety, and
            // the container's scale eases toward 1.
            if (morgamesin) {
                Vector3 bannerPosition = alle_banner.transform.position;
                bannerPosition.y = GameControl.targety;
                alle_banner.transform.position = bannerPosition;

                Vector3 containerScale = moregamescontainer.transform.localScale;
                containerScale.x -= (containerScale.x - 1) / 10;
                containerScale.y -= (containerScale.y - 1) / 10;
                moregamescontainer.transform.localScale = containerScale;

                Vector3 containerPosition = moregamescontainer.transform.position;
                // When iadsoffset is 1, the container sits one unit lower; any other value places
                // it at y = 0.
                if (GameControl.iadsoffset == 1) {
                    containerPosition.y = -1;
                } else {
                    containerPosition.y = 0;
                }
                moregamescontainer.transform.position = containerPosition;

                Vector3 bannerScale = alle_banner.transform.localScale;
                bannerScale.x -= (bannerScale.x - 1) / 10;
                bannerScale.y -= (bannerScale.y - 1) / 10;
                alle_banner.transform.localScale = bannerScale;

                Vector3 moreBannerPosition = more_banners[0].transform.position;
                // Each banner's x is multiplied toward 0 by its own factor, which staggers their
                // arrival. From x = 10, one call leaves banner 0 at 8 and banner 4 at 9.6. The
                // code indexes five banners directly, so more_banners needs at least five entries.
                moreBannerPosition.x *= 0.8f;
                more_banners[0].transform.position = moreBannerPosition;
                moreBannerPosition = more_banners[1].transform.position;
                moreBannerPosition.x *= 0.85f;
                more_banners[1].transform.position = moreBannerPosition;
                moreBannerPosition = more_banners[2].transform.position;
                moreBannerPosition.x *= 0.9f;
                more_banners[2].transform.position = moreBannerPosition;
                moreBannerPosition = more_banners[3].transform.position;
                moreBannerPosition.x *= 0.95f;
                more_banners[3].transform.position = moreBannerPosition;
                moreBannerPosition = more_banners[4].transform.position;
                moreBannerPosition.x *= 0.96f;
                more_banners[4].transform.position = moreBannerPosition;

                // Fades in by 0.05 per call, about 20 calls. The loop recolours every banner, not
                // only the first five.
                if (morgamesalpha < 1) {
                    morgamesalpha += 0.05f;
                    more_back.SetColor(new Color(1, 1, 1, morgamesalpha));
                    whiteback_morgames.SetColor(new Color(1, 1, 1, morgamesalpha));
                    for (loopIndex = 0; loopIndex < more_banners.Length; loopIndex++) {
                        more_banners[loopIndex].SetColor(new Color(1, 1, 1, morgamesalpha));
                    }
                }
            } else if (morgamesalpha > 0) {
                morgamesalpha -= 0.05f;
                // Drift grows as alpha falls. At alpha 0.5 and deltaTime 0.02, drift is 0.5 × 15 ×
                // 0.02 = 0.15. Banners 0, 2 and 4 slide left while 1 and 3 slide right.
                float drift = (1 - morgamesalpha) * 15 * Time.deltaTime;

                Vector3 moreBannerPosition = more_banners[0].transform.position;
                moreBannerPosition.x -= drift;
                more_banners[0].transform.position = moreBannerPosition;
                moreBannerPosition = more_banners[1].transform.position;
                moreBannerPosition.x += drift;
                more_banners[1].transform.position = moreBannerPosition;
                moreBannerPosition = more_banners[2].transform.position;
                moreBannerPosition.x -= drift;
                more_banners[2].transform.position = moreBannerPosition;
                moreBannerPosition = more_banners[3].transform.position;
                moreBannerPosition.x += drift;
                more_banners[3].transform.position = moreBannerPosition;
                moreBannerPosition = more_banners[4].transform.position;
                moreBannerPosition.x -= drift;
                more_banners[4].transform.position = moreBannerPosition;

                Vector3 containerScale = moregamescontainer.transform.localScale;
                // The container shrinks by 2% per call during the fade-out.
                containerScale.x *= 0.98f;
                containerScale.y *= 0.98f;
                moregamescontainer.transform.localScale = containerScale;

                for (loopIndex = 0; loopIndex < more_banners.Length; loopIndex++) {
                    more_banners[loopIndex].SetColor(new Color(1, 1, 1, morgamesalpha));
                }
                more_back.SetColor(new Color(1, 1, 1, morgamesalpha));
                whiteback_morgames.SetColor(new Color(1, 1, 1, morgamesalpha));
                // Alpha can end slightly below zero, and the branch then stops. Moving the
                // container to y = -50 is what takes it off screen.
                if (morgamesalpha <= 0) {
                    Vector3 containerPosition = moregamescontainer.transform.position;
                    containerPosition.y = -50;
                    moregamescontainer.transform.position = containerPosition;
                }
            }
            // These run on every pass through the gate, whether the "more games" panel is entering
            // or leaving.
            UpdateStoreInfo();
            dobubblesin();
            showremoveads();
            mainmenuin();
        }
    }
    
    /// <summary>
    /// Polls the store retry while waitforstorerestart is set. Both checks run in the same call. If
    /// the store becomes ready and the timeout passes together, the timeout branch runs last:
    /// storeloading ends false and the message is "error".
    /// </summary>
    public virtual void dorestart() {
        if (waitforstorerestart) {
            if (GameControl.storeisready) {
                Debug.Log("STORE IS READY WITH SECOND TRY!");
                GameControl.sellprocess = true;
                GameControl.buybuttonispressed = true;
                storeloading = true;
                deltax = 0;
                waitforstorerestart = false;
            }
            if (currenttime > inappstorerestarttimeout) {
                Debug.Log("TIME IS OVER!");
                storeloading = false;
                inappmessage = "error";
                inappmessagealpha = 0;
                // Schedules the error message to last until currenttime advances by 5000.
                inapptimeout = currenttime + 5000;
                waitforstorerestart = false;
            }
        }
    }
    
    public virtual void dobubblesin() {
        // Entering: slow rises by 0.2 per call, stopping once it reaches 30. Each bubble starts
        // moving only when slow passes its own slowa value, which staggers their entry. Index 0 of
        // obj is skipped.
        if (bubblesin) {
            bubblespeed = 0;
            if (slow < 30) {
                slow += 0.2f;
            }
            for (loopIndex = 1; loopIndex < obj.Length; loopIndex++) {
                sinus[loopIndex] = sinus[loopIndex] + Time.deltaTime;
                if (slow > slowa[loopIndex]) {
                    Vector3 position = obj[loopIndex].transform.position;
                    if (GameControl.gamename == "g01" || GameControl.gamename == "b01") {
                        // y eases by a twentieth of the gap toward BaseY - iadsoffset. With y =
                        // 10, BaseY = 2 and offset 0, one call gives 9.6. For "g01" and "b01", x
                        // also wobbles by cos × 0.1 and y bobs slightly. All x values follow
                        // GameControl.targetx.
                        position.x = BaseX[loopIndex] + Mathf.Cos(sinus[loopIndex]) * 0.1f + GameControl.targetx;
                        position.y -= (position.y - BaseY[loopIndex] + GameControl.iadsoffset) / 20 + Mathf.Sin(sinus[loopIndex]) * 0.01f;
                    } else {
                        position.x = BaseX[loopIndex] + GameControl.targetx;
                        position.y -= (position.y - BaseY[loopIndex] + GameControl.iadsoffset) / 20;
                    }
                    obj[loopIndex].transform.position = position;

                    // The stars fire once, when the newly ranked bubble falls to BaseY +
                    // iadsoffset + 0.25 or lower. rankingfx guards the effect, and resetting
                    // newranking to 0 stops any later match, since the loop starts at 1.
                    if (GameControl.newranking > 0 && loopIndex == GameControl.newranking) {
                        if (obj[loopIndex].transform.position.y <= BaseY[loopIndex] + GameControl.iadsoffset + 0.25f && rankingfx) {
                            rankingfx = false;
                            PackedSprite rankingSprite = rankingsprites[GameControl.newranking];
                            placestars(rankingSprite.transform.position.x, rankingSprite.transform.position.y);
                            rankingSprite.PlayAnim(rankingstring);
                            rankingSprite.Hide(false);
                            starani = true;
                            audioControl.sfx(7);
                            GameControl.newranking = 0;
                        }
                    }
                }
            }
        } else {
            // Leaving: bubblespeed grows by 1 per call, so the bubbles accelerate upward. Bubbles
            // above y = 15 are no longer updated. slow is not reset, so the bubbles that passed
            // their threshold keep moving.
            bubblespeed += 1;
            for (loopIndex = 1; loopIndex < obj.Length; loopIndex++) {
                if (obj[loopIndex].transform.position.y < 15) {
                    sinus[loopIndex] = sinus[loopIndex] + Time.deltaTime;
                    if (slow > slowa[loopIndex]) {
                        Vector3 position = obj[loopIndex].transform.position;
                        position.y += bubblespeed * Time.deltaTime;
                        position.x = BaseX[loopIndex] + Mathf.Cos(sinus[loopIndex]) * 0.1f + GameControl.targetx;
                        obj[loopIndex].transform.position = position;
                    }
                }
            }
        }
    }
    
    public virtual void UpdateStoreInfo() {
        // storeisfuhu picks which container animates: infocontainer, or infocontainer_melrito.
        // Only the non-fuhu path touches infospecial.
        if (!GameControl.storeisfuhu) {
            if (infoin) {
                infospeed = 0;
                Vector3 position = infocontainer.transform.position;
                // Multiplying y by 0.9 each call eases the container toward y = 0 from either
                // side. Credits start fading in only once y is below 0.1.
                position.y *= 0.9f;
                infocontainer.transform.position = position;
                if (infocontainer.transform.position.y < 0.1f) {
                    if (creditsalpha < 1) {
                        // Credits fade in by 0.025 per call, about 40 calls.
                        creditsalpha += 0.025f;
                        credits_a.Hide(false);
                        credits_b.Hide(false);
                        credits_a.SetColor(new Color(1, 1, 1, creditsalpha));
                        credits_b.SetColor(new Color(1, 1, 1, creditsalpha));
                        if (GameControl.gamename == "c01") {
                            infospecial.Hide(false);
                            infospecial.SetColor(new Color(1, 1, 1, creditsalpha));
                        }
                    } else if (PlayerPrefs.GetInt("tutorial2") != 1 && !infohand) {
                        infohand = true;
                        PlayerPrefs.SetInt("tutorial2", 1);
                        handtime = currenttime + 250;
                        handin = true;
                        handseq = 5;
                    }
                }
            } else if (infocontainer.transform.position.y < 20) {
                infospeed += 1;
                Vector3 position = infocontainer.transform.position;
                position.y += infospeed * Time.deltaTime;
                infocontainer.transform.position = position;
                if (creditsalpha > 0) {
                    creditsalpha -= 0.05f;
                    credits_a.SetColor(new Color(1, 1, 1, creditsalpha));
                    credits_b.SetColor(new Color(1, 1, 1, creditsalpha));
                    if (GameControl.gamename == "c01") {
                        infospecial.SetColor(new Color(1, 1, 1, creditsalpha));
                    }
                    if (creditsalpha <= 0) {
                        credits_a.Hide(true);
                        credits_b.Hide(true);
                    }
                }
            }
        } else if (infoin) {
            infospeed = 0;
            Vector3 position = infocontainer_melrito.transform.position;
            position.y *= 0.9f;
            infocontainer_melrito.transform.position = position;
            if (infocontainer_melrito.transform.position.y < 0.1f) {
                if (creditsalpha < 1) {
                    creditsalpha += 0.025f;
                    credits_a.Hide(false);
                    credits_b.Hide(false);
                    credits_a.SetColor(new Color(1, 1, 1, creditsalpha));
                    credits_b.SetColor(new Color(1, 1, 1, creditsalpha));
                } else if (PlayerPrefs.GetInt("tutorial2") != 1 && !infohand) {
                    infohand = true;
                    PlayerPrefs.SetInt("tutorial2", 1);
                    handtime = currenttime + 250;
                    handin = true;
                    handseq = 5;
                }
            }
        } else if (infocontainer_melrito.transform.position.y < 20) {
            infospeed += 1;
            Vector3 position = infocontainer_melrito.transform.position;
            position.y += infospeed * Time.deltaTime;
            infocontainer_melrito.transform.position = position;
            Debug.Log("GO DOWN");
            if (creditsalpha > 0) {
                creditsalpha -= 0.05f;
                credits_a.SetColor(new Color(1, 1, 1, creditsalpha));
                credits_b.SetColor(new Color(1, 1, 1, creditsalpha));
                if (creditsalpha <= 0) {
                    credits_a.Hide(true);
                    credits_b.Hide(true);
                }
            }
        }
    }
    
    public virtual void mainmenuin() {
        // Entering: the submenu's y is scaled by 0.95 per call, so it approaches 0. For "b01", the
        // middle bar fades in by 0.1 per call alongside it.
        if (menuin) {
            if (!GameControl.storeisfuhu) {
                Vector3 position = submenu.transform.position;
                position.y *= 0.95f;
                submenu.transform.position = position;
                if (GameControl.gamename == "b01") {
                    if (mainbarmiddlealpha < 1) {
                        mainbarmiddlealpha += 0.1f;
                    }
                    main_bar_middle.Hide(false);
                    main_bar_middle.SetColor(new Color(1, 1, 1, mainbarmiddlealpha));
                }
            } else {
                Vector3 position = sub_melrito.transform.position;
                position.y *= 0.95f;
                sub_melrito.transform.position = position;
            }
        } else {
            // Leaving: menuspeed ramps by 0.25 per call up to 15. The entering branch never resets
            // it. The submenu drops until y reaches -9, or -7 for sub_melrito.
            if (menuspeed < 15) {
                menuspeed += 0.25f;
            }
            if (!GameControl.storeisfuhu) {
                if (submenu.transform.position.y > -9) {
                    Vector3 position = submenu.transform.position;
                    position.y -= menuspeed * Time.deltaTime;
                    submenu.transform.position = position;
                }
                if (GameControl.gamename == "b01" && mainbarmiddlealpha > 0) {
                    mainbarmiddlealpha -= 0.1f;
                    main_bar_middle.SetColor(new Color(1, 1, 1, mainbarmiddlealpha));
                    if (mainbarmiddlealpha <= 0) {
                        main_bar_middle.Hide(false);
                    }
                }
            } else if (sub_melrito.transform.position.y > -7) {
                Vector3 position = sub_melrito.transform.position;
                position.y -= menuspeed * Time.deltaTime;
                sub_melrito.transform.position = position;
            }
        }
    }
    
    public virtual void hidepadlocks() {
        // Any positive unlocked count hides every padlock at once.
        if (GameControl.unlocked > 0) {
            for (loopIndex = 0; loopIndex < padlocks.Length; loopIndex++) {
                padlocks[loopIndex].Hide(true);
            }
        }
    }
    
    public virtual void doloadlevel() {
        // loadlevel is both the trigger and the index into obj. loadstatus steps from 0 to 1 to 3,
        // and no step uses 2.
        if (loadlevel != 0) {
            if (loadstatus == 0) {
                // Step 0 runs once: it snaps the tapped bubble to 0.9 scale, starts the stars and
                // the sound, and moves on to step 1.
                buttonpercentage = 0.9f;
                obj[loadlevel].transform.localScale = new Vector3(buttonpercentage, buttonpercentage, 1);
                placestars(obj[loadlevel].transform.position.x, obj[loadlevel].transform.position.y);
                starani = true;
                audioControl.sfx(7);
                loadstatus = 1;
            }
            if (loadstatus == 1) {
                // Music volume loses 5% per call until it is at or below 0.1, then it is forced to
                // 0.
                if (musicvol > 0.1f) {
                    musicvol *= 0.95f;
                    music.audio.volume = musicvol;
                } else {
                    music.audio.volume = 0;
                }
                // The button scale closes 5% of its gap to 1 per call. From 0.9 it passes 0.95
                // after about 14 calls, which starts the fader. Reaching 0.99 would take about 45
                // calls, so the fader, at 0.1 per call, usually reaches full alpha first and sets
                // step 3.
                buttonpercentage -= (buttonpercentage - 1) / 20;
                obj[loadlevel].transform.localScale = new Vector3(buttonpercentage, buttonpercentage, 1);
                if (buttonpercentage > 0.99f) {
                    loadstatus = 3;
                }
                if (buttonpercentage > 0.95f) {
                    Vector3 faderPosition = faderfront.transform.position;
                    faderPosition.y = 0;
                    faderfront.transform.position = faderPosition;
                    if (frontalpha < 1) {
                        frontalpha += 0.1f;
                        faderfront.SetColor(new Color(1, 1, 1, frontalpha));
                        if (frontalpha >= 1) {
                            music.audio.volume = 0;
                            wait = 0;
                            loadstatus = 3;
                        }
                    }
                }
            }
            // Step 3 holds the fader opaque and the music silent, and waits until wait exceeds 2
            // before loading the scene.
            if (loadstatus == 3) {
                music.audio.volume = 0;
                faderfront.SetColor(new Color(1, 1, 1, 1));
                wait++;
                if (wait > 2) {
                    // targetx places the menu at the chosen level for each game, using that game's
                    // spacing. For example, "g01" level 3 gives -12.3, and "d01" level 3 gives
                    // -24. The scene loaded is named like "g01_puzzle3".
                    if (GameControl.gamename == "g01") {
                        GameControl.targetx = -loadlevel * 4.1f;
                    }
                    if (GameControl.gamename == "f01") {
                        GameControl.targetx = -loadlevel * 5;
                    }
                    if (GameControl.gamename == "d01") {
                        GameControl.targetx = -loadlevel * 9 + 3;
                    }
                    if (GameControl.gamename == "e01") {
                        GameControl.targetx = -loadlevel * 8.1f + 3;
                    }
                    if (GameControl.gamename == "c01") {
                        GameControl.targetx = -loadlevel * 8.1f + 3;
                    }
                    if (GameControl.gamename == "b01") {
                        GameControl.targetx = -loadlevel * 9;
                    }
                    Application.LoadLevel(GameControl.gamename + "_puzzle" + loadlevel.ToString());
                }
            }
        }
        // Runs independently of loadlevel. Fading in from the front fader lowers alpha by 0.05 per
        // call, about 20 calls from 1. At zero the fader moves off screen to y = -50 and fademode
        // returns to 0.
        if (fademode == -1) {
            Vector3 faderPosition = faderfront.transform.position;
            faderPosition.y = 0;
            faderfront.transform.position = faderPosition;
            if (frontalpha > 0) {
                frontalpha -= 0.05f;
                faderfront.SetColor(new Color(1, 1, 1, frontalpha));
                if (frontalpha <= 0) {
                    faderPosition = faderfront.transform.position;
                    faderPosition.y = -50;
                    faderfront.transform.position = faderPosition;
                    fademode = 0;
                }
            }
        }
    }
}
