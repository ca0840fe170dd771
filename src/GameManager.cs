/*
 * Scene singleton for language, tuning values and the static game state. Its Start runs after
 * every Awake: it sets the state to Playing and calls PublisherManager.SetInitial. ReturnSimpleStr
 * formats money, and ReturnToMain sets MainMenu and loads that level.
 */
using UnityEngine;
using System.Globalization;

/// <summary>
/// Scene singleton for the game's state, language and settings. Start begins play and sets up the
/// publisher.
/// </summary>
public class GameManager : MonoBehaviour {

	static GameManager instance;

	/// <summary>
	/// Static, so it is shared by all code and outlives this component.
	/// </summary>
	public static GameState State;
	public static bool lowWidth;

	public Language lang;

	#region settings
	/// <summary>
	/// This is 50,000,000.
	/// </summary>
	public long initialCash = 50000000;
	public int staffCost = 900000;
	public int deliveryFee = 30000; //50권당 물류비
	public int autoDealCostPerBook = 100;
	public int getFamePoint = 100;
	public int dayToCompen = 5;
	public int adsBonusBoostProb = 10;
	public float stage2AdsDevide = 2f;
	public float stage3AdsDevide = 4f;
	public int designStaffDiscount = 2000000;
	public int curFameLevel = 1;
	public int msgFontSize = 14;
	public bool ezguiBookMake;
	#endregion

	public bool startMoneyAnimBool;

	void Awake () {
		if (instance == null) {
			instance = this;
		}
		else if (instance != null && instance.gameObject != gameObject) {
			Destroy(gameObject);
		}
		// Narrow screens get smaller fonts.
		lowWidth = Screen.width < 800;
	}

	void Start () {
		ChangeGameState(GameState.Playing);
		PublisherManager.Instance().SetInitial();
	}

	public static GameManager Instance() {
		return instance;
	}

	public void ChangeGameState(GameState s) {
		State = s;
	}

	// 1500000 -> "1,500,000"
	public string ReturnSimpleStr(long n) {
		// The invariant culture always uses commas, whatever the machine's locale. Zero gives "0",
		// and -1500 gives "-1,500".
		return n.ToString("#,##0", CultureInfo.InvariantCulture);
	}

	public void ReturnToMain() {
		ChangeGameState(GameState.MainMenu);
		// The state is set before the load. The load then destroys this object along with every
		// other top-level object not kept by DontDestroyOnLoad.
		Application.LoadLevel("MainMenu");
	}
}
