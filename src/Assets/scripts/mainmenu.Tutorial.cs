/*
 * Runs a scripted pointing-hand tutorial as a state machine on handseq. Each call of showhand
 * reads handseq, then moves the hand object, plays one of its animations, or squashes the scene
 * object it points at. Sequences start at 1, 5, 9, 13, 17, 20, 25 or 32. Each parks the hand at a
 * fixed spot and waits until currenttime passes handtime, then eases the hand toward a target by a
 * fixed fraction of the remaining gap per call, and then acts and either stops or eases away. The
 * caller sets handseq to a start value and sets handtime before the first call, and keeps
 * currenttime rising between calls.
 */
using UnityEngine;

public partial class mainmenu : MonoBehaviour
{
    /// <summary>
    /// The checks are plain ifs in ascending handseq order, so when one block advances handseq, the
    /// next block runs in the same call. Values with no block, such as 0 or 4, make the call do
    /// nothing. Every easing step moves a coordinate by (current - aim) / k, so the gap shrinks to
    /// (k-1)/k of itself per call: with k = 30, a 6-unit gap needs about 121 calls to fall under
    /// 0.1.
    /// </summary>
    public virtual void showhand()
    {
        // Placement step: the hand is reset to this spot on every call until currenttime exceeds
        // handtime, so it cannot drift while waiting. Only placement steps set z; the moves below
        // change x and y alone, so the depth chosen here (-10, -16 or -25) holds for the whole
        // sequence.
        if (handseq == 1)
        {
            hand.transform.position = new Vector3(-3f, -12f, -10f);
            hand.RevertToStatic();
            if (!(currenttime <= handtime)) handseq = 2;
        }

        if (handseq == 2)
        {
            // The aim is one unit right of and one unit below obj[1], not its centre. For hand.x =
            // -3 and obj[1].x = 2 the aim is 3, and x becomes -3 - (-3 - 2 - 1)/30 = -2.8.
            float tempPosX = hand.transform.position.x - (hand.transform.position.x - obj[1].transform.position.x - 1f) / 30f;
            // transform.position returns a Vector3 copy, so one component is changed through a
            // local and written back. The y step then reads the already updated position.
            Vector3 tempV3 = hand.transform.position;
            tempV3.x = tempPosX;
            hand.transform.position = tempV3;
            float tempPosY = hand.transform.position.y - (hand.transform.position.y - obj[1].transform.position.y + 1f) / 30f;
            Vector3 tempV32 = hand.transform.position;
            tempV32.y = tempPosY;
            hand.transform.position = tempV32;
            // The arrival test uses the same offset point: hand.x - 1 and hand.y + 1 must each lie
            // strictly within 0.1 of obj[1]'s coordinates. Easing runs until both axes are inside
            // this 0.2-wide box.
            if (!(hand.transform.position.x - 1f <= obj[1].transform.position.x - 0.1f))
                if (!(hand.transform.position.x - 1f >= obj[1].transform.position.x + 0.1f))
                    if (!(hand.transform.position.y + 1f <= obj[1].transform.position.y - 0.1f))
                        if (!(hand.transform.position.y + 1f >= obj[1].transform.position.y + 0.1f))
                        {
                            Debug.Log("step3 - press 2");
                            hand.PlayAnim("press");
                            // handtime becomes the end of the press phase, 1500 units of
                            // currenttime after arrival, and the squash windows below are measured
                            // back from it.
                            handtime = currenttime + 1500f;
                            handseq = 3;
                        }
        }
        if (handseq == 3)
        {
            // Squash window: true only while currenttime lies strictly between handtime - 1420 and
            // handtime - 1400, which is 80 to 100 units after the press started. The scale is set
            // to 0.9 only if some call lands inside this 20-unit span.
            if (!(currenttime >= handtime - 1400f) && !(currenttime <= handtime - 1420f))
            {
                Vector3 tempV3 = obj[1].transform.localScale;
                tempV3.x = 0.9f;
                obj[1].transform.localScale = tempV3;
                Vector3 tempV32 = obj[1].transform.localScale;
                tempV32.y = 0.9f;
                obj[1].transform.localScale = tempV32;
            }
            // From 100 units after the press onward, the scale eases back to 1 by a tenth of the
            // gap per call: 0.9, 0.91, 0.919 and so on. This test and the window above exclude
            // each other, so the two never run in one call.
            if (!(currenttime <= handtime - 1400f))
            {
                float tempScaleX2 = obj[1].transform.localScale.x - (obj[1].transform.localScale.x - 1f) / 10f;
                Vector3 tempV3 = obj[1].transform.localScale;
                tempV3.x = tempScaleX2;
                obj[1].transform.localScale = tempV3;
                float tempScaleY2 = obj[1].transform.localScale.y - (obj[1].transform.localScale.y - 1f) / 10f;
                Vector3 tempV32 = obj[1].transform.localScale;
                tempV32.y = tempScaleY2;
                obj[1].transform.localScale = tempV32;
            }
            // After handtime the hand eases back toward (-3, -12), where step 1 placed it, and
            // keeps doing so on every later call. handseq is left at 3, so this is the end state
            // of the sequence until the caller changes it.
            if (!(currenttime <= handtime))
            {
                handin = false;
                float justPosX = hand.transform.position.x - (hand.transform.position.x + 3f) / 30f;
                Vector3 tempV3 = hand.transform.position;
                tempV3.x = justPosX;
                hand.transform.position = tempV3;
                float justPosY = hand.transform.position.y - (hand.transform.position.y + 12f) / 30f;
                Vector3 tempV32 = hand.transform.position;
                tempV32.y = justPosY;
                hand.transform.position = tempV32;
            }
        }
        // Second sequence: the hand starts from the right at (20, 3.5) and points at one of two
        // objects.
        if (handseq == 5)
        {
            hand.transform.position = new Vector3(20f, 3.5f, -10f);
            hand.RevertToStatic();
            if (!(currenttime <= handtime)) handseq = 6;
        }
        if (handseq == 6)
        {
            // storeisfuhu is read on every call, so the chosen target follows it if it changes
            // mid-approach. Both branches use the same offset and 0.1 tolerance, and both lead to
            // step 7.
            if (GameControl.storeisfuhu)
            {
                float tempPosX = hand.transform.position.x - (hand.transform.position.x - fuhuinfoback.transform.position.x - 1f) / 30f;
                Vector3 tempV3 = hand.transform.position;
                tempV3.x = tempPosX;
                hand.transform.position = tempV3;
                float tempPosY = hand.transform.position.y - (hand.transform.position.y - fuhuinfoback.transform.position.y + 1f) / 30f;
                Vector3 tempV32 = hand.transform.position;
                tempV32.y = tempPosY;
                hand.transform.position = tempV32;
                if (!(hand.transform.position.x - 1f <= fuhuinfoback.transform.position.x - 0.1f))
                    if (!(hand.transform.position.x - 1f >= fuhuinfoback.transform.position.x + 0.1f))
                        if (!(hand.transform.position.y + 1f <= fuhuinfoback.transform.position.y - 0.1f))
                            if (!(hand.transform.position.y + 1f >= fuhuinfoback.transform.position.y + 0.1f))
                            {
                                Debug.Log("step3 - press");
                                hand.PlayAnim("press");
                                handtime = currenttime + 1500f;
                                handseq = 7;
                            }
            }
            else
            {
                float tempPosX = hand.transform.position.x - (hand.transform.position.x - buttonback.transform.position.x - 1f) / 30f;
                Vector3 tempV3 = hand.transform.position;
                tempV3.x = tempPosX;
                hand.transform.position = tempV3;
                float tempPosY = hand.transform.position.y - (hand.transform.position.y - buttonback.transform.position.y + 1f) / 30f;
                Vector3 tempV32 = hand.transform.position;
                tempV32.y = tempPosY;
                hand.transform.position = tempV32;
                if (!(hand.transform.position.x - 1f <= buttonback.transform.position.x - 0.1f))
                    if (!(hand.transform.position.x - 1f >= buttonback.transform.position.x + 0.1f))
                        if (!(hand.transform.position.y + 1f <= buttonback.transform.position.y - 0.1f))
                            if (!(hand.transform.position.y + 1f >= buttonback.transform.position.y + 0.1f))
                            {
                                Debug.Log("step3 - press 5");
                                hand.PlayAnim("press");
                                handtime = currenttime + 1500f;
                                handseq = 7;
                            }
            }
        }
        // Same press timing as step 3, on whichever target step 6 used. This step only sets the
        // 0.9 squash and leaves the target's scale there.
        if (handseq == 7)
        {
            if (GameControl.storeisfuhu)
            {
                if (!(currenttime >= handtime - 1400f) && !(currenttime <= handtime - 1420f))
                {
                Vector3 tempV3 = fuhuinfoback.transform.localScale;
                tempV3.x = 0.9f;
                fuhuinfoback.transform.localScale = tempV3;
                Vector3 tempV32 = fuhuinfoback.transform.localScale;
                tempV32.y = 0.9f;
                fuhuinfoback.transform.localScale = tempV32;
                }
            }
            else
            {
                if (!(currenttime >= handtime - 1400f) && !(currenttime <= handtime - 1420f))
                {
                Vector3 tempV3 = buttonback.transform.localScale;
                tempV3.x = 0.9f;
                buttonback.transform.localScale = tempV3;
                Vector3 tempV32 = buttonback.transform.localScale;
                tempV32.y = 0.9f;
                buttonback.transform.localScale = tempV32;
                }
            }
            // After the press the hand eases back to (20, 3.5), where step 5 placed it, and
            // handseq stays 7.
            if (!(currenttime <= handtime))
            {
                handin = false;
                float justPosX = hand.transform.position.x - (hand.transform.position.x - 20f) / 30f;
                Vector3 tempV3 = hand.transform.position;
                tempV3.x = justPosX;
                hand.transform.position = tempV3;
                float justPosY = hand.transform.position.y - (hand.transform.position.y - 3.5f) / 30f;
                Vector3 tempV32 = hand.transform.position;
                tempV32.y = justPosY;
                hand.transform.position = tempV32;
            }
        }
        // Third sequence: the hand rises from (3, -12) at depth -16 to but_dummy.
        if (handseq == 9)
        {
            hand.transform.position = new Vector3(3f, -12f, -16f);
            hand.RevertToStatic();
            if (!(currenttime <= handtime)) handseq = 10;
        }
        if (handseq == 10)
        {
            // Unlike the other approaches, the aim is but_dummy's own position with no offset, and
            // the arrival box is 0.2 on each side.
            float tempPosX = hand.transform.position.x - (hand.transform.position.x - but_dummy.transform.position.x) / 30f;
            Vector3 tempV3 = hand.transform.position;
            tempV3.x = tempPosX;
            hand.transform.position = tempV3;
            float tempPosY = hand.transform.position.y - (hand.transform.position.y - but_dummy.transform.position.y) / 30f;
            Vector3 tempV32 = hand.transform.position;
            tempV32.y = tempPosY;
            hand.transform.position = tempV32;
            if (!(hand.transform.position.x <= but_dummy.transform.position.x - 0.2f))
                if (!(hand.transform.position.x >= but_dummy.transform.position.x + 0.2f))
                    if (!(hand.transform.position.y <= but_dummy.transform.position.y - 0.2f))
                        if (!(hand.transform.position.y >= but_dummy.transform.position.y + 0.2f))
                        {
                            Debug.Log("step3 - press  10");
                            hand.PlayAnim("press");
                            // On arrival, banner's x and y scale are set to 1.17 at once rather
                            // than eased, and the hand waits 1000 units before leaving.
                            Vector3 tempScaleV3 = banner.transform.localScale;
                            tempScaleV3.x = 1.17f;
                            banner.transform.localScale = tempScaleV3;
                            Vector3 tempScaleV32 = banner.transform.localScale;
                            tempScaleV32.y = 1.17f;
                            banner.transform.localScale = tempScaleV32;
                            handtime = currenttime + 1000f;
                            handseq = 11;
                        }
        }
        // Step 11 only leaves once handtime is past, then eases toward (-3, -12) on every call.
        // Like step 3, it never changes handseq.
        if (handseq == 11)
        {
            if (!(currenttime <= handtime))
            {
                handin = false;
                float justPosX = hand.transform.position.x - (hand.transform.position.x + 3f) / 30f;
                Vector3 tempV3 = hand.transform.position;
                tempV3.x = justPosX;
                hand.transform.position = tempV3;
                float justPosY = hand.transform.position.y - (hand.transform.position.y + 12f) / 30f;
                Vector3 tempV32 = hand.transform.position;
                tempV32.y = justPosY;
                hand.transform.position = tempV32;
            }
        }
        // Fourth sequence: from (20, 3.5) to book_back.
        if (handseq == 13)
        {
            hand.transform.position = new Vector3(20f, 3.5f, -10f);
            hand.RevertToStatic();
            if (!(currenttime <= handtime)) handseq = 14;
        }
        if (handseq == 14)
        {
            // The aim is one unit right of and half a unit below book_back, and the arrival test
            // uses the same offsets with a 0.2 tolerance.
            float tempPosX = hand.transform.position.x - (hand.transform.position.x - book_back.transform.position.x - 1f) / 30f;
            Vector3 tempV3 = hand.transform.position;
            tempV3.x = tempPosX;
            hand.transform.position = tempV3;
            float tempPosY = hand.transform.position.y - (hand.transform.position.y - book_back.transform.position.y + 0.5f) / 30f;
            Vector3 tempV32 = hand.transform.position;
            tempV32.y = tempPosY;
            hand.transform.position = tempV32;
            if (!(hand.transform.position.x - 1f <= book_back.transform.position.x - 0.2f))
                if (!(hand.transform.position.x - 1f >= book_back.transform.position.x + 0.2f))
                    if (!(hand.transform.position.y + 0.5f <= book_back.transform.position.y - 0.2f))
                        if (!(hand.transform.position.y + 0.5f >= book_back.transform.position.y + 0.2f))
                        {
                            Debug.Log("step3 - press 14 ");
                            hand.PlayAnim("press");
                            handtime = currenttime + 1000f;
                            handseq = 15;
                        }
        }
        if (handseq == 15)
        {
            // handtime here is press + 1000, so the squash window runs from 100 to 130 units after
            // the press, 30 units wide. book_back is left at 0.9 scale.
            if (!(currenttime >= handtime - 870f) && !(currenttime <= handtime - 900f))
            {
                Vector3 tempV3 = book_back.transform.localScale;
                tempV3.x = 0.9f;
                book_back.transform.localScale = tempV3;
                Vector3 tempV32 = book_back.transform.localScale;
                tempV32.y = 0.9f;
                book_back.transform.localScale = tempV32;
            }
            // The exit mirrors step 7: the hand heads back toward (20, 3.5) and handseq stays 15.
            if (!(currenttime <= handtime))
            {
                handin = false;
                float justPosX = hand.transform.position.x - (hand.transform.position.x - 20f) / 30f;
                Vector3 tempV3 = hand.transform.position;
                tempV3.x = justPosX;
                hand.transform.position = tempV3;
                float justPosY = hand.transform.position.y - (hand.transform.position.y - 3.5f) / 30f;
                Vector3 tempV32 = hand.transform.position;
                tempV32.y = justPosY;
                hand.transform.position = tempV32;
            }
        }
        // Fifth sequence: from (-3, -12) toward moregames, using a faster divisor of 20.
        if (handseq == 17)
        {
            hand.transform.position = new Vector3(-3f, -12f, -10f);
            hand.RevertToStatic();
            if (!(currenttime <= handtime)) handseq = 18;
        }
        if (handseq == 18)
        {
            // The aim is 3.5 right of and 0.25 below moregames. The x arrival range is uneven
            // (hand.x - 3.5 between moregames.x - 0.25 and + 0.5), and y only needs to be within 1
            // of moregames.y, so the test can pass before the hand reaches the aim.
            float tempPosX = hand.transform.position.x - (hand.transform.position.x - moregames.transform.position.x - 3.5f) / 20f;
            Vector3 tempV3 = hand.transform.position;
            tempV3.x = tempPosX;
            hand.transform.position = tempV3;
            float tempPosY = hand.transform.position.y - (hand.transform.position.y - moregames.transform.position.y + 0.25f) / 20f;
            Vector3 tempV32 = hand.transform.position;
            tempV32.y = tempPosY;
            hand.transform.position = tempV32;
            if (!(hand.transform.position.x - 3.5f <= moregames.transform.position.x - 0.25f))
                if (!(hand.transform.position.x - 3.5f >= moregames.transform.position.x + 0.5f))
                    if (!(hand.transform.position.y <= moregames.transform.position.y - 1f))
                        if (!(hand.transform.position.y >= moregames.transform.position.y + 1f))
                        {
                            Debug.Log("step3 - press");
                            // This sequence plays "show" rather than "press" and holds for 10000
                            // units.
                            hand.PlayAnim("show");
                            handtime = currenttime + 10000f;
                            handseq = 19;
                        }
        }
        if (handseq == 19)
        {
            // The x aim swings between 3.25 and 4.25 units right of moregames as sin(handsin) runs
            // from 1 to -1, so the hand bobs sideways while y eases more slowly, at 1/50.
            float tempPosX = hand.transform.position.x - (hand.transform.position.x - moregames.transform.position.x - (3.75f - Mathf.Sin(handsin) * 0.5f)) / 20f;
            Vector3 tempV3 = hand.transform.position;
            tempV3.x = tempPosX;
            hand.transform.position = tempV3;
            float tempPosY = hand.transform.position.y - (hand.transform.position.y - moregames.transform.position.y + 0.25f) / 50f;
            Vector3 tempV32 = hand.transform.position;
            tempV32.y = tempPosY;
            hand.transform.position = tempV32;
            // handsin grows by 5 per second of frame time, giving a sideways swing period of 2π/5,
            // about 1.26 seconds. It is never reset here, so each run picks up the phase where the
            // last one stopped.
            handsin = handsin + Time.deltaTime * 5f;
            // After handtime, the exit toward (3, -12) runs in the same call as the bobbing step
            // above, so on each call the hand is moved by both. handseq stays 19.
            if (!(currenttime <= handtime))
            {
                handin = false;
                float justPosX = hand.transform.position.x - (hand.transform.position.x - 3f) / 20f;
                Vector3 tempJustV3 = hand.transform.position;
                tempJustV3.x = justPosX;
                hand.transform.position = tempJustV3;
                float justPosY = hand.transform.position.y - (hand.transform.position.y + 12f) / 20f;
                Vector3 tempJustV32 = hand.transform.position;
                tempJustV32.y = justPosY;
                hand.transform.position = tempJustV32;
            }
        }
        // Step 20 only acts while infocontainer's y is strictly between -5 and 5. Outside that
        // range the hand is neither placed nor timed.
        if (handseq == 20)
            if (!(infocontainer.transform.position.y <= -5f))
                if (!(infocontainer.transform.position.y >= 5f))
                {
                    hand.transform.position = new Vector3(-3f, -12f, -10f);
                    hand.RevertToStatic();
                    if ((!(currenttime <= handtime)))
                    {
                        // This is the only start step that sets handin true itself, just before
                        // the approach to icon1.
                        handin = true;
                        handseq = 21;
                    }
                }
        // The approach to icon1 uses the same one-right, one-down offset and 0.1 box as step 2.
        if (handseq == 21)
        {
            float tempPosX = hand.transform.position.x - (hand.transform.position.x - icon1.transform.position.x - 1f) / 30f;
            Vector3 tempV3 = hand.transform.position;
            tempV3.x = tempPosX;
            hand.transform.position = tempV3;
            float tempPosY = hand.transform.position.y - (hand.transform.position.y - icon1.transform.position.y + 1f) / 30f;
            Vector3 tempV32 = hand.transform.position;
            tempV32.y = tempPosY;
            hand.transform.position = tempV32;
            if (!(hand.transform.position.x - 1f <= icon1.transform.position.x - 0.1f))
                if (!(hand.transform.position.x - 1f >= icon1.transform.position.x + 0.1f))
                    if (!(hand.transform.position.y + 1f <= icon1.transform.position.y - 0.1f))
                        if (!(hand.transform.position.y + 1f >= icon1.transform.position.y + 0.1f))
                        {
                            Debug.Log("step3 - press - 21");
                            hand.PlayAnim("press");
                            handtime = currenttime + 1500f;
                            handseq = 22;
                        }
        }
        // Same press timing as step 3, applied to icon1: the squash to 0.9 in the 80-to-100
        // window, then the ease back to 1.
        if (handseq == 22)
        {
            if (!(currenttime >= handtime - 1400f) && !(currenttime <= handtime - 1420f))
            {
                Vector3 tempV3 = icon1.transform.localScale;
                tempV3.x = 0.9f;
                icon1.transform.localScale = tempV3;
                Vector3 tempV32 = icon1.transform.localScale;
                tempV32.y = 0.9f;
                icon1.transform.localScale = tempV32;
            }
            if (!(currenttime <= handtime - 1400f))
            {
                float tempScaleX2 = icon1.transform.localScale.x - (icon1.transform.localScale.x - 1f) / 10f;
                Vector3 tempV3 = icon1.transform.localScale;
                tempV3.x = tempScaleX2;
                icon1.transform.localScale = tempV3;
                float tempScaleY2 = icon1.transform.localScale.y - (icon1.transform.localScale.y - 1f) / 10f;
                Vector3 tempV32 = icon1.transform.localScale;
                tempV32.y = tempScaleY2;
                icon1.transform.localScale = tempV32;
            }
            if (!(currenttime <= handtime))
            {
                // This runs on every call after handtime, so rateouttime keeps being pushed 2500
                // units ahead of currenttime for as long as handseq stays 22.
                rateouttime = currenttime + 2500f;
                handin = false;
                float justPosX = hand.transform.position.x - (hand.transform.position.x + 3f) / 30f;
                Vector3 tempV3 = hand.transform.position;
                tempV3.x = justPosX;
                hand.transform.position = tempV3;
                float justPosY = hand.transform.position.y - (hand.transform.position.y + 12f) / 30f;
                Vector3 tempV32 = hand.transform.position;
                tempV32.y = justPosY;
                hand.transform.position = tempV32;
            }
        }
        // Sixth sequence: a hold-and-drag gesture from (3, -12) at depth -25, using fixed world
        // targets instead of scene objects.
        if (handseq == 25)
        {
            hand.transform.position = new Vector3(3f, -12f, -25f);
            hand.RevertToStatic();
            if (!(currenttime <= handtime)) handseq = 26;
        }
        // Eases toward (1, -6); arrival needs x in (0.8, 1.2) and y in (-6.2, -5.8).
        if (handseq == 26)
        {
            float justPosX = hand.transform.position.x - (hand.transform.position.x - 1f) / 30f;
            Vector3 tempV3 = hand.transform.position;
            tempV3.x = justPosX;
            hand.transform.position = tempV3;
            float justPosY = hand.transform.position.y - (hand.transform.position.y + 6f) / 30f;
            Vector3 tempV32 = hand.transform.position;
            tempV32.y = justPosY;
            hand.transform.position = tempV32;
            if (!(hand.transform.position.x <= 0.8f))
                if (!(hand.transform.position.x >= 1.2f))
                    if (!(hand.transform.position.y <= -6.2f))
                        if (!(hand.transform.position.y >= -5.8f))
                        {
                            Debug.Log("step3 - hold");
                            // "hold" is played at the bottom point, followed by a 500-unit pause
                            // at step 27.
                            hand.PlayAnim("hold");
                            handtime = currenttime + 500f;
                            handseq = 27;
                        }
        }
        // Steps 27 and 29 are pure waits, and the switch happens in the same call in which the
        // next block runs.
        if (handseq == 27 && !(currenttime <= handtime)) handseq = 28;
        // Step 28 drags the hand up toward (1, 6) at a fifteenth of the gap per call, twice as
        // fast as the approaches, and then pauses 500 units inside the top box.
        if (handseq == 28)
        {
            float justPosX = hand.transform.position.x - (hand.transform.position.x - 1f) / 15f;
            Vector3 tempV3 = hand.transform.position;
            tempV3.x = justPosX;
            hand.transform.position = tempV3;
            float justPosY = hand.transform.position.y - (hand.transform.position.y - 6f) / 15f;
            Vector3 tempV32 = hand.transform.position;
            tempV32.y = justPosY;
            hand.transform.position = tempV32;
            // While the hand is below y = 5, deltay grows by 9 each call. Starting at y = -6, the
            // gap of 12 to the aim 6 shrinks by 14/15 per call and stays above 1 for 36 calls, so
            // deltay gains 324 before the hand passes 5.
            if (!(hand.transform.position.y >= 5f)) deltay += 9f;
            if (!(hand.transform.position.x <= 0.8f))
                if (!(hand.transform.position.x >= 1.2f))
                    if (!(hand.transform.position.y <= 5.8f))
                        if (!(hand.transform.position.y >= 6.2f))
                        {
                            handtime = currenttime + 500f;
                            handseq = 29;
                        }
        }
        if (handseq == 29 && !(currenttime <= handtime)) handseq = 30;
        // Drags the hand back down toward (1, -6).
        if (handseq == 30)
        {
            float justPosX = hand.transform.position.x - (hand.transform.position.x - 1f) / 15f;
            Vector3 tempV3 = hand.transform.position;
            tempV3.x = justPosX;
            hand.transform.position = tempV3;
            float justPosY = hand.transform.position.y - (hand.transform.position.y + 6f) / 15f;
            Vector3 tempV32 = hand.transform.position;
            tempV32.y = justPosY;
            hand.transform.position = tempV32;
            // Mirror of step 28: while y is above -5, deltay drops by 9.25 per call. By the same
            // 36-call count from y = 6 it loses 333, so one exact up-and-down round leaves deltay
            // 9 lower than before.
            if (!(hand.transform.position.y <= -5f)) deltay -= 9.25f;
            if (!(hand.transform.position.x <= 0.8f))
                if (!(hand.transform.position.x >= 1.2f))
                    if (!(hand.transform.position.y <= -6.2f))
                        if (!(hand.transform.position.y >= -5.8f))
                        {
                            handtime = currenttime + 1000f;
                            handseq = 31;
                        }
        }
        // Step 31 waits 1000 units, then eases toward (3, -15). Inside a 0.2 box there it clears
        // handin and sets handseq to 0, which has no block.
        if (handseq == 31 && !(currenttime <= handtime))
        {
            float tempPosX = hand.transform.position.x - (hand.transform.position.x - 3f) / 30f;
            Vector3 tempV3 = hand.transform.position;
            tempV3.x = tempPosX;
            hand.transform.position = tempV3;
            float tempPosY = hand.transform.position.y - (hand.transform.position.y + 15f) / 30f;
            Vector3 tempV32 = hand.transform.position;
            tempV32.y = tempPosY;
            hand.transform.position = tempV32;
            if (!(hand.transform.position.x <= 2.8f))
                if (!(hand.transform.position.x >= 3.2f))
                    if (!(hand.transform.position.y <= -15.2f))
                        if (!(hand.transform.position.y >= -14.8f))
                        {
                            handin = false;
                            handseq = 0;
                        }
        }
        // Seventh sequence: from (10, -12) at depth -25 to the fixed point (6, -5).
        if (handseq == 32)
        {
            hand.transform.position = new Vector3(10f, -12f, -25f);
            hand.RevertToStatic();
            if (!(currenttime <= handtime)) handseq = 33;
        }
        // The handtime test here is already met when step 32 hands over, so it only matters if
        // handseq is set to 33 directly.
        if (handseq == 33 && !(currenttime <= handtime))
        {
            float justPosX = hand.transform.position.x - (hand.transform.position.x - 6f) / 30f;
            Vector3 tempV3 = hand.transform.position;
            tempV3.x = justPosX;
            hand.transform.position = tempV3;
            float justPosY = hand.transform.position.y - (hand.transform.position.y + 5f) / 30f;
            Vector3 tempV32 = hand.transform.position;
            tempV32.y = justPosY;
            hand.transform.position = tempV32;
            if (!(hand.transform.position.x <= 5.8f))
                if (!(hand.transform.position.x >= 6.2f))
                    if (!(hand.transform.position.y <= -5.2f))
                        if (!(hand.transform.position.y >= -4.8f))
                        {
                            // Press at (6, -5), then a 750-unit pause before leaving.
                            hand.PlayAnim("press");
                            handtime = currenttime + 750f;
                            handseq = 34;
                        }
        }
        if (handseq == 34 && !(currenttime <= handtime))
        {
            // Exit toward (9, -15) at a fiftieth of the gap per call, the slowest move in this
            // method. Within a 0.2 box it clears handin and returns handseq to 0.
            float tempPosX = hand.transform.position.x - (hand.transform.position.x - 9f) / 50f;
            Vector3 tempV3 = hand.transform.position;
            tempV3.x = tempPosX;
            hand.transform.position = tempV3;
            float tempPosY = hand.transform.position.y - (hand.transform.position.y + 15f) / 50f;
            Vector3 tempV32 = hand.transform.position;
            tempV32.y = tempPosY;
            hand.transform.position = tempV32;
            if (!(hand.transform.position.x <= 8.8f))
                if (!(hand.transform.position.x >= 9.2f))
                    if (!(hand.transform.position.y <= -15.2f))
                        if (!(hand.transform.position.y >= -14.8f))
                        {
                            handin = false;
                            handseq = 0;
                        }
        }
    }
}
