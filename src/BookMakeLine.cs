using UnityEngine;
using System.Collections;

/// <summary>
/// The production line. Each run lasts its number of game days; stopped time stops it.
/// </summary>
public class BookMakeLine : MonoBehaviour {

	static BookMakeLine instance;

	public GameObject line1btn;

	void Awake () {
		if (instance == null) {
			instance = this;
		}
		else if (instance != null && instance.gameObject != gameObject) {
			Destroy(gameObject);
		}
	}

	public static BookMakeLine Instance() {
		return instance;
	}

	// kind is "new" for a new book, "print" for a reprint of an owned one.
	public void StartMakeR(int days, Book b, string kind, int copies) {
		StartCoroutine(MakeR(days, b, kind, copies));
	}

	IEnumerator MakeR(int days, Book b, string kind, int copies) {
		int day = TimeManager.Instance().gameDayRecord;
		while (days > 0) {
			yield return null;
			if (TimeManager.Instance().gameDayRecord != day) {
				day = TimeManager.Instance().gameDayRecord;
				days--;
			}
		}

		Publisher pub = PublisherManager.Instance().myPub;
		if (kind == "new") {
			// The new book's stock was set when it was made.
			pub.bookList.Add(b);
		} else {
			b.publisherStock += copies;
		}
		b.printing = false;
		BookMarket bm = BookMarket.Instance();
		bm.producingBooks.Remove(bm.producingBooks.Find(p => p.book == b));

		if (GameManager.Instance().lang == Language.Korean) {
			MsgWindow.SystemMsg(b.Name + " " + copies + "부의 제작이 완료되었습니다.", msgType.news);
		} else if (GameManager.Instance().lang == Language.English) {
			MsgWindow.SystemMsg(b.Name + "'s " + copies + " copies were completed.", msgType.news);
		} else {
			MsgWindow.SystemMsg(b.Name + " " + copies + "本已完成.", msgType.news);
		}
		SoundManager.Instance().Play(SoundManager.Instance().bookmadeEffect, false);
	}
}
