/*
 * Handles the pause menu and end-of-round buttons by touch, and sends the Escape key back to the
 * menu scene. Each frame, the first touch is raycast from the main camera, and the name of the
 * collider it hits decides which button reacts. A button shrinks and arms its flag when a touch
 * begins on it. When that touch ends, the button springs back and runs its action only if still
 * armed: pause hides the hand and freezes time, cont undoes that, quit and returnToMenu load the
 * menu, and continue reloads the current scene. A hit on any other collider disarms the button and
 * restores its scale, so dragging off cancels the press.
 */
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour {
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
	/// Scale applied while a button is held: 85% in x and y. Release restores Vector3.one.
	/// </summary>
	private Vector3 standardPushVector = new Vector3(0.85f, 0.85f, 1);

	public GameObject BackObject;


	void Start(){
		Destroy (BackObject);
	}
	
	void Update() 
	{
		
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("menu_scene");
		}
		
		// Only touch 0 is read, and further fingers are ignored. If the ray hits nothing, flags
		// and scales stay as they were.
		if(Input.touchCount > 0)
		{
			
			Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
			RaycastHit hit;
			
			if(Physics.Raycast(ray, out hit)){
				
				
				if(hit.collider.name == "pause"){
					
					if(Input.GetTouch(0).phase == TouchPhase.Began)
					{
						
						hit.collider.transform.localScale = standardPushVector;
						pauseBool = true;
						
					}
					
					if(Input.GetTouch(0).phase == TouchPhase.Ended)
					{
						
						hit.collider.transform.localScale = Vector3.one;
						
						
						if(pauseBool){
							
							guiHand.SetActive(false);
							
							pauseMenu.SetActive(true);
							pauseMenuScore.SetActive(true);

							pauseButton.SetActive(false);



							// Freezing timeScale stops time-scaled motion while the menu shows.
							// Update still runs, so these buttons keep responding while paused.
							Time.timeScale = 0f;
							
						}
						
					}
					
				}else{
					
					pauseBool = false;
					pauseButton.transform.localScale = Vector3.one;
					
				}
				
				if(hit.collider.name == "cont"){
					
					if(Input.GetTouch(0).phase == TouchPhase.Began)
					{
						
						hit.collider.transform.localScale = standardPushVector;
						contBool = true;
						
					}
					
					if(Input.GetTouch(0).phase == TouchPhase.Ended)
					{
						
						hit.collider.transform.localScale = Vector3.one;
						
						
						if(contBool){
							
							Time.timeScale = 1f;

							pauseMenuScore.SetActive(false);
							pauseMenu.SetActive(false);
							
							guiHand.SetActive(true);
							
							pauseButton.SetActive(true);
							
							
						}
						
					}
					
				}else{
					
					contBool = false;
					contButton.transform.localScale = Vector3.one;
					
				}
				
				if(hit.collider.name == "quit"){
					
					if(Input.GetTouch(0).phase == TouchPhase.Began)
					{
						
						hit.collider.transform.localScale = standardPushVector;
						quitBool = true;
						
					}
					
					if(Input.GetTouch(0).phase == TouchPhase.Ended)
					{
						
						hit.collider.transform.localScale = Vector3.one;
						
						
						if(quitBool){

							// Time.timeScale is static and carries over scene loads, so it is set
							// back to 1 before loading the menu; otherwise the menu would open
							// frozen.
							Time.timeScale = 1f;

							Application.LoadLevel("menu_scene");
							
						}
						
					}
					
				}else{
					
					quitBool = false;
					quitButton.transform.localScale = Vector3.one;
					
				}
				
				if(hit.collider.name == "continue"){
					
					if(Input.GetTouch(0).phase == TouchPhase.Began)
					{
						
						hit.collider.transform.localScale = standardPushVector;
						continueBool = true;
						
					}
					
					if(Input.GetTouch(0).phase == TouchPhase.Ended)
					{
						
						hit.collider.transform.localScale = Vector3.one;
						
						
						if(continueBool){
							
							Application.LoadLevel(Application.loadedLevel);
							
						}
						
					}
					
				}else{
					
					continueBool = false;
					continueButton.transform.localScale = Vector3.one;
					
				}

				if(hit.collider.name == "returnToMenu"){
					
					if(Input.GetTouch(0).phase == TouchPhase.Began)
					{
						
						hit.collider.transform.localScale = standardPushVector;
						returnBool = true;
						
					}
					
					if(Input.GetTouch(0).phase == TouchPhase.Ended)
					{
						
						hit.collider.transform.localScale = Vector3.one;
						
						
						if(returnBool){
							
							Application.LoadLevel("menu_scene");
							
						}
						
					}
					
				}else{
					
					// One flag serves both return buttons, so both are reset together whichever
					// one was pressed.
					returnBool = false;
					returnButton.transform.localScale = Vector3.one;
					returnButton2.transform.localScale = Vector3.one;
					
				}
				
				
				
			}
			
			
		}
		
		
		
	}
	
}
