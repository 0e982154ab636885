using UnityEngine;

/// <summary>
/// Plays the tricks, on the table object that the Boundary script activates once the bid is over.
/// Seats are 1-based as in ZClass.playTurn; gommeli has three seats (the *Gom arrays), the other
/// games four. Seat 1 is human, and seat 3 too in the team game unless TeamMode is 1. handWinner is
/// the seat leading the current trick; the seat winning it so far is kept apart until it ends.
/// </summary>
public class TableController : MonoBehaviour {

	public int players = 4;
	public GameObject[] handText = new GameObject[4];
	int played;
	int winner;
	int lastTouched;
	float timer;
	bool trickDone;
	bool handGiven;
	bool done;

	void Start () {
		for(int i = 0; i < 4; i++){
			ZClass.handCount[i] = 0;
			ZClass.cardsArray[i] = 0;
			ZClass.cardsArrayGom[i] = 0;
		}
		for(int i = 0; i < 3; i++){
			ZClass.handCountGom[i] = 0;
		}
		ZClass.kozCikti = false;
		ZClass.handOver = false;
		ZClass.ready = false;
		ZClass.sortBool = false;
		ZClass.sortBoolfor3 = false;
		ZClass.touchCard = "";
		ZClass.cardsLeft = Cards().GetLength(1);
		ZClass.cardsLeftfor3 = 13;
		// ihalesiz has no auction, so its first trick is led by the seat GetFirstPlayer chose.
		ZClass.handWinner = ZClass.starter != 0 ? ZClass.starter : ZClass.playTurn;
		NewTrick();
	}

	void Update () {
		if(done)
			return;
		if(trickDone){
			// The Boundary script clears handOver once the trick's cards have left the screen.
			if(handGiven){
				if(!ZClass.handOver){
					handGiven = false;
					NewTrick();
				}
				return;
			}
			if(ZClass.playerCounter < players)
				return;
			timer += Time.deltaTime;
			if(timer >= ZClass.wait){
				ZClass.handWinner = winner;
				Tricks()[winner-1]++;
				handText[winner-1].GetComponent<TextMesh>().text = "" + Tricks()[winner-1];
				ZClass.playTurn = winner;
				ZClass.handOver = true;
				handGiven = true;
			}
			return;
		}

		int seat = ZClass.playTurn;
		if(Human(seat)){
			// The card's own CheckCard throws it and clears the seat's bool.
			if(seat == 1 ? !ZClass.playerOneBool : !ZClass.playerThreeBool){
				Played(seat, lastTouched);
			}else{
				Touch(seat);
			}
		}else{
			timer += Time.deltaTime;
			if(timer >= ZClass.wait && !ZClass.ready){
				int card = Choose(seat-1);
				int[,] cards = Cards();
				for(int i = 0; i < cards.GetLength(1); i++){
					if(cards[seat-1, i] == card){
						cards[seat-1, i] = 0;
					}
				}
				SuitCount()[seat-1, card/100-1]--;
				ZClass.sCard = card;
				ZClass.ready = true;
				Played(seat, card);
			}
		}
	}

	void NewTrick(){
		played = 0;
		timer = 0f;
		trickDone = false;
		winner = ZClass.handWinner;
		ZClass.playTurn = ZClass.handWinner;
		ZClass.playerCounter = 0;
		ZClass.playerOneBool = true;
		ZClass.playerThreeBool = true;
		ZClass.kozVar = false;
		ZClass.highestKozCard = 0;
		ZClass.OrtadakiHighestSuitCard = 0;
		done = Cards()[0, 0] == 0;
	}

	bool Human(int seat){
		return seat == 1 || (seat == 3 && players == 4 && ZClass.esliOyun == 1 && ZClass.TeamMode != 1);
	}

	/// <summary>
	/// A touch that begins on one of the seat's own cards names it in touchCard for that card's
	/// CheckCard.
	/// </summary>
	void Touch(int seat){
		if(Input.touchCount == 0 || Input.GetTouch(0).phase != TouchPhase.Began)
			return;
		RaycastHit hit;
		int card;
		if(Physics.Raycast(Camera.main.ScreenPointToRay(Input.GetTouch(0).position), out hit) && int.TryParse(hit.collider.name, out card)){
			int[,] cards = Cards();
			for(int i = 0; i < cards.GetLength(1); i++){
				if(cards[seat-1, i] == card){
					lastTouched = card;
					ZClass.touchCard = hit.collider.name;
				}
			}
		}
	}

	/// <summary>
	/// Closes the gap the card left in the seat's row, keeping the order, then keeps the trick
	/// state that CheckCard reads.
	/// </summary>
	void Played(int seat, int card){
		int[,] cards = Cards();
		int left = 0;
		for(int i = 0; i < cards.GetLength(1); i++){
			if(cards[seat-1, i] != 0){
				int c = cards[seat-1, i];
				cards[seat-1, i] = 0;
				cards[seat-1, left] = c;
				left++;
			}
		}
		if(seat == 1){
			ZClass.cardsLeft = left;
			ZClass.sortBool = true;
		}else if(seat == 3 && players == 4){
			ZClass.cardsLeftfor3 = left;
			ZClass.sortBoolfor3 = true;
		}

		Table()[seat-1] = card;
		int led = Table()[ZClass.handWinner-1] / 100;
		if(card / 100 == led && card % 100 > ZClass.OrtadakiHighestSuitCard){
			ZClass.OrtadakiHighestSuitCard = card % 100;
		}
		if(card / 100 == ZClass.koz){
			ZClass.kozVar = true;
			ZClass.kozCikti = true;
			if(card % 100 > ZClass.highestKozCard)
				ZClass.highestKozCard = card % 100;
		}
		if(Beats(card, Table()[winner-1]))
			winner = seat;
		played++;
		timer = 0f;
		ZClass.playTurn = seat % players + 1;
		trickDone = played == players;
	}

	/// <summary>
	/// The card winning so far is always of the led suit or trump, so another suit wins only as
	/// trump.
	/// </summary>
	bool Beats(int card, int best){
		if(card / 100 == best / 100)
			return card % 100 > best % 100;
		return card / 100 == ZClass.koz;
	}

	/// <summary>
	/// The rules of the Card scripts' CheckCard, for any seat's row.
	/// </summary>
	bool Allowed(int row, int card){
		int[,] count = SuitCount();
		int suit = card / 100;
		int cardNumber = card % 100;
		int kozCount = count[row, ZClass.koz-1];
		if(ZClass.handWinner == row + 1){
			int otherSuitCount = 0;
			for(int i = 0; i < 4; i++){
				if(i != ZClass.koz-1)
					otherSuitCount += count[row, i];
			}
			return suit != ZClass.koz || ZClass.kozCikti || otherSuitCount == 0;
		}
		int winnerSuit = Table()[ZClass.handWinner-1] / 100;
		int mySuitCount = count[row, winnerSuit-1];
		if(suit == ZClass.koz){
			if(winnerSuit != ZClass.koz && mySuitCount != 0)
				return false;
			if(winnerSuit != ZClass.koz && !ZClass.kozVar)
				return true;
			return cardNumber > ZClass.highestKozCard || Highest(row, ZClass.koz) < ZClass.highestKozCard;
		}
		if(suit == winnerSuit){
			return ZClass.usteCikma == 1 || ZClass.kozVar || Highest(row, winnerSuit) < ZClass.OrtadakiHighestSuitCard || cardNumber > ZClass.OrtadakiHighestSuitCard;
		}
		return mySuitCount == 0 && kozCount == 0;
	}

	int Highest(int row, int suit){
		int[,] cards = Cards();
		int highest = 0;
		for(int i = 0; i < cards.GetLength(1); i++){
			if(cards[row, i] / 100 == suit && cards[row, i] % 100 > highest)
				highest = cards[row, i] % 100;
		}
		return highest;
	}

	/// <summary>
	/// Leading, the highest allowed card; following, the lowest allowed card that takes the trick,
	/// else the lowest allowed. Trumps count above every other suit.
	/// </summary>
	int Choose(int row){
		int[,] cards = Cards();
		bool leading = ZClass.handWinner == row + 1;
		int best = 0;
		bool bestTakes = false;
		for(int i = 0; i < cards.GetLength(1); i++){
			int card = cards[row, i];
			if(card == 0 || !Allowed(row, card))
				continue;
			if(leading){
				if(best == 0 || Value(card) > Value(best))
					best = card;
				continue;
			}
			bool takes = Beats(card, Table()[winner-1]);
			if(best == 0 || (takes && !bestTakes) || (takes == bestTakes && Value(card) < Value(best))){
				best = card;
				bestTakes = takes;
			}
		}
		return best;
	}

	int Value(int card){
		return (card / 100 == ZClass.koz ? 100 : 0) + card % 100;
	}

	int[,] Cards(){
		return players == 3 ? ZClass.PlayerCardsGom : ZClass.PlayerCards;
	}

	int[,] SuitCount(){
		return players == 3 ? ZClass.playerSuitCountGom : ZClass.playerSuitCount;
	}

	int[] Table(){
		return players == 3 ? ZClass.cardsArrayGom : ZClass.cardsArray;
	}

	int[] Tricks(){
		return players == 3 ? ZClass.handCountGom : ZClass.handCount;
	}
}
