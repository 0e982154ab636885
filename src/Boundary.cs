/*
 * Serves as the table's edge trigger in the four-player mode, and every object leaving it is
 * destroyed. When the object tagged board leaves, the table and pause button appear and
 * ZClass.kilit is released so play can start. Other exiting objects need integer names; those
 * above 40 or below 0 are counted in fours as hands, and the thirteenth hand scores the round into
 * ZClass.scores. When ZClass.CurrentGame has reached ZClass.AllGame, that same call also picks the
 * winner and records player 0's high score.
 */
using UnityEngine;
using GoogleMobileAds.Api;


public class Boundary : MonoBehaviour {
	InterstitialAd interstitial;
	public GameObject table;
	private int count;
	/// <summary>
	/// Hands finished since Start; a tally kept by this component alone, apart from
	/// ZClass.handCount.
	/// </summary>
	private int handCount;
	public GameObject board;
	public GameObject guiHand;
	private int score;
	public GameObject[] scoreTexts = new GameObject[4];
	public GameObject game;
	public GameObject cont;
	public GameObject direkQuit;
	public GameObject kaydetQuit;
	public GameObject winText;
	private bool gameOver;
	public GameObject pauseButton;
	private bool interstitialRequested;

	// Use this for initialization
	void Start () {
		// Stays true until the board object leaves the trigger.
		ZClass.kilit = true;
		for (int i = 0; i < 4; i++) {
			scoreTexts[i].GetComponent<TextMesh>().text = "";
		}
		winText.GetComponent<TextMesh>().text = "";
		game.GetComponent<TextMesh>().text = "";
		score = 0;
		count = 0;
		handCount = 0;
		// The ad loads only on every third round; interstitialRequested marks that interstitial is
		// non-null.
		if (ZClass.CurrentGame % 3 == 0) {
			interstitial = new InterstitialAd("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX");
			AdRequest request = new AdRequest.Builder().Build();
			interstitial.LoadAd(request);
			interstitialRequested = true;
		}
	}
	
	private void SpawnTable () {
		table.SetActive(true);
	}
	
	void OnTriggerExit(Collider other) {
		if (other.gameObject.tag == "board") {
			SpawnTable();
			ZClass.elReady = true;
			pauseButton.SetActive(true);
			// Names from 0 to 40 are destroyed without being counted; a name that is not numeric
			// makes int.Parse throw.
			ZClass.kilit = false; } else if (int.Parse(other.gameObject.name) > 40 || int.Parse(other.gameObject.name) < 0) {
			count++;
			if (count == 4) {
				ZClass.handOver = false;
				ZClass.playerOneBool = true;
				handCount = handCount + 1;
				if (handCount >= 13) {
					// The ad shows only if Start requested it and loading has finished; otherwise
					// it is skipped.
					if(interstitialRequested && interstitial.IsLoaded())
						interstitial.Show();
					guiHand.SetActive(false);
					pauseButton.SetActive(false);
					board.SetActive(true);
					if (ZClass.CurrentGame >= ZClass.AllGame) {
						cont.SetActive(false);
						direkQuit.SetActive(false);
						kaydetQuit.SetActive(true);
						gameOver = true;
					}
					for (int i = 0; i < 4; i++) {
						// Example: ElArray 3 with handCount 4 scores 30 + 4 - 3 = 31; handCount 6
						// falls outside 3..5 and scores -30; ElArray 0 scores 50 only at handCount
						// 0.
						if (ZClass.ElArray[i] == 0) {
							if (ZClass.handCount[i] == 0){
								score = 50;
							}
							else{
								score = -50;
							}
						}
						else if (ZClass.handCount[i] >= ZClass.ElArray[i] && ZClass.handCount[i] <= ZClass.ElArray[i] + 2){
							score = (ZClass.ElArray[i] * 10) + ZClass.handCount[i] - ZClass.ElArray[i];
						} else {
							score = -ZClass.ElArray[i] * 10;
						}
						scoreTexts[i].GetComponent<TextMesh>().text = "" + ZClass.names[i] + ": " + (ZClass.scores[i] + score);
						ZClass.scores[i] = ZClass.scores[i] + score;
					} // for
					game.GetComponent<TextMesh>().text = "Tur: " + ZClass.CurrentGame + "/" + ZClass.AllGame;
					// Incremented after the text is set, so the text shows the round just scored.
					ZClass.CurrentGame = ZClass.CurrentGame + 1;
				}
				count = 0;
			} // if count
			
		} // else if
		if (gameOver == true) {
			// Once gameOver is set this reruns on every later exit; ties go to the lower index.
			int max = 0;
			int high = ZClass.scores[0];
			for (int i = 1; i < 4; i++) {
				if (high < ZClass.scores[i]) {
					high = ZClass.scores[i];
					max = i;
				}
			}
			ZClass.finishedGame = true;
			// SUPPOSED TO SAVE HIGHSCORE IN NORMAL MODE
			if (ZClass.scores[0] > ZClass.highScore[1, (ZClass.AllGame - 4 - 4 * (((ZClass.AllGame - 4) / 10)))/ 3]) {
				ZClass.highScore[1, ((ZClass.AllGame - 4 - 4 * (((ZClass.AllGame - 4) / 10)))/ 3)] = ZClass.scores[0];
			}
			winText.GetComponent<TextMesh>().text = "Kazanan:\n" + ZClass.names[max];
		}
		Destroy (other.gameObject);
	}
}
