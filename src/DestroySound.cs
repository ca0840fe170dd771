using UnityEngine;

/// <summary>
/// Removes a sound object once its clip has stopped.
/// </summary>
public class DestroySound : MonoBehaviour {

	void Update () {
		if (!audio.isPlaying) {
			Destroy(gameObject);
		}
	}
}
