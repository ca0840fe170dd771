// The host's part: builds the game scene the way its scene file would hold it. Missing art
// (textures, sounds) is a blank placeholder.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class GameScene {

	/// <summary>
	/// Every object made by Root, so that the next Load can destroy this session's objects. Objects
	/// made by Child are left out: destroying a root destroys its children with it.
	/// </summary>
	static List<GameObject> roots = new List<GameObject>();

	// Starts a new session: the previous session's objects go, kept ones too.
	public static void Load() {
		foreach (GameObject go in roots) {
			Object.Destroy(go);
		}
		// The list is emptied before new roots are made, so afterwards it holds only this
		// session's objects.
		roots.Clear();
		// LoadLevel must come before any Root call. It destroys every top-level object not kept by
		// DontDestroyOnLoad, so objects made before it would be lost.
		Application.LoadLevel("Game");

		// AddComponent runs each Awake at once, so each singleton's Instance is set, and
		// BookMarket's catalog is loaded, as soon as its line runs. Start methods, such as
		// GameManager's call to PublisherManager.SetInitial, wait for the first Engine.Frame. By
		// then every field set below is filled.
		Root("GameManager").AddComponent<GameManager>();
		Root("TimeManager").AddComponent<TimeManager>();
		BuildPublisherManager(Root("PublisherManager").AddComponent<PublisherManager>());
		Root("BookMarket").AddComponent<BookMarket>();
		BuildSubWindow(Root("SubWindow").AddComponent<SubWindow>());
		Root("SubWindow2").AddComponent<SubWindow2>();
		BuildSoundManager(Root("SoundManager"));
		BookMakeLine line = Root("BookMakeLine").AddComponent<BookMakeLine>();
		line.line1btn = Child(line.gameObject, "Line1Button");
		line.line1btn.AddComponent<Collider>();
		Root("HelpScript").AddComponent<HelpScript>();
	}

	// The office sprite and the level-1 office pictures that SetInitial chooses from.
	static void BuildPublisherManager(PublisherManager p) {
		p.mainoffImg = Child(p.gameObject, "Office").AddComponent<OTSprite>();
		p.office1lvImg = new Texture2D[] { new Texture2D(350, 350), new Texture2D(350, 350), new Texture2D(350, 350) };
	}

	static void BuildSubWindow(SubWindow s) {
		s.subwinSkin = new GUISkin();
		s.subwinStyle = new GUIStyle();
		s.popupStyle1 = new GUIStyle();
		s.itemstyle1 = new GUIStyle();
		s.numstyle1 = new GUIStyle();
		s.numstyle2 = new GUIStyle();
		s.tutTexture = Root("TutorialTexture").AddComponent<GUITexture>();
		s.tutImgs = new Texture2D[8];
		for (int i = 0; i < s.tutImgs.Length; i++) {
			s.tutImgs[i] = new Texture2D(512, 512);
		}

		// The EZ GUI book-making window: the list panel and the details panel.
		s.ezbmWin = Root("EzBookMakeWindow");
		s.bmPanelManager = Child(s.ezbmWin, "PanelManager").AddComponent<UIPanelManager>();
		s.bookPanel1 = Child(s.ezbmWin, "BookPanel1").AddComponent<UIPanel>();
		s.bookPanel2 = Child(s.ezbmWin, "BookPanel2").AddComponent<UIPanel>();
		// The details panel starts dismissed. Here that moves it to local x Screen.width, which is
		// 1280.
		s.bookPanel2.StartTransition(UIPanelManager.SHOW_MODE.DismissForward);
		s.booklist = Child(s.bookPanel1.gameObject, "BookList").AddComponent<UIScrollList>();

		// BookPrefab is a root, so the next Load destroys it. Each list item copied from it
		// carries UIListItem, BookPrefabScript and the three text children.
		s.bookPrefab = Root("BookPrefab");
		s.bookPrefab.AddComponent<UIListItem>();
		s.bookPrefab.AddComponent<BookPrefabScript>();
		Text(s.bookPrefab, "BookName");
		Text(s.bookPrefab, "BookLevel");
		Text(s.bookPrefab, "BookContractFee");

		GameObject details = s.bookPanel2.gameObject;
		s.bcoverImg = Child(details, "Cover").AddComponent<OTSprite>();
		s.bname = Text(details, "Name");
		s.blevel = Text(details, "Level");
		s.bfee = Text(details, "Fee");
		s.bauthor = Text(details, "Author");
		s.bgenre = Text(details, "Genre");
		s.bpagenum = Text(details, "Pages");
		s.breqfame = Text(details, "RequiredFame");
		s.btranslator = Text(details, "Translator");
		s.bforeign = Text(details, "Foreign");
		s.bcontent = Text(details, "Content");
		s.bsummary = Text(details, "Summary");
	}

	// Music tracks run 20 s, effects half a second.
	static void BuildSoundManager(GameObject go) {
		go.AddComponent<AudioSource>();
		SoundManager sm = go.AddComponent<SoundManager>();
		// Each public AudioClip field gets a half-second clip named after the field. Array fields
		// such as gameBGM don't match typeof(AudioClip) and are skipped. The lines below overwrite
		// the music and the two longer effects, so they must come after this loop.
		foreach (FieldInfo f in typeof(SoundManager).GetFields()) {
			if (f.FieldType == typeof(AudioClip)) {
				f.SetValue(sm, Clip(f.Name, 0.5f));
			}
		}
		sm.gameBGM = new AudioClip[] { Clip("game1", 20f), Clip("game2", 20f) };
		sm.titleBGM = Clip("title", 20f);
		sm.pausedBGM = Clip("paused", 20f);
		sm.gameoverEffect = Clip("gameover", 3f);
		sm.victoryEffect = Clip("victory", 3f);
	}

	static AudioClip Clip(string name, float seconds) {
		// This is stereo at 44100 Hz. For example, 0.5 s gives 22050 samples, and Create turns
		// that back into 22050 / 44100 = 0.5 s.
		return AudioClip.Create(name, (int)(44100 * seconds), 2, 44100, false);
	}

	static GameObject Root(string name) {
		GameObject go = new GameObject(name);
		roots.Add(go);
		return go;
	}

	static GameObject Child(GameObject parent, string name) {
		GameObject go = new GameObject(name);
		// Once parented, the child is destroyed with its root and counts as inactive while the
		// root is.
		go.transform.parent = parent.transform;
		return go;
	}

	static SpriteText Text(GameObject parent, string name) {
		return Child(parent, name).AddComponent<SpriteText>();
	}
}
