/*
 * Each frame, this object's material alpha is set to 0.5 while ZClass.gomCardCount is below 4, and
 * back to 1 from 4 upward.
 */
using UnityEngine;

public class AlphaGomButonu : MonoBehaviour {

	void Update () {
		if (ZClass.gomCardCount < 4) {
			Color c = renderer.material.color;
			c.a = 0.5f;
			renderer.material.color = c;
		} else {
			Color c = renderer.material.color;
			c.a = 1.0f;
			renderer.material.color = c;
		}
	}
}
