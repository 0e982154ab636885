/*
 * Fills this object's TextMesh once at Start, chosen by object name: team names pairing players 0
 * with 2 and 1 with 3, the scores at indices 1 and 3, or the round counter as current/total.
 */
using UnityEngine;

public class NamesTeam : MonoBehaviour {
	void Start() {
		if(gameObject.name=="You1")
		{
			gameObject.GetComponent<TextMesh>().text=ZClass.names[0]+" & "+ZClass.names[2];
		}
		else if(gameObject.name=="Ruvo1")
		{
			gameObject.GetComponent<TextMesh>().text=""+ZClass.scores[1];
		}
		else if(gameObject.name=="Telon1")
		{
			gameObject.GetComponent<TextMesh>().text=ZClass.names[1]+" & "+ZClass.names[3];
		}
		else if(gameObject.name=="Zeko1")
		{
			gameObject.GetComponent<TextMesh>().text=""+ZClass.scores[3];
		}
		else if(gameObject.name=="Game1")
		{
			gameObject.GetComponent<TextMesh>().text="Tur: "+ZClass.CurrentGame+"/"+ZClass.AllGame;
		}
	}
}
