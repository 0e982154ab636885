/*
 * Sets this object's TextMesh to the ZClass.names entry, index 0 to 3, chosen by the object's
 * name; any other name leaves the text unchanged.
 */
using UnityEngine;

public class Names : MonoBehaviour {
	void Start() {
		if(gameObject.name=="You")
		{
			gameObject.GetComponent<TextMesh>().text=ZClass.names[0];
		}
		else if(gameObject.name=="Ruvo")
		{
			gameObject.GetComponent<TextMesh>().text=ZClass.names[1];
		}
		else if(gameObject.name=="Telo")
		{
			gameObject.GetComponent<TextMesh>().text=ZClass.names[2];
		}
		else if(gameObject.name=="Zeko")
		{
			gameObject.GetComponent<TextMesh>().text=ZClass.names[3];
		}
	}
}
