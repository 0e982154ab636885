/*
 * Each frame, this object's material is set to half alpha once its integer name is at most
 * ZClass.highestEl.
 */
using UnityEngine;

public class AlphaElAlmaTeam : MonoBehaviour {

	void Update () {
		if (int.Parse (gameObject.name) <= ZClass.highestEl) {
			Color c = renderer.material.color;
			c.a = 0.5f;
			renderer.material.color = c;
		}
	}
}
