using UnityEngine;

/// <summary>
/// Guarantees the AudioSource that audio.PlayOneShot uses in Start.
/// </summary>
[RequireComponent (typeof(AudioSource))]
public class Game : MonoBehaviour {

	public AudioClip cardFX;
	int NoOfPlayers = 4;
	int ubSuit = 4;
	int ubNumber = 13;
	int lb = 0;
	
	public GameObject card;
	/// <summary>
	/// Deck[suit, rank] is true once that card is dealt. It is cleared before each deal so every
	/// card can be drawn exactly once.
	/// </summary>
	bool[,] Deck = new bool[4,13];

	int suitIndex;
	int rankIndex;

	public GameObject[] handText = new GameObject[4];

	void Start(){

		ZClass.check = false;
		ZClass.elReady = false;
		
		for(int i = 0; i < NoOfPlayers; i++){
			
			handText[i].GetComponent<TextMesh>().text = string.Empty;
			ZClass.ElArray[i] = 0;
		}
		
		for(int i = 0; i < NoOfPlayers; i++){
			
			for(int j = 0; j < ubSuit; j++){
				
				ZClass.playerSuitCount[i,j] = 0;
				
			}
		}
		
		// Order matters: counts are zeroed above, the deck is cleared, then dealt, then BubbleSort
		// both counts suits and sorts. BubbleSort does not zero the counts itself.
		InitializeDeck();
		DrawCards();
		BubbleSort();
		
		ZClass.playTurn = 0;
		ZClass.starter = 0;
		ZClass.koz = 4;

		if(ZClass.SFX == 0){
			audio.PlayOneShot(cardFX);
		}

	}
	
	void InitializeDeck(){
		
		for(int i = 0; i < ubSuit; i++){
			for(int j = 0; j < ubNumber; j++){
				Deck[i,j] = false;
			}
		}
	}
	
	void DrawCards(){
		
		int p = 0, c = 0;
		
		for(p = 0; p < NoOfPlayers; p++){
			
			for(c = 0; c < 13; c++){
				
				// Redraws until an unused card turns up. 4 players x 13 cards uses all 52, so the
				// last draw only succeeds on the one free slot, but it always ends.
				do{
					suitIndex = Random.Range(lb,ubSuit);
					rankIndex = Random.Range(lb,ubNumber);
				}
				while(Deck[suitIndex,rankIndex]);
				
				
				Deck[suitIndex,rankIndex] = true;
				
				// Encodes a card as suit*100 + rank, with suit 1..4 and rank 2..14. For example
				// suitIndex=2, rankIndex=11 gives 300 + 13 = 313.
				ZClass.PlayerCards[p , c] = ((suitIndex+1)*100) + (rankIndex+2);
				
				
			}
		}
	}

	void ShowCards(){
		
		for(int j = 0; j < NoOfPlayers; j++){
			
			Debug.Log("Player: " + (j+1) + "\n"); 
			
			for(int i = 0; i < 13; i++){
				
				Debug.Log("Card " + (i + 1) + ": " + ZClass.PlayerCards[j,i] + "\n");
				
			}
			
		}
	}

	void BubbleSort(){
		
		//We're gonna hold the cards into our variable
		int holder;
		bool swapped = true;
		
		// Suit counts are taken before sorting. Sorting only reorders cards within a hand, so the
		// counts stay valid.
		for(int p = 0; p < 4; p++){
			
			for(int c = 0; c < 13; c++){
				
				
				// Recovers the suit index from the code. For example 313 / 100 = 3, minus 1 gives
				// index 2.
				ZClass.playerSuitCount[p,(ZClass.PlayerCards[p,c] / 100) - 1]++;
				
				
				
			}
		}
		
		//We're gonna go through the whole array
		while(swapped){ 

			
			//After we pass through, we supoose that the whole array is sorted
			swapped = false; 
			
			//We're gonna start from the first element and look ahead one ahead
			for(int i = 0; i < 12; i++){ 
				
				//We now need to compare the elements, so we test to see if they're out of place
				if(ZClass.PlayerCards[0,i] < ZClass.PlayerCards[0,i+1])
				{
					//Now we need to move the element at index i+1 (the greatest number)
					//Swap: 
					holder = ZClass.PlayerCards[0,i]; //First of all we hold the small number
					ZClass.PlayerCards[0,i] = ZClass.PlayerCards[0,i+1]; //We must put the greatest number in the place of the small number now  
					ZClass.PlayerCards[0,i+1] = holder;
					swapped = true; 
												
				}
			}			
		}
		
		
		// Re-arms the flag, or the while loop for player 1 would not run after player 0's sort
		// left it false.
		swapped = true;
		
		for(int q = 1; q < 4; q++){
			
			while(swapped){
				
				
				//After we pass through, we supoose that the whole array is sorted
				swapped = false; 
				
				//We're gonna start from the first element and look ahead one ahead
				for(int i = 0; i < 12; i++){ 
					
					//We now need to compare the elements, so we test to see if they're out of place
					if(ZClass.PlayerCards[q,i] > ZClass.PlayerCards[q,i+1])
					{
						//Swap: 
						holder = ZClass.PlayerCards[q,i];
						ZClass.PlayerCards[q,i] = ZClass.PlayerCards[q,i+1];
						ZClass.PlayerCards[q,i+1] = holder; //Now we put the big number in place, making this loop run once again
						swapped = true; 
						
						// PlayerCards[i + 1] is the greatest element right now
					}
				}			
				
				
				
			}
			
			// Re-arm for the next player's hand.
			swapped = true;
		}
		
		// Player 2's hand is re-sorted high-to-low in this mode. It was sorted low-to-high above.
		if(ZClass.esliOyun == 1 && ZClass.TeamMode != 2){
			
			swapped = true;
			
			while(swapped){
				
				
				//After we pass through, we supoose that the whole array is sorted
				swapped = false; 
				
				//We're gonna start from the first element and look ahead one ahead
				for(int i = 0; i < 12; i++){ 
					
					//We now need to compare the elements, so we test to see if they're out of place
					if(ZClass.PlayerCards[2,i] < ZClass.PlayerCards[2,i+1])
					{
						//Now we need to move the element at index i+1 (the greatest number)
						//Swap: 
						holder = ZClass.PlayerCards[2,i]; //First of all we hold the small number
						ZClass.PlayerCards[2,i] = ZClass.PlayerCards[2,i+1]; //We must put the greatest number in the place of the small number now  
						ZClass.PlayerCards[2,i+1] = holder;
						swapped = true; 
					}
				}			
				
			}
			
		}
		
		// Raised only after hands are dealt, counted and sorted. Start lowers it first.
		ZClass.check = true;
		
	}
	
}
