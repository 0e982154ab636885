/*
 * Loads the scene named menu_scene on any frame where Escape is pressed.
 */
using UnityEngine;

public class Back : MonoBehaviour
{
	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.LoadLevel ("menu_scene");
		}
	}
	
}
