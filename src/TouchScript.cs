/*
 * Runs the main menu. On start it seeds PlayerPrefs with defaults on first run and writes back
 * high scores after a finished game. It then loads the stored settings into the static ZClass and
 * picks the option objects that mark each current choice. Each frame, once the menu has settled at
 * its destination, it raycasts the first touch and shrinks a button while it is held. On release
 * the button loads a game scene, slides the menu to x=12 or -12, opens a keyboard to rename a
 * player, or flips the panels. OnGUI copies keyboard text into the name labels. Every frame, the
 * positions of the selected options are published to ZClass and the menu eases toward
 * myDestination.
 */
using UnityEngine;
using System;

public class TouchScript : MonoBehaviour
{
	public GameObject Agame;
	public GameObject Sgame;
	public GameObject Set;
	public GameObject Bad;
	public GameObject TickSet;
	public GameObject TickBad;
	public GameObject Name1;
	public GameObject Name2;
	public GameObject Name3;
	public GameObject Name4;

	/// <summary>
	/// flip() shows d, e, f and h and hides a, b, c and g; Noflip() does the reverse.
	/// </summary>
	public GameObject a;
	public GameObject b;
	public GameObject c;
	public GameObject d;
	public GameObject e;
	public GameObject f;
	public GameObject g;
	public GameObject h;

	public GameObject cevir;
	public GameObject settingsMenu;
	public GameObject moreSettings;
	public GameObject moreGamesObject;
	public GameObject topScoresObject;

	/// <summary>
	/// OnGUI only copies keyboard text whose length is at most this, so longer input is ignored and
	/// the label keeps the last accepted text.
	/// </summary>
	public int maxKarakter;
	public float speed;
	public float yMargin;
	/// <summary>
	/// Delay in seconds before Invoke runs flip or Noflip; the panel objects themselves are swapped
	/// at once in Update.
	/// </summary>
	public float flipTime;

	public Vector3 nameVectorPush = new Vector3(0.012f, 0.012f, 1f);
	public Vector3 nameVectorNormal = new Vector3(0.015f, 0.015f, 1f);

	/// <summary>
	/// animSpeed, gamesToWin, esliMod and cardHide are indexed in Start with their stored value
	/// minus one, because those prefs are 1-based. forceHigherCard, musicSet and SFXset are indexed
	/// directly with a stored 0 or 1, so each array must cover its pref's full range.
	/// </summary>
	public GameObject[] animSpeed = new GameObject[3];
	public GameObject[] gamesToWin = new GameObject[5];
	public GameObject[] forceHigherCard = new GameObject[2];
	public GameObject[] musicSet = new GameObject[2];
	public GameObject[] SFXset = new GameObject[2];
	public GameObject[] esliMod = new GameObject[3];
	public GameObject[] cardHide = new GameObject[2];

	/// <summary>
	/// Press flags are set when a touch begins on a button and cleared in the else branch on any
	/// frame the ray hits a different collider; the action runs on release only if the flag is
	/// still set.
	/// </summary>
	bool cevirBool;
	bool AgameBool;
	bool SgameBool;
	bool setBool;
	bool badBool;
	bool tickBool;
	bool Name1Bool;
	bool Name2Bool;
	bool Name3Bool;
	bool Name4Bool;
	/// <summary>
	/// Exactly one of these is set when a name keyboard opens, and it tells OnGUI which keyboard to
	/// read.
	/// </summary>
	bool guiBool1;
	bool guiBool2;
	bool guiBool3;
	bool guiBool4;

	/// <summary>
	/// The x value is 0 for the main view and 12 or -12 for the side panels. Touches are ignored
	/// until the menu is within 0.02 of this point.
	/// </summary>
	Vector3 myDestination = new Vector3(0f,0f,0f);
	Vector3 standardPushVector = new Vector3(0.9f,0.9f,1f);

	/// <summary>
	/// Each pair from gameTypes and gameCounts forms a PlayerPrefs key such as "ihaleli5", 20 keys
	/// in all. The order matches the [4,5] rows and columns of ZClass.highScore.
	/// </summary>
	String [] gameTypes = {"ihaleli", "ihalesiz", "esli", "gommeli"};
	int [] gameCounts = {5, 7, 11, 13, 21};
	
	GameObject soundT;

	TouchScreenKeyboard keyboard1;
	TouchScreenKeyboard keyboard2;
	TouchScreenKeyboard keyboard3;
	TouchScreenKeyboard keyboard4;


	/// <summary>
	/// Slots: 0 animation speed, 1 games to win, 2 force higher card, 3 music, 4 SFX, 5 team mode,
	/// 6 card hide. Update turns each slot into a ZClass destination.
	/// </summary>
	GameObject [] selectedOptions = new GameObject[7];
	
	void Start () {
		// Update's lerp and the Invoke delay both use scaled time, so a timeScale of 0 left over
		// from another scene would freeze the menu.
		Time.timeScale=1;
		ZClass.harbiCevir=false;

		// GetInt returns 0 for a missing key, so this branch also runs when prefs were never
		// written, and DeleteAll clears anything else stored.
		if(PlayerPrefs.GetInt("GamesPlayed") == 0)//if this is the first time running this app
		{
			PlayerPrefs.DeleteAll();
			PlayerPrefs.SetString("Player1", "Sen");
			PlayerPrefs.SetString("Player2", "Deniz");
			PlayerPrefs.SetString("Player3", "Yıldırım");
			PlayerPrefs.SetString("Player4", "Arzu");
			PlayerPrefs.SetInt("animationSpeed", 2);
			PlayerPrefs.SetInt("gamesToWin", 2);
			PlayerPrefs.SetInt("TeamMode", 3);
			PlayerPrefs.SetInt("CardHide", 2);
			
			for(int i=0; i<gameTypes.Length; i++)//type
			{
				for(int j=0; j<gameCounts.Length; j++)//gamecount
				{
					// Each of the 20 high-score keys starts at -3000.
					PlayerPrefs.SetInt(gameTypes[i]+gameCounts[j], -3000);
				}
			}
				
			PlayerPrefs.SetInt("GamesPlayed", 1);
		}
		// Copies the whole highScore table into prefs, then clears the flag so a later load of
		// this scene does not write it again.
		if(ZClass.finishedGame)
		{
			for(int i=0; i<gameTypes.Length; i++)//type
			{
				for(int j=0; j<gameCounts.Length; j++)//gamecount
				{
					PlayerPrefs.SetInt(gameTypes[i]+gameCounts[j], ZClass.highScore[i,j]);
				}
			}
			ZClass.finishedGame=false;
		}
		PlayerPrefs.Save();
		
		// ustecikma, music and SFX are never seeded, so on first run they read 0 and select index
		// 0 of their arrays.
		selectedOptions[0]=animSpeed[(PlayerPrefs.GetInt("animationSpeed")-1)];//loading setitngs
		selectedOptions[1]=gamesToWin[(PlayerPrefs.GetInt("gamesToWin")-1)];
		selectedOptions[2]=forceHigherCard[(PlayerPrefs.GetInt("ustecikma"))];
		selectedOptions[3]=musicSet[(PlayerPrefs.GetInt("music"))];
		selectedOptions[4]=SFXset[(PlayerPrefs.GetInt("SFX"))];
		selectedOptions[5]=esliMod[(PlayerPrefs.GetInt("TeamMode")-1)];
		selectedOptions[6]=cardHide[(PlayerPrefs.GetInt("CardHide")-1)];
		
		// Runs after the seeding and high-score write-back above, so ZClass reads the stored
		// values.
		setZclass();
		// Used by the music on/off options to play or stop the track.
		soundT=GameObject.FindGameObjectWithTag("sound");
	}

	/// <summary>
	/// Reloads names from prefs and zeroes scores, resets the round counters, copies the settings,
	/// derives the speeds and reloads high scores. Start calls it, and Update calls it again before
	/// each scene load, so changes made in the menu reach the game.
	/// </summary>
	void setZclass()
	{
		for (int i=0; i < 4; i++)
		{
			ZClass.names[i]= PlayerPrefs.GetString("Player" + (i+1));
			ZClass.scores[i]=0;
		}
		ZClass.firstPlayer=0;
		ZClass.CurrentGame=1;
		ZClass.usteCikma=PlayerPrefs.GetInt("ustecikma");
		ZClass.music=PlayerPrefs.GetInt("music");
		ZClass.SFX=PlayerPrefs.GetInt("SFX");
		ZClass.TeamMode=PlayerPrefs.GetInt("TeamMode");
		ZClass.CardHide=PlayerPrefs.GetInt("CardHide");

		int spd=PlayerPrefs.GetInt("animationSpeed");
		// Integer division inside the parentheses: spd 1 gives 4*3/3+1=5, wait 2.0; spd 2 gives
		// 8/3=2, +1=3, wait 1.2; spd 3 gives 4/3=1, +1=2, wait 0.8. tableSpeed is 4, 6 or 8 and
		// handOverSpeed 3, 4 or 5.
		ZClass.wait=0.4f*(4*(4-spd)/3+1);
		ZClass.tableSpeed=(4+2*(spd-1));
		ZClass.handOverSpeed=(2+spd);
		// spd/3 is integer division and adds 1 only when spd is 3, so BigSpeed is 4, 6 or 9.
		ZClass.BigSpeed = ZClass.tableSpeed + spd/3;

		int gtw=PlayerPrefs.GetInt("gamesToWin");
		// Maps gamesToWin 1..5 to the same 5, 7, 11, 13, 21 as gameCounts. Any other value leaves
		// AllGame unchanged.
		if(gtw == 1)
			ZClass.AllGame=5;
		else if(gtw == 2)
			ZClass.AllGame=7;
		else if(gtw == 3)
			ZClass.AllGame=11;
		else if(gtw == 4)
			ZClass.AllGame=13;
		else if(gtw == 5)
			ZClass.AllGame=21;
		
		// Uses the same keys as the seeding loop in Start; the row order of highScore follows
		// gameTypes.
		for(int i=0; i<gameTypes.Length; i++)//type
		{
			for(int j=0; j<gameCounts.Length; j++)//gamecount
			{
				ZClass.highScore[i,j]=PlayerPrefs.GetInt(gameTypes[i]+gameCounts[j]);
			}
		}
	}

	/// <summary>
	/// Only the first matching keyboard in this chain is applied; the guiBool flags make it the one
	/// opened last. Updates stop once the keyboard is no longer visible.
	/// </summary>
	void OnGUI(){
		if(keyboard1 !=null && keyboard1.text.Length <= maxKarakter && TouchScreenKeyboard.visible && guiBool1)//name change of the first player
		{
			Name1.GetComponent<TextMesh>().text = keyboard1.text;
			PlayerPrefs.SetString("Player1", Name1.GetComponent<TextMesh>().text);
		}
		else if(keyboard2 !=null && keyboard2.text.Length <= maxKarakter && TouchScreenKeyboard.visible && guiBool2)//name change of the second player
		{
			Name2.GetComponent<TextMesh>().text = keyboard2.text;
			PlayerPrefs.SetString("Player2", Name2.GetComponent<TextMesh>().text);
		}
		else if(keyboard3 !=null && keyboard3.text.Length <= maxKarakter && TouchScreenKeyboard.visible && guiBool3)//name change of the third player
		{
			Name3.GetComponent<TextMesh>().text = keyboard3.text;
			PlayerPrefs.SetString("Player3", Name3.GetComponent<TextMesh>().text);
		}
		else if(keyboard4 !=null && keyboard4.text.Length <= maxKarakter && TouchScreenKeyboard.visible && guiBool4)//name change of the fourth player
		{
			Name4.GetComponent<TextMesh>().text = keyboard4.text;
			PlayerPrefs.SetString("Player4", Name4.GetComponent<TextMesh>().text);
		}
		// Saves on every OnGUI call, even when no name changed.
		PlayerPrefs.Save();//saving the settings
	}

	/// <summary>
	/// Runs through Invoke after flipTime once the panels are flipped.
	/// </summary>
	void flip()
	{
		d.SetActive (true);
		a.SetActive (false);
		e.SetActive (true);
		b.SetActive (false);
		f.SetActive (true);
		c.SetActive (false);
		h.SetActive (true);
		g.SetActive (false);
	}

	/// <summary>
	/// Runs through Invoke after flipTime once the panels are flipped back.
	/// </summary>
	void Noflip()
	{
		a.SetActive (true);
		d.SetActive (false);
		b.SetActive (true);
		e.SetActive (false);
		c.SetActive (true);
		f.SetActive (false);
		g.SetActive (true);
		h.SetActive (false);
	}

	void Update () {

		if (Input.GetKeyDown(KeyCode.Escape))//back button
		{
			// On a side panel (x beyond ±11 with destination ±12), back returns to the center.
			// With the destination at the center, it quits only once the menu is within 1 of x=0,
			// so back does nothing while the menu is still sliding.
			if(transform.position.x<-11f && myDestination.x == -12f || transform.position.x>11f && myDestination.x == 12f)
			{
				myDestination= Vector3.zero;
			}

			else if(myDestination.x==0f)
			{
				if(transform.position.x<1f && transform.position.x> -1f)
					Application.Quit();
			}
		}

		if (Input.touchCount > 0) {//anytouch detected

			if(transform.position.y <= myDestination.y+0.02f && transform.position.y >= myDestination.y-0.02f)//checking Y since I did not create ghost box colliders
			{
				// Both axes must be within 0.02 of the destination, so no button can be pressed
				// while the menu is moving.
				if(transform.position.x <= myDestination.x + 0.02f && transform.position.x >= myDestination.x - 0.02f)
				{

					Ray ray = Camera.main.ScreenPointToRay (Input.GetTouch (0).position);//raycast the touch
					RaycastHit col;

					// When the ray hits nothing, no press flag is cleared and no scale is reset.
					if(Physics.Raycast(ray, out col))
					{
						// Both collider names share the Agame press flag and scale.
						if(col.collider.name == "AuctionGame"||col.collider.name == "esliOyun")
						{
							if (Input.GetTouch(0).phase==TouchPhase.Began)
							{
								Agame.transform.localScale= standardPushVector;
								AgameBool=true;
							}
							else if(Input.GetTouch(0).phase==TouchPhase.Ended)
							{
								Agame.transform.localScale= Vector3.one;
								if(AgameBool)
								{
									// Reloads settings first so options changed in this menu
									// apply. Both buttons set type 0; esliOyun 0 loads
									// auction_scene and 1 loads team_scene.
									setZclass();
									ZClass.type=0;
									
									if(col.collider.name == "AuctionGame")
									{
										ZClass.esliOyun=0;
										Application.LoadLevel ("auction_scene");
									}
									else if(col.collider.name == "esliOyun")
									{
										ZClass.esliOyun=1;
										Application.LoadLevel ("team_scene");
									}
								}
							}
						}
						else{
							AgameBool=false;
							Agame.transform.localScale= Vector3.one;
						}
						
						if(col.collider.name == "SimpleGame" || col.collider.name == "gommeliOyun")
						{
							if (Input.GetTouch(0).phase==TouchPhase.Began)
							{
								Sgame.transform.localScale= standardPushVector;
								SgameBool=true;
							}
							else if(Input.GetTouch(0).phase==TouchPhase.Ended)
							{
								Sgame.transform.localScale= Vector3.one;
								if(SgameBool)
								{
									// Both choices set esliOyun to 0; SimpleGame uses type 1 and
									// start_scene, gommeliOyun uses type 0 and gommeli_scene.
									setZclass();
									ZClass.esliOyun=0;

									if(col.collider.name == "SimpleGame")
									{
										ZClass.type=1;
										Application.LoadLevel ("start_scene");
									}
									else if(col.collider.name == "gommeliOyun")
									{
										ZClass.type=0;
										Application.LoadLevel ("gommeli_scene");
									}
								}
							}
						}
						else{
							SgameBool=false;
							Sgame.transform.localScale= Vector3.one;
						}

						if(col.collider.name == "settings" || col.collider.name == "digerAyarlar")
						{
							if (Input.GetTouch(0).phase==TouchPhase.Began)
							{
								Set.transform.localScale= standardPushVector;
								setBool=true;
							}
							else if(Input.GetTouch(0).phase==TouchPhase.Ended)
							{
								Set.transform.localScale= Vector3.one;
								if(setBool)
								{
									// Slides the menu so it rests at x=12, the side that the back
									// check tests with x>11.
									myDestination= new Vector3(12f,0f,0f);
								}
							}
						}
						else{
							setBool=false;
							Set.transform.localScale= Vector3.one;
						}

						if(col.collider.name == "moregames" || col.collider.name == "yuksekSkorlar")
						{
							if (Input.GetTouch(0).phase==TouchPhase.Began)
							{
								Bad.transform.localScale= standardPushVector;
								badBool=true;
							}
							else if(Input.GetTouch(0).phase==TouchPhase.Ended)
							{
								Bad.transform.localScale= Vector3.one;
								if(badBool)
								{
									// Slides to x=-12, matching the x<-11 back check.
									myDestination= new Vector3(-12f,0f,0f);
								}
							}
						}
						else{
							badBool=false;
							Bad.transform.localScale= Vector3.one;
						}
						
						
						if(col.collider.name == "tick")
						{
							if (Input.GetTouch(0).phase==TouchPhase.Began)
							{
								// Scales whichever tick was touched; the else branch resets both
								// ticks because it does not track which one was pressed.
								col.collider.transform.localScale= standardPushVector;
								tickBool=true;
							}
							else if(Input.GetTouch(0).phase==TouchPhase.Ended)
							{
								col.collider.transform.localScale= Vector3.one;
								
								if(tickBool)
								{
									myDestination= new Vector3(0f,0f,0f);
								}
							}
						}
						else{
							tickBool=false;
							TickSet.transform.localScale= Vector3.one;
							TickBad.transform.localScale= Vector3.one;
						}
						
						if(col.collider.name == "You")
						{
							if (Input.GetTouch(0).phase==TouchPhase.Began)
							{
								col.collider.transform.localScale= nameVectorPush;
								Name1Bool=true;
							}
							else if(Input.GetTouch(0).phase==TouchPhase.Ended)
							{
								col.collider.transform.localScale= nameVectorNormal;
								
								if(Name1Bool)
								{
									// Only this player's flag is set; the keyboard opens with the
									// label's current text, and the last argument is its
									// placeholder text.
									guiBool1=true;
									guiBool2=false;
									guiBool3=false;
									guiBool4=false;
									keyboard1 = TouchScreenKeyboard.Open(Name1.GetComponent<TextMesh>().text, TouchScreenKeyboardType.Default, false, false, false, false, "1. Oyuncu");
								}
							}
						}
						else{
							Name1Bool=false;
							Name1.transform.localScale= nameVectorNormal;
						}
						
						if(col.collider.name == "Deniz")
						{
							if (Input.GetTouch(0).phase==TouchPhase.Began)
							{
								col.collider.transform.localScale= nameVectorPush;
								Name2Bool=true;
							}
							else if(Input.GetTouch(0).phase==TouchPhase.Ended)
							{
								col.collider.transform.localScale= nameVectorNormal;
								
								if(Name2Bool)
								{
									guiBool1=false;
									guiBool2=true;
									guiBool3=false;
									guiBool4=false;
									keyboard2 = TouchScreenKeyboard.Open(Name2.GetComponent<TextMesh>().text, TouchScreenKeyboardType.Default, false, false, false, false, "2. Oyuncu");
								}
							}
						}
						else{
							Name2Bool=false;
							Name2.transform.localScale= nameVectorNormal;
						}

						
						if(col.collider.name == "Yildo")
						{
							if (Input.GetTouch(0).phase==TouchPhase.Began)
							{
								col.collider.transform.localScale= nameVectorPush;
								Name3Bool=true;
							}
							else if(Input.GetTouch(0).phase==TouchPhase.Ended)
							{
								col.collider.transform.localScale= nameVectorNormal;

								if(Name3Bool)
								{
									guiBool1=false;
									guiBool2=false;
									guiBool3=true;
									guiBool4=false;
									keyboard3 = TouchScreenKeyboard.Open(Name3.GetComponent<TextMesh>().text, TouchScreenKeyboardType.Default, false, false, false, false, "3. Oyuncu");
								}
							}
						}
						else{
							Name3Bool=false;
							Name3.transform.localScale= nameVectorNormal;
						}

						if(col.collider.name == "Arzu")
						{
							if (Input.GetTouch(0).phase==TouchPhase.Began)
							{
								col.collider.transform.localScale= nameVectorPush;
								Name4Bool=true;
							}
							else if(Input.GetTouch(0).phase==TouchPhase.Ended)
							{
								col.collider.transform.localScale= nameVectorNormal;
								
								if(Name4Bool)
								{
									guiBool1=false;
									guiBool2=false;
									guiBool3=false;
									guiBool4=true;
									keyboard4 = TouchScreenKeyboard.Open(Name4.GetComponent<TextMesh>().text, TouchScreenKeyboardType.Default, false, false, false, false, "4. Oyuncu");
								}
							}
						}
						else{
							Name4Bool=false;
							Name4.transform.localScale= nameVectorNormal;
						}
						
						if(col.collider.name == "KartlariCevir")
						{
							if (Input.GetTouch(0).phase==TouchPhase.Began)
							{
								col.collider.transform.localScale= standardPushVector;
								cevirBool=true;
							}
							else if(Input.GetTouch(0).phase==TouchPhase.Ended)
							{
								col.collider.transform.localScale= Vector3.one;

								if(cevirBool)
								{
									// Start resets this to false. The menu panels switch
									// immediately, while the a..h swap follows after flipTime.
									ZClass.harbiCevir = !ZClass.harbiCevir;//toggling the bool,if true, will be turned false;
									
									if(ZClass.harbiCevir)//if true
									{
										Invoke("flip", flipTime);
										settingsMenu.SetActive (false);
										moreSettings.SetActive (true);
										topScoresObject.SetActive (false);
										moreGamesObject.SetActive (true);
									}
									else//if false
									{
										Invoke("Noflip", flipTime);
										moreSettings.SetActive (false);
										settingsMenu.SetActive (true);
										moreGamesObject.SetActive (false);
										topScoresObject.SetActive (true);
									}
								}
							}
						}
						else{
							cevirBool=false;
							cevir.transform.localScale= Vector3.one;
						}

						
						// animation speed
						if(col.collider.name == "slow")
						{
							PlayerPrefs.SetInt("animationSpeed", 1);
							PlayerPrefs.Save();
							selectedOptions[0]=col.collider.gameObject;
						}
						else if(col.collider.name == "medium")
						{
							PlayerPrefs.SetInt("animationSpeed", 2);
							PlayerPrefs.Save();
							selectedOptions[0]=col.collider.gameObject;
						}
						else if(col.collider.name == "fast")
						{
							PlayerPrefs.SetInt("animationSpeed", 3);
							PlayerPrefs.Save();
							selectedOptions[0]=col.collider.gameObject;
						}
						// games to win
						else if(col.collider.name == "5")
						{
							// Stores the 1-based position rather than the count; setZclass maps
							// 1..5 to 5, 7, 11, 13 and 21.
							PlayerPrefs.SetInt("gamesToWin", 1);
							PlayerPrefs.Save();
							selectedOptions[1]=col.collider.gameObject;
						}
						else if(col.collider.name == "7")
						{
							PlayerPrefs.SetInt("gamesToWin", 2);
							PlayerPrefs.Save();
							selectedOptions[1]=col.collider.gameObject;
						}
						else if(col.collider.name == "11")
						{
							PlayerPrefs.SetInt("gamesToWin", 3);
							PlayerPrefs.Save();
							selectedOptions[1]=col.collider.gameObject;
						}
						else if(col.collider.name == "13")
						{
							PlayerPrefs.SetInt("gamesToWin", 4);
							PlayerPrefs.Save();
							selectedOptions[1]=col.collider.gameObject;
						}
						else if(col.collider.name == "21")
						{
							PlayerPrefs.SetInt("gamesToWin", 5);
							PlayerPrefs.Save();
							selectedOptions[1]=col.collider.gameObject;
						}
						// force card switch, no option in ihale
						else if(col.collider.name == "yes")
						{
							// Here 0 stands for yes and 1 for no.
							PlayerPrefs.SetInt("ustecikma", 0);
							PlayerPrefs.Save();
							selectedOptions[2]=col.collider.gameObject;
						}
						else if(col.collider.name == "no")
						{
							PlayerPrefs.SetInt("ustecikma", 1);
							PlayerPrefs.Save();
							selectedOptions[2]=col.collider.gameObject;
						}
						// music(sound item)
						else if(col.collider.name == "on")
						{
							// Music uses 0 for on. The track is started only when the old value
							// was 1 (off), so a playing track is not restarted; "off" likewise
							// stops it only if it was on.
							if(PlayerPrefs.GetInt("music") == 1)
								soundT.audio.Play();
							PlayerPrefs.SetInt("music", 0);
							PlayerPrefs.Save();
							selectedOptions[3]=col.collider.gameObject;
						}
						else if(col.collider.name == "off")
						{
							if(PlayerPrefs.GetInt("music") == 0)
								soundT.audio.Stop();
							PlayerPrefs.SetInt("music", 1);
							PlayerPrefs.Save();
							selectedOptions[3]=col.collider.gameObject;
						}
						// sounds effects
						else if(col.collider.name == "on1")
						{
							// Same 0-for-on convention as music.
							PlayerPrefs.SetInt("SFX", 0);
							PlayerPrefs.Save();
							selectedOptions[4]=col.collider.gameObject;
						}
						else if(col.collider.name == "off1")
						{
							PlayerPrefs.SetInt("SFX", 1);
							PlayerPrefs.Save();
							selectedOptions[4]=col.collider.gameObject;
						}
						// teams mode
						else if(col.collider.name == "1playersingle")
						{
							// TeamMode 1 to 3 maps to esliMod[TeamMode-1] in Start.
							PlayerPrefs.SetInt("TeamMode", 1);
							PlayerPrefs.Save();
							selectedOptions[5]=col.collider.gameObject;
						}
						else if(col.collider.name == "2player")
						{
							PlayerPrefs.SetInt("TeamMode", 2);
							PlayerPrefs.Save();
							selectedOptions[5]=col.collider.gameObject;
						}
						else if(col.collider.name == "1playerboth")
						{
							PlayerPrefs.SetInt("TeamMode", 3);
							PlayerPrefs.Save();
							selectedOptions[5]=col.collider.gameObject;
						}
						// card hiding
						else if(col.collider.name == "NoHide")
						{
							// CardHide is 1 for NoHide and 2 for Hide, read as
							// cardHide[CardHide-1].
							PlayerPrefs.SetInt("CardHide", 1);
							PlayerPrefs.Save();
							selectedOptions[6]=col.collider.gameObject;
						}
						else if(col.collider.name == "Hide")
						{
							PlayerPrefs.SetInt("CardHide", 2);
							PlayerPrefs.Save();
							selectedOptions[6]=col.collider.gameObject;
						}
					}
				}
			}
		}


		// This runs every frame, even with no touch, so each destination follows its option's
		// current world position, lifted by yMargin and placed at z 0.5.
		ZClass.asDestination= new Vector3(selectedOptions[0].transform.position.x, selectedOptions[0].transform.position.y+yMargin, 0.5f);
		ZClass.gtwDestination= new Vector3(selectedOptions[1].transform.position.x, selectedOptions[1].transform.position.y+yMargin, 0.5f);
		ZClass.fhcDestination= new Vector3(selectedOptions[2].transform.position.x, selectedOptions[2].transform.position.y+yMargin, 0.5f);
		ZClass.musicDestination= new Vector3(selectedOptions[3].transform.position.x, selectedOptions[3].transform.position.y+yMargin, 0.5f);
		ZClass.SFXdestination= new Vector3(selectedOptions[4].transform.position.x, selectedOptions[4].transform.position.y+yMargin, 0.5f);
		ZClass.esliModdestination= new Vector3(selectedOptions[5].transform.position.x, selectedOptions[5].transform.position.y+yMargin, 0.5f);
		ZClass.cardHidedestination= new Vector3(selectedOptions[6].transform.position.x, selectedOptions[6].transform.position.y+yMargin, 0.5f);

		// Each frame the menu moves a fraction deltaTime*speed of the remaining gap. For example,
		// speed 5 at deltaTime 0.02 covers 10%, so 12 becomes 10.8 after one frame. It never lands
		// exactly, hence the 0.02 tolerance above.
		transform.position = Vector3.Lerp(transform.position, myDestination,Time.deltaTime * speed);
	} 
}
