/*
 * Eases this object's rotation toward a y angle that flips between 0 and 180 degrees every wait
 * seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class rotate : MonoBehaviour {
	Quaternion target;
	public float speed;
	public float wait;


	// Use this for initialization
	void Start () {
		target = Quaternion.identity;
		StartCoroutine(SpinTime());
	}
	
	// Update is called once per frame
	void Update () {
		transform.rotation = Quaternion.Slerp(transform.rotation,target,Time.deltaTime*speed);
	}

	IEnumerator SpinTime() {
		while(true){
		yield return new WaitForSeconds(wait);
		// y 0 gives (0+180)/180%2 = 1, so 180, and y 180 gives 2%2 = 0, so 0.
		target = Quaternion.Euler(0,180*((target.eulerAngles.y+180)/180%2),0);
		}
	}
}
