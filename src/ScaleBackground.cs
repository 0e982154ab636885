/*
 * Stretches the sprite to fill the orthographic main camera's view at Start, scaling x and y
 * separately, so the sprite's own aspect is not kept.
 */
using UnityEngine;

public class ScaleBackground : MonoBehaviour {
	void Start () {
		Resize ();
	}
	private void Resize() {
		SpriteRenderer spriteRenderer = GetComponent<SpriteRenderer> ();
		if (spriteRenderer == null)
						return;
		transform.localScale = Vector3.one;
		float width = spriteRenderer.sprite.bounds.size.x;
		float height = spriteRenderer.sprite.bounds.size.y;
		float worldScreenHeight = Camera.main.orthographicSize * 2f;
		// For example, orthographicSize 5 on a 1080x1920 screen gives a view 10 units high and
		// 5.625 wide.
		float worldScreenWidth = worldScreenHeight / Screen.height * Screen.width;
		Vector3 xScale = transform.localScale;
		xScale.x = worldScreenWidth / width;
		transform.localScale = xScale;
		Vector3 yScale = transform.localScale;
		yScale.y = worldScreenHeight / height;
		transform.localScale = yScale;
	}
}
