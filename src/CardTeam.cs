/*
 * Drives one playing-card object through a round. Each card is identified by its integer name,
 * split into suit (name / 100) and rank (name % 100). The card finds its seat in
 * ZClass.PlayerCards, lays itself out in that seat's hand, and moves to and from the table. Each
 * Update first runs InitialPlaceCards. Once ZClass.elReady holds, a touched card of seat 1 (or
 * seat 3 outside TeamMode 1) goes through CheckCard, which calls ThrowCard for allowed cards, and
 * TablePhase and LeaveTablePhase run for cards played via ZClass.sCard and for cards in
 * ZClass.cardsArray. The methods only set myDestination, target and speed, and the end of Update
 * eases the transform toward them; all cross-card state lives in ZClass statics.
 */
using UnityEngine;

/// <summary>
/// The AudioSource is required because ThrowCard plays cardFX through the audio property.
/// </summary>
[RequireComponent (typeof (AudioSource))]
public class CardTeam : MonoBehaviour 
{
	// SOUND EFFECTS
	public AudioClip cardFX;

    /// <summary>
    /// Latch so the layout pass in InitialPlaceCards is armed only on the first frame ZClass.check
    /// is seen true; later values of ZClass.check are ignored.
    /// </summary>
    bool wiseCheck = true;
    /// <summary>
    /// Set and cleared within the same InitialPlaceCards call, so it is false by the time Update
    /// tests it and movement runs every frame.
    /// </summary>
    bool check;
    bool tableReady;
	public GameObject tableController;
    Vector3 myDestination;
    /// <summary>
    /// Slot index of this card in its seat's row of ZClass.PlayerCards. It is -1 until found, and
    /// the reorder passes leave it unchanged when the card is not within the first cardsLeft slots.
    /// </summary>
    int PlayerCardNumber = -1;
    /// <summary>
    /// Seat 1 to 4, equal to the PlayerCards row plus one; stays -1 if the name is never found.
    /// </summary>
    int playerNumber = -1;
    /// <summary>
    /// One-shot guard for the elReady setup block in Update.
    /// </summary>
    bool tableCheck = true;
    bool playerOneCardBool, playerThreeCardBool;
    /// <summary>
    /// Set once this card has left seat 1 or seat 3. They stop reordering and decide whether a
    /// touch ends in the rejection spin, and thrownfor3 also triggers regrowth.
    /// </summary>
    bool thrown, thrownfor3;
    /// <summary>
    /// Cleared when the card goes to the table, so TablePhase moves a card there at most once.
    /// </summary>
    bool checkOnce = true;
    Quaternion target;
    float speed = 3.3f;
	float reOrderSpeed = 7f;
	float tableSpeed = 6f;
	float handOverSpeed =4f;
	float rotationSpeed = 1200f;
    /// <summary>
    /// Reference width/height. ratio is the current screen's width/height divided by this, and it
    /// scales the gaps between cards.
    /// </summary>
    float defaultRatio = 0.5625f;
    /// <summary>
    /// Y of seat 1's top and bottom hand rows. The seat 3 pair below is overwritten with lower
    /// values when those cards are shrunk.
    /// </summary>
    float topYvalue = -3.13f;
    float bottomYvalue = -3.73f;
    float player3topYValue = 4.17f;
    float player3bottomYValue = 3.57f;
    float cardMargin = 0.038f;
    float screenRatio, ratio;
    bool rotate = false;
	/// <summary>
	/// Half-size scale given to seat 3 cards outside TeamMode 2; Update grows them back to
	/// Vector3.one after they are thrown.
	/// </summary>
	Vector3 shrink = new Vector3 (0.5f,0.5f,1f);
	float getBiggerSpeed = 5f;

	void Start()
	{
		target = Quaternion.identity;
		// Speeds configured in ZClass override the field defaults; speed itself keeps 3.3 for the
		// initial deal.
		tableSpeed = ZClass.tableSpeed;
		handOverSpeed = ZClass.handOverSpeed;

        // The float cast avoids integer division. A 1080x2160 screen gives 0.5, so ratio = 0.5 /
        // 0.5625 ≈ 0.889 and each gap of 0.5 + cardMargin * ratio shrinks slightly.
        screenRatio = Screen.width / (float)Screen.height;
        ratio = screenRatio / defaultRatio;
		getBiggerSpeed = ZClass.BigSpeed;
	}

    void Update()
    {
        // Runs first each frame so playerNumber and the layout are known before the turn logic
        // reads them.
        InitialPlaceCards();

        if (ZClass.elReady)
        {
            // Done once: from the first frame elReady is true, the table phases run for this card,
            // and in TeamMode 2 seat 3's remaining count is reset to 13.
            if (tableCheck)
            {
                tableReady = true;

                if(ZClass.TeamMode == 2)
                {
                    ZClass.cardsLeftfor3 = 13;
                }

                tableCheck = false;
            }
        }

        if(ZClass.elReady)
        {
			// Touch input and table moves are skipped while the rejection spin runs.
			if (!rotate) 
			{
				// In TeamMode 1 only seat 1 reacts to touches; otherwise seat 3 does too. Each
				// seat reacts only on its own turn while its ZClass flag is set, and ThrowCard
				// clears that flag, so one card is played per turn.
				if(ZClass.TeamMode == 1)
				{
					if (tableReady && ZClass.playTurn == 1 && ZClass.playerOneBool && playerNumber == 1) 
					{
						if(ZClass.touchCard == this.gameObject.name)
						{
                        	CheckCard();
						}
					}
				}
				else if(tableReady)
				{
					if ((ZClass.playTurn == 1 && ZClass.playerOneBool && playerNumber == 1) || (ZClass.playTurn == 3 && ZClass.playerThreeBool && playerNumber == 3)) 
					{
						// CheckCard clears ZClass.touchCard first, so one touch is judged only
						// once.
						if(ZClass.touchCard == this.gameObject.name)
						{
                        	CheckCard();
						}
					}
				}

				if(tableReady)
				{
					TablePhase();
					LeaveTablePhase ();
				}
			}
        }

		if (!check) 
		{
			transform.position = Vector3.Lerp (transform.position, myDestination, Time.deltaTime * speed);
			// With a frame time of about 0.016 s, an upright card turns about 19 degrees, to z ≈
			// 341, which already meets the 316 stop test. The card tilts briefly, and the Slerp in
			// later frames turns it back to target.
			if (rotate) 
			{
				transform.Rotate (Vector3.back * Time.deltaTime * rotationSpeed);
				if (transform.eulerAngles.z >= 316f) 
				{
					rotate = false;
				}
			} else 
			{
				transform.rotation = Quaternion.Slerp (transform.rotation, target, Time.deltaTime * speed);
			}
		} 

		// Partner cards shrunk during placement grow back to full size once they reach the table.
		if (thrownfor3 && playerNumber == 3) 
		{
			gameObject.transform.localScale = Vector3.Lerp (transform.localScale, Vector3.one, Time.deltaTime * getBiggerSpeed);
		}
    }

    /// <summary>
    /// Commits this card to the table. It clears the seat's turn flag, plays cardFX only when
    /// ZClass.SFX is 0, increments the shared playerCounter, and sends the card just below (seat 1)
    /// or above (seat 3) tableController with a random tilt of up to 20 degrees.
    /// </summary>
    void ThrowCard()
    {
        if (playerNumber == 1)
        {
			ZClass.playerOneBool = false;
        }
        else if(playerNumber == 3)
        {
			ZClass.playerThreeBool = false;
        }

		if (ZClass.SFX == 0)
		{
			audio.PlayOneShot (cardFX);
		}

        speed = tableSpeed;
        ZClass.playerCounter++;

        if (playerNumber == 1)
        {
            // Each further table card gets a z 0.2 lower: playerCounter 1 gives 0.1 and 2 gives
            // -0.1, so table cards keep a fixed depth order.
            myDestination = new Vector3(tableController.transform.position.x, tableController.transform.position.y - 0.75f, 0.5f - 0.2f * (ZClass.playerCounter + 1));
            target = Quaternion.Euler(0f, 0f, Random.Range(-20f, 20f));

            // Only the first slot holding this card is zeroed. The slot stays in place, and a 0
            // has suit 0, so it matches no suit 1 to 4 in CheckCard's scans.
            for (int i = 0; i < 13; i++)
            {
                if (ZClass.PlayerCards[0, i] == int.Parse(this.gameObject.name))
                {
                    ZClass.PlayerCards[0, i] = 0;
                    break;
                }
            }
            thrown = true;
            // Suit index is name / 100 - 1, so card 312 decrements playerSuitCount[0, 2].
            ZClass.playerSuitCount[0, int.Parse(this.gameObject.name) / 100 - 1]--;
        }
        else if (playerNumber == 3)
        {
            myDestination = new Vector3(tableController.transform.position.x, tableController.transform.position.y + 0.75f, 0.5f - 0.2f * (ZClass.playerCounter + 1));
            target = Quaternion.Euler(0f, 0f, Random.Range(-20f, 20f));
            
            for (int i = 0; i < 13; i++)
            {
                if (ZClass.PlayerCards[2, i] == int.Parse(this.gameObject.name))
                {
                    ZClass.PlayerCards[2, i] = 0;
                    break;
                }
            }
            thrownfor3 = true;
            ZClass.playerSuitCount[2, int.Parse(this.gameObject.name) / 100 - 1]--;
        }

        
        // Also keeps TablePhase from moving this card again.
        checkOnce = false;
    }
	/// <summary>
	/// Judges a touched card of seat 1 or 3: it calls ThrowCard only in the allowed cases below,
	/// otherwise it starts the rejection spin. It needs ZClass.handWinner to be 1 to 4 with a card
	/// in that cardsArray slot, and koz to be a suit 1 to 4 for the playerSuitCount indexes.
	/// </summary>
	private void CheckCard()
	{
		ZClass.touchCard = "";

		int thrownCardSuit =int.Parse(this.gameObject.name)/100;
		int thrownCardNumber = int.Parse(this.gameObject.name)%100;
		// otherSuitCount counts this seat's cards outside koz; myHighestKozCard is its best koz
		// rank, or 0 if it holds none.
		int otherSuitCount = 0;
		int myHighestKozCard=0;
		int winnerSuit = ZClass.cardsArray [ZClass.handWinner - 1] / 100;

		if(playerNumber == 1)
		{
			for(int i =0;i<4;i++)
			{
				if(i != ZClass.koz-1)
				{
					otherSuitCount+=ZClass.playerSuitCount[0,i];
				}
			}
			for (int i = 0; i < 13; i++)
			{
				if (ZClass.PlayerCards[0, i] / 100 == ZClass.koz)
				{
					if(ZClass.PlayerCards[0, i] % 100 > myHighestKozCard)
					myHighestKozCard = ZClass.PlayerCards[0, i] % 100;
				}
			}

			// When this seat is handWinner, any non-koz card is allowed, but a koz card only once
			// ZClass.kozCikti is set or the hand holds nothing else.
			if (ZClass.handWinner == 1)
			{
				if (thrownCardSuit == ZClass.koz)
				{
					if (ZClass.kozCikti || otherSuitCount == 0)
					{
						ThrowCard();
					}
				}
				else
				{
					ThrowCard();
				}
			}                 
			else
			{
				// mySuitCount and highestSuitCard describe this seat's holding in the suit of the
				// winning card.
				int mySuitCount = ZClass.playerSuitCount[0,ZClass.cardsArray[ZClass.handWinner-1]/100-1];
				int highestSuitCard=0;

				for (int i = 0; i < 13; i++)
				{
					if (ZClass.PlayerCards[0, i] / 100 == winnerSuit)
					{
						if(ZClass.PlayerCards[0, i] % 100 > highestSuitCard)
							highestSuitCard = ZClass.PlayerCards[0, i] % 100;
					}
				}

				// A koz card against a non-koz winner needs no cards of the winning suit. It then
				// passes if kozVar is false, if it beats highestKozCard, or if the hand has no koz
				// above it. Example: koz 2, winner 412, highestKozCard 9, no suit-4 cards and koz
				// ranks 5 and 11; playing 205 fails both tests and is rejected.
				if (thrownCardSuit == ZClass.koz)
				{
					if(winnerSuit != ZClass.koz)
					{
						if(mySuitCount==0)
						{
							if(!ZClass.kozVar)
							{
								ThrowCard();
							}
							else if(thrownCardNumber > ZClass.highestKozCard)
							{
								ThrowCard();
							}
							else if(myHighestKozCard < ZClass.highestKozCard)
							{
								ThrowCard();
							}
						}
					}
					else if(winnerSuit == ZClass.koz)
					{
						if(thrownCardNumber > ZClass.highestKozCard)
						{
							ThrowCard();
						}
						else if(myHighestKozCard < ZClass.highestKozCard)
						{
							ThrowCard();
						}
					}
				} 
				else if(thrownCardSuit != ZClass.koz)
				{
					if(ZClass.usteCikma == 1)
					{
						if(thrownCardSuit == winnerSuit)
						{
							ThrowCard();
						}
						else if(mySuitCount == 0 && ZClass.playerSuitCount[0, ZClass.koz-1] == 0)
						{
							ThrowCard();
						}
					}
					else
					{
						if(thrownCardSuit == winnerSuit)
						{
							if(ZClass.kozVar)
							{
								ThrowCard();
							}
							else if(highestSuitCard < ZClass.OrtadakiHighestSuitCard)
							{
								ThrowCard();
							}
							else if(thrownCardNumber > ZClass.OrtadakiHighestSuitCard)
							{
								ThrowCard();
							}
						}
						else if(mySuitCount == 0 && ZClass.playerSuitCount[0, ZClass.koz-1] == 0)
						{
							ThrowCard();
						}
					}
				}
			}
		}
		else if(playerNumber == 3 && ZClass.TeamMode != 1)
		{
			for(int i =0;i<4;i++)
			{
				if(i != ZClass.koz-1)
				{
					otherSuitCount+=ZClass.playerSuitCount[2,i];
				}
			}
			for (int i = 0; i < 13; i++)
			{
				if (ZClass.PlayerCards[2, i] / 100 == ZClass.koz)
				{
					if(ZClass.PlayerCards[2, i] % 100 > myHighestKozCard)
						myHighestKozCard = ZClass.PlayerCards[2, i] % 100;
				}
			}
			
			if (ZClass.handWinner == 3)
			{
				if (thrownCardSuit == ZClass.koz)
				{
					if (ZClass.kozCikti || otherSuitCount == 0)
					{
						ThrowCard();
					}
				}
				else
				{
					ThrowCard();
				}
			}                 
			else
			{
				int mySuitCount = ZClass.playerSuitCount[2,ZClass.cardsArray[ZClass.handWinner-1]/100-1];
				int highestSuitCard=0;
				
				for (int i = 0; i < 13; i++)
				{
					if (ZClass.PlayerCards[2, i] / 100 == winnerSuit)
					{
						if(ZClass.PlayerCards[2, i] % 100 > highestSuitCard)
							highestSuitCard = ZClass.PlayerCards[2, i] % 100;
					}
				}
				
				if (thrownCardSuit == ZClass.koz)
				{
					if(winnerSuit != ZClass.koz)
					{
						if(mySuitCount==0)
						{
							if(!ZClass.kozVar)
							{
								ThrowCard();
							}
							else if(thrownCardNumber > ZClass.highestKozCard)
							{
								ThrowCard();
							}
							else if(myHighestKozCard < ZClass.highestKozCard)
							{
								ThrowCard();
							}
						}
					}
					else if(winnerSuit == ZClass.koz)
					{
						if(thrownCardNumber > ZClass.highestKozCard)
						{
							ThrowCard();
						}
						else if(myHighestKozCard < ZClass.highestKozCard)
						{
							ThrowCard();
						}
					}
				} 
				else if(thrownCardSuit != ZClass.koz)
				{
					if(ZClass.usteCikma == 1)
					{
						if(thrownCardSuit == winnerSuit)
						{
							ThrowCard();
						}
						else if(mySuitCount == 0 && ZClass.playerSuitCount[2, ZClass.koz-1] == 0)
						{
							ThrowCard();
						}
					}
					else
					{
						if(thrownCardSuit == winnerSuit)
						{
							if(ZClass.kozVar)
							{
								ThrowCard();
							}
							else if(highestSuitCard < ZClass.OrtadakiHighestSuitCard)
							{
								ThrowCard();
							}
							else if(thrownCardNumber > ZClass.OrtadakiHighestSuitCard)
							{
								ThrowCard();
							}
						}
						else if(mySuitCount == 0 && ZClass.playerSuitCount[2, ZClass.koz-1] == 0)
						{
							ThrowCard();
						}
					}
				}
			}
		}

        // A card still unthrown here was rejected, so rotate starts the spin in Update and blocks
        // input until it ends.
        if (!thrown && playerNumber == 1)
        {
            rotate = true;
        }
        else if (!thrownfor3 && playerNumber == 3)
        {
            rotate = true;
        }
	}

    void InitialPlaceCards() // Master Method for placing cards at the begining
    {
		if (wiseCheck && ZClass.check)
        {
            check = true;
            wiseCheck = false;
        }

        if (check)
        {
            // Rows 0 and 2 map to seats 1 and 3, the seats laid out as visible hands.
            for (int i = 0; i < 13; i++)
            {
                if (ZClass.PlayerCards[0, i].ToString() == this.gameObject.name)
                {
                    PlayerCardNumber = i;
                    playerOneCardBool = true;
                    playerNumber = 1;
                }
                else if (ZClass.PlayerCards[2, i].ToString() == this.gameObject.name)
                {
                    PlayerCardNumber = i;
                    playerThreeCardBool = true;
                    playerNumber = 3;

                    // Outside TeamMode 2, seat 3 cards are drawn at half scale on lower rows.
                    if(ZClass.TeamMode != 2)
					{
					this.gameObject.transform.localScale = shrink;
					player3topYValue = 3.51f;
					player3bottomYValue = 3.17f;
					}
                }
            }
            // For other seats only the seat number (row plus one) is needed.
            if (!playerOneCardBool && !playerThreeCardBool)
            {
                for (int i = 1; i < 4; i++)
                {
                    for (int j = 0; j < 13; j++)
                    {
                        if (ZClass.PlayerCards[i, j].ToString() == this.gameObject.name)
                        {
                            playerNumber = i + 1;
                        }
                    }
                }
            }

            if (playerOneCardBool) //PLACES PLAYERS CARD !!! ALL PHONES !!!
            {
                // Slots 0-6 form the top row centred on x = 0, and slots 7-12 form the bottom row
                // shifted by half a gap. With ratio 1 the gap is 0.538: slot 0 sits at x = -1.614,
                // slot 6 at 1.614 and slot 7 at -1.345. z falls 0.05 per slot.
                if (PlayerCardNumber < 7 && PlayerCardNumber > -1)
                {
					myDestination = new Vector3((0f + (0.5f + cardMargin * ratio) * (PlayerCardNumber - 3)), topYvalue, 1f - 0.05f * PlayerCardNumber);
                }
                else if (PlayerCardNumber > 6)
                {
					myDestination = new Vector3((0f + (0.5f + cardMargin * ratio) * ((PlayerCardNumber - 7) - 2.5f)), bottomYvalue, 0f - 0.05f * (PlayerCardNumber - 6));
                }
            }
            else if (playerNumber == 2)
            {
                // Seats 2 and 4 are placed instantly, with no easing, at x = 4 and x = -4.
                transform.position = new Vector3(4, 0f, 0f);
                myDestination = new Vector3(4, 0f, 0f);
            }
            else if (playerNumber == 3) //PLACES PARTNERS CARDS
            {
                if (ZClass.TeamMode == 2)
                {
                    // In TeamMode 2, seat 3 splits 6 over 7: slots 0-5 sit at -2.5 to 2.5 gaps on
                    // the top row, and slots 6-12 at -3 to 3 gaps below.
                    if (PlayerCardNumber < 6 && PlayerCardNumber > -1)
                {
					myDestination = new Vector3((0f + (0.5f + cardMargin * ratio) * ((PlayerCardNumber - 3) + 0.5f)), player3topYValue, -0.2f + 0.05f * PlayerCardNumber);
                }
                else if (PlayerCardNumber > 5)
                {
					myDestination = new Vector3((0f + (0.5f + cardMargin * ratio) * ((PlayerCardNumber - 7) - 2f)), player3bottomYValue, 0.3f + 0.05f * (PlayerCardNumber - 6));
                }
                }
                else
                {
                    if (PlayerCardNumber < 7 && PlayerCardNumber > -1)
                    {
						myDestination = new Vector3((0f + (0.5f + cardMargin * ratio) * (PlayerCardNumber - 3)), player3topYValue, 1f - 0.05f * PlayerCardNumber);
                    }
                    else if (PlayerCardNumber > 6)
                    {
						myDestination = new Vector3((0f + (0.5f + cardMargin * ratio) * ((PlayerCardNumber - 7) - 2.5f)), player3bottomYValue, 0f - 0.05f * (PlayerCardNumber - 6));
                    }
                }
            }
            else if (playerNumber == 4) 
            {
                transform.position = new Vector3(-4f, 0f, 0f);
                myDestination = new Vector3(-4f, 0f, 0f);
            }

            // Closing the latch makes placement a one-frame pass.
            check = false;
        }
        else if (( playerNumber == 1) && !thrown && tableReady && ZClass.sortBool) //ORDERS PLAYERS CARD !!! ALL PHONES !!!
        {
            // Only the first cardsLeft slots are searched; a card not found keeps its previous
            // slot.
            for (int i = 0; i < ZClass.cardsLeft; i++)
            {
                if (ZClass.PlayerCards[0, i].ToString() == this.gameObject.name)
                {
                    PlayerCardNumber = i;

                }
            }
            speed = reOrderSpeed;
            // The top row takes cardsLeft / 2 cards (integer division), and the gap widens as
            // cards leave: 0.5 + cardMargin * (14 - cardsLeft) * ratio, so 13 cards give 0.5 +
            // 0.038 * ratio and 8 give 0.5 + 0.228 * ratio.
            if (PlayerCardNumber < ZClass.cardsLeft / 2 && PlayerCardNumber > -1)
            {
                // An even top row is centred with a half-gap offset and an odd one on whole gaps.
                // cardsLeft 9 puts 4 top cards at -1.5, -0.5, 0.5 and 1.5 gaps; cardsLeft 10 puts
                // 5 at -2 to 2.
                if (ZClass.cardsLeft / 2 % 2 == 0)//1st part for 2 rows
                {
					myDestination = new Vector3((0f + (0.5f + cardMargin * (14-ZClass.cardsLeft) * ratio) * ((PlayerCardNumber - ZClass.cardsLeft / 2 / 2) + 0.5f)), topYvalue, 1f - 0.05f * PlayerCardNumber);
                }
                else
                {
					myDestination = new Vector3((0f + (0.5f + cardMargin * (14-ZClass.cardsLeft) * ratio) * ((PlayerCardNumber - ZClass.cardsLeft / 2 / 2))), topYvalue, 1f - 0.05f * PlayerCardNumber);
                }
            }
            else if (PlayerCardNumber > ZClass.cardsLeft / 2 - 1)
            {                                                                                 //2nd part for 2 rows
                // The bottom row takes the remaining slots, and its parity test uses (cardsLeft -
                // 1) / 2.
                if ((ZClass.cardsLeft - 1) / 2 % 2 == 0)
                {
					myDestination = new Vector3((0f + (0.5f + cardMargin * (14-ZClass.cardsLeft) * ratio) * ((PlayerCardNumber - ZClass.cardsLeft / 2 - ZClass.cardsLeft / 2 / 2) + 0.5f)), bottomYvalue, 0f - 0.05f * (PlayerCardNumber - 6));
                }
                else
                {
					myDestination = new Vector3((0f + (0.5f + cardMargin * (14-ZClass.cardsLeft) * ratio) * (PlayerCardNumber -(ZClass.cardsLeft - 1) / 2 - ZClass.cardsLeft / 2 / 2)), bottomYvalue, 0f - 0.05f * (PlayerCardNumber - 6));
                }
            }
        }
        else if ((playerNumber == 3) && !thrownfor3 && tableReady && ZClass.sortBoolfor3) //ORDERS PARTNERS CARDS !!! ALL PHONES !!!
        {
            // The same reordering for seat 3 against cardsLeftfor3; TeamMode 2 keeps the depth
            // bases of -0.2 and 0.3 from the placement pass.
            for (int i = 0; i < ZClass.cardsLeftfor3; i++)
            {
                if (ZClass.PlayerCards[2, i].ToString() == this.gameObject.name)
                {
                    PlayerCardNumber = i;

                }
            }
            speed = reOrderSpeed;

            if (ZClass.TeamMode == 2)
            {
            if (PlayerCardNumber < ZClass.cardsLeftfor3 / 2 && PlayerCardNumber > -1)
             {
            if (ZClass.cardsLeftfor3 / 2 % 2 == 0)
            {
					myDestination = new Vector3((0f + (0.5f + cardMargin * (14-ZClass.cardsLeftfor3) * ratio) * ((PlayerCardNumber - ZClass.cardsLeftfor3 / 2 / 2) + 0.5f)), player3topYValue, -0.2f + 0.05f * PlayerCardNumber);
			}
            else
            {
					myDestination = new Vector3((0f + (0.5f + cardMargin * (14-ZClass.cardsLeftfor3) * ratio) * ((PlayerCardNumber - ZClass.cardsLeftfor3 / 2 / 2))), player3topYValue, -0.2f + 0.05f * PlayerCardNumber);
            }
                                }
            else if (PlayerCardNumber > ZClass.cardsLeftfor3 / 2 - 1)
            {                                                                                 //2nd part for 2 rows
            if ((ZClass.cardsLeftfor3 - 1) / 2 % 2 == 0)
            {
					myDestination = new Vector3((0f + (0.5f + cardMargin * (14-ZClass.cardsLeftfor3) * ratio) * ((PlayerCardNumber - ZClass.cardsLeftfor3 / 2 - ZClass.cardsLeftfor3 / 2 / 2))), player3bottomYValue, 0.3f + 0.05f * (PlayerCardNumber - 6));
            }
            else
            {
					myDestination = new Vector3((0f + (0.5f + cardMargin * (14-ZClass.cardsLeftfor3) * ratio) * (PlayerCardNumber -(ZClass.cardsLeftfor3 - 1) / 2 - ZClass.cardsLeftfor3 / 2 / 2 - 0.5f)), player3bottomYValue, 0.3f + 0.05f * (PlayerCardNumber - 6));
                }
            }
            }
            else
            {
                if (PlayerCardNumber < ZClass.cardsLeftfor3 / 2 && PlayerCardNumber > -1)
            {
                if (ZClass.cardsLeftfor3 / 2 % 2 == 0)//1st part for 2 rows
                {
						myDestination = new Vector3((0f + (0.5f + cardMargin * (14-ZClass.cardsLeftfor3) * ratio) * ((PlayerCardNumber - ZClass.cardsLeftfor3 / 2 / 2) + 0.5f)), player3topYValue, 1f - 0.05f * PlayerCardNumber);
                }
                else
                {
						myDestination = new Vector3((0f + (0.5f + cardMargin * (14-ZClass.cardsLeftfor3) * ratio) * ((PlayerCardNumber - ZClass.cardsLeftfor3 / 2 / 2))), player3topYValue, 1f - 0.05f * PlayerCardNumber);
                }
            }
            else if (PlayerCardNumber > ZClass.cardsLeftfor3 / 2 - 1)
            {                                                                                 //2nd part for 2 rows
                if ((ZClass.cardsLeftfor3 - 1) / 2 % 2 == 0)
                {
						myDestination = new Vector3((0f + (0.5f + cardMargin * (14-ZClass.cardsLeftfor3) * ratio) * ((PlayerCardNumber - ZClass.cardsLeftfor3 / 2 - ZClass.cardsLeftfor3 / 2 / 2) + 0.5f)), player3bottomYValue, 0f - 0.05f * (PlayerCardNumber - 6));
                }
                else
                {
						myDestination = new Vector3((0f + (0.5f + cardMargin * (14-ZClass.cardsLeftfor3) * ratio) * (PlayerCardNumber -(ZClass.cardsLeftfor3 - 1) / 2 - ZClass.cardsLeftfor3 / 2 / 2)), player3bottomYValue, 0f - 0.05f * (PlayerCardNumber - 6));
                }
            }
            }
        }
    }


    /// <summary>
    /// Moves the card named in ZClass.sCard to the table for seats not played by touch. It needs
    /// ZClass.ready, no handOver and checkOnce, and it clears ready so one signal moves one card.
    /// Seat 2 lands right of tableController and seat 4 left; in TeamMode 1 seat 3 lands above and
    /// is flagged thrownfor3 so it regrows.
    /// </summary>
    void TablePhase()
    {
		if(ZClass.TeamMode == 1)
		{
			if (tableReady && checkOnce && playerNumber != 1 && ZClass.ready && !ZClass.handOver && playerNumber != 1 && ZClass.sCard.ToString() == this.gameObject.name) 
			{
				ZClass.playerCounter++;
				speed = tableSpeed;
				ZClass.ready = false;
				target = Quaternion.Euler(0f, 0f, Random.Range(-20f, 20f));
				if (playerNumber == 2)
				{
					myDestination = new Vector3(tableController.transform.position.x + 0.75f, tableController.transform.position.y, 0.5f - 0.2f * (ZClass.playerCounter + 1));
				}
				else if (playerNumber == 4)
				{
					myDestination = new Vector3(tableController.transform.position.x - 0.75f, tableController.transform.position.y, 0.5f - 0.2f * (ZClass.playerCounter + 1));
				}
				else
				{
					myDestination = new Vector3(tableController.transform.position.x, tableController.transform.position.y + 0.75f, 0.5f - 0.2f * (ZClass.playerCounter + 1));
					thrownfor3 = true;
				}

				checkOnce = false;
			}
		}
		else
		{
			// Outside TeamMode 1, seats 1 and 3 are excluded because their cards reach the table
			// through CheckCard.
			if (tableReady && checkOnce && playerNumber != 1 && playerNumber != 3 && ZClass.ready && !ZClass.handOver && playerNumber != 1 && playerNumber != 3 && ZClass.sCard.ToString() == this.gameObject.name) 
			{
				ZClass.playerCounter++;
				speed = tableSpeed;
				ZClass.ready = false;
				target = Quaternion.Euler(0f, 0f, Random.Range(-20f, 20f));
				if (playerNumber == 2)
				{
					myDestination = new Vector3(tableController.transform.position.x + 0.75f, tableController.transform.position.y, 0.5f - 0.2f * (ZClass.playerCounter + 1));
				}
				else if (playerNumber == 4)
				{
					myDestination = new Vector3(tableController.transform.position.x - 0.75f, tableController.transform.position.y, 0.5f - 0.2f * (ZClass.playerCounter + 1));
				}
				
				checkOnce = false;
			}
		}

    }

    /// <summary>
    /// While handOver is set, any card in the four cardsArray slots heads toward the handWinner
    /// seat at handOverSpeed: down to y = -12 for seat 1, x = 10 for seat 2, up to y = 14 for seat
    /// 3, and x = -10 for seat 4. This repeats every frame until handOver clears.
    /// </summary>
    void LeaveTablePhase()
    {
		if(tableReady && ZClass.handOver)
		{
			for(int i=0;i<4;i++)
			{
				if(ZClass.cardsArray[i].ToString() == this.gameObject.name)
				{
					speed = handOverSpeed;
					if(ZClass.handWinner == 1)
					{
						myDestination = new Vector3(0,-12f,0);
					}
					else if(ZClass.handWinner == 2)
					{
						myDestination = new Vector3(10,tableController.transform.position.y,0);
					}
					else if(ZClass.handWinner == 3)
					{
						myDestination = new Vector3(0,14f,-0.5f);
					}
					else if(ZClass.handWinner == 4)
					{
						myDestination = new Vector3(-10,tableController.transform.position.y,0f);
					}
					break;
				}

			}
		}

    }
}
