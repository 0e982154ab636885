/*
 * Keeps a single music object alive across scene loads, destroying later duplicates, and plays its
 * audio when the "music" preference is 0.
 */
using UnityEngine;

public class Soundtrack : MonoBehaviour {
	private static Soundtrack instance = null;
	public static Soundtrack Instance {
		get {return instance;}
	}
	void Awake() {
		if (instance != null && instance != this) {
			Destroy(this.gameObject);
			return;
		} else {
			instance = this;
		}
		DontDestroyOnLoad (this.gameObject);
		if(PlayerPrefs.GetInt("music")==0)
						audio.Play ();
	}
}
