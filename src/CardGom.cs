/*
 * Moves one card of a three-seat game with 16-slot hands kept in the ZClass Gom arrays, adding a
 * selection phase before play. While gomIsHere is set, naming a card in selectedCard raises or
 * lowers it, up to four at once, and marks placeHolderDeck. When reCheck is set, raised cards go
 * to (0,−5.5) and player one's cards are laid out again. Placement, CheckCard rule checks, table
 * moves and clearing otherwise follow the same flags, but play waits for gomIsGone.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class CardGom : MonoBehaviour {
	
	public AudioClip cardFX;
	private bool wiseCheck = true;
	private bool check = false;
	private bool tableReady = false;
	public GameObject tableController;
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
	private bool rotate = false;
	private float rotationSpeed = 1200f;
	private float screenRatio;
	private float defaultRatio = 9f/16f;
	private float ratio;
	private float topYvalue = -1.88f;
	private float bottomYvalue = -2.92f;
	private float cardMargin = 0.04f;
	/// <summary>
	/// True while this card is raised as selected.
	/// </summary>
	private bool zatenSecildim;
	private bool checkforReCheck = true;
	/// <summary>
	/// Home spot saved at placement; a deselected card returns here, and a selected one rises 0.25
	/// above it.
	/// </summary>
	private Vector3 asilYerim;
	/// <summary>
	/// Set once when reCheck begins so InitialPlaceCards reruns the seat scan and layout for this
	/// card.
	/// </summary>
	private bool truthofRecheck = false;

	void Start () {
		target = Quaternion.identity;
		tableSpeed = ZClass.tableSpeed;
		handOverSpeed = ZClass.handOverSpeed;
		screenRatio = Screen.width / (float)Screen.height;
		ratio = screenRatio / defaultRatio;
	}

	void Update () {

		InitialPlaceCards();

		// Table and play phases stay off until gomIsGone, so cards sit still through selection.
		if(ZClass.elReady && tableCheck && ZClass.gomIsGone){
			tableReady = true;
			tableCheck = false;
		}

		if(ZClass.elReady && !rotate && ZClass.gomIsGone){
			if(tableReady && ZClass.playTurn == 1 && ZClass.playerOneBool && ZClass.touchCard == gameObject.name){
				CheckCard();
			}
			if(tableReady){
				TablePhase();
				LeaveTablePhase();
			}
		}

		if(!check){
			transform.position = Vector3.Lerp(transform.position, myDestination, Time.deltaTime * speed);
			if(rotate){
				transform.Rotate(Vector3.back * Time.deltaTime * rotationSpeed);
				if(transform.eulerAngles.z >= 316f){
					rotate = false;
				}
			}else{
				transform.rotation = Quaternion.Slerp(transform.rotation, target, Time.deltaTime * speed);
			}
		}
		//gom aşamasında kartları seç, gitsin geri gelsin
		if(!check && ZClass.gomIsHere && ZClass.selectedCard == int.Parse(gameObject.name)){
			// A selection toggles the card. A raised card drops back and frees its placeHolderDeck
			// cell; an unraised one rises only while fewer than four are chosen. Name 214 maps to
			// cell [1,12]. selectedCard is reset so one selection toggles once.
			speed = reOrderSpeed;
			if(zatenSecildim){
				zatenSecildim = false;
				ZClass.placeHolderDeck[int.Parse(gameObject.name) / 100 - 1, int.Parse(gameObject.name) % 100 - 2] = false;
				myDestination = asilYerim;
				ZClass.gomCardCount--;
			}else if(ZClass.gomCardCount<4){
				zatenSecildim = true;
				ZClass.placeHolderDeck[int.Parse(gameObject.name) / 100 - 1, int.Parse(gameObject.name) % 100 - 2] = true;
				myDestination = new Vector3(asilYerim.x, asilYerim.y+0.25f, asilYerim.z);
				ZClass.gomCardCount++;
			}
			ZClass.selectedCard = 0;
		}
		// On reCheck, chosen cards head to (0,−5.5) and lose their seat, which keeps them out of
		// play and re-sort.
		if(ZClass.reCheck && zatenSecildim){
			myDestination = new Vector3(0f, -5.5f, 0f);
			playerNumber = -1;
		}
		// Cards not at seats 2 or 3, which are player one's and the chosen ones, get one more
		// placement pass.
		if(!check && checkforReCheck && playerNumber != 2 && playerNumber != 3 && ZClass.reCheck){
			truthofRecheck = true;
			checkforReCheck = false;
		}
	}

	void ThrowCard(){
		ZClass.playerOneBool = false;
		if(ZClass.SFX == 0)
			audio.PlayOneShot(cardFX);
		speed = tableSpeed;
		ZClass.playerCounter++;
		myDestination = new Vector3(tableController.transform.position.x, tableController.transform.position.y-0.75f, 0.5f-0.2f*(ZClass.playerCounter+1));
		target = Quaternion.Euler(0f, 0f, Random.Range(-20f,20f));
		// The thrown card's slot among the 16 is zeroed and its suit count drops.
		for(int i = 0; i < 16; i++){
			if(ZClass.PlayerCardsGom[0,i] == int.Parse(gameObject.name)){
				ZClass.PlayerCardsGom[0,i] = 0;
				break;
			}
		}
		thrown = true;
		ZClass.playerSuitCountGom[0, (int.Parse(gameObject.name) / 100) - 1]--;
		checkOnce = false;
	}

	void CheckCard(){
		ZClass.touchCard = "";
		int suit = int.Parse(gameObject.name) / 100;
		int cardNumber = int.Parse(gameObject.name) % 100;
		int otherSuitCount = 0;
		int myHighestKozCard = 0;
		int winnerSuit = ZClass.cardsArrayGom[ZClass.handWinner-1] / 100;
		
		for(int i = 0; i < 4; i++){
			if(i != ZClass.koz-1 ){
				otherSuitCount += ZClass.playerSuitCountGom[0, i];
			}
		}

		for(int i = 0; i < 16; i++){
			if(ZClass.PlayerCardsGom[0, i] / 100 == ZClass.koz){
				if(ZClass.PlayerCardsGom[0, i] % 100 > myHighestKozCard){
					myHighestKozCard = ZClass.PlayerCardsGom[0, i] % 100;
				}
			}
		}

		//hiçkimse birşey atmamışsa ya da hand winner başlayanksa:
		if(ZClass.handWinner == 1){
			// A koz lead needs kozCikti or a hand holding only koz; any other suit may lead.
			if(suit == ZClass.koz){
				if(ZClass.kozCikti || otherSuitCount == 0)
					ThrowCard();
			}else{
				ThrowCard();
			}
		}else{//hand winner start etmemiş
			int mySuitCount = ZClass.playerSuitCountGom[0, (ZClass.cardsArrayGom[ZClass.handWinner-1])/100-1];
			int mySuitesHighestNumber = 0;
			//en yüksek sayı + sayısı buluyorum:
			for(int i = 0; i < 16; i++){
				if(ZClass.PlayerCardsGom[0, i] / 100 == winnerSuit){
					if(ZClass.PlayerCardsGom[0, i] % 100 > mySuitesHighestNumber){
						mySuitesHighestNumber = ZClass.PlayerCardsGom[0, i] % 100;
					}
				}
			}
			// Once koz is on the table, a koz card must beat highestKozCard unless the best held
			// koz cannot: with 9 held against 10, any koz plays.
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
				if(ZClass.usteCikma == 1){
					if(suit == winnerSuit){
						ThrowCard();
					}else if(mySuitCount == 0 && ZClass.playerSuitCountGom[0, ZClass.koz-1] == 0){
						ThrowCard();
					}
				}else if(suit == winnerSuit){
					// Following winnerSuit with usteCikma off must beat OrtadakiHighestSuitCard
					// when possible: against 9, a 10 plays but a 7 is refused while an 11 is held.
					if(ZClass.kozVar){
						ThrowCard();
					}else if(mySuitesHighestNumber < ZClass.OrtadakiHighestSuitCard){
						ThrowCard();
					}else if(cardNumber > ZClass.OrtadakiHighestSuitCard){
						ThrowCard();
					}
				}else{
					// Off-suit only when the hand has neither winnerSuit nor koz.
					if(mySuitCount == 0 && ZClass.playerSuitCountGom[0, ZClass.koz-1] == 0){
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
		if(check || truthofRecheck){
			//1.player:
			for(int i = 0; i < 16; i++){
				if(ZClass.PlayerCardsGom[0,i].ToString() == gameObject.name){
					PlayerCardNumber = i;
					playerOneCardBool = true;
					playerNumber = 1;
				}
			}
			//diğerleri:
			if(!playerOneCardBool){
				// Only rows 1 and 2 are scanned, giving seats 2 and 3.
				for(int j = 1; j < 3; j++){
					for(int i = 0; i < 16; i++){
						if(ZClass.PlayerCardsGom[j,i].ToString() == gameObject.name){
							playerNumber = j+1;
						}
					}
				}
			}

			// A recheck pass moves the card at the faster reOrderSpeed.
			if(truthofRecheck){
				speed = reOrderSpeed;
			}

			if(playerOneCardBool){
				if(PlayerCardNumber < 8 && PlayerCardNumber > -1){
					// Two rows of eight: slots 0–7 and 8–15 both span offsets −3.5..3.5, with
					// steps of 0.4+cardMargin*ratio (0.44 at ratio 1). Slot 8 gives 8−9−2.5 =
					// −3.5.
					myDestination = new Vector3(0f + (0.4f+cardMargin*ratio)*(PlayerCardNumber-4+0.5f), topYvalue, 1f-0.05f*PlayerCardNumber);
				}else if(PlayerCardNumber > 7){
					myDestination = new Vector3(0f + (0.4f+cardMargin*ratio)*(PlayerCardNumber-9-2.5f), bottomYvalue, 0.5f-0.05f*(PlayerCardNumber-6));
				}
				asilYerim = myDestination;
			}else if(playerNumber == 2){
				// Seat 2 snaps to the upper right and seat 3 to the upper left, both at y=6.
				transform.position = new Vector3(4f, 6f, 0f);
				myDestination = new Vector3(4f, 6f, 0f);
			}else if(playerNumber == 3){
				transform.position = new Vector3(-4f, 6f, 0f);
				myDestination = new Vector3(-4f, 6f, 0f);
			}else{
				// Cards in no row, including chosen ones after reCheck, are parked at (0,−5.5).
				transform.position = new Vector3(0f, -5.5f, 0f);
				myDestination = transform.position;
			}
			check = false;
			truthofRecheck = false;
		}else if(playerNumber == 1 && !thrown && tableReady && ZClass.sortBool && ZClass.gomIsGone){//re-sort
			// Re-sort also waits for gomIsGone and spaces cards by 15−cardsLeft: with 14 left,
			// each step is 0.5+cardMargin*ratio.
			for(int i = 0; i < ZClass.cardsLeft; i++){
				if(ZClass.PlayerCardsGom[0,i].ToString() == gameObject.name){
					PlayerCardNumber = i;
				}
			}
			speed = reOrderSpeed;
			if(PlayerCardNumber < ZClass.cardsLeft/2 && PlayerCardNumber > -1){
				if((ZClass.cardsLeft/2)%2==0)
					myDestination = new Vector3(0f + (0.5f+cardMargin*(15-ZClass.cardsLeft)*ratio)*(PlayerCardNumber-(ZClass.cardsLeft/2/2)+0.5f), topYvalue, 1f-0.05f*PlayerCardNumber);
				else
					myDestination = new Vector3(0f + (0.5f+cardMargin*(15-ZClass.cardsLeft)*ratio)*(PlayerCardNumber-(ZClass.cardsLeft/2/2)), topYvalue, 1f-0.05f*PlayerCardNumber);
			}else if(PlayerCardNumber > ZClass.cardsLeft/2 -1){
				if(((ZClass.cardsLeft-1)/2)%2==0)
					myDestination = new Vector3(0f + (0.5f+cardMargin*(15-ZClass.cardsLeft)*ratio)*(PlayerCardNumber-ZClass.cardsLeft/2-(ZClass.cardsLeft/2/2)+0.5f), bottomYvalue, 0.5f-0.05f*(PlayerCardNumber-6));
				else
					myDestination = new Vector3(0f + (0.5f+cardMargin*(15-ZClass.cardsLeft)*ratio)*(PlayerCardNumber-(ZClass.cardsLeft-1)/2-(ZClass.cardsLeft/2/2)), bottomYvalue, 0.5f-0.05f*(PlayerCardNumber-6));
			}
		}

	}

	void TablePhase(){
		if(tableReady && checkOnce && playerNumber != 1 && ZClass.ready && !ZClass.handOver && playerNumber != 1 && ZClass.sCard.ToString() == gameObject.name){
			ZClass.playerCounter++;
			speed = tableSpeed;
			ZClass.ready = false;
			target = Quaternion.Euler(0f, 0f, Random.Range(-20f,20f));
			// Seat 2 lands 0.5 right of and 0.2 above the centre, seat 3 0.5 left of it.
			if(playerNumber == 2){
				myDestination = new Vector3(tableController.transform.position.x+0.5f, tableController.transform.position.y+0.2f, 0.5f-0.2f*(ZClass.playerCounter+1));
			}else{
				myDestination = new Vector3(tableController.transform.position.x-0.5f, tableController.transform.position.y+0.2f, 0.5f-0.2f*(ZClass.playerCounter+1));
			}
			checkOnce = false;
		}

	}

	void LeaveTablePhase(){
		if(tableReady && ZClass.handOver){
			// Three table slots: winner 1 sends them down, 2 to the upper right, 3 to the upper
			// left.
			for(int i = 0; i < 3; i++){
				if(ZClass.cardsArrayGom[i].ToString() == gameObject.name){
					speed = handOverSpeed;
					if(ZClass.handWinner == 1){
						myDestination = new Vector3(0f, -12f, 0f);
					}else if(ZClass.handWinner == 2){
						myDestination = new Vector3(10f, 14f, 0f);
					}else if(ZClass.handWinner == 3){
						myDestination = new Vector3(-10f, 14f, 0f);
					}
					break;
				}
			}
		}
	}

}
