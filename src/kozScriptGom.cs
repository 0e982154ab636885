/*
 * Lets player 1 pick one of four kozlar choices by pressing and releasing the same one. The pick
 * is stored in ZClass.koz, then gom is activated and this object deactivated. Touches are ignored
 * for 0.4 seconds, until SetBool runs.
 */
using System;
using UnityEngine;

public class kozScriptGom : MonoBehaviour {
	public GameObject[] kozlar = new GameObject[4];
	bool[] kozBool = new bool[4];
	Vector3 standardPushVector = new Vector3(0.9f,0.9f,1);
	public GameObject gom;
	int koz;
	bool lerpReady;
	public float speed;
	bool readyBool;
	bool tap;
	int touchBegin;

	// Use this for initialization
	void Start () {
		Invoke("SetBool",0.4f);
		// 5 matches no choice, since choices run from 1 to 4.
		touchBegin = 5;
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.touchCount>0&&ZClass.playTurn==1&&tap){
			Ray ray;
			RaycastHit hit;
			ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
			if (Physics.Raycast(ray, out hit)) {
				if(hit.collider.name!="kozBlank"&&hit.collider.name!="Background"&&hit.collider.name!="position3"&&hit.collider.name!="position1"){
					// Integer division of the collider name by 10 gives the choice, so 23 gives
					// koz 2 and kozlar[1].
					koz = Int32.Parse(hit.collider.name)/10;
				} else {
					for(int i = 0;i<4;i++){
						kozBool[i] = false;
						kozlar[i].transform.localScale = Vector3.one;
					}
				}

				// Touching a different choice from the pressed one clears all highlights and press
				// flags.
				if(hit.collider.name!="kozBlank"&&hit.collider.name!="Background"&&hit.collider.name!="position3"&&hit.collider.name!="position1"&&touchBegin!=Int32.Parse(hit.collider.name)/10){
					for(int i = 0;i<4;i++){
						kozBool[i] = false;
						kozlar[i].transform.localScale = Vector3.one;
					}
				}

				if(koz<=4&&koz>=1&&!lerpReady&&tap) {
					if(Input.GetTouch(0).phase==TouchPhase.Began){
						kozlar[koz-1].transform.localScale = standardPushVector;
						kozBool[koz-1] = true;
						touchBegin = koz;
					} else if(Input.GetTouch(0).phase==TouchPhase.Ended){
						kozlar[koz-1].transform.localScale = Vector3.one;
						// Release commits only if the press began on this same choice.
						if(kozBool[koz-1]&&touchBegin==Int32.Parse(hit.collider.name)/10){
							ZClass.koz = koz;
							tap= false;
							lerpReady = true;
						}
						kozBool[koz-1] = false;
					}
				} else {
					for(int i = 0;i<4;i++){
						kozBool[i] = false;
						kozlar[i].transform.localScale = Vector3.one;
					}
				}
			
			}
		}
		// The swap happens in the same Update as the commit, because tap, which a commit needs, is
		// set together with readyBool.
		if(lerpReady&&readyBool){
			gom.SetActive(true);
			gameObject.SetActive(false);
		}
	}
	
	void SetBool(){
		readyBool = true;
		tap = true;
	}
}
