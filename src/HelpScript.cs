/*
 * Singleton with a nowHelp flag. Instance makes a HelpScript object on demand, and its Awake sets
 * the instance before Instance returns it.
 */
using UnityEngine;

public class HelpScript : MonoBehaviour {

	static HelpScript instance;

	public bool nowHelp;

	void Awake () {
		if (instance == null) {
			instance = this;
		}
		else if (instance != null && instance.gameObject != gameObject) {
			Destroy(gameObject);
		}
	}

	public static HelpScript Instance() {
		if (instance == null) {
			GameObject obj = new GameObject("HelpScript");
			obj.AddComponent<HelpScript>();
		}
		return instance;
	}
}
