/*
 * Drives the main menu's per-frame touch and mouse handling and several small animations, all
 * through fields shared across this partial class and the static GameControl state. checktouch
 * records where a press or touch starts and where it ends, and calls checkrelease for taps.
 * doscroll turns finger or mouse motion into a decaying velocity (deltax, deltay) that moves
 * GameControl.targetx and targety, with an elastic pull back inside their limits. The tap test on
 * touch screens compares firstx with lastx, and lastx is only advanced by doscroll, so that test
 * sees drag distance only if doscroll runs between a touch's start and its end. The other methods
 * pulse a promo sprite pair, fade background stripes, ease button scales back to 1 and play a
 * six-star burst.
 */
using UnityEngine;

public partial class mainmenu : MonoBehaviour
{
	/// <summary>
	/// Scrolling is frozen while the promotion or update-available state is set, and deltax, deltay
	/// and the targets keep their values until it clears.
	/// </summary>
	public virtual void doscroll()
	{
		if (GameControl.promotion == false && GameControl.updateavailable == false)
		{
			if (GameControl.ismobile)
			{
				// Adds the finger's movement since the last call to the horizontal velocity, then
				// moves lastx up to the finger, so each call adds only new motion.
				deltax = deltax + (fingerx - lastx);
				// While handseq is between 1 and 3, a horizontal swipe of more than 30 in either
				// direction clears handin.
				if (handseq > 0 && handseq < 4)
				{
					if (deltax < -30 || deltax > 30)
					{
						handin = false;
					}
				}
				lastx = fingerx;
				deltay = deltay + (fingery - lasty);
				lasty = fingery;
				// The empty branch ignores small vertical drift: only when the accumulated deltay
				// reaches 10 or more either way, while moving with handseq between 26 and 29, is
				// handin cleared.
				if (deltay > -10 && deltay < 10)
				{
				}
				else
				{
					if (ismoving)
					{
						if (handseq > 25 && handseq < 30)
						{
							handin = false;
						}
					}
				}
			}
			else
			{
				// With a mouse, motion only counts while the button is held (pressed == 1), so the
				// velocity coasts down after release.
				if (pressed == 1)
				{
					deltax = deltax + (Input.mousePosition.x - lastx);
					lastx = Input.mousePosition.x;
					deltay = deltay + (Input.mousePosition.y - lasty);
					lasty = Input.mousePosition.y;
				}
			}
			// Velocity decays by 5 percent per call, not per second, so a flick of 100 falls to
			// about 60 after ten calls.
			deltax = deltax * 0.95f;
			deltay = deltay * 0.95f;
			GameControl.targetx = GameControl.targetx + (deltax * 0.15f * Time.deltaTime);
			// Past the right-hand edge (targetx above 0) the position shrinks by 10 percent per
			// call, which pulls it back to 0.
			if (GameControl.targetx > 0)
			{
				GameControl.targetx = GameControl.targetx * 0.9f;
			}
			// Past the far limit it is pulled a tenth of the overshoot back each call: with
			// maxmenuright at -100 and targetx at -120, targetx becomes -118.
			if (GameControl.targetx < GameControl.maxmenuright)
			{
				GameControl.targetx = GameControl.targetx - ((GameControl.targetx - GameControl.maxmenuright) / 10);
			}
			GameControl.targety = GameControl.targety + (deltay * 0.15f * Time.deltaTime);
			// The same elastic pull keeps targety between 0 and maxbannery, so -10 becomes -9 on
			// the next call.
			if (GameControl.targety < 0)
			{
				GameControl.targety = GameControl.targety - ((GameControl.targety - 0) / 10);
			}
			if (GameControl.targety > maxbannery)
			{
				GameControl.targety = GameControl.targety - ((GameControl.targety - maxbannery) / 10);
			}
		}
	}
	/// <summary>
	/// Called each frame to turn raw input into press tracking. On touch devices it reads every
	/// touch; with a mouse it uses the Fire1 button and the pressed flag, where -1 means idle and 1
	/// means held.
	/// </summary>
	public virtual void checktouch()
	{
		if (GameControl.ismobile)
		{
			System.Int32 touchIndex= 0;
			Touch[] touches= Input.touches;
			System.Int32 touchCount= touches.Length;
			for (; touchIndex < touchCount; touchIndex++)
			{
				// A new touch from any finger takes over tracking: it becomes touchfinger,
				// velocity is zeroed and the start and last positions are reset to it.
				if (touches[touchIndex].phase == TouchPhase.Began)
				{
					touchfinger = touches[touchIndex].fingerId;
					deltax = 0;
					deltay = 0;
					fingerx = touches[touchIndex].position.x;
					fingery = touches[touchIndex].position.y;
					firstx = touches[touchIndex].position.x;
					lastx = touches[touchIndex].position.x;
					lasty = touches[touchIndex].position.y;
					ismoving = false;
				}
				if (touches[touchIndex].phase == TouchPhase.Moved)
				{
					// Movement is only taken from the finger that began the current touch, so a
					// second finger cannot drive the scroll.
					if (touchfinger == touches[touchIndex].fingerId)
					{
						ismoving = true;
						fingerx = touches[touchIndex].position.x;
						fingery = touches[touchIndex].position.y;
					}
				}
				// An ended touch is not checked against touchfinger, so lifting any finger can
				// trigger a release.
				if (touches[touchIndex].phase == TouchPhase.Ended)
				{
					ismoving = false;
					if (menuin)
					{
						// In the menu a release counts as a tap only if lastx is within 3 of
						// firstx; lastx is advanced by doscroll, not here.
						if (Mathf.Abs(firstx - lastx) < 3)
						{
							// fingerx and fingery are set to the lift-off point before
							// checkrelease so that the release is tested where the finger left the
							// screen.
							fingerx = touches[touchIndex].position.x;
							fingery = touches[touchIndex].position.y;
							checkrelease();
						}
					}
					else
					{
						if (morgamesin)
						{
							// In the more-games view the tap test uses accumulated vertical
							// velocity, so a vertical scroll under 30 still counts as a tap.
							if (Mathf.Abs(deltay) < 30)
							{
								fingerx = touches[touchIndex].position.x;
								fingery = touches[touchIndex].position.y;
								checkrelease();
							}
						}
						else
						{
							// In any other view every lift-off is passed to checkrelease without a
							// movement test.
							fingerx = touches[touchIndex].position.x;
							fingery = touches[touchIndex].position.y;
							checkrelease();
						}
					}
				}
			}
		}
		else
		{
			// Release is handled before a new press, and only from the held state. A mouse tap
			// allows less than 2 of horizontal movement; lastx is updated by doscroll while the
			// button is held.
			if (Input.GetButtonUp("Fire1") && pressed == 1)
			{
				pressed = -1;
				if (Mathf.Abs(firstx - lastx) < 2)
				{
					fingerx = Input.mousePosition.x;
					fingery = Input.mousePosition.y;
					checkrelease();
				}
			}
			// A new press is only accepted while loadlevel is 0 and no press is already being
			// tracked.
			if (Input.GetButtonDown("Fire1") && loadlevel == 0 && pressed == (-1))
			{
				pressed = 1;
				deltax = 0;
				deltay = 0;
				firstx = Input.mousePosition.x;
				lastx = Input.mousePosition.x;
				firsty = Input.mousePosition.y;
				lasty = Input.mousePosition.y;
			}
		}
	}
	/// <summary>
	/// For each of four game names, shows and pulses the getalltext and getallpic pair next to an
	/// entry of obj, or parks it at y = -50. A name matching none of them leaves everything in
	/// place.
	/// </summary>
	public virtual void showremoveads()
	{
		bool isOn = true;
		// isOn is always true, so comparing a flag with isOn only tests that the flag is set.
		if (GameControl.gamename == "b01")
		{
			// The pair shows only when unlocked is not 1, 2 or 5 and the ad flag is set. Only this
			// branch also parks remove_ads when hidden.
			if (GameControl.unlocked != 1 && GameControl.unlocked != 2 && GameControl.unlocked != 5 && GameControl.vungle == isOn)
			{
				// getallsin advances 8 radians per second, so one pulse lasts about 0.79 s.
				getallsin = getallsin + (Time.deltaTime * 8);
				{
					Vector3 _obj_transform_position_ = getalltext.transform.position;
					_obj_transform_position_.x = obj[5].transform.position.x + 9.75f;
					getalltext.transform.position = _obj_transform_position_;
				}
				{
					Vector3 _obj_transform_position_ = getalltext.transform.position;
					_obj_transform_position_.y = obj[5].transform.position.y + 2.25f;
					getalltext.transform.position = _obj_transform_position_;
				}
				{
					Vector3 _obj_transform_position_ = getallpic.transform.position;
					_obj_transform_position_.x = obj[5].transform.position.x + 9.75f;
					getallpic.transform.position = _obj_transform_position_;
				}
				{
					Vector3 _obj_transform_position_ = getallpic.transform.position;
					_obj_transform_position_.y = obj[5].transform.position.y - 2.25f;
					getallpic.transform.position = _obj_transform_position_;
				}
				// The alpha swings between 0.8 and 1.0 here. It is applied to both sprites so they
				// fade together.
				getallpic.SetColor(new Color(1f, 1f, 1f, 0.9f + (Mathf.Sin(getallsin) * 0.1f)));
				getalltext.SetColor(new Color(1f, 1f, 1f, 0.9f + (Mathf.Sin(getallsin) * 0.1f)));
			}
			else
			{
				{
					Vector3 _remove_ads_transform_position_ = remove_ads.transform.position;
					_remove_ads_transform_position_.y = -50;
					remove_ads.transform.position = _remove_ads_transform_position_;
				}
				{
					Vector3 _getalltext_transform_position_ = getalltext.transform.position;
					_getalltext_transform_position_.y = -50;
					getalltext.transform.position = _getalltext_transform_position_;
				}
				{
					Vector3 _getallpic_transform_position_ = getallpic.transform.position;
					_getallpic_transform_position_.y = -50;
					getallpic.transform.position = _getallpic_transform_position_;
				}
			}
		}
		if (GameControl.gamename == "d01")
		{
			// Because && binds tighter than ||, this reads as: unlocked is not 1, 2 or 5, and
			// either of the two ad flags is set.
			if (GameControl.unlocked != 1 && GameControl.unlocked != 2 && GameControl.unlocked != 5 && GameControl.showiads == isOn || GameControl.unlocked != 1 && GameControl.unlocked != 2 && GameControl.unlocked != 5 && GameControl.vungle == isOn)
			{
				getallsin = getallsin + (Time.deltaTime * 8);
				{
					Vector3 _obj_transform_position_ = getalltext.transform.position;
					// Same layout as the first branch but anchored to obj[6], with the text 1.25
					// above and the picture 3.25 below it.
					_obj_transform_position_.x = obj[6].transform.position.x + 5.75f;
					getalltext.transform.position = _obj_transform_position_;
				}
				{
					Vector3 _obj_transform_position_ = getalltext.transform.position;
					_obj_transform_position_.y = obj[6].transform.position.y + 1.25f;
					getalltext.transform.position = _obj_transform_position_;
				}
				{
					Vector3 _obj_transform_position_ = getallpic.transform.position;
					_obj_transform_position_.x = obj[6].transform.position.x + 5.75f;
					getallpic.transform.position = _obj_transform_position_;
				}
				{
					Vector3 _obj_transform_position_ = getallpic.transform.position;
					_obj_transform_position_.y = obj[6].transform.position.y - 3.25f;
					getallpic.transform.position = _obj_transform_position_;
				}
				getallpic.SetColor(new Color(1f, 1f, 1f, 0.9f + (Mathf.Sin(getallsin) * 0.1f)));
				getalltext.SetColor(new Color(1f, 1f, 1f, 0.9f + (Mathf.Sin(getallsin) * 0.1f)));
			}
			else
			{
				{
					Vector3 _getalltext_transform_position_ = getalltext.transform.position;
					_getalltext_transform_position_.y = -50;
					getalltext.transform.position = _getalltext_transform_position_;
				}
				{
					Vector3 _getallpic_transform_position_ = getallpic.transform.position;
					_getallpic_transform_position_.y = -50;
					getallpic.transform.position = _getallpic_transform_position_;
				}
			}
		}
		if (GameControl.gamename == "f01")
		{
			if (GameControl.unlocked != 1 && GameControl.unlocked != 2 && GameControl.unlocked != 5 && GameControl.showiads == isOn || GameControl.unlocked != 1 && GameControl.unlocked != 2 && GameControl.unlocked != 5 && GameControl.vungle == isOn)
			{
				getallsin = getallsin + (Time.deltaTime * 8);
				{
					Vector3 _obj_transform_position_ = getalltext.transform.position;
					_obj_transform_position_.x = obj[6].transform.position.x + 5.5f;
					getalltext.transform.position = _obj_transform_position_;
				}
				{
					Vector3 _obj_transform_position_ = getalltext.transform.position;
					_obj_transform_position_.y = obj[6].transform.position.y + 2.5f;
					getalltext.transform.position = _obj_transform_position_;
				}
				{
					Vector3 _obj_transform_position_ = getallpic.transform.position;
					_obj_transform_position_.x = obj[6].transform.position.x + 5.5f;
					getallpic.transform.position = _obj_transform_position_;
				}
				{
					Vector3 _obj_transform_position_ = getallpic.transform.position;
					_obj_transform_position_.y = obj[6].transform.position.y - 1.5f;
					getallpic.transform.position = _obj_transform_position_;
				}
				// This variant pulses between 0.7 and 0.9 alpha.
				getallpic.SetColor(new Color(1f, 1f, 1f, 0.8f + (Mathf.Sin(getallsin) * 0.1f)));
				getalltext.SetColor(new Color(1f, 1f, 1f, 0.8f + (Mathf.Sin(getallsin) * 0.1f)));
			}
			else
			{
				{
					Vector3 _getalltext_transform_position_ = getalltext.transform.position;
					_getalltext_transform_position_.y = -50;
					getalltext.transform.position = _getalltext_transform_position_;
				}
				{
					Vector3 _getallpic_transform_position_ = getallpic.transform.position;
					_getallpic_transform_position_.y = -50;
					getallpic.transform.position = _getallpic_transform_position_;
				}
			}
		}
		if (GameControl.gamename == "e01")
		{
			if (GameControl.unlocked != 1 && GameControl.unlocked != 2 && GameControl.unlocked != 5 && GameControl.showiads == isOn || GameControl.unlocked != 1 && GameControl.unlocked != 2 && GameControl.unlocked != 5 && GameControl.vungle == isOn)
			{
				getallsin = getallsin + (Time.deltaTime * 8);
				{
					Vector3 _obj_transform_position_ = getalltext.transform.position;
					// Anchored to obj[11], with both sprites placed above the anchor (text +5,
					// picture +1).
					_obj_transform_position_.x = obj[11].transform.position.x + 6f;
					getalltext.transform.position = _obj_transform_position_;
				}
				{
					Vector3 _obj_transform_position_ = getalltext.transform.position;
					_obj_transform_position_.y = obj[11].transform.position.y + 5;
					getalltext.transform.position = _obj_transform_position_;
				}
				{
					Vector3 _obj_transform_position_ = getallpic.transform.position;
					_obj_transform_position_.x = obj[11].transform.position.x + 6f;
					getallpic.transform.position = _obj_transform_position_;
				}
				{
					Vector3 _obj_transform_position_ = getallpic.transform.position;
					_obj_transform_position_.y = obj[11].transform.position.y + 1;
					getallpic.transform.position = _obj_transform_position_;
				}
				// The wider 0.2 swing gives alpha from 0.6 to 1.0 for this variant.
				getallpic.SetColor(new Color(1f, 1f, 1f, 0.8f + (Mathf.Sin(getallsin) * 0.2f)));
				getalltext.SetColor(new Color(1f, 1f, 1f, 0.8f + (Mathf.Sin(getallsin) * 0.2f)));
			}
			else
			{
				{
					Vector3 _getalltext_transform_position_ = getalltext.transform.position;
					_getalltext_transform_position_.y = -50;
					getalltext.transform.position = _getalltext_transform_position_;
				}
				{
					Vector3 _getallpic_transform_position_ = getallpic.transform.position;
					_getallpic_transform_position_.y = -50;
					getallpic.transform.position = _getallpic_transform_position_;
				}
			}
		}
	}
	/// <summary>
	/// Keeps a 0/1/2 state per stripe (idle, fading in, fading out) in stripmode, with its alpha in
	/// stripa. Every 1500 units of currenttime it starts one random stripe.
	/// </summary>
	public virtual void animatestripes()
	{
		if (currenttime > stripetime + 1500)
		{
			stripetime = currenttime;
			// Random.Range with ints excludes the upper bound, so the index is 0 to 7. If that
			// stripe is already fading, the tick passes without starting a new one.
			RandomStripeIndex = UnityEngine.Random.Range(0, 8);
			if (stripmode[RandomStripeIndex] == 0)
			{
				stripmode[RandomStripeIndex] = 1;
			}
		}
		loopIndex = 0;
		for (; loopIndex < stripes.Length ; loopIndex++)
		{
			if (stripmode[loopIndex] == 1)
			{
				stripes[loopIndex].Hide(false);
				// At 0.1 alpha per second, a stripe takes about 2.5 s to pass 0.25 and switch to
				// fading out.
				stripa[loopIndex] = stripa[loopIndex] + (0.1f * Time.deltaTime);
				stripes[loopIndex].SetColor(new Color(1f, 1f, 1f, stripa[loopIndex]));
				if (stripa[loopIndex] > 0.25f)
				{
					stripmode[loopIndex] = 2;
				}
			}
			// This is a separate if, not else-if, so a stripe that just switched to mode 2 starts
			// fading out within the same call.
			if (stripmode[loopIndex] == 2)
			{
				stripes[loopIndex].Hide(false);
				stripa[loopIndex] = stripa[loopIndex] - (0.1f * Time.deltaTime);
				stripes[loopIndex].SetColor(new Color(1f, 1f, 1f, stripa[loopIndex]));
				// Reaching zero returns the stripe to idle, so the random pick can choose it
				// again.
				if (stripa[loopIndex] <= 0)
				{
					stripmode[loopIndex] = 0;
				}
			}
		}
	}
	/// <summary>
	/// Eases the x and y scale of each listed button and panel back toward 1, closing a tenth of
	/// the gap per call. A scale of 1.2 becomes 1.18, then 1.162. The z scale is left unchanged.
	/// </summary>
	public virtual void rescalebuttons()
	{
		{
			Vector3 _moregames_transform_localScale_ = moregames.transform.localScale;
			_moregames_transform_localScale_.x = moregames.transform.localScale.x - ((moregames.transform.localScale.x - 1) / 10);
			moregames.transform.localScale = _moregames_transform_localScale_;
		}
		{
			Vector3 _moregames_transform_localScale_ = moregames.transform.localScale;
			_moregames_transform_localScale_.y = moregames.transform.localScale.y - ((moregames.transform.localScale.y - 1) / 10);
			moregames.transform.localScale = _moregames_transform_localScale_;
		}
		{
			Vector3 _info_transform_localScale_ = info.transform.localScale;
			_info_transform_localScale_.x = info.transform.localScale.x - ((info.transform.localScale.x - 1) / 10);
			info.transform.localScale = _info_transform_localScale_;
		}
		{
			Vector3 _info_transform_localScale_ = info.transform.localScale;
			_info_transform_localScale_.y = info.transform.localScale.y - ((info.transform.localScale.y - 1) / 10);
			info.transform.localScale = _info_transform_localScale_;
		}
		{
			Vector3 _buttonback_transform_localScale_ = buttonback.transform.localScale;
			_buttonback_transform_localScale_.x = buttonback.transform.localScale.x - ((buttonback.transform.localScale.x - 1) / 10);
			buttonback.transform.localScale = _buttonback_transform_localScale_;
		}
		{
			Vector3 _buttonback_transform_localScale_ = buttonback.transform.localScale;
			_buttonback_transform_localScale_.y = buttonback.transform.localScale.y - ((buttonback.transform.localScale.y - 1) / 10);
			buttonback.transform.localScale = _buttonback_transform_localScale_;
		}
		{
			Vector3 _icon1_transform_localScale_ = icon1.transform.localScale;
			_icon1_transform_localScale_.x = icon1.transform.localScale.x - ((icon1.transform.localScale.x - 1) / 10);
			icon1.transform.localScale = _icon1_transform_localScale_;
		}
		{
			Vector3 _icon1_transform_localScale_ = icon1.transform.localScale;
			_icon1_transform_localScale_.y = icon1.transform.localScale.y - ((icon1.transform.localScale.y - 1) / 10);
			icon1.transform.localScale = _icon1_transform_localScale_;
		}
		{
			Vector3 _icon2_transform_localScale_ = icon2.transform.localScale;
			_icon2_transform_localScale_.x = icon2.transform.localScale.x - ((icon2.transform.localScale.x - 1) / 10);
			icon2.transform.localScale = _icon2_transform_localScale_;
		}
		{
			Vector3 _icon2_transform_localScale_ = icon2.transform.localScale;
			_icon2_transform_localScale_.y = icon2.transform.localScale.y - ((icon2.transform.localScale.y - 1) / 10);
			icon2.transform.localScale = _icon2_transform_localScale_;
		}
		{
			Vector3 _icon3_transform_localScale_ = icon3.transform.localScale;
			_icon3_transform_localScale_.x = icon3.transform.localScale.x - ((icon3.transform.localScale.x - 1) / 10);
			icon3.transform.localScale = _icon3_transform_localScale_;
		}
		{
			Vector3 _icon3_transform_localScale_ = icon3.transform.localScale;
			_icon3_transform_localScale_.y = icon3.transform.localScale.y - ((icon3.transform.localScale.y - 1) / 10);
			icon3.transform.localScale = _icon3_transform_localScale_;
		}
		{
			Vector3 _appoftheday_back_transform_localScale_ = appoftheday_back.transform.localScale;
			_appoftheday_back_transform_localScale_.x = appoftheday_back.transform.localScale.x - ((appoftheday_back.transform.localScale.x - 1) / 10);
			appoftheday_back.transform.localScale = _appoftheday_back_transform_localScale_;
		}
		{
			Vector3 _appoftheday_back_transform_localScale_ = appoftheday_back.transform.localScale;
			_appoftheday_back_transform_localScale_.y = appoftheday_back.transform.localScale.y - ((appoftheday_back.transform.localScale.y - 1) / 10);
			appoftheday_back.transform.localScale = _appoftheday_back_transform_localScale_;
		}
		{
			Vector3 _updateavailable_back_transform_localScale_ = updateavailable_back.transform.localScale;
			_updateavailable_back_transform_localScale_.x = updateavailable_back.transform.localScale.x - ((updateavailable_back.transform.localScale.x - 1) / 10);
			updateavailable_back.transform.localScale = _updateavailable_back_transform_localScale_;
		}
		{
			Vector3 _updateavailable_back_transform_localScale_ = updateavailable_back.transform.localScale;
			_updateavailable_back_transform_localScale_.y = updateavailable_back.transform.localScale.y - ((updateavailable_back.transform.localScale.y - 1) / 10);
			updateavailable_back.transform.localScale = _updateavailable_back_transform_localScale_;
		}
		{
			Vector3 _book_back_transform_localScale_ = book_back.transform.localScale;
			_book_back_transform_localScale_.x = book_back.transform.localScale.x - ((book_back.transform.localScale.x - 1) / 10);
			book_back.transform.localScale = _book_back_transform_localScale_;
		}
		{
			Vector3 _book_back_transform_localScale_ = book_back.transform.localScale;
			_book_back_transform_localScale_.y = book_back.transform.localScale.y - ((book_back.transform.localScale.y - 1) / 10);
			book_back.transform.localScale = _book_back_transform_localScale_;
		}
		{
			Vector3 _button_book_transform_localScale_ = button_book.transform.localScale;
			_button_book_transform_localScale_.x = button_book.transform.localScale.x - ((button_book.transform.localScale.x - 1) / 10);
			button_book.transform.localScale = _button_book_transform_localScale_;
		}
		{
			Vector3 _button_book_transform_localScale_ = button_book.transform.localScale;
			_button_book_transform_localScale_.y = button_book.transform.localScale.y - ((button_book.transform.localScale.y - 1) / 10);
			button_book.transform.localScale = _button_book_transform_localScale_;
		}
		{
			Vector3 _button_restore_transform_localScale_ = button_restore.transform.localScale;
			_button_restore_transform_localScale_.x = button_restore.transform.localScale.x - ((button_restore.transform.localScale.x - 1) / 10);
			button_restore.transform.localScale = _button_restore_transform_localScale_;
		}
		{
			Vector3 _button_restore_transform_localScale_ = button_restore.transform.localScale;
			_button_restore_transform_localScale_.y = button_restore.transform.localScale.y - ((button_restore.transform.localScale.y - 1) / 10);
			button_restore.transform.localScale = _button_restore_transform_localScale_;
		}
		{
			Vector3 _newgame_back_transform_localScale_ = newgame_back.transform.localScale;
			_newgame_back_transform_localScale_.x = newgame_back.transform.localScale.x - ((newgame_back.transform.localScale.x - 1) / 10);
			newgame_back.transform.localScale = _newgame_back_transform_localScale_;
		}
		{
			Vector3 _newgame_back_transform_localScale_ = newgame_back.transform.localScale;
			_newgame_back_transform_localScale_.y = newgame_back.transform.localScale.y - ((newgame_back.transform.localScale.y - 1) / 10);
			newgame_back.transform.localScale = _newgame_back_transform_localScale_;
		}
		// This last panel is only eased when the game name is not "b01".
		if (GameControl.gamename != "b01")
		{
			{
				Vector3 _fuhuinfoback_transform_localScale_ = fuhuinfoback.transform.localScale;
				_fuhuinfoback_transform_localScale_.x = fuhuinfoback.transform.localScale.x - ((fuhuinfoback.transform.localScale.x - 1) / 10);
				fuhuinfoback.transform.localScale = _fuhuinfoback_transform_localScale_;
			}
			{
				Vector3 _fuhuinfoback_transform_localScale_ = fuhuinfoback.transform.localScale;
				_fuhuinfoback_transform_localScale_.y = fuhuinfoback.transform.localScale.y - ((fuhuinfoback.transform.localScale.y - 1) / 10);
				fuhuinfoback.transform.localScale = _fuhuinfoback_transform_localScale_;
			}
		}
	}
	/// <summary>
	/// Starts the star burst at (xx, yy). It moves all six stars there just in front of StarDepth,
	/// makes them transparent and visible, and resets the shared state that animatestars reads. The
	/// stars array must hold at least six entries.
	/// </summary>
	public virtual void placestars(System.Single xx, System.Single yy)
	{
		loopIndex = 0;
		for (; loopIndex < 6; loopIndex++)
		{
			{
				Vector3 _stars_loopIndex__transform_position_ = stars[loopIndex].transform.position;
				_stars_loopIndex__transform_position_.x = xx;
				stars[loopIndex].transform.position = _stars_loopIndex__transform_position_;
			}
			{
				Vector3 _stars_loopIndex__transform_position_ = stars[loopIndex].transform.position;
				_stars_loopIndex__transform_position_.y = yy;
				stars[loopIndex].transform.position = _stars_loopIndex__transform_position_;
			}
			stars[loopIndex].SetColor(new Color(1f, 1f, 1f, 0f));
			{
				Vector3 _stars_loopIndex__transform_position_ = stars[loopIndex].transform.position;
				_stars_loopIndex__transform_position_.z = StarDepth - 1;
				stars[loopIndex].transform.position = _stars_loopIndex__transform_position_;
			}
			stars[loopIndex].Hide(false);
			// These values are shared by all six stars, so starting a burst while one is running
			// restarts it from the new point.
			starmode = 1;
			starrotation = 0f;
			starrotationspeed = 100f;
			starscal = 0.25f;
			staralpha = 0f;
			starspeed = 6f;
			starani = true;
		}
	}
	/// <summary>
	/// Advances the star burst by one call while it is running. Mode 1 grows and fades in, and mode
	/// 2 shrinks and fades out until the stars are hidden and starani is cleared.
	/// </summary>
	public virtual void animatestars()
	{
		starrotation = starrotation - (Time.deltaTime * starrotationspeed);
		// The spin slows by 4 percent per call: 100, 96, 92.16 and so on.
		starrotationspeed *= 0.96f;
		if (starmode == 1)
		{
			if (staralpha < 1)
			{
				staralpha = staralpha + 0.05f;
			}
			// Scale closes a fifth of its gap to 2 each call. From 0.25 the gap of 1.75 shrinks by
			// a factor of 0.8 per call, so it passes 1.95 on the 16th call, when alpha has reached
			// about 0.8.
			starscal = starscal - ((starscal - 2) / 5);
			if (starscal > 1.95f)
			{
				starmode = 2;
			}
			starspeed *= 0.98f;
		}
		loopIndex = 0;
		for (; loopIndex < 6; loopIndex++)
		{
			// Every star shares the same rotation, alpha and half scale.
			stars[loopIndex].transform.eulerAngles = new Vector3(0, 0, starrotation);
			stars[loopIndex].SetColor(new Color(1f, 1f, 1f, staralpha));
			stars[loopIndex].transform.localScale = new Vector3(starscal * 0.5f, starscal * 0.5f, 1f);
		}
		// Star 0 is then given the full scale. Stars 1 to 4 drift out diagonally in four
		// directions, and star 5 stays at the start point.
		stars[0].transform.localScale = new Vector3(starscal, starscal, 1f);
		{
			Vector3 _stars_1__transform_position_ = stars[1].transform.position;
			_stars_1__transform_position_.x = stars[1].transform.position.x - (starspeed * Time.deltaTime);
			stars[1].transform.position = _stars_1__transform_position_;
		}
		{
			Vector3 _stars_1__transform_position_ = stars[1].transform.position;
			_stars_1__transform_position_.y = stars[1].transform.position.y + (starspeed * Time.deltaTime);
			stars[1].transform.position = _stars_1__transform_position_;
		}
		{
			Vector3 _stars_2__transform_position_ = stars[2].transform.position;
			_stars_2__transform_position_.x = stars[2].transform.position.x + (starspeed * Time.deltaTime);
			stars[2].transform.position = _stars_2__transform_position_;
		}
		{
			Vector3 _stars_2__transform_position_ = stars[2].transform.position;
			_stars_2__transform_position_.y = stars[2].transform.position.y + (starspeed * Time.deltaTime);
			stars[2].transform.position = _stars_2__transform_position_;
		}
		{
			Vector3 _stars_3__transform_position_ = stars[3].transform.position;
			_stars_3__transform_position_.x = stars[3].transform.position.x - (starspeed * Time.deltaTime);
			stars[3].transform.position = _stars_3__transform_position_;
		}
		{
			Vector3 _stars_3__transform_position_ = stars[3].transform.position;
			_stars_3__transform_position_.y = stars[3].transform.position.y - (starspeed * Time.deltaTime);
			stars[3].transform.position = _stars_3__transform_position_;
		}
		{
			Vector3 _stars_4__transform_position_ = stars[4].transform.position;
			_stars_4__transform_position_.x = stars[4].transform.position.x + (starspeed * Time.deltaTime);
			stars[4].transform.position = _stars_4__transform_position_;
		}
		{
			Vector3 _stars_4__transform_position_ = stars[4].transform.position;
			_stars_4__transform_position_.y = stars[4].transform.position.y - (starspeed * Time.deltaTime);
			stars[4].transform.position = _stars_4__transform_position_;
		}
		// Mode 2 changes run after this call's values have been applied, so they show on the next
		// call.
		if (starmode == 2)
		{
			if (starscal > 0)
			{
				starscal *= 0.96f;
			}
			if (staralpha > 0)
			{
				// Fading 0.025 per call from about 0.8 takes roughly 32 calls. The stars are
				// hidden only on the call where alpha crosses zero.
				staralpha = staralpha - 0.025f;
				if (staralpha <= 0)
				{
					loopIndex = 0;
					for (; loopIndex < 6; loopIndex++)
					{
						// loopIndex is a shared field, and reusing it here is only possible
						// because the loop above has already finished with it.
						stars[loopIndex].Hide(true);
					}
					starani = false;
				}
			}
			starspeed *= 0.9f;
		}
	}
}
