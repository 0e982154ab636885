using UnityEngine;

public class arrow : MonoBehaviour {
	public float rotationSpeed;
	
	void Start () {
		// Kept hidden until Update reads playTurn.
		renderer.enabled = false;//start is hidden
	}

	void Update () {
		
		// Only the object named exactly "arrow" tracks turn 1; any other object with this script
		// tracks turn 3.
		if(gameObject.name=="arrow")
		{
			if(ZClass.playTurn == 1)//if it is this arrow's player's turn
			{
				renderer.enabled = true;//show
			}

			else//otherwise hide
			{
				renderer.enabled = false;		
			}
		}

		else//for the other arrow, the code is the same
		{
			if(ZClass.playTurn == 3)
			{
				renderer.enabled = true;
			}
			
			else
			{
				renderer.enabled = false;		
			}
		}
		
		transform.Rotate (Vector3.down * Time.deltaTime * rotationSpeed);//rotation of the arrow
	}
}
