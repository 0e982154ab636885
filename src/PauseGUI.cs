/*
 * Writes a "name: score" line for player 0 to 3, or the round counter as current/total, into this
 * object's TextMesh at Start, chosen by the object's name; the text is not refreshed afterwards.
 */
using UnityEngine;

public class PauseGUI : MonoBehaviour {
	void Start() {
		if(gameObject.name=="You1")
		{
			gameObject.GetComponent<TextMesh>().text=ZClass.names[0]+": "+ZClass.scores[0];
		}
		else if(gameObject.name=="Ruvo1")
		{
			gameObject.GetComponent<TextMesh>().text=ZClass.names[1]+": "+ZClass.scores[1];
		}
		else if(gameObject.name=="Telon1")
		{
			gameObject.GetComponent<TextMesh>().text=ZClass.names[2]+": "+ZClass.scores[2];
		}
		else if(gameObject.name=="Zeko1")
		{
			gameObject.GetComponent<TextMesh>().text=ZClass.names[3]+": "+ZClass.scores[3];
		}
		else if(gameObject.name=="Game1")
		{
			gameObject.GetComponent<TextMesh>().text="Tur: "+ZClass.CurrentGame+"/"+ZClass.AllGame;
		}
	}
}
