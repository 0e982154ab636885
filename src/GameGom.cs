using UnityEngine;

[RequireComponent (typeof(AudioSource))]
public class GameGom : MonoBehaviour {

	public AudioClip cardFX;
	int NoOfPlayers = 3;
	int ubSuit = 4;
	int ubNumber = 13;
	int lb = 0;
	
	public GameObject card;
	/// <summary>
	/// Still the full 52-card grid even though only three hands are dealt.
	/// </summary>
	bool[,] Deck = new bool[4,13];
	
	int suitIndex;
	int rankIndex;
	
	public GameObject[] handText = new GameObject[3];
	
	void Start(){

		ZClass.gomIsHere = false;
		ZClass.gomIsGone = false;
		ZClass.check = false;
		ZClass.elReady = false;
		ZClass.selectedCard = 0;
		ZClass.reCheck = false;
		ZClass.gomCardCount = 0;
		
		for(int i = 0; i < NoOfPlayers; i++){
			
			handText[i].GetComponent<TextMesh>().text = string.Empty;
			ZClass.ElArrayGom[i] = 0;
		}

		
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
				// placeHolderDeck is cleared on the same 4x13 grid as Deck.
				ZClass.placeHolderDeck[i,j] = false;
			}
		}
	}
	
	void DrawCards(){
		
		int p = 0, c = 0;
		
		for(p = 0; p < NoOfPlayers; p++){
			
			// 3 players x 16 cards = 48, so 4 cards stay undealt.
			for(c = 0; c < 16; c++){
				
				do{
					suitIndex = Random.Range(lb,ubSuit);
					rankIndex = Random.Range(lb,ubNumber);
				}
				while(Deck[suitIndex,rankIndex]);
				
			
				Deck[suitIndex,rankIndex] = true;

				ZClass.PlayerCardsGom[p , c] =  ( (suitIndex+1) * 100) + (rankIndex+2);


			}
		}

		// Collects the 4 undealt cards into GomCards in suit-then-rank order, using the same
		// encoding. With 48 cards dealt, index ends at 4.
		int index = 0;

		for(int i = 0; i < 4; i++){
			
			for(int j = 0; j < 13; j++){
				
				if(Deck[i,j] == false){
					ZClass.GomCards[index] =  ( (i+1) * 100) + (j+2);
					index++;
				}
			}
		}
	}
	
	void ShowCards(){

		for(int j = 0; j < NoOfPlayers; j++){

			Debug.Log("Player: " + (j+1) + "\n"); 

			for(int i = 0; i < 16; i++){

				Debug.Log("Card " + (i + 1) + ": " + ZClass.PlayerCardsGom[j,i] + "\n");

			}

		}
	}
	
	/// <summary>
	/// Public and static, so it can be called again after the hands change. That is why it zeroes
	/// the suit counts before recounting instead of relying on Start.
	/// </summary>
	public static void BubbleSort(){
		
		//We're gonna hold the cards into our variable
		int holder;
		bool swapped = true;
		
		for(int p = 0; p < 3; p++){
			
			for(int c = 0; c < 4; c++){
				
				ZClass.playerSuitCountGom[p, c] = 0;
				
			}
		}

		for(int p = 0; p < 3; p++){
			
			for(int c = 0; c < 16; c++){
				
				
				// Suit index from the card code. For example 214 / 100 - 1 = 1.
				ZClass.playerSuitCountGom[p,(ZClass.PlayerCardsGom[p,c] / 100) - 1]++;
				
				
				
			}
		}
		
		//We're gonna go through the whole array
		while(swapped){ 
			
			
			//After we pass through, we supoose that the whole array is sorted
			swapped = false; 
			
			//We're gonna start from the first element and look ahead one ahead
			for(int i = 0; i < 15; i++){ 
				
				//We now need to compare the elements, so we test to see if they're out of place
				if(ZClass.PlayerCardsGom[0,i] < ZClass.PlayerCardsGom[0,i+1])
				{
					//Now we need to move the element at index i+1 (the greatest number)
					//Swap: 
					holder = ZClass.PlayerCardsGom[0,i]; //First of all we hold the small number
					ZClass.PlayerCardsGom[0,i] = ZClass.PlayerCardsGom[0,i+1]; //We must put the greatest number in the place of the small number now  
					ZClass.PlayerCardsGom[0,i+1] = holder;
					swapped = true; 
				}
			}			
			
		}

		// Re-arms the flag so the loop for player 1 runs at all.
		swapped = true;
		
		for(int q = 1; q < 3; q++){
			
			while(swapped){
				
				
				//After we pass through, we supoose that the whole array is sorted
				swapped = false; 
				
				//We're gonna start from the first element and look ahead one ahead
				for(int i = 0; i < 15; i++){ 
					
					//We now need to compare the elements, so we test to see if they're out of place
					if(ZClass.PlayerCardsGom[q,i] > ZClass.PlayerCardsGom[q,i+1])
					{
						//Swap: 
						holder = ZClass.PlayerCardsGom[q,i];
						ZClass.PlayerCardsGom[q,i] = ZClass.PlayerCardsGom[q,i+1];
						ZClass.PlayerCardsGom[q,i+1] = holder; //Now we put the big number in place, making this loop run once again
						swapped = true; 
						
						// PlayerCards[i + 1] is the greatest element right now
					}
				}			
				
				
				
			}
			
			// Re-arm for the next player.
			swapped = true;		
		}

		// Player 2 is re-sorted high-to-low here, overriding the low-to-high sort above.
		if(ZClass.esliOyun == 1 && ZClass.TeamMode != 2){

			swapped = true;
			
			while(swapped){
				
				
				//After we pass through, we supoose that the whole array is sorted
				swapped = false; 
				
				//We're gonna start from the first element and look ahead one ahead
				for(int i = 0; i < 15; i++){ 
					
					//We now need to compare the elements, so we test to see if they're out of place
					if(ZClass.PlayerCardsGom[2,i] < ZClass.PlayerCardsGom[2,i+1])
					{
						//Now we need to move the element at index i+1 (the greatest number)
						//Swap: 
						holder = ZClass.PlayerCardsGom[2,i]; //First of all we hold the small number
						ZClass.PlayerCardsGom[2,i] = ZClass.PlayerCardsGom[2,i+1]; //We must put the greatest number in the place of the small number now  
						ZClass.PlayerCardsGom[2,i+1] = holder;
						swapped = true; 
					}
				}			
				
			}
			
		}
		
		// Raised only once counts and sorting are finished.
		ZClass.check = true;
		
	}
	
}
