/*
 * Handles touch on the gom object during player 1's turn. Once ZClass.gomCardCount reaches 4, a
 * press and release on gom swaps marked cards in row 0 of ZClass.PlayerCardsGom for
 * ZClass.GomCards, sorts them, flags a recheck and slides the object away. Input is ignored for
 * the first 0.4 seconds, until SetBool runs.
 */
using System;
using UnityEngine;

public class gomTouch : MonoBehaviour {
	bool gomBool;
    Vector3 standardPushVector = new Vector3(0.9f,0.9f,1);
	Vector3 myDestination;
	bool lerpReady;
	public float speed;
	bool readyBool;
	bool tap;
	
	// Use this for initialization
	void Start () {
		myDestination = new Vector3(0,14,0);
		Invoke("SetBool",0.4f);
		ZClass.gomIsHere = true;
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.touchCount>0&&ZClass.playTurn==1&&tap){
			Ray ray;
			RaycastHit hit;
			ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
			if (Physics.Raycast(ray, out hit)) {
				if(hit.collider.name=="gom"&&ZClass.gomCardCount>=4) {
					if(Input.GetTouch(0).phase==TouchPhase.Began){
						transform.localScale = standardPushVector;
						gomBool = true;
					} else if(Input.GetTouch(0).phase==TouchPhase.Ended){
						transform.localScale = Vector3.one;
						if(gomBool){
							int myCount=0;
						    ZClass.gomIsHere = false;
							for(int i=0;i<16;i++){
								// A card code splits into row code/100-1 and column code%100-2, so
								// 314 checks placeHolderDeck[2,12].
								if(ZClass.placeHolderDeck[ZClass.PlayerCardsGom[0,i]/100-1,ZClass.PlayerCardsGom[0,i]%100-2]){
									ZClass.PlayerCardsGom[0,i] = 0;
								}
							}
							for(int i=0;i<16;i++){
								if(ZClass.PlayerCardsGom[0,i]==0){
									// Empty slots are refilled in order from the start of
									// GomCards.
									ZClass.PlayerCardsGom[0,i] = ZClass.GomCards[myCount];
									myCount++;
								}
							}

							GameGom.BubbleSort();
							ZClass.reCheck = true;
							tap= false;
							lerpReady = true;
						}
					}
				} else {
					gomBool = false;
					transform.localScale = Vector3.one;
				}

				if(hit.collider.name!="gom"&&hit.collider.name!="Background"){
					if(Input.GetTouch(0).phase==TouchPhase.Began){
						// Any other collider's name must parse as an integer card code.
						ZClass.selectedCard = Int32.Parse(hit.collider.name);
					}
				}
			}
		}

		if(lerpReady&&readyBool){
			transform.position = Vector3.Lerp(transform.position,myDestination,Time.deltaTime*speed);
		}
	}
	
	void SetBool(){
		readyBool = true;
		tap = true;
	}
}
