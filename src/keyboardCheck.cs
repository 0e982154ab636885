/*
 * Restores a default player name when the on-screen keyboard closes after leaving this TextMesh
 * empty, and saves it to PlayerPrefs under that object's key.
 */
using UnityEngine;

public class keyboardCheck : MonoBehaviour {
	bool check;
	
	// Update is called once per frame
	void Update () {
		// check records that the keyboard was open, so the reset runs once per keyboard session.
		if(TouchScreenKeyboard.visible==false&&gameObject.GetComponent<TextMesh>().text==string.Empty&&check==true){
			check=false;
			if(gameObject.name=="You") {
				gameObject.GetComponent<TextMesh>().text = "1. Oyuncu";
				PlayerPrefs.SetString("Player1","1. Oyuncu");
			} else if(gameObject.name=="Deniz") {
				gameObject.GetComponent<TextMesh>().text = "2. Oyuncu";
				PlayerPrefs.SetString("Player2","2. Oyuncu");
			}
			 else if(gameObject.name=="Yildo") {
				gameObject.GetComponent<TextMesh>().text = "3. Oyuncu";
				PlayerPrefs.SetString("Player3","3. Oyuncu");
			}
			 else if(gameObject.name=="Arzu") {
				gameObject.GetComponent<TextMesh>().text = "4. Oyuncu";
				PlayerPrefs.SetString("Player4","4. Oyuncu");
			}
			PlayerPrefs.Save();
		}
		if(TouchScreenKeyboard.visible==true){
			check=true;
		}
	}
}
