/*
 * Serves as the table's edge trigger in auction mode, and every object leaving it is destroyed.
 * When the board object leaves, the table and pause button appear and ZClass.kilit is released.
 * Other exiting objects need integer names; those above 40 or below 0 are counted in fours as
 * hands. On the thirteenth hand, scores are built around the player at ZClass.starter, and when
 * ZClass.CurrentGame has reached ZClass.AllGame the winner is shown and player 0's high score is
 * saved to row 0.
 */
using UnityEngine;
using GoogleMobileAds.Api;


public class BoundaryAuction : MonoBehaviour {
	InterstitialAd interstitial;
	public GameObject table;
	private int count;
	/// <summary>
	/// Hands finished since Start, kept apart from ZClass.handCount.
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
			// Names from 0 to 40 are destroyed uncounted; a name that is not numeric makes
			// int.Parse throw.
			ZClass.kilit = false; } else if (int.Parse(other.gameObject.name) > 40 || int.Parse(other.gameObject.name) < 0) {
			count++;
			if (count == 4) {
				ZClass.handOver = false;
				ZClass.playerOneBool = true;
				handCount = handCount + 1;
				if (handCount >= 13) { // On the last hand
					// The ad shows only if Start requested it and it has loaded.
					if(interstitialRequested && interstitial.IsLoaded())
						interstitial.Show();
					guiHand.SetActive(false);
					pauseButton.SetActive(false);
					board.SetActive(true);
					if (ZClass.CurrentGame >= ZClass.AllGame) { // If Finite
						cont.SetActive(false);
						direkQuit.SetActive(false);
						kaydetQuit.SetActive(true);
						gameOver = true;
					}
					for (int i = 0; i < 4; i++) {
						// ZClass.starter is 1-based. Example with starter 2 and ElArray[1] = 8:
						// player index 1 taking 9 gets +9 and taking 7 gets -8; any other player
						// taking 0 gets -8, and taking 3 gets +3.
						if (i == ZClass.starter - 1) {
							if (ZClass.handCount[i] >= ZClass.ElArray[i]) {
								score = ZClass.handCount[i];
							}
							else{
								score = -ZClass.ElArray[i];
							}
						}
						else if (ZClass.handCount[i] == 0) {
							score = -ZClass.ElArray[ZClass.starter - 1];
						}
						else {
							score = ZClass.handCount[i];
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
			// Ties go to the lower index; this reruns on every exit once gameOver is set.
			int max = 0;
			int high = ZClass.scores[0];
			for (int i = 1; i < 4; i++) {
				if (high < ZClass.scores[i]) {
					high = ZClass.scores[i];
					max = i;
				}
			}
			ZClass.finishedGame = true;
			// SUPPOSED TO SAVE HIGHSCORE IN AUCTION MODE
			if (ZClass.scores[0] > ZClass.highScore[0, (ZClass.AllGame - 4 - 4 * (((ZClass.AllGame - 4) / 10)))/ 3]) {
				ZClass.highScore[0, ((ZClass.AllGame - 4 - 4 * (((ZClass.AllGame - 4) / 10)))/ 3)] = ZClass.scores[0];
			}
			winText.GetComponent<TextMesh>().text = "Kazanan:\n" + ZClass.names[max];
		}
		Destroy (other.gameObject);
	}
}
