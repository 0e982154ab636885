/*
 * Runs a bidding round for four seats. Seat 1 bids by touching numbered buttons, and seats 2 to 4
 * bid from values computed from their cards. In the first frame after ZClass.check is set, Update
 * picks the opening seat, fills ElArray through GetHands and lets the computer seats act. From
 * then on, RunLoop steps the computer seats until the turn comes back to seat 1 or the round ends,
 * and seat 1's touch choice feeds back into RunLoop. At the end, either kozcu is shown for seat 1,
 * or ZClass.koz is set from the winner's longest suit and the panel eases toward myDestination.
 */
using System;
using UnityEngine;

public class ElTablosuAuction : MonoBehaviour {
    int el;
    bool lerpReady;
    Vector3 myDestination;
    public float speed;
    bool readyBool;
    bool tap;
    /// <summary>
    /// Counts passes in a row since the last bid. A bid resets it to 0, and RunLoop ends the round
    /// when it reaches 3 or 4, depending on whether anyone has bid.
    /// </summary>
    int passCount;
    public GameObject kozcu;
    /// <summary>
    /// Set once seat 1 has bid or passed. Neither end condition in RunLoop can fire until it is
    /// true.
    /// </summary>
    bool player1denGecti;
    /// <summary>
    /// Set by a bid from seat 1 or from RunLoop, but not by an opening bid made in Update. While
    /// set, three passes in a row end the round instead of four.
    /// </summary>
    bool biriSecti;
    /// <summary>
    /// Holds the 1-based longest suit for seats 2 to 4, stored at index seat minus 2.
    /// </summary>
    int[] kozSuit=new int[3];
    public GameObject[] scoreTexts = new GameObject[4]; //0-PlayerOne 1-Pw01 2-Op01 3-Op02
    bool checkonce= true;
    /// <summary>
    /// Stays true until some seat bids. While it is true, every pass is labelled, and a round where
    /// everyone passes rewrites ElArray at the end.
    /// </summary>
    bool noOneGotYet = true;
    Vector3 standardPushVector = new Vector3(.75f, .75f, 1f);
    Vector3 originalPushVector = new Vector3(.88f, .88f, 1f);
    /// <summary>
    /// A button's flag is set on Began and checked on Ended, so a release only counts for a button
    /// that was also pressed. Frames with no valid target clear every flag.
    /// </summary>
    bool[] tapBool = new bool[10] { false, false, false, false, false, false, false, false, false, false };
    public GameObject[] numberPool = new GameObject[10];
    void Start() {
        ZClass.highestEl = 0;
        myDestination = new Vector3(0, 14, 0);
        // Touch input and the closing move stay off for 1.2 seconds, until SetBool sets tap and
        // readyBool.
        Invoke("SetBool", 1.2f);
        for (int i = 0; i < 10; i++)
        {
            tapBool[i] = false;
        }
    }
    void Update() {
   
        // Setup runs only once, in the first frame after ZClass.check is set. After that,
        // checkonce sends every later frame to touch handling.
        if (checkonce && ZClass.check)
        {
            GetFirstPlayer();
            GetHands();
            // highestEl starts at the opener's own value even when the opener passes below, so
            // later bids are compared against that value.
            ZClass.highestEl = ZClass.ElArray[ZClass.playTurn - 1];
            ZClass.starter = ZClass.playTurn;
            // A computer opener acts here, and an opener value below 5 counts as a pass.
            if (ZClass.playTurn != 1)
            {
                if(ZClass.highestEl>= 5)
                {
                    scoreTexts[ZClass.playTurn - 1].GetComponent<TextMesh>().text = "" + ZClass.highestEl;
                    noOneGotYet = false;
                }
                else
                {
                    scoreTexts[ZClass.playTurn - 1].GetComponent<TextMesh>().text = "PAS";
                    passCount++;
                }
                ZClass.playTurn++;
                if (ZClass.playTurn > 4)
                {
                    ZClass.playTurn = 1;
                }

            }
                // Lets the computer seats act until it is seat 1's turn or the round is over.
                RunLoop();
            checkonce = false;
        }
        else if(!checkonce)
        {
            // Touches are read only on seat 1's turn and after SetBool has run. RunLoop clears tap
            // when the round ends, which stops input.
            if (Input.touchCount > 0 && ZClass.playTurn == 1 && tap  ){
                   Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                    RaycastHit hit;
                        if (Physics.Raycast(ray, out hit)) {
                            if (hit.collider.name != "blank" && hit.collider.name != "Background")
                            {
                                // Button colliders are named by their number, and 0 is the pass
                                // button.
                                el = int.Parse(hit.collider.name);
                                // Bid buttons map el 4 to 13 onto tapBool slots 0 to 9, and only
                                // values above the current highest bid are accepted.
                                if (el <= 13 && (el > ZClass.highestEl) && !lerpReady && tap  )
                                {
                                if (Input.GetTouch(0).phase == TouchPhase.Began)
                                {
                                    hit.collider.transform.localScale = standardPushVector;
                                    tapBool[el - 4] = true;
                                }
                                else if (Input.GetTouch(0).phase == TouchPhase.Ended)
                                {
                                    hit.collider.transform.localScale = originalPushVector;
                                    if (tapBool[el - 4])
                                    {
                                        // A completed press records seat 1's bid, makes seat 1 the
                                        // starter and passes the turn to seat 2 before RunLoop
                                        // continues.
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
                                else if (el == 0 && !lerpReady && tap  )
                                {
                                // The pass button is pressed and released like a bid button, using
                                // tapBool slot 0.
                                if (Input.GetTouch(0).phase == TouchPhase.Began)
                                {
                                    hit.collider.transform.localScale = standardPushVector;
                                    tapBool[el] = true;
                                }
                                else if (Input.GetTouch(0).phase == TouchPhase.Ended)
                                {
                                    hit.collider.transform.localScale = originalPushVector;
                                    if (tapBool[el] )
                                    {
                                        // A pass from seat 1 adds to passCount but leaves
                                        // highestEl and starter as they were.
                                        passCount++;
                                        ZClass.playTurn++;
                                        scoreTexts[0].GetComponent<TextMesh>().text = "PAS";
                                        player1denGecti = true;
                                        RunLoop();
                                    }
                            
                                }
                            }
                                else
                                {
                            // Any other numbered button, such as one at or below the highest bid,
                            // cancels all pending presses.
                            for (int i = 0; i < 10; i++)
                            {
                                tapBool[i] = false;
                                numberPool[i].transform.localScale = originalPushVector;
                            }
                        }
                            }
                            else
                            {
                        // A hit on blank or Background also cancels pending presses.
                        for (int i = 0; i < 10; i++)
                        {
                            tapBool[i] = false;
                            numberPool[i].transform.localScale = originalPushVector;
                        }
                    }
                        }
                        
            }
            else if(!lerpReady)
            {
                // With no usable touch, every button goes back to normal size and any press that
                // has not been released is dropped.
                for (int i = 0; i < 10; i++)
                {
                    tapBool[i] = false;
                    numberPool[i].transform.localScale = originalPushVector;
                }
            }

            // After the round ends, each frame moves the panel by a fraction deltaTime*speed of
            // its remaining distance to myDestination, so it slows as it arrives.
            if (lerpReady && readyBool)
            {
                transform.position = Vector3.Lerp(transform.position, myDestination, Time.deltaTime * speed);
            }
        }  
    }
    /// <summary>
    /// For seats 2 to 4, adds the count of cards whose value modulo 100 is 14 to the longest suit
    /// length minus one. Totals above 7 drop by one, and the result is capped at 13. Example: 3
    /// such cards and a 7-card suit give 3+6=9, which becomes 8. On equal suit lengths the lower
    /// suit index wins, because the comparison is strict.
    /// </summary>
    void GetHands() {    
        int count = 0;
        int suitCount = 0;
        int maxSuit = 0;
        for (int i = 1; i < 4; i++)
        {
            suitCount = ZClass.playerSuitCount[i, 0];
            maxSuit = 1;
            count = 0;
            for (int j = 0; j < 13; j++)
            {
                if (ZClass.PlayerCards[i, j] % 100 == 14)
                {
                    count++;
                }
            }
            for (int k = 1; k < 4; k++)
            {
                if (suitCount < ZClass.playerSuitCount[i, k])
                {
                    suitCount = ZClass.playerSuitCount[i, k];
                    maxSuit = k + 1;
                }
            }
            count += suitCount - 1;
            if (count > 7)
                count--;
            if (count > 13)
                count = 13;

            ZClass.ElArray[i] = count;
            kozSuit[i - 1] = maxSuit;
        }
    }

    /// <summary>
    /// firstPlayer 0 means no earlier round, so the opener is random in 1-4; otherwise the opening
    /// seat rotates one place.
    /// </summary>
    void GetFirstPlayer() {
        if (ZClass.firstPlayer == 0)
        {
            // Random.Range with int bounds excludes the upper bound, so the result is 1 to 4.
            ZClass.playTurn = UnityEngine.Random.Range(1, 5);
            ZClass.firstPlayer = ZClass.playTurn;
        }
        else
        {
            ZClass.firstPlayer++;
            if (ZClass.firstPlayer > 4)
            {
                ZClass.firstPlayer = 1;
            }
            ZClass.playTurn = ZClass.firstPlayer;
        }
    }

    /// <summary>
    /// Each computer seat bids its ElArray value if that value beats highestEl and is at least 5;
    /// otherwise it passes. The loop stops when the turn wraps to seat 1, which then waits for
    /// touch, or when the round ends.
    /// </summary>
    void RunLoop() {
        
        while (ZClass.playTurn != 1)
        {
            if(ZClass.highestEl < ZClass.ElArray[ZClass.playTurn - 1] && ZClass.ElArray[ZClass.playTurn - 1]>=5)
            {
                // If two seats have passed, seat 1 has acted and no bid exists yet, the computer
                // opens at the minimum of 5 instead of its full value.
                if (passCount >= 2 && player1denGecti && noOneGotYet && !biriSecti)
                {
                    ZClass.ElArray[ZClass.playTurn - 1] = 5;
                }
                ZClass.highestEl = ZClass.ElArray[ZClass.playTurn - 1];
                ZClass.starter = ZClass.playTurn;
                passCount = 0;
                noOneGotYet = false;
                biriSecti = true;
                scoreTexts[ZClass.playTurn - 1].GetComponent<TextMesh>().text = "" + ZClass.highestEl;

            }
            else
            {
                passCount++;
                // Once a bid exists, the pass label is written only for the first three passes in
                // a row.
                if(noOneGotYet)
                    scoreTexts[ZClass.playTurn - 1].GetComponent<TextMesh>().text = "PAS";
                else if(passCount<= 3)
                    scoreTexts[ZClass.playTurn - 1].GetComponent<TextMesh>().text = "PAS";

            }

            ZClass.playTurn++;
            if (ZClass.playTurn > 4)
            {
                ZClass.playTurn = 1;
            }
            // The round ends after four passes once seat 1 has acted, or after three once someone
            // has bid. Example: seat 3 bids 6, then seats 4, 1 and 2 pass; passCount reaches 3 and
            // the round ends with starter 3.
            if (((passCount >= 4) && player1denGecti ) || ((passCount >= 3 && player1denGecti) && biriSecti))
            {
                if (noOneGotYet)
                {
                    // When nobody bid, all values are cleared and the starter, still the opener,
                    // is given 4.
                    for (int i = 0; i < 4; i++)
                    {
                        ZClass.ElArray[i] = 0;
                    }
                    ZClass.ElArray[ZClass.starter-1] = 4;
                }
                // If seat 1 won, kozcu is activated and this panel is deactivated.
                if (ZClass.starter == 1)
                {
                    kozcu.SetActive(true);
                    gameObject.SetActive(false);
                    break;
                }
                // A computer winner's longest suit goes to ZClass.koz, with kozSuit indexed by
                // seat minus 2. Clearing tap stops input, and lerpReady starts the move in Update.
                ZClass.koz = kozSuit[ZClass.starter - 2];
                tap = false;
                lerpReady = true;
                break;
            }
        }
    }
    /// <summary>
    /// Called through Invoke from Start.
    /// </summary>
    void SetBool() {
        readyBool = true;
        tap = true;
    }
}
