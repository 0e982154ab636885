/*
 * Shows the renderer only while ZClass.playTurn is 1 and spins it about the down axis every frame.
 */
using UnityEngine;

public class arrowGom : MonoBehaviour {
	public float rotationSpeed;
	
	void Start () {
		renderer.enabled = false;
	}

	void Update () {
		
		if(ZClass.playTurn == 1)
		{
			renderer.enabled = true;
		}
		
		else
		{
			renderer.enabled = false;		
		}

		transform.Rotate (Vector3.down * Time.deltaTime * rotationSpeed);
	}
}
