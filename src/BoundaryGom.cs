/*
 * Serves as the table's edge trigger in the three-player mode, and every object leaving it is
 * destroyed. A board-tagged exit releases ZClass.kilit and starts play through StartTheBloodyGame,
 * after a 0.8 second delay when that object is named gom. Other exits need integer names; those
 * above 40 or below 0 are counted in threes as hands, and the sixteenth hand scores the round from
 * ZClass.handCountGom and ZClass.ElArrayGom around ZClass.starter. On the last round the winner
 * among the three is shown and player 0's high score is saved to row 3.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class BoundaryGom : MonoBehaviour {
	InterstitialAd interstitial;
	public GameObject table;
	private int count;
	/// <summary>
	/// Hands finished since Start, kept apart from ZClass.handCountGom.
	/// </summary>
	private int handCount;
	public GameObject board;
	public GameObject guiHand;
	private int score;
	public GameObject[] scoreTexts = new GameObject[3];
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
		ZClass.kilit = true;
		for (int i = 0; i < 3; i++) {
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
			ZClass.kilit = false;
			if (other.gameObject.name == "gom"){
				// Invoke finds the method by its string name, so renaming StartTheBloodyGame stops
				// this call from running.
				Invoke("StartTheBloodyGame", 0.8f);
			}
			else
				StartTheBloodyGame();
		} else if (int.Parse(other.gameObject.name) > 40 || int.Parse(other.gameObject.name) < 0) {
			count++;
			if (count == 3) {
				ZClass.handOver = false;
				ZClass.playerOneBool = true;
				handCount = handCount + 1;
				if (handCount >= 16) {
					// The ad shows only if Start requested it and it has loaded.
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
					for (int i = 0; i < 3; i++) {
						// Example with starter 1 and ElArrayGom[0] = 9: player index 0 taking 10
						// gets +10 and taking 8 gets -9; any other player taking 0 or 1 gets -9,
						// and taking 4 gets +4.
						if (i == ZClass.starter - 1) {
							if (ZClass.handCountGom[i] >= ZClass.ElArrayGom[i]) {
								score = ZClass.handCountGom[i];
							}
							else{
								score = -ZClass.ElArrayGom[i];
							}
						}
						else if (ZClass.handCountGom[i] < 2) {
							score = -ZClass.ElArrayGom[ZClass.starter - 1];
						}
						else {
							score = ZClass.handCountGom[i];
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
			for (int i = 1; i < 3; i++) {
				if (high < ZClass.scores[i]) {
					high = ZClass.scores[i];
					max = i;
				}
			}
			ZClass.finishedGame = true;
			// SUPPOSED TO SAVE HIGHSCORE IN GOM MODE
			if (ZClass.scores[0] > ZClass.highScore[3, (ZClass.AllGame - 4 - 4 * (((ZClass.AllGame - 4) / 10)))/ 3]) {
				ZClass.highScore[3, ((ZClass.AllGame - 4 - 4 * (((ZClass.AllGame - 4) / 10)))/ 3)] = ZClass.scores[0];
			}
			winText.GetComponent<TextMesh>().text = "Kazanan:\n" + ZClass.names[max];
		}
		Destroy (other.gameObject);
	}  // On Trigger
	
	/// <summary>
	/// Reached either directly or through the delayed Invoke; it shows the table, sets
	/// ZClass.gomIsGone and ZClass.elReady, and shows the pause button.
	/// </summary>
	private void StartTheBloodyGame () {
		SpawnTable ();
		ZClass.gomIsGone = true;
		ZClass.elReady = true;
		pauseButton.SetActive(true);
	}
}
