/*
 * Scales the object's x position by the screen aspect relative to 9:16; a 3:4 screen gives ratio
 * 1.33.
 */
using UnityEngine;

public class KozBehaviour : MonoBehaviour {
	private float screenRatio;
	private float ratio;
	private float defaultRatio=0.5625f;//9:16
	
	void Start () {
		screenRatio=Screen.width/(float)Screen.height;
		ratio = screenRatio/defaultRatio;
		transform.position=new Vector3(transform.position.x * ratio,transform.position.y,transform.position.z);
	}
}
