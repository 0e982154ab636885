/*
 * Handles touch input for the pause menu and the in-game restart and return buttons. Each frame it
 * casts a ray from the first touch and matches the hit collider's name against five button names.
 * Every button follows the same pattern: a touch that begins on it shrinks it and sets its flag,
 * and a touch that ends on it restores the size and, if the flag is set, runs the action. Hitting
 * any other collider clears that button's flag and resets its scale, so a press dragged off a
 * button is cancelled. Pausing sets Time.timeScale to 0, which is why continue and quit set it
 * back to 1.
 */
using UnityEngine;

public class GoogleMobileAdsTeamGame : MonoBehaviour {
	public GameObject pauseButton;
	public GameObject pauseMenu;
	public GameObject quitButton;
	public GameObject contButton;
	public GameObject pauseMenuScore;
	private bool pauseBool;
	private bool quitBool;
	private bool contBool;

	public GameObject guiHand;
	public GameObject returnButton;
	public GameObject returnButton2;
	public GameObject continueButton;
	private bool returnBool;
	private bool continueBool;
	/// <summary>
	/// Scale for a pressed button; Vector3.one restores it on release or cancel.
	/// </summary>
	private Vector3 standardPushVector = new Vector3(0.85f, 0.85f, 1f);

	void Update () {
		//TOUCH
		if(Input.touchCount>0)
		{
			// Only the first touch counts; if the ray hits nothing, no flags or scales change this
			// frame.
			Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
			RaycastHit hit;
			if ( Physics.Raycast (ray, out hit))
			{
				if(hit.collider.name=="pause") {
					if(Input.GetTouch(0).phase == TouchPhase.Began) {
						hit.collider.transform.localScale=standardPushVector;
						pauseBool=true;
					} else if(Input.GetTouch(0).phase == TouchPhase.Ended) {
						hit.collider.transform.localScale=Vector3.one;
						if(pauseBool) {
							guiHand.SetActive(false);
							pauseMenu.SetActive(true);
							pauseMenuScore.SetActive(true);
							pauseButton.SetActive(false);
							// Freezing timeScale stops time-scaled motion while the menu is open,
							// but Update keeps running, so the menu buttons still respond.
							Time.timeScale=0;
						}
					}
				} else {
					pauseBool=false;
					pauseButton.transform.localScale=Vector3.one;
				}

				if(hit.collider.name=="cont") {
					if(Input.GetTouch(0).phase == TouchPhase.Began) {
						hit.collider.transform.localScale=standardPushVector;
						contBool=true;
					} else if(Input.GetTouch(0).phase == TouchPhase.Ended) {
						hit.collider.transform.localScale=Vector3.one;
						if(contBool) {
							Time.timeScale=1;
							pauseMenuScore.SetActive(false);
							pauseMenu.SetActive(false);
							guiHand.SetActive(true);
							pauseButton.SetActive(true);
						}
					}
				} else {
					contBool=false;
					contButton.transform.localScale=Vector3.one;
				}

				if(hit.collider.name=="quit") {
					if(Input.GetTouch(0).phase == TouchPhase.Began) {
						hit.collider.transform.localScale=standardPushVector;
						quitBool=true;
					} else if(Input.GetTouch(0).phase == TouchPhase.Ended) {
						hit.collider.transform.localScale=Vector3.one;
						if(quitBool) {
							Time.timeScale=1;
							// timeScale persists across scene loads, so it is restored first or
							// the menu scene would start frozen.
							Application.LoadLevel("menu_scene");
						}
					}
				} else {
					quitBool=false;
					quitButton.transform.localScale=Vector3.one;
				}

				if(hit.collider.name=="continue") {
					if(Input.GetTouch(0).phase == TouchPhase.Began) {
						hit.collider.transform.localScale=standardPushVector;
						continueBool=true;
					} else if(Input.GetTouch(0).phase == TouchPhase.Ended) {
						hit.collider.transform.localScale=Vector3.one;
						if(continueBool) {
							// Reloads the currently loaded scene, restarting it.
							Application.LoadLevel(Application.loadedLevel);
						}
					}
				} else {
					continueBool=false;
					continueButton.transform.localScale=Vector3.one;
				}
				if(hit.collider.name=="returnToMenu") {
					if(Input.GetTouch(0).phase == TouchPhase.Began) {
						hit.collider.transform.localScale=standardPushVector;
						returnBool=true;
					} else if(Input.GetTouch(0).phase == TouchPhase.Ended) {
						hit.collider.transform.localScale=Vector3.one;
						if(returnBool) {
							Application.LoadLevel("menu_scene");
						}
					}
				} else {
					returnBool=false;
					returnButton.transform.localScale=Vector3.one;
					// Both return buttons share returnBool and are reset together.
					returnButton2.transform.localScale=Vector3.one;
				}
					
			}
		}
	}
}
