/*
 * Turns this object 180 degrees about the z axis in TeamMode 2.
 */
using UnityEngine;

public class rotasyonCheck : MonoBehaviour {
	

	// Use this for initialization
	void Start () {
		if(ZClass.TeamMode==2){
			gameObject.transform.rotation = Quaternion.AngleAxis(180,Vector3.back);
		}
	}
	

}
