// Stand-in for EZ GUI, the UI package whose list and panels SubWindow's book list uses. Written
// from SubWindow's calls: a list of items made from a prefab, panels that slide in and out, and
// sprite texts. Nothing is drawn.
using UnityEngine;

public class UIListItem : MonoBehaviour {
	public object Data;
}

public class UIScrollList : MonoBehaviour {
	public UIListItem SelectedItem;
	public bool clipContents;

	// Each item is a copy of the prefab under the list.
	public UIListItem CreateItem(GameObject prefab) {
		GameObject item = (GameObject)Instantiate(prefab);
		item.transform.parent = transform;
		return item.GetComponent<UIListItem>();
	}

	public void ClearList(bool destroy) {
		foreach (UIListItem item in gameObject.GetComponentsInChildren<UIListItem>()) {
			if (destroy) {
				Destroy(item.gameObject);
			} else {
				item.transform.parent = null;
			}
		}
		SelectedItem = null;
	}
}

public class UIPanelManager : MonoBehaviour {
	public enum SHOW_MODE { BringInForward, DismissForward }
}

// A panel shows at local x 0 and is moved off screen when dismissed.
public class UIPanel : MonoBehaviour {
	public void StartTransition(UIPanelManager.SHOW_MODE mode) {
		Vector3 p = transform.localPosition;
		p.x = mode == UIPanelManager.SHOW_MODE.BringInForward ? 0f : Screen.width;
		transform.localPosition = p;
	}
}

public class SpriteText : MonoBehaviour {
	public string Text;
}
