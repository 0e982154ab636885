/*
 * Eases this card each frame toward a target position held in ZClass, chosen by the object's name
 * from seven card names; any other name does nothing. Each step covers Time.deltaTime*9 of the
 * remaining distance, about 15% at 60 frames per second, so cards slow as they approach and follow
 * whenever ZClass changes a destination.
 */
using UnityEngine;

public class SettingsLerp : MonoBehaviour {
	private int speed = 9;
	void Update () {

		if (gameObject.name == "asCard") 
		{
			transform.position = Vector3.Lerp(transform.position,ZClass.asDestination,Time.deltaTime*speed);
		}
		else if (gameObject.name == "gtwCard") 
		{
			transform.position = Vector3.Lerp(transform.position,ZClass.gtwDestination,Time.deltaTime*speed);
		}
		else if (gameObject.name == "fhCard") 
		{
			transform.position = Vector3.Lerp(transform.position,ZClass.fhcDestination,Time.deltaTime*speed);
		}
		else if (gameObject.name == "musicCard") 
		{
			transform.position = Vector3.Lerp(transform.position,ZClass.musicDestination,Time.deltaTime*speed);
		}
		else if (gameObject.name == "SFXCard") 
		{
			transform.position = Vector3.Lerp(transform.position,ZClass.SFXdestination,Time.deltaTime*speed);
		}
		else if (gameObject.name == "blackCard") 
		{
			transform.position = Vector3.Lerp(transform.position,ZClass.esliModdestination,Time.deltaTime*speed);
		}
		else if (gameObject.name == "hCard") 
		{
			transform.position = Vector3.Lerp(transform.position,ZClass.cardHidedestination,Time.deltaTime*speed);
		}
	}
}
