/*
 * Closes hands and rounds as objects leave this trigger. The board object's exit opens the table
 * and unlocks play. Every fourth other exit closes a hand. The thirteenth hand scores both seat
 * pairs into ZClass.scores and shows the board, plus an interstitial ad when one was loaded in
 * Start. On the last game it also writes the winner and a high score, and exiting objects are then
 * destroyed.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class BoundaryTeam : MonoBehaviour {

	public GameObject[] scoreTexts = new GameObject[4];
	private InterstitialAd interstitial; 
	public GameObject table;
	private int count;
	private int handCount;
	public GameObject board;
	public GameObject guiHand;
	private int score;
	public GameObject game;
	public GameObject cont;
	public GameObject direkQuit;
	public GameObject kaydetQuit;
	public GameObject winText;
	private bool gameOver = false;
	public GameObject pauseButton;
	private bool interstitialRequested = false;

	void Start () {
		ZClass.kilit = true;
		for(int i = 0; i < 4; i++){
			scoreTexts[i].GetComponent<TextMesh>().text = "";
		}
		winText.GetComponent<TextMesh>().text = "";
		game.GetComponent<TextMesh>().text = "";
		score = 0;
		count = 0;
		handCount = 0;

		// The ad is requested only when CurrentGame is a multiple of three, zero included, so it
		// can load during the round. interstitialRequested later guards the Show call, since
		// interstitial stays unset otherwise.
		if (ZClass.CurrentGame % 3 == 0) {

			interstitial = new InterstitialAd("YOUR_AD_UNIT_ID");

			AdRequest request = new AdRequest.Builder().Build();
			interstitial.LoadAd(request);

			interstitialRequested = true;

		}
	}

	void OnTriggerExit (Collider other) {
		if (other.gameObject.tag == "board") {
			SpawnTable();
			ZClass.elReady = true;
			pauseButton.SetActive(true);
			ZClass.kilit = false;
		} else if(int.Parse(other.gameObject.name) > 40 || int.Parse(other.gameObject.name) < 0){
			count++;
			if(count == 4){
				ZClass.handOver = false;
				ZClass.playerOneBool = true;
					ZClass.playerThreeBool = true;
				handCount++;
				if(handCount >= 13){

					if (interstitialRequested) {
						if (interstitial.IsLoaded()) {
							interstitial.Show();
						}
					}


					guiHand.SetActive(false);
					pauseButton.SetActive(false);
					board.SetActive(true);
					if(ZClass.CurrentGame >= ZClass.AllGame){
						cont.SetActive(false);
						direkQuit.SetActive(false);
						kaydetQuit.SetActive(true);
						gameOver = true;
					}
					//puan hesaplamaları
					scoreTexts[0].GetComponent<TextMesh>().text = "" + ZClass.names[0] + " & "+ZClass.names[2];
					scoreTexts[2].GetComponent<TextMesh>().text = "" + ZClass.names[1] + " & "+ZClass.names[3];
					for(int i = 0; i < 2; i++){
						// Team i is indices i and i+2. The team holding the starter keeps its
						// combined hand count only if it reaches the larger ElArray value: 5+3=8
						// against max(4,6)=6 gives +8, while 4+1=5 gives −6. The other team scores
						// its count once it has two, else loses its larger ElArray value.
						if(i == ZClass.starter-1 || i+2 == ZClass.starter-1){
							if((ZClass.handCount[i]+ZClass.handCount[i+2]) >= Mathf.Max(ZClass.ElArray[i], ZClass.ElArray[i+2])){
								score = ZClass.handCount[i]+ZClass.handCount[i+2];
							}else{
								score = -1*Mathf.Max(ZClass.ElArray[i], ZClass.ElArray[i+2]);
							}
						}else{
							if((ZClass.handCount[i]+ZClass.handCount[i+2]) < 2){
								score = -1*Mathf.Max(ZClass.ElArray[i], ZClass.ElArray[i+2]);
							}else{
								score = ZClass.handCount[i]+ZClass.handCount[i+2];
							}
						}
						scoreTexts[(i*2)+1].GetComponent<TextMesh>().text = "" + (ZClass.scores[(i*2)+1]+score);
						ZClass.scores[(i*2)+1] += score;
					}
					//board text
					game.GetComponent<TextMesh>().text = "Tur: "+ZClass.CurrentGame+"/"+ZClass.AllGame;
					ZClass.CurrentGame++;
				}
				count = 0;
			}
		}

		// gameOver is not cleared here, so this block runs again on each later exit.
		if (gameOver) {
			int winnerLabel = 0;
			// winnerLabel picks the label of the higher team; a tie goes to the first team.
			int winnerScore = ZClass.scores[1];
			if(winnerScore < ZClass.scores[3]){
				winnerScore = ZClass.scores[3];
				winnerLabel = 2;
			}

			ZClass.finishedGame = true;
			// The column is derived from AllGame: 7 games gives (3−0)/3 = 1 and 10 gives 2. Only
			// the first team's total is compared.
			if(ZClass.scores[1] > ZClass.highScore[2,(ZClass.AllGame-4-4*((ZClass.AllGame-4)/10))/3]){
				ZClass.highScore[2,(ZClass.AllGame-4-4*((ZClass.AllGame-4)/10))/3] = ZClass.scores[1];
			}
			winText.GetComponent<TextMesh>().text = "Kazanan:\n"+scoreTexts[winnerLabel].GetComponent<TextMesh>().text;

		}

		Destroy(other.gameObject);

	}
	
	void SpawnTable(){
		table.SetActive(true);
	}
	
}
