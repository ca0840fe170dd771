using UnityEngine;

/// <summary>
/// The business-planning and information windows. fundBool marks the four loan slots in use.
/// </summary>
public class SubWindow2 : MonoBehaviour {

	static SubWindow2 instance;

	public bool openAdminWin;
	public bool openInfoWin;
	public bool[] fundBool = new bool[4];

	void Awake () {
		if (instance == null) {
			instance = this;
		}
		else if (instance != null && instance.gameObject != gameObject) {
			Destroy(gameObject);
		}
	}

	public static SubWindow2 Instance() {
		if (instance == null) {
			GameObject obj = new GameObject("SubWindow2");
			obj.AddComponent<SubWindow2>();
		}
		return instance;
	}
}
