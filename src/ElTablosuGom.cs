/*
 * Runs a bidding round for three seats. Seat 1 picks a number by touch, and seats 2 and 3 bid from
 * values that GetHands derives from ZClass.PlayerCardsGom. In the first frame after ZClass.check
 * is set, Update picks the opener, fills ElArrayGom and lets the computer seats act. RunLoop then
 * cycles through the computer seats until play returns to seat 1 or the round closes, and a bid or
 * pass from seat 1, handled in Update, starts RunLoop again. At the close, either kozcu is enabled
 * for seat 1, or ZClass.koz takes the winner's longest suit and the panel glides to myDestination.
 */
using System;
using UnityEngine;

public class ElTablosuGom : MonoBehaviour {
    int el;
    bool lerpReady;
    Vector3 myDestination;
    public float speed;
    bool readyBool;
    bool tap;
    /// <summary>
    /// Counts passes in a row since the last bid. A bid resets it to 0, and RunLoop closes the
    /// round at 2 or 3.
    /// </summary>
    int passCount;
    public GameObject kozcu;
    bool player1denGecti;
    /// <summary>
    /// Set by a bid from seat 1 or from RunLoop, but not by an opening bid made in Update. While
    /// set, two passes in a row are enough to close the round.
    /// </summary>
    bool biriSecti;
    /// <summary>
    /// Holds the 1-based longest suit for seats 2 and 3, at index seat minus 2.
    /// </summary>
    int[] kozSuit=new int[2];
    public GameObject[] scoreTexts = new GameObject[3]; //0-PlayerOne 1-Op01 2-Op02
    bool checkonce= true;
    bool noOneGotYet = true;
    Vector3 standardPushVector = new Vector3(.75f, .75f, 1f);
    Vector3 originalPushVector = new Vector3(.88f, .88f, 1f);
    /// <summary>
    /// Flags are set when a button touch begins and checked when it ends, so a release only counts
    /// on a button that was pressed. Every frame without a valid target clears them.
    /// </summary>
    bool[] tapBool = new bool[10] { false, false, false, false, false, false, false, false, false, false };
    public GameObject[] numberPool = new GameObject[10];


    void Start() {
        ZClass.highestEl = 0;
        myDestination = new Vector3(0, 14, 0);
        // Taps and the closing glide stay disabled until SetBool runs 1.2 seconds later.
        Invoke("SetBool", 1.2f);
        for (int i = 0; i < 10; i++)
        {
            tapBool[i] = false;
        }
    }
    void Update() {
   
        // Runs once, in the first frame after ZClass.check is set. Clearing checkonce sends all
        // later frames to touch handling.
        if (checkonce && ZClass.check)
        {
            GetFirstPlayer();
            GetHands();
            // highestEl takes the opener's value even if the opener passes below, and later bids
            // must exceed it.
            ZClass.highestEl = ZClass.ElArrayGom[ZClass.playTurn - 1];
            ZClass.starter = ZClass.playTurn;
            // A computer opener acts here, and a value below 8 counts as a pass.
            if (ZClass.playTurn != 1)
            {
                if(ZClass.highestEl>= 8)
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
                if (ZClass.playTurn > 3)
                {
                    ZClass.playTurn = 1;
                }
              }
                // Runs the computer seats until seat 1 must act or the round closes.
                RunLoop();
            checkonce = false;
        }
        else if(!checkonce)
        {
            // Input is only read on seat 1's turn once tap is set. RunLoop clears tap when the
            // round closes.
            if (Input.touchCount > 0 && ZClass.playTurn == 1 && tap  ){
                    Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                    RaycastHit hit;
                        if (Physics.Raycast(ray, out hit)) {
                            if (hit.collider.name != "blank" && hit.collider.name != "Background")
                            {
                                // Each button's collider name is its number, and 0 means pass.
                                el = int.Parse(hit.collider.name);
                                // Bid values 7 to 16 map onto tapBool slots 0 to 9, and only
                                // values above the highest bid qualify.
                                if (el <= 16 && (el > ZClass.highestEl) && !lerpReady && tap  )
                                {
                                if (Input.GetTouch(0).phase == TouchPhase.Began)
                                {
                                    hit.collider.transform.localScale = standardPushVector;
                                    tapBool[el - 7] = true;
                                }
                                else if (Input.GetTouch(0).phase == TouchPhase.Ended)
                                {
                                    hit.collider.transform.localScale = originalPushVector;
                                    if (tapBool[el - 7])
                                    {
                                        // Records seat 1's bid as the new highest, makes seat 1
                                        // the starter and moves the turn to seat 2 before resuming
                                        // RunLoop.
                                        ZClass.ElArrayGom[0] = el;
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
                                // Pass uses tapBool slot 0 and follows the same press and release
                                // check as a bid.
                                if (Input.GetTouch(0).phase == TouchPhase.Began)
                                {
                                    hit.collider.transform.localScale = standardPushVector;
                                    tapBool[el] = true;
                                }
                                else if (Input.GetTouch(0).phase == TouchPhase.Ended)
                                {
                                    hit.collider.transform.localScale = originalPushVector;
                                    if (tapBool[el])
                                    {
                                        // A pass from seat 1 counts toward passCount without
                                        // changing highestEl or starter.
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
                            // A touch on any other number, such as one not above the highest bid,
                            // resets every button.
                            for (int i = 0; i < 10; i++)
                            {
                                tapBool[i] = false;
                                numberPool[i].transform.localScale = originalPushVector;
                            }
                        }
                            }
                            else
                            {
                        // Touching blank or Background also resets every button.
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
                // With no usable touch, button sizes and flags reset, so an unfinished press never
                // completes.
                for (int i = 0; i < 10; i++)
                {
                    tapBool[i] = false;
                    numberPool[i].transform.localScale = originalPushVector;
                }
            }

            // After the round closes, the panel covers a deltaTime*speed share of the remaining
            // distance each frame, easing into myDestination.
            if (lerpReady && readyBool)
            {
                transform.position = Vector3.Lerp(transform.position, myDestination, Time.deltaTime * speed);
            }
        }  
    }
    /// <summary>
    /// For seats 2 and 3, adds the count of cards whose value modulo 100 is 14 to the longest suit
    /// length. Totals below 8 rise by one, totals above 11 fall by one, and 16 is the cap. Example:
    /// 2 such cards and a 5-card suit give 7, which becomes 8; 4 and 8 give 12, which becomes 11.
    /// On equal suit lengths the lower suit index is kept.
    /// </summary>
    void GetHands() {    
        int count = 0;
        int suitCount = 0;
        int maxSuit = 0;
        for (int i = 1; i < 3; i++)
        {
            suitCount = ZClass.playerSuitCountGom[i, 0];
            maxSuit = 1;
            count = 0;
            for (int j = 0; j < 16; j++)
            {
                if (ZClass.PlayerCardsGom[i, j] % 100 == 14)
                {
                    count++;
                }
            }
            for (int k = 1; k < 4; k++)
            {
                if (suitCount < ZClass.playerSuitCountGom[i, k])
                {
                    suitCount = ZClass.playerSuitCountGom[i, k];
                    maxSuit = k + 1;
                }
            }
            count += suitCount;
            if (count < 8)
                count++;
            if (count > 11)
                count--;
            if (count > 16)
                count = 16;

            ZClass.ElArrayGom[i] = count;
            kozSuit[i - 1] = maxSuit;
        }
    }

    /// <summary>
    /// firstPlayer 0 means no earlier round, so a random seat opens; otherwise the opening seat
    /// moves one place, wrapping from 3 back to 1.
    /// </summary>
    void GetFirstPlayer() {
        if (ZClass.firstPlayer == 0)
        {
            // The upper bound of Random.Range with ints is exclusive, so the result is 1 to 3.
            ZClass.playTurn = UnityEngine.Random.Range(1, 4);
            ZClass.firstPlayer = ZClass.playTurn;
        }
        else
        {
            ZClass.firstPlayer++;
            if (ZClass.firstPlayer > 3)
            {
                ZClass.firstPlayer = 1;
            }
            ZClass.playTurn = ZClass.firstPlayer;
        }
    }

    /// <summary>
    /// Each computer seat bids its ElArrayGom value if that value beats highestEl and is at least
    /// 8; otherwise it passes. The loop exits when the turn reaches seat 1 or when the round
    /// closes.
    /// </summary>
    void RunLoop() {
        
        while (ZClass.playTurn != 1)
        {
            if(ZClass.highestEl < ZClass.ElArrayGom[ZClass.playTurn - 1] && ZClass.ElArrayGom[ZClass.playTurn - 1]>=8)
            {
                // After one pass, once seat 1 has acted and while there is still no bid, a
                // computer opens at the minimum of 8 rather than its full value.
                if (passCount >= 1 && player1denGecti && noOneGotYet && !biriSecti)
                {
                    ZClass.ElArrayGom[ZClass.playTurn-1] = 8;
                }
                ZClass.highestEl = ZClass.ElArrayGom[ZClass.playTurn - 1];
                ZClass.starter = ZClass.playTurn;
                passCount = 0;
                noOneGotYet = false;
                biriSecti = true;
                scoreTexts[ZClass.playTurn - 1].GetComponent<TextMesh>().text = "" + ZClass.highestEl;

            }
            else
            {
                passCount++;
                // Once a bid exists, the pass label is written only for the first two passes in a
                // row.
                if(noOneGotYet)
                    scoreTexts[ZClass.playTurn - 1].GetComponent<TextMesh>().text = "PAS";
                else if(passCount<= 2)
                    scoreTexts[ZClass.playTurn - 1].GetComponent<TextMesh>().text = "PAS";

            }

            ZClass.playTurn++;
            if (ZClass.playTurn > 3)
            {
                ZClass.playTurn = 1;
            }
            // Closes after three passes once seat 1 has acted, or after two once someone has bid.
            // Example: seat 3 bids 9, then seat 1 and seat 2 pass; passCount reaches 2 and the
            // round closes with starter 3.
            if (((passCount >= 3) && player1denGecti ) || ((passCount >= 2 && player1denGecti) && biriSecti))
            {
                if (noOneGotYet)
                {
                    // With no bid at all, every value is zeroed and the starter, still the opener,
                    // receives 7.
                    for (int i = 0; i < 3; i++)
                    {
                        ZClass.ElArrayGom[i] = 0;
                    }
                    ZClass.ElArrayGom[ZClass.starter-1] = 7;
                }
                // If seat 1 won, kozcu is switched on and this panel is switched off.
                if (ZClass.starter == 1)
                {
                    kozcu.SetActive(true);
                    gameObject.SetActive(false);
                    break;
                }
                // A computer winner's longest suit becomes ZClass.koz, read at index seat minus 2.
                // Clearing tap stops input, and lerpReady starts the glide in Update.
                ZClass.koz = kozSuit[ZClass.starter - 2];
                tap = false;
                lerpReady = true;
                break;
            }
        }
    }
    /// <summary>
    /// Invoked once from Start after a 1.2 second delay.
    /// </summary>
    void SetBool() {
        readyBool = true;
        tap = true;
    }
}
