using UnityEngine;

/// <summary>
/// On each item of the EZ GUI book list; it knows its list.
/// </summary>
public class BookPrefabScript : MonoBehaviour {
	public UIScrollList booklist;
}
