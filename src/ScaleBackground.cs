using UnityEngine;

public class ScaleBackground : MonoBehaviour {
	void Start () {
		Resize ();
	}
	private void Resize() {
		SpriteRenderer myer = GetComponent<SpriteRenderer> ();
		// Objects without a SpriteRenderer are left untouched.
		if (myer == null)
						return;
		transform.localScale = Vector3.one;
		float width = myer.sprite.bounds.size.x;
		float height = myer.sprite.bounds.size.y;
		// With orthographicSize 5 the view is 10 units tall. On 1080x1920 it is 10/1920*1080 =
		// 5.625 wide, so a sprite 2.8125 wide gets x scale 2. Each axis is stretched on its own,
		// so the aspect is not kept.
		float worldScreenHeight = Camera.main.orthographicSize * 2f;
		float worldScreenWidth = worldScreenHeight / Screen.height * Screen.width;
		Vector3 xWidth = transform.localScale;
		xWidth.x = worldScreenWidth / width;
		transform.localScale = xWidth;
		Vector3 yWidth = transform.localScale;
		yWidth.y = worldScreenHeight / height;
		transform.localScale = yWidth;
	}
}
