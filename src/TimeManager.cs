using UnityEngine;

/// <summary>
/// Runs game time while nothing stops it. Each game day (dayLength seconds) moves
/// gameDayRecord on through the 360-day year and runs the daily routine.
/// </summary>
public class TimeManager : MonoBehaviour {

	static TimeManager instance;

	public bool stopGame;
	public int gameDayRecord;
	public float dayLength = 1f;

	float dayTimer;

	void Awake () {
		if (instance == null) {
			instance = this;
		}
		else if (instance != null && instance.gameObject != gameObject) {
			Destroy(gameObject);
		}
	}

	public static TimeManager Instance() {
		return instance;
	}

	void Update () {
		if (!stopGame) {
			dayTimer += Time.deltaTime;
			if (dayTimer >= dayLength) {
				dayTimer -= dayLength;
				gameDayRecord = (gameDayRecord + 1) % 360;
				DailyRoutine();
			}
		}
	}

	void DailyRoutine () {
		PublisherManager.Instance().CalculMonthlyCost();
		PublisherManager.Instance().DailyOrderCheck();

		// A running ad counts down its days and ends at 0.
		Publisher pub = PublisherManager.Instance().myPub;
		foreach (Book b in pub.bookList) {
			if (b.advertised) {
				b.adsDay--;
				if (b.adsDay <= 0) {
					b.advertised = false;
					pub.totalAdsCur -= 1;
				}
			}
		}
	}
}
