/*
 * Runs a four-seat bidding round, keeping seat s at index s-1 of the shared ZClass arrays. On the
 * first frame that ZClass.check is set, it picks the opener, estimates each computer seat's bid
 * with GetHands, and lets RunLoop play computer seats until the turn reaches a human seat: seats 1
 * and 3 when TeamMode is 2, otherwise seat 1. Update then reads touches on numbered buttons,
 * records the human's bid or pass, and hands control back to RunLoop. When enough passes end the
 * round, a human winner activates kozcu and hides this object. A computer winner sets ZClass.koz,
 * and the panel slides toward myDestination.
 */
using UnityEngine;
using UnityEngine.UI;

public class ElTablosuTeam : MonoBehaviour
{
    /// <summary>
    /// One TextMesh holder per seat, indexed seat-1, showing that seat's bid number or "PAS".
    /// </summary>
    public GameObject[] scoreTexts = new GameObject[4];
    /// <summary>
    /// Stays true until the one-time setup in Update has run; after that, Update only handles
    /// touches and the slide.
    /// </summary>
    bool checkonce = true;
    /// <summary>
    /// True until any seat records a bid of 8 or more. While true, every pass is shown, and ending
    /// the round falls back to a bid of 7 for the starter.
    /// </summary>
    bool noOneGotYet = true;
    /// <summary>
    /// Suggested suit per computer seat, indexed seat-2 (seat 2 at 0, seat 3 at 1, seat 4 at 2).
    /// GetHands fills it with 1-based suit numbers, and RunLoop reads it with ZClass.starter - 2.
    /// </summary>
    int[] kozSuit = new int[3];
    /// <summary>
    /// Bid value parsed from the name of the touched collider; 0 is the pass button.
    /// </summary>
    int el;
    /// <summary>
    /// Set once a computer seat wins. It blocks further bids and lets Update slide the panel away.
    /// </summary>
    bool lerpReady;
    Vector3 myDestination;
    public float speed;
    /// <summary>
    /// Set by SetBool 1.2 seconds after Start. The slide waits for it as well as for lerpReady.
    /// </summary>
    bool readyBool;
    /// <summary>
    /// Press flags for the buttons. Buttons 7 to 13 use index el-7 (0 to 6), and the pass button 0
    /// uses index 0. A press counts only if it began on a button (flag set) and ended on one while
    /// the flag still holds.
    /// </summary>
    bool[] tapBool = new bool[7];
    /// <summary>
    /// Input gate. SetBool enables it after the start delay, and RunLoop disables it when a
    /// computer seat wins.
    /// </summary>
    bool tap;
    /// <summary>
    /// Passes since the last recorded bid; every bid resets it to 0. RunLoop ends the round when it
    /// reaches 3 or 4.
    /// </summary>
    int passCount;
    /// <summary>
    /// Object switched on when a human seat (ZClass.starter) wins the bidding.
    /// </summary>
    public GameObject kozcu;
    /// <summary>
    /// Pressed scale for a held button; originalPushVector below restores it on release or reset.
    /// </summary>
    Vector3 standardPushVector = new Vector3(0.75f, 0.75f, 1);
    Vector3 originalPushVector = new Vector3(0.88f, 0.88f, 1);
    /// <summary>
    /// Set once seat 1 has bid or passed; seat 3's flag below works the same way. RunLoop will not
    /// end the round before the human seats have each acted.
    /// </summary>
    bool player1denGecti;
    bool player3denGecti;
    /// <summary>
    /// The seven bid buttons, reset together to their original scale whenever a press is cancelled.
    /// </summary>
    public GameObject[] numberPool = new GameObject[7];
    /// <summary>
    /// Set when a human or RunLoop records a bid. It allows the round to end after 3 passes instead
    /// of 4 and blocks the forced bid of 8.
    /// </summary>
    bool biriSecti;
    // Use this for initialization
    void Start()
    {
        // Reset so a leftover value from the previous round cannot block the new one before setup
        // runs.
        ZClass.highestEl = 0;
        myDestination = new Vector3(0, 14, 0);
        // Delays input and the slide by 1.2 seconds through SetBool.
        Invoke("SetBool", 1.2f);
        for (int i = 0; i < 7; i++)
        {
            tapBool[i] = false;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Setup runs on the first frame after another component sets ZClass.check. checkonce then
        // stays false, so it never repeats.
        if (checkonce == true && ZClass.check == true)
        {
            // GetFirstPlayer must run first: GetHands and the lines below rely on ZClass.playTurn
            // being the opener.
            GetFirstPlayer();
            GetHands();

            // The opener's stored estimate becomes the bar that later bids must beat. GetHands
            // fills only computer seats, so for a human opener this is whatever ElArray already
            // holds for that seat.
            ZClass.highestEl = ZClass.ElArray[(ZClass.playTurn - 1)];
            ZClass.starter = ZClass.playTurn;

            // A computer opener acts here, before RunLoop: it bids its estimate if that is at
            // least 8, otherwise it passes, and the turn advances with wrap from 4 to 1. A human
            // opener is skipped, so RunLoop's while condition is false and the human moves first.
            if (ZClass.TeamMode == 2)
            {
                if (ZClass.playTurn != 1 && ZClass.playTurn != 3)
                {
                    if (ZClass.highestEl >= 8)
                    {
                        scoreTexts[(ZClass.playTurn - 1)].GetComponent<TextMesh>().text = "" + ZClass.highestEl;
                        noOneGotYet = false;
                    }
                    else
                    {
                        scoreTexts[(ZClass.playTurn - 1)].GetComponent<TextMesh>().text = "PAS";
                        passCount++;
                    }
                    ZClass.playTurn++;

                    if (ZClass.playTurn > 4)
                    {
                        ZClass.playTurn = 1;
                    }
                }
            }
            else
            {
                if (ZClass.playTurn != 1)
                {
                    if (ZClass.highestEl >= 8)
                    {
                        scoreTexts[(ZClass.playTurn - 1)].GetComponent<TextMesh>().text = "" + ZClass.highestEl;
                        noOneGotYet = false;
                    }
                    else
                    {
                        scoreTexts[(ZClass.playTurn - 1)].GetComponent<TextMesh>().text = "PAS";
                        passCount++;
                    }
                    ZClass.playTurn++;

                    if (ZClass.playTurn > 4)
                    {
                        ZClass.playTurn = 1;
                    }
                }
            }
            // Plays the following computer seats until a human seat is reached or the round ends.
            RunLoop();

            checkonce = false;
        }
        else
        {
            // Input phase. Touches are handled only on a human seat's turn; in every other case
            // the button state is reset unless the panel is already sliding.
            if (checkonce == false)
            {
                if (ZClass.TeamMode == 2)
                {
                    if (Input.touchCount > 0)
                    {
                        if (ZClass.playTurn == 1 || ZClass.playTurn == 3)
                        {
                            if (tap == true)
                            {
                                // Casts from the first touch into the scene. Colliders named
                                // blank, Background, position3 and position1 are ignored, and
                                // every other hit collider's name must be an integer, or int.Parse
                                // throws.
                                Ray r = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);

                                RaycastHit hit = new RaycastHit();

                                if (Physics.Raycast(r, out hit))
                                {
                                    if (hit.collider.name != "blank" && hit.collider.name != "Background" && hit.collider.name != "position3" && hit.collider.name != "position1")
                                    {
                                        el = int.Parse(hit.collider.name);
                                        // Only a button value from above the current highest bid
                                        // up to 13 can be bid. For example, with highestEl 9, only
                                        // buttons 10 to 13 react here.
                                        if (el <= 13 && el > ZClass.highestEl)
                                        {
                                            if (lerpReady == false)
                                            {
                                                if (tap == true)
                                                {
                                                    // A bid needs Began and then Ended on a valid
                                                    // button. Began only shrinks the button and sets its
                                                    // flag, and Ended restores the scale and commits
                                                    // only if the flag is still set.
                                                    if (Input.GetTouch(0).phase == TouchPhase.Began)
                                                    {
                                                        hit.collider.transform.localScale = standardPushVector;
                                                        tapBool[el - 7] = true;
                                                    }
                                                    else if (Input.GetTouch(0).phase == TouchPhase.Ended)
                                                    {
                                                        hit.collider.transform.localScale = originalPushVector;
                                                        if (tapBool[el - 7] == true)
                                                        {
                                                            // Records the bid: the human's seat becomes the
                                                            // starter, and the pass count restarts at 0.
                                                            ZClass.ElArray[(ZClass.playTurn - 1)] = el;
                                                            ZClass.highestEl = el;
                                                            ZClass.starter = ZClass.playTurn;
                                                            scoreTexts[(ZClass.playTurn - 1)].GetComponent<TextMesh>().text = "" + ZClass.highestEl;
                                                            passCount = 0;
                                                            noOneGotYet = false;
                                                            // Marks that this human seat has acted, which
                                                            // RunLoop requires before it can end the round.
                                                            if (ZClass.playTurn == 1)
                                                            {
                                                                player1denGecti = true;
                                                            }
                                                            else if (ZClass.playTurn == 3)
                                                            {
                                                                player3denGecti = true;
                                                            }
                                                            // No wrap is needed, because a human seat here is 1
                                                            // or 3, so the turn moves to 2 or 4, a computer seat
                                                            // that RunLoop then plays.
                                                            ZClass.playTurn++;
                                                            biriSecti = true;
                                                            RunLoop();
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // A valid button touched while the panel is sliding:
                                                // clear all press state.
                                                for (int i = 0; i < 7; i++)
                                                {
                                                    tapBool[i] = false;
                                                    numberPool[i].transform.localScale = originalPushVector;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // The pass button (el 0) counts as a pass for this
                                            // seat. It uses the same Began/Ended check, with flag
                                            // index 0.
                                            if (el == 0 && lerpReady == false)
                                            {
                                                if (tap == true)
                                                {
                                                    if (Input.GetTouch(0).phase == TouchPhase.Began)
                                                    {
                                                        hit.collider.transform.localScale = standardPushVector;
                                                        tapBool[el] = true;
                                                    }
                                                    else if (Input.GetTouch(0).phase == TouchPhase.Ended)
                                                    {
                                                        hit.collider.transform.localScale = originalPushVector;
                                                        if (tapBool[el] == true)
                                                        {
                                                            passCount++;
                                                            scoreTexts[(ZClass.playTurn - 1)].GetComponent<TextMesh>().text = "PAS";
                                                            if (ZClass.playTurn == 1)
                                                            {
                                                                player1denGecti = true;
                                                            }
                                                            else if (ZClass.playTurn == 3)
                                                            {
                                                                player3denGecti = true;
                                                            }
                                                            ZClass.playTurn++;
                                                            RunLoop();
                                                        }
                                                    }
                                                }
                                            }else
                                            {
                                                // Any other number (not above the current bid) or a
                                                // press while sliding cancels all pressed buttons.
                                                for (int i = 0; i < 7; i++)
                                                {
                                                    tapBool[i] = false;
                                                    numberPool[i].transform.localScale = originalPushVector;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        for (int i = 0; i < 7; i++)
                                        {
                                            tapBool[i] = false;
                                            numberPool[i].transform.localScale = originalPushVector;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Touch arrived while tap is off: clear button state unless the
                                // panel is sliding.
                                if (lerpReady == false)
                                {
                                    for (int i = 0; i < 7; i++)
                                    {
                                        tapBool[i] = false;
                                        numberPool[i].transform.localScale = originalPushVector;
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (lerpReady == false)
                            {
                                for (int i = 0; i < 7; i++)
                                {
                                    tapBool[i] = false;
                                    numberPool[i].transform.localScale = originalPushVector;
                                }
                            }
                        }
                    }
                    else
                    {
                        if (lerpReady == false)
                        {
                            for (int i = 0; i < 7; i++)
                            {
                                tapBool[i] = false;
                                numberPool[i].transform.localScale = originalPushVector;
                            }
                        }
                    }

                    // Once a computer seat wins, the panel eases toward (0, 14, 0). Each frame it
                    // covers the fraction Time.deltaTime * speed of the remaining distance, so it
                    // slows as it arrives.
                    if (lerpReady == true)
                    {
                        if (readyBool == true)
                        {
                            transform.position = Vector3.Lerp(transform.position, myDestination, Time.deltaTime * speed);
                        }
                    }
                }
                else
                {
                    // Same handling as above for the non-team mode, where seat 1 is the only human
                    // seat. Its bid and pass always use index 0 and move the turn to seat 2.
                    if (Input.touchCount > 0)
                    {
                        if (ZClass.playTurn == 1)
                        {
                            if (tap == true)
                            {
                                Ray r = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);

                                RaycastHit hit = new RaycastHit();

                                if (Physics.Raycast(r, out hit))
                                {
                                    if (hit.collider.name != "blank" && hit.collider.name != "Background" && hit.collider.name != "position3" && hit.collider.name != "position1")
                                    {
                                        el = int.Parse(hit.collider.name);
                                        if (el <= 13 && el > ZClass.highestEl)
                                        {
                                            if (lerpReady == false)
                                            {
                                                if (tap == true)
                                                {
                                                    if (Input.GetTouch(0).phase == TouchPhase.Began)
                                                    {
                                                        hit.collider.transform.localScale = standardPushVector;
                                                        tapBool[el - 7] = true;
                                                    }
                                                    else if (Input.GetTouch(0).phase == TouchPhase.Ended)
                                                    {
                                                        hit.collider.transform.localScale = originalPushVector;
                                                        if (tapBool[el - 7] == true)
                                                        {
                                                            ZClass.ElArray[0] = el;
                                                            ZClass.highestEl = el;
                                                            ZClass.starter = ZClass.playTurn;
                                                            ZClass.playTurn++;
                                                            passCount = 0;
                                                            scoreTexts[0].GetComponent<TextMesh>().text = "" + ZClass.highestEl;
                                                            noOneGotYet = false;
                                                            player1denGecti = true;
                                                            biriSecti = true;
                                                            RunLoop();
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                for (int i = 0; i < 7; i++)
                                                {
                                                    tapBool[i] = false;
                                                    numberPool[i].transform.localScale = originalPushVector;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (el == 0 && lerpReady == false)
                                            {
                                                if (tap == true)
                                                {
                                                    if (Input.GetTouch(0).phase == TouchPhase.Began)
                                                    {
                                                        hit.collider.transform.localScale = standardPushVector;
                                                        tapBool[el] = true;
                                                    }
                                                    else if (Input.GetTouch(0).phase == TouchPhase.Ended)
                                                    {
                                                        hit.collider.transform.localScale = originalPushVector;
                                                        if (tapBool[el] == true)
                                                        {
                                                            passCount++;
                                                            ZClass.playTurn++;
                                                            scoreTexts[0].GetComponent<TextMesh>().text = "PAS";                                             
                                                            player1denGecti = true;
                                                            RunLoop();
                                                        }
                                                    }
                                                }
                                            }else
                                            {
                                                for (int i = 0; i < 7; i++)
                                                {
                                                    tapBool[i] = false;
                                                    numberPool[i].transform.localScale = originalPushVector;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        for (int i = 0; i < 7; i++)
                                        {
                                            tapBool[i] = false;
                                            numberPool[i].transform.localScale = originalPushVector;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (lerpReady == false)
                                {
                                    for (int i = 0; i < 7; i++)
                                    {
                                        tapBool[i] = false;
                                        numberPool[i].transform.localScale = originalPushVector;
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (lerpReady == false)
                            {
                                for (int i = 0; i < 7; i++)
                                {
                                    tapBool[i] = false;
                                    numberPool[i].transform.localScale = originalPushVector;
                                }
                            }
                        }
                    }else
                    {
                        if(lerpReady == false)
                        {
                            for (int i = 0; i < 7; i++)
                            {
                                tapBool[i] = false;
                                numberPool[i].transform.localScale = originalPushVector;
                            }
                        }
                    }

                    if (lerpReady == true)
                    {
                        if (readyBool == true)
                        {
                            transform.position = Vector3.Lerp(transform.position, myDestination, Time.deltaTime * speed);
                        }
                    }
                }
                
            }
        }
    }
    /// <summary>
    /// Estimates a bid for each pair of hands (f = 0 for seats 1 and 3, f = 1 for seats 2 and 4).
    /// The estimate is the number of cards whose value mod 100 is 14 across both hands, plus the
    /// length of the pair's longest combined suit, minus 2.
    /// </summary>
    void GetHands()
    {
        int els;
        int suits;
        int maxSuit;

        for (int f = 0; f < 2; f++)
        {
            // Starts from suit index 0 (maxSuit 1), so a later suit replaces it only if strictly
            // longer; on ties the earlier suit is kept.
            suits = (ZClass.playerSuitCount[f, 0] + ZClass.playerSuitCount[f + 2, 0]);
            maxSuit = 1;
            els = 0;
            // Each hand is read as 13 cards in ZClass.PlayerCards.
            for (int i = 0; i < 13; i++)
            {
                if (ZClass.PlayerCards[f, i] % 100 == 14)
                {
                    els++;
                }

                if (ZClass.PlayerCards[f + 2, i] % 100 == 14)
                {
                    els++;
                }
            }
            for (int i = 0; i < 4; i++)
            {
                if (suits < ZClass.playerSuitCount[f, i] + ZClass.playerSuitCount[f + 2, i])
                {
                    suits = ZClass.playerSuitCount[f, i] + ZClass.playerSuitCount[f + 2, i];
                    maxSuit = i + 1;
                }
            }

            // Example: 3 matching cards and a longest combined suit of 8 give 3 + 8 - 2 = 9.
            els += suits - 2;

            // The seats 1 and 3 pair is capped at 8 before the reductions below.
            if (f == 0)
            {
                if (els > 8)
                {
                    els = 8;
                }
            }

            // The two steps apply in order: 14 becomes 13 then 12, 12 becomes 11 then 10, and 11
            // becomes 10. The largest possible raw value, 4 + 13 - 2 = 15, ends as 13.
            if (els > 11)
            {
                els -= 1;
            }

            if (els > 10)
            {
                els -= 1;
            }

            if (els > 13)
            {
                els = 13;
            }
            // With TeamMode 2, only the seats 2 and 4 pair is stored, because seats 1 and 3 are
            // human. Both seats get the same estimate and suit.
            if (ZClass.TeamMode == 2)
            {
                if (f != 0)
                {
                    ZClass.ElArray[f] = els;
                    kozSuit[f - 1] = maxSuit;
                    ZClass.ElArray[f + 2] = els;
                    kozSuit[f + 1] = maxSuit;
                }
            }
            else
            {
                // In the other mode, seat 3 (index 2) takes the seats 1 and 3 pair's capped
                // estimate, and seats 2 and 4 share the other pair's result. Seat 1's entry is not
                // written.
                if (f == 0)
                {
                    ZClass.ElArray[f + 2] = els;
                    kozSuit[f + 1] = maxSuit;
                }
                else
                {
                    ZClass.ElArray[f] = els;
                    kozSuit[f - 1] = maxSuit;
                    ZClass.ElArray[f + 2] = els;
                    kozSuit[f + 1] = maxSuit;
                }
            }
        }
    }
    /// <summary>
    /// ZClass.firstPlayer remembers the last opener across hands: 0 means none yet, so the opener is
    /// random in 1 to 4 (Random.Range's upper bound is exclusive); otherwise it rotates one seat
    /// clockwise, wrapping 4 to 1.
    /// </summary>
    void GetFirstPlayer()
    {
        if (ZClass.firstPlayer == 0)
        {
            ZClass.playTurn = Random.Range(1, 5);
            ZClass.firstPlayer = ZClass.playTurn;
        }
        else
        {
            ZClass.firstPlayer = ZClass.firstPlayer + 1;
            if (ZClass.firstPlayer > 4)
            {
                ZClass.firstPlayer = 1;
            }
            ZClass.playTurn = ZClass.firstPlayer;
        }
    }
    /// <summary>
    /// Plays computer seats in turn order until the turn reaches a human seat, which returns
    /// control to Update, or until the passes end the round.
    /// </summary>
    void RunLoop()
    {
        if (ZClass.TeamMode == 2)
        {
            while (ZClass.playTurn != 1 && ZClass.playTurn != 3)
            {
                // A computer seat bids only if its estimate beats highestEl and is at least 8;
                // otherwise it passes.
                if (ZClass.highestEl < ZClass.ElArray[(ZClass.playTurn - 1)] && ZClass.ElArray[(ZClass.playTurn - 1)] >= 8)
                {
                    // When at least 2 passes have piled up, the human seats have acted and nobody
                    // has bid yet, the first computer seat willing to bid takes it at 8 instead of
                    // its full estimate.
                    if (passCount >= 2 && player1denGecti == true && player3denGecti == true && noOneGotYet == true && biriSecti == false)
                    {
                        ZClass.ElArray[(ZClass.playTurn - 1)] = 8;
                    }
                    ZClass.highestEl = ZClass.ElArray[(ZClass.playTurn - 1)];
                    ZClass.starter = ZClass.playTurn;
                    passCount = 0;
                    noOneGotYet = false;
                    biriSecti = true;
                    scoreTexts[(ZClass.playTurn - 1)].GetComponent<TextMesh>().text = "" + ZClass.highestEl;
                }
                else
                {
                    // While nobody has bid, every pass shows "PAS". After a bid, only the first
                    // three passes following it are shown.
                    passCount++;
                    if (noOneGotYet == true)
                    {
                        scoreTexts[(ZClass.playTurn - 1)].GetComponent<TextMesh>().text = "PAS";
                    }
                    else if (passCount <= 3)
                    {
                        scoreTexts[(ZClass.playTurn - 1)].GetComponent<TextMesh>().text = "PAS";
                    }
                }
                // Advance the turn with wrap from 4 to 1. The while condition then stops at the
                // next human seat.
                ZClass.playTurn++;

                if (ZClass.playTurn > 4)
                {
                    ZClass.playTurn = 1;
                }
                // The round ends after 4 passes in a row, or after 3 once someone has bid, and
                // only after both human seats have acted. Example: seat 1 bids 9, then seats 2, 3
                // and 4 pass; passCount reaches 3 and the round ends with starter 1.
                if ((passCount >= 4 && player1denGecti == true && player3denGecti == true) || (passCount >= 3 && player1denGecti == true && player3denGecti == true && biriSecti == true))
                {
                    // If nobody bid, all estimates are cleared and the starter (still the opener
                    // set in Update) is given 7.
                    if (noOneGotYet == true)
                    {
                        for (int i = 0; i < 4; i++)
                        {
                            ZClass.ElArray[i] = 0;
                        }
                        ZClass.ElArray[(ZClass.starter - 1)] = 7;
                    }
                    // A human winner hands off to kozcu and deactivates this object. A computer
                    // winner sets ZClass.koz from kozSuit (index starter-2), stops input, and
                    // starts the slide in Update.
                    if (ZClass.starter == 1 || ZClass.starter == 3)
                    {
                        kozcu.SetActive(true);
                        this.gameObject.SetActive(false);
                    }
                    else
                    {
                        ZClass.koz = kozSuit[(ZClass.starter - 2)];
                        tap = false;
                        lerpReady = true;
                    }
                    break;
                }
            }
        }
        else
        {
            // Same loop for the non-team mode, where only seat 1 is human, so only player1denGecti
            // gates the forced 8 and the end of the round.
            while (ZClass.playTurn != 1)
            {
                if (ZClass.highestEl < ZClass.ElArray[(ZClass.playTurn - 1)] && ZClass.ElArray[(ZClass.playTurn - 1)] >= 8)
                {
                    if (passCount >= 2 && player1denGecti == true  && noOneGotYet == true && biriSecti == false)
                    {
                        ZClass.ElArray[(ZClass.playTurn - 1)] = 8;
                    }
                    ZClass.highestEl = ZClass.ElArray[(ZClass.playTurn - 1)];
                    ZClass.starter = ZClass.playTurn;
                    passCount = 0;
                    noOneGotYet = false;
                    biriSecti = true;
                    scoreTexts[(ZClass.playTurn - 1)].GetComponent<TextMesh>().text = "" + ZClass.highestEl;
                }
                else
                {
                    passCount++;
                    if (noOneGotYet == true)
                    {
                        scoreTexts[(ZClass.playTurn - 1)].GetComponent<TextMesh>().text = "PAS";
                    }
                    else if (passCount <= 3)
                    {
                        scoreTexts[(ZClass.playTurn - 1)].GetComponent<TextMesh>().text = "PAS";
                    }
                }
                ZClass.playTurn++;

                if (ZClass.playTurn > 4)
                {
                    ZClass.playTurn = 1;
                }
                if ((passCount >= 4 && player1denGecti == true) || (passCount >= 3 && player1denGecti == true && biriSecti == true))
                {
                    if (noOneGotYet == true)
                    {
                        for (int i = 0; i < 4; i++)
                        {
                            ZClass.ElArray[i] = 0;
                        }
                        ZClass.ElArray[(ZClass.starter - 1)] = 7;
                    }
                    if (ZClass.starter == 1)
                    {
                        kozcu.SetActive(true);
                        this.gameObject.SetActive(false);
                    }
                    else
                    {
                        ZClass.koz = kozSuit[(ZClass.starter - 2)];
                        tap = false;
                        lerpReady = true;
                    }
                    break;
                }
            }
        }
    }
    /// <summary>
    /// Called once by Invoke from Start, after the 1.2 second delay.
    /// </summary>
    void SetBool()
    {
        readyBool = true;
        tap = true;
    }
}
