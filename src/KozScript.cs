/*
 * Lets the player pick one of four koz options by tapping, then slides this object toward a fixed
 * point. Input is accepted only after SetBool runs 0.4 s after Start, and only on turns
 * ZClass.playTurn allows: turn 1 or 3 when esliOyun is 1 and TeamMode is 2, otherwise turn 1 only.
 * A collider name is parsed and divided by 10 to give the option, so names 20 to 29 give option 2.
 * A choice counts only if the touch begins and ends on the same option.
 */
using UnityEngine;

public class KozScript : MonoBehaviour {
	private Vector3 myDestination;
	public GameObject[] kozlar=new GameObject[4];
	private int koz;
	private bool lerpReady;
	private bool readyBool;
	private bool tap;
	public float speed;
	private bool[] kozBool=new bool[4];
	/// <summary>
	/// Option the current touch began on; 5 lies outside 1 to 4, so it matches no option until a
	/// touch begins.
	/// </summary>
	private int touchBegin;

	private Vector3 standardPushVector = new Vector3(0.9f, 0.9f, 1f);

	void Start () {
		// Fixed target the object moves to once a choice is made.
		myDestination = new Vector3 (0,14,0);
		Invoke ("SetBool", 0.4f);
		touchBegin = 5;
	}
	void Update () {

		if (ZClass.esliOyun == 1 && ZClass.TeamMode == 2) 
		{
			if (Input.touchCount > 0) 
			{
				if (ZClass.playTurn == 1 || ZClass.playTurn == 3) 
				{
					if (tap) {
						Ray ray = Camera.main.ScreenPointToRay (Input.GetTouch (0).position);
						RaycastHit hit;
						if (Physics.Raycast (ray, out hit)) {
							if (hit.collider.name != "kozBlank" && hit.collider.name != "Background" && hit.collider.name != "position3" && hit.collider.name != "position1") {
								koz = int.Parse (hit.collider.name) / 10;
							} else {
								for (int i =0; i<4; i++) {
									kozBool[i]=false;
									kozlar[i].transform.localScale=Vector3.one;
								}
							}

							if(hit.collider.name != "kozBlank" && hit.collider.name != "Background" && hit.collider.name != "position3" && hit.collider.name != "position1") {
								// Sliding the touch onto a different option than the one it began
								// on clears every press and scale, cancelling it.
								if (touchBegin!=int.Parse(hit.collider.name)/10)
								{
									for(int i=0;i<4;i++)
									{
										kozBool[i]=false;
										kozlar[i].transform.localScale=Vector3.one; 
									}
								}
							}

							// A koz outside 1 to 4, such as the initial 0 before any option is
							// hit, skips selection and clears every press.
							if (koz <= 4 && koz >= 1 && !lerpReady && tap) 
							{
								if(Input.GetTouch(0).phase == TouchPhase.Began) 
								{	
									kozlar[koz-1].transform.localScale=standardPushVector; 
									kozBool[koz-1]=true;
									touchBegin=koz;

								} 
								else if(Input.GetTouch(0).phase == TouchPhase.Ended) 
								{
									kozlar[koz-1].transform.localScale=Vector3.one;
									if(kozBool[koz-1] && touchBegin==int.Parse(hit.collider.name)/10)
									{
										ZClass.koz = koz;
										// With tap false and lerpReady true no further touches are
										// processed, so the chosen koz is final.
										tap = false;
										lerpReady = true;
									}
									kozBool[koz-1]=false;
	
								}
							}
							else 
							{
								for(int i=0;i<4;i++)
								{
									kozBool[i]=false;
									kozlar[i].transform.localScale=Vector3.one; 
								}
							}

						}
					}
				}
			}

		}
		else
		
		{
			if (Input.touchCount > 0 && ZClass.playTurn==1 && tap) 
			{
				Ray ray = Camera.main.ScreenPointToRay (Input.GetTouch (0).position);
				RaycastHit hit;
				if (Physics.Raycast (ray, out hit)) {
					if (hit.collider.name != "kozBlank" && hit.collider.name != "Background" && hit.collider.name != "position3" && hit.collider.name != "position1") {
						koz = int.Parse (hit.collider.name) / 10;
					} else {
						for (int i =0; i<4; i++) {
							kozBool[i]=false;
							kozlar[i].transform.localScale=Vector3.one;
						}
					}

					if(hit.collider.name != "kozBlank" && hit.collider.name != "Background" && hit.collider.name != "position3" && hit.collider.name != "position1") {
						if (touchBegin!=int.Parse(hit.collider.name)/10)
						{
							for(int i=0;i<4;i++)
							{
								kozBool[i]=false;
								kozlar[i].transform.localScale=Vector3.one; 
							}
						}
					}

					if (koz <= 4 && koz >= 1 && !lerpReady && tap) 
					{
						if(Input.GetTouch(0).phase == TouchPhase.Began) 
						{	
							kozlar[koz-1].transform.localScale=standardPushVector; 
							kozBool[koz-1]=true;
							touchBegin=koz;

						} 
						else if(Input.GetTouch(0).phase == TouchPhase.Ended) 
						{
							kozlar[koz-1].transform.localScale=Vector3.one;
							if(kozBool[koz-1] && touchBegin==int.Parse(hit.collider.name)/10)
							{
								ZClass.koz = koz;
								tap = false;
								lerpReady = true;
							}
							kozBool[koz-1]=false;

						}
					}
					else 
					{
						for(int i=0;i<4;i++)
						{
							kozBool[i]=false;
							kozlar[i].transform.localScale=Vector3.one; 
						}
					}

				}
			}
		}

		if(lerpReady && readyBool) 
		{
			// Each frame covers Time.deltaTime*speed of the remaining distance, so the object
			// eases in and slows near myDestination.
			transform.position = Vector3.Lerp(transform.position,myDestination,Time.deltaTime*speed);
		}
	}
	void SetBool()
	{
		// readyBool is set with tap, so movement also waits for this delay.
		readyBool = true;
		tap = true;
	}
}
