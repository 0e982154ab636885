/*
 * Moves one card and enforces player one's play rules, all through static ZClass state. Each
 * frame, InitialPlaceCards first places the card at its seat or re-sorts player one's hand. Once
 * elReady is set, a touched player-one card is vetted by CheckCard and sent out by ThrowCard. An
 * opponent's card leaves when TablePhase finds its name in sCard, and LeaveTablePhase clears table
 * cards toward the hand winner. Update then eases position toward myDestination and rotation
 * toward target, or spins a refused card.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class Card : MonoBehaviour {
	
	public AudioClip cardFX;
	/// <summary>
	/// Latch so the seat placement starts only on the first frame ZClass.check is seen.
	/// </summary>
	private bool wiseCheck = true;
	private bool check = false;
	private bool tableReady = false;
	public GameObject tableController;
	/// <summary>
	/// Cleared once the card has gone to the table, by ThrowCard or TablePhase, so it cannot be
	/// sent twice.
	/// </summary>
	private bool checkOnce = true;
	private Vector3 myDestination;
	private float speed = 3.3f;
	private float reOrderSpeed = 7.0f;
	private float tableSpeed = 6.0f;//masa
	private float handOverSpeed = 4.0f;//hand over
	private int PlayerCardNumber = -1;
	private bool playerOneCardBool = false;
	private int playerNumber = -1;
	private bool thrown = false;
	private bool tableCheck = true;
	private Quaternion target = Quaternion.identity;
	/// <summary>
	/// Set when a touched card is refused; while true the card spins and CheckCard is not called.
	/// </summary>
	private bool rotate = false;
	private float rotationSpeed = 1200f;
	private float screenRatio;
	private float defaultRatio = 9f/16f;
	/// <summary>
	/// Screen aspect over 9:16. A 1080x1920 screen gives 1 and a 3:4 screen 1.33, which widens the
	/// hand's spacing.
	/// </summary>
	private float ratio;
	private float topYvalue = -1.88f;
	private float bottomYvalue = -2.92f;
	private float cardMargin = 0.038f;

	void Start () {
		target = Quaternion.identity;
		tableSpeed = ZClass.tableSpeed;
		handOverSpeed = ZClass.handOverSpeed;
		screenRatio = Screen.width / (float)Screen.height;
		ratio = screenRatio / defaultRatio;
	}

	void Update () {

		InitialPlaceCards();

		if(ZClass.elReady && tableCheck){
			tableReady = true;
			tableCheck = false;
		}

		if(ZClass.elReady && !rotate){
			// Only the last-touched player-one card is checked, on turn 1 and while playerOneBool
			// holds; ThrowCard clears that flag so one card goes per hand.
			if(tableReady && ZClass.playTurn == 1 && ZClass.playerOneBool && ZClass.touchCard == gameObject.name){
				CheckCard();
			}
			if(tableReady){
				TablePhase();
				LeaveTablePhase();
			}
		}

		if(!check){
			// Each frame covers Time.deltaTime*speed of the remaining gap, so the card eases in
			// and speed sets how fast.
			transform.position = Vector3.Lerp(transform.position, myDestination, Time.deltaTime * speed);
			if(rotate){
				transform.Rotate(Vector3.back * Time.deltaTime * rotationSpeed);
				// The spin ends once the z euler angle reads 316 or more; the slerp toward target
				// then turns it back.
				if(transform.eulerAngles.z >= 316f){
					rotate = false;
				}
			}else{
				transform.rotation = Quaternion.Slerp(transform.rotation, target, Time.deltaTime * speed);
			}
		}
	}

	void ThrowCard(){
		ZClass.playerOneBool = false;
		if(ZClass.SFX == 0)
			audio.PlayOneShot(cardFX);
		speed = tableSpeed;
		ZClass.playerCounter++;
		// Player one's card lands 0.75 below the table centre. Each later card gets a z 0.2 lower:
		// counter 1 gives 0.1, counter 2 gives −0.1.
		myDestination = new Vector3(tableController.transform.position.x, tableController.transform.position.y-0.75f, 0.5f-0.2f*(ZClass.playerCounter+1));
		target = Quaternion.Euler(0f, 0f, Random.Range(-20f,20f));
		for(int i = 0; i < 13; i++){
			// The slot in row 0 is zeroed rather than removed, and the suit count at suit−1 drops,
			// so name 312 decrements playerSuitCount[0,2].
			if(ZClass.PlayerCards[0,i] == int.Parse(gameObject.name)){
				ZClass.PlayerCards[0,i] = 0;
				break;
			}
		}
		thrown = true;
		ZClass.playerSuitCount[0, (int.Parse(gameObject.name) / 100) - 1]--;
		checkOnce = false;
	}

	void CheckCard(){
		ZClass.touchCard = "";
		// Names encode the card: 312 is suit 3, number 12.
		int suit = int.Parse(gameObject.name) / 100;
		int cardNumber = int.Parse(gameObject.name) % 100;
		int otherSuitCount = 0;
		int myHighestKozCard = 0;
		int winnerSuit = ZClass.cardsArray[ZClass.handWinner-1] / 100;
		
		for(int i = 0; i < 4; i++){
			if(i != ZClass.koz-1 ){
				otherSuitCount += ZClass.playerSuitCount[0, i];
			}
		}

		// Zeroed slots read as suit 0, so thrown cards are not counted here unless koz is 0.
		for(int i = 0; i < 13; i++){
			if(ZClass.PlayerCards[0, i] / 100 == ZClass.koz){
				if(ZClass.PlayerCards[0, i] % 100 > myHighestKozCard){
					myHighestKozCard = ZClass.PlayerCards[0, i] % 100;
				}
			}
		}

		//hiçkimse birşey atmamışsa ya da hand winner başlayanksa:
		if(ZClass.handWinner == 1){
			// A koz card may lead only once kozCikti is set or the hand holds nothing else; any
			// other suit may always lead.
			if(suit == ZClass.koz){
				if(ZClass.kozCikti || otherSuitCount == 0)
					ThrowCard();
			}else{
				ThrowCard();
			}
		}else{//hand winner start etmemiş
			int mySuitCount = ZClass.playerSuitCount[0, (ZClass.cardsArray[ZClass.handWinner-1])/100-1];
			int mySuitesHighestNumber = 0;
			//en yüksek sayı + sayısı buluyorum:
			for(int i = 0; i < 13; i++){
				if(ZClass.PlayerCards[0, i] / 100 == winnerSuit){
					if(ZClass.PlayerCards[0, i] % 100 > mySuitesHighestNumber){
						mySuitesHighestNumber = ZClass.PlayerCards[0, i] % 100;
					}
				}
			}
			// A koz card on a non-koz winnerSuit needs none of winnerSuit in hand. Once kozVar is
			// set, it must beat highestKozCard unless no held koz can. With highestKozCard at 10,
			// a 12 plays and a 5 is refused while a 13 is held; any koz plays when the best held
			// is 9.
			if(suit == ZClass.koz){
				if(winnerSuit != ZClass.koz){
					if(mySuitCount == 0){ //üstelenin benim kozum olduğu durumlar
						if(!ZClass.kozVar){ // hiç koz atılmamış
							ThrowCard();
						}else{// si en büyük koz demek ki, atabilirsin.
							if(cardNumber > ZClass.highestKozCard){
								ThrowCard();
							}else if(myHighestKozCard < ZClass.highestKozCard){
								ThrowCard();
							}
						}
					}
				}else if(winnerSuit == ZClass.koz){
					if(cardNumber > ZClass.highestKozCard){
						ThrowCard();
					}else if(myHighestKozCard < ZClass.highestKozCard){
						ThrowCard();
					}
				}
			}else if(suit != ZClass.koz){
				// With usteCikma at 1, following winnerSuit needs no rank check. Otherwise a
				// matching card must beat OrtadakiHighestSuitCard unless kozVar is set or no held
				// card can: against 9 with an 11 in hand, a 10 plays and a 7 is refused.
				if(ZClass.usteCikma == 1){
					if(suit == winnerSuit){
						ThrowCard();
					}else if(mySuitCount == 0 && ZClass.playerSuitCount[0, ZClass.koz-1] == 0){
						ThrowCard();
					}
				}else if(suit == winnerSuit){
					if(ZClass.kozVar){
						ThrowCard();
					}else if(mySuitesHighestNumber < ZClass.OrtadakiHighestSuitCard){
						ThrowCard();
					}else if(cardNumber > ZClass.OrtadakiHighestSuitCard){
						ThrowCard();
					}
				}else{
					// An off-suit card plays only with neither winnerSuit nor koz left in hand.
					if(mySuitCount == 0 && ZClass.playerSuitCount[0, ZClass.koz-1] == 0){
						ThrowCard();
					}
				}
			}
		}

		if(!thrown)
			rotate = true;

	}

	void InitialPlaceCards(){
		if(wiseCheck && ZClass.check){
			check = true;
			wiseCheck = false;
		}
		////////////////dağıtmalar:
		if(check){
			//1.player:
			for(int i = 0; i < 13; i++){
				// Row j of PlayerCards means seat j+1; the scan sets the seat from the row holding
				// this name.
				if(ZClass.PlayerCards[0,i].ToString() == gameObject.name){
					PlayerCardNumber = i;
					playerOneCardBool = true;
					playerNumber = 1;
				}
			}
			//diğerleri:
			if(!playerOneCardBool){
				for(int j = 1; j < 4; j++){
					for(int i = 0; i < 13; i++){
						if(ZClass.PlayerCards[j,i].ToString() == gameObject.name){
							playerNumber = j+1;
						}
					}
				}
			}


			if(playerOneCardBool){
				if(PlayerCardNumber < 7 && PlayerCardNumber > -1){
					// Player one's slots 0–6 sit on the top row at offsets −3..3 and slots 7–12
					// below at −2.5..2.5. Each step is 0.5+cardMargin*ratio, so 0.538 at ratio 1.
					myDestination = new Vector3(0f + (0.5f+cardMargin*ratio)*(PlayerCardNumber-3), topYvalue, 1f-0.05f*PlayerCardNumber);
				}else if(PlayerCardNumber > 6){
					myDestination = new Vector3(0f + (0.5f+cardMargin*ratio)*(PlayerCardNumber-7-2.5f), bottomYvalue, 0f-0.05f*(PlayerCardNumber-6));
				}
			}else if(playerNumber == 2){
				// Seats 2 and 4 snap to x=±4, y=1.6, while seat 3 keeps its current spot.
				transform.position = new Vector3(4f, 1.6f, 0f);
				myDestination = new Vector3(4f, 1.6f, 0f);
			}else if(playerNumber == 3){
				myDestination = transform.position;
			}else if(playerNumber == 4){
				transform.position = new Vector3(-4f, 1.6f, 0f);
				myDestination = new Vector3(-4f, 1.6f, 0f);
			}
			check = false;
		}else if(playerNumber == 1 && !thrown && tableReady && ZClass.sortBool){//re-sort
			// While sortBool holds, each frame re-finds this card among the first cardsLeft slots
			// and lays the hand out again in two halves. Spacing grows as cards leave: with 12
			// left, top slots 0–5 sit at −2.5..2.5 steps of 0.5+2*cardMargin*ratio.
			for(int i = 0; i < ZClass.cardsLeft; i++){
				if(ZClass.PlayerCards[0,i].ToString() == gameObject.name){
					PlayerCardNumber = i;
				}
			}
			speed = reOrderSpeed;
			if(PlayerCardNumber < ZClass.cardsLeft/2 && PlayerCardNumber > -1){
				if((ZClass.cardsLeft/2)%2==0)
					myDestination = new Vector3(0f + (0.5f+cardMargin*(14-ZClass.cardsLeft)*ratio)*(PlayerCardNumber-(ZClass.cardsLeft/2/2)+0.5f), topYvalue, 1f-0.05f*PlayerCardNumber);
				else
					myDestination = new Vector3(0f + (0.5f+cardMargin*(14-ZClass.cardsLeft)*ratio)*(PlayerCardNumber-(ZClass.cardsLeft/2/2)), topYvalue, 1f-0.05f*PlayerCardNumber);
			}else if(PlayerCardNumber > ZClass.cardsLeft/2 -1){
				if(((ZClass.cardsLeft-1)/2)%2==0)
					myDestination = new Vector3(0f + (0.5f+cardMargin*(14-ZClass.cardsLeft)*ratio)*(PlayerCardNumber-ZClass.cardsLeft/2-(ZClass.cardsLeft/2/2)+0.5f), bottomYvalue, 0f-0.05f*(PlayerCardNumber-6));
				else
					myDestination = new Vector3(0f + (0.5f+cardMargin*(14-ZClass.cardsLeft)*ratio)*(PlayerCardNumber-(ZClass.cardsLeft-1)/2-(ZClass.cardsLeft/2/2)), bottomYvalue, 0f-0.05f*(PlayerCardNumber-6));
			}
		}

	}

	void TablePhase(){
		// An opponent card moves only when sCard names it and ready is set; clearing ready lets
		// just one card go per signal.
		if(tableReady && checkOnce && playerNumber != 1 && ZClass.ready && !ZClass.handOver && playerNumber != 1 && ZClass.sCard.ToString() == gameObject.name){
			ZClass.playerCounter++;
			speed = tableSpeed;
			ZClass.ready = false;
			target = Quaternion.Euler(0f, 0f, Random.Range(-20f,20f));
			// Seat 2 lands right of the centre, seat 4 left and seat 3 above.
			if(playerNumber == 2){
				myDestination = new Vector3(tableController.transform.position.x+0.75f, tableController.transform.position.y, 0.5f-0.2f*(ZClass.playerCounter+1));
			}else if (playerNumber == 4){
				myDestination = new Vector3(tableController.transform.position.x-0.75f, tableController.transform.position.y, 0.5f-0.2f*(ZClass.playerCounter+1));
			}else{
				myDestination = new Vector3(tableController.transform.position.x, tableController.transform.position.y+0.75f, 0.5f-0.2f*(ZClass.playerCounter+1));
			}
			checkOnce = false;
		}

	}

	void LeaveTablePhase(){
		// During handOver, the cards in cardsArray slide off toward the winner's side: 1 down, 2
		// right, 3 up, 4 left.
		if(tableReady && ZClass.handOver){
			for(int i = 0; i < 4; i++){
				if(ZClass.cardsArray[i].ToString() == gameObject.name){
					speed = handOverSpeed;
					if(ZClass.handWinner == 1){
						myDestination = new Vector3(0f, -12f, 0f);
					}else if(ZClass.handWinner == 2){
						myDestination = new Vector3(10f, tableController.transform.position.y, 0f);
					}else if(ZClass.handWinner == 3){
						myDestination = new Vector3(0f, 14f, 0f);
					}else if(ZClass.handWinner == 4){
						myDestination = new Vector3(-10f, tableController.transform.position.y, 0);
					}
					break;
				}
			}
		}
	}

}
