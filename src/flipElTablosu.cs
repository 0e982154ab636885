using UnityEngine;

public class flipElTablosu : MonoBehaviour {
	public float rotationSpeed;
	private Quaternion target;

	void Start () {
		target = Quaternion.identity;
	}

	void Update () {
		// In other modes the target stays where it was last set, which starts at identity. Turns
		// other than 1 and 3 keep the current target.
		if(ZClass.TeamMode == 2)//in dual player mode the table turns 180 degrees to face the player whose turn it is
		{
			if(ZClass.playTurn==1)
			{
				target = Quaternion.identity;
			}
			else if(ZClass.playTurn==3)
			{
				target = Quaternion.Euler(0,0,180f);
			}
		}
		// Eases toward the target a little each frame instead of snapping.
		transform.rotation = Quaternion.Slerp(transform.rotation, target, Time.deltaTime*rotationSpeed);
	}
}
