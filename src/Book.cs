/*
 * Plain data for one book. BookMarket fills the catalog fields from one catalog line. When a
 * production run ends, BookMakeLine clears printing, and for a reprint it adds copies to
 * publisherStock. TimeManager counts down the ad days.
 */
using UnityEngine;

public class Book {
	#region catalog
	public string Name;
	public int bookLevel;
	public int requiredFame;
	public int contractFee;
	public string authorStr;
	public string authorStrEng;
	public string translator;
	public string translatorEng;
	public BookGenre genre;
	public string genreStr;
	public int pageNum;
	public bool foreignBook;
	public int contentIndex;
	public int price;
	public int supplyRatio; //공급률 %
	public ColorType color;
	public string summary;
	/// <summary>
	/// BookMarket gives every book a blank 120 by 140 texture.
	/// </summary>
	public Texture2D coverImage;
	#endregion

	#region production
	public bool contracted;
	public bool printing;
	public int translationIndex;
	public int coverDesignIndex;
	public int bodyDesignIndex;
	public int totalIndex;
	#endregion

	#region orders and sales
	/// <summary>
	/// A finished reprint run adds its copies here. A new book is added to the publisher's list
	/// with whatever stock it already holds.
	/// </summary>
	public int publisherStock;
	public int pubRecOrder;
	public int dealedAmount;
	public bool autoDealOrder;
	public bool orderDealed;
	public bool partDelivered;
	public bool partDelDayCheck;
	public bool reorderNow;
	public bool delayed;
	public int delayedDay;
	public int autoAmtForCost;
	public bool cbool1; //자동처리에 관리 직원을 쓰는중
	public int storeStock;
	public int salesVolDailyPub;
	public int salesVolPubMonth;
	public int salesVolPub;
	public int salesVolForRoyalty;
	public long profitPub;
	public int salesStage;
	// One slot a day of the 360-day year.
	public int[] DailySales = new int[360];
	#endregion

	#region ads
	public bool advertised;
	/// <summary>
	/// Lowered by one each game day while advertised. At 0 or below, the ad ends and the
	/// publisher's totalAdsCur drops by one.
	/// </summary>
	public int adsDay;
	public int adsNums;
	public float adsIndex;
	public float increaseAmt;
	#endregion
}
