/*
 * Shows the saved integer keyed by this object's name if it is above -1000.
 */
using UnityEngine;

public class yuksekSkor : MonoBehaviour {
	// Use this for initialization
	void Start () {
		if(PlayerPrefs.GetInt(gameObject.name)>-1000){
		gameObject.GetComponent<TextMesh>().text =""+PlayerPrefs.GetInt(gameObject.name);
		}
	}
}
