using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Loads the example's game scene and drives it as the player would.
static class Play {
	public static Publisher Pub { get { return PublisherManager.Instance().myPub; } }
	public static SubWindow Win { get { return SubWindow.Instance(); } }
	public static TimeManager Clock { get { return TimeManager.Instance(); } }

	// The test itself sets the licence flag; the first frame runs Start in the given language.
	public static void Load(bool genuine = true, Language lang = Language.English) {
		Application.genuine = genuine;
		GameScene.Load();
		GameManager.Instance().lang = lang;
		MsgWindow.msgs.Clear();
		Engine.Frame();
	}

	public static void Frames(int n) {
		for (int i = 0; i < n; i++) {
			Engine.Frame();
		}
	}

	// Runs frames until n game days have passed.
	public static void Days(int n) {
		for (int frames = 0; n > 0; frames++) {
			Assert.True(frames < 40, "game time is stopped");
			int day = Clock.gameDayRecord;
			Engine.Frame();
			if (Clock.gameDayRecord != day) {
				n--;
				frames = 0;
			}
		}
	}

	public static bool Held() {
		int day = Clock.gameDayRecord;
		Frames(20);
		return Clock.gameDayRecord == day;
	}

	public static bool Shows(string text) {
		return Engine.Texts.Any(t => t != null && t.Contains(text));
	}

	// Draws a pass, clicks the first control showing the text, then draws the result.
	public static void Click(string text) {
		Engine.Frame();
		Assert.True(Shows(text), "no control shows " + text);
		Engine.Click(text);
		Frames(2);
	}

	public static Book Catalog(string name) {
		return BookMarket.Instance().booksByLevel.Single(b => b.Name == name);
	}

	// A book the publisher has made, as production would leave it.
	public static Book Own(string name, int stock, int order = 0, bool auto = false) {
		Book b = Catalog(name);
		b.contracted = true;
		b.publisherStock = stock;
		b.pubRecOrder = order;
		b.autoDealOrder = auto;
		Pub.bookList.Add(b);
		return b;
	}

	// The number a label shows after the given text, e.g. "Total cost : 1,000 won".
	public static long Shown(string label) {
		string t = Engine.Texts.First(x => x != null && x.Contains(label));
		return long.Parse(new string(t.Substring(t.IndexOf(label) + label.Length).TakeWhile(c => c != 'w' && c != 'd').Where(char.IsDigit).ToArray()));
	}

	public static bool Said(string text) {
		return MsgWindow.msgs.Any(m => m.Contains(text));
	}
}
