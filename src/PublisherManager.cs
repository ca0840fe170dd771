/*
 * Runs the player's publishing company: office staff limits and costs, monthly cost totals, each
 * day's book orders, and a pause when cash goes below zero. DailyOrderCheck walks every book. For
 * auto-dealt books it sets dealedAmount from stock against the open order and charges delivery
 * through DeliveryProcess. It then calls DealOrder for each book, which turns delivered copies
 * into revenue or sends the book to DelayOrder, whose penalties grow until Compensation. Daily
 * totals collect in private fields until ShowDailyResult reports them, converts them to fame and
 * clears them. Start must run before any cost-reduction or income message, because it fills the
 * shared gmstr strings through SetLang.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PublisherManager : MonoBehaviour {

	/// <summary>
	/// Set by the first instance to wake. Instance() only returns it and never creates one, so it
	/// is null until Awake has run.
	/// </summary>
	static PublisherManager instance;

	#region publisher init called status
	/// <summary>
	/// The one company record that every method here reads and changes: cash, books, loans, fame,
	/// staff and costs.
	/// </summary>
	public Publisher myPub = new Publisher();

	/// <summary>
	/// SetInitial picks a random entry from this array when the office level is 1.
	/// </summary>
	public Texture2D[] office1lvImg;
	public Texture2D[] office2lvImg;
	public Texture2D[] office3lvImg;
	public Texture2D[] office4lvImg;
	public Texture2D[] office5lvImg;
	public Texture2D faxImg;

	public GUITexture mainoffice;
	public OTSprite mainoffImg;

	/// <summary>
	/// Cached in Start. LinkToAuthor searches its authors list.
	/// </summary>
	BookMarket bm;

	/// <summary>
	/// minusCash is the flag other code reads. minusCashB is the private latch that lets Update
	/// react only once each time cash crosses zero.
	/// </summary>
	public bool minusCash;
	bool minusCashB;

	/// <summary>
	/// Cleared at the start of each DailyOrderCheck. It is set when any auto-dealt book could not
	/// be fully supplied, and it triggers the error sound.
	/// </summary>
	public bool delayedExist;

	string longname;
	
	/// <summary>
	/// The daily accumulators are filled by the delivery methods and DealOrder. ShowDailyResult
	/// clears them only on a day with sales, so delivery fees from days without sales carry into
	/// the next report.
	/// </summary>
	int deliveredBook;
	int famecount;
	int totalDeliveryFee;
	int totalDailyOrder;
	long totalDailyRecMoney;

	/// <summary>
	/// Index 0 is the cost-reduction notice and index 1 is the income-increase notice, in each
	/// language.
	/// </summary>
	string[] gmKor = {"전략 카드의 효과로 비용이 감소했습니다.", "전략 카드의 효과로 수입이 증가했습니다."};
	string[] gmEng = {"By effect of strategic card, cost was reduced.", "By effect of strategic card, income was increased."};
	string[] gmChi = {"卡牌生效，成本降低。", "卡牌生效，收入增加。"};
	/// <summary>
	/// Static and filled only by SetLang. Its entries stay null until SetLang has run once.
	/// </summary>
	static string[] gmstr = new string[2];

	/// <summary>
	/// Gets one name per book delivered today, from either delivery path. ShowDailyResult counts it
	/// and then clears it.
	/// </summary>
	List <string> booknames = new List<string>();
	#endregion

	void Awake () {
		// The first instance keeps itself. A later duplicate destroys its own GameObject, so a
		// scene holds one live manager.
		if (instance == null) {
			instance = this;
		}
		else if (instance != null && instance.gameObject != gameObject) {
			Destroy(gameObject);
		}
	}

	void Start()
	{
		bm = BookMarket.Instance();
		SetLang();
	}

	#region language
	/// <summary>
	/// Copies the current language's two strings into gmstr. A language outside the three cases
	/// leaves gmstr as it was. Call it again after the language changes.
	/// </summary>
	public void SetLang()
	{
		switch (GameManager.Instance().lang) {
		case Language.Korean:
			for(int i = 0; i < gmKor.Length; i++)
			{
				gmstr[i] = gmKor[i];
			}
			break;
		case Language.English:
			for(int i = 0; i < gmEng.Length; i++)
			{
				gmstr[i] = gmEng[i];
			}
			break;
		case Language.Chinese:
			for(int i = 0; i < gmChi.Length; i++)
			{
				gmstr[i] = gmChi[i];
			}
			break;
		}
	}
	#endregion

	/// <summary>
	/// Level 1 sets a staff limit of 2, a monthly office cost of 300000 and a random office
	/// picture. Levels 2–5 only raise staffLimit and keep the current officeCostMonthly. Any other
	/// level changes nothing in the switch.
	/// </summary>
	public void SetInitial()
	{
		switch(myPub.officeLevel)
		{
		case 1:
			#region office level1 staff cost initial cash 
			{

			myPub.staffLimit = 2;

			myPub.officeCostMonthly = 300000;

			if(mainoffImg != null)
			{
				mainoffImg.image = office1lvImg[Random.Range(0, office1lvImg.Length)];
				mainoffImg.size = new Vector2(350,350);
			}

			}
			#endregion
			break;
		case 2:
			myPub.staffLimit = 5;
			break;
		case 3:
			myPub.staffLimit = 9;
			break;
		case 4:
			myPub.staffLimit = 12;
			break;
		case 5:
			myPub.staffLimit = 15;
			break;
		}

		// The initialSetup guard means starting cash is granted only once, even if SetInitial runs
		// again for a later office level.
		if(!myPub.initialSetup)
		{
			Debug.Log("Mypub initial setup called");
			myPub.initialSetup = true;
			myPub.cash = GameManager.Instance().initialCash;
		}

		myPub.staffCost = GameManager.Instance().staffCost;

		// Integer division drops the remainder: a staffCost of 1000000 gives 33333 per day.
		myPub.staffCostPerDay = myPub.staffCost / 30;
		Debug.Log("mypub staffCostPerDay is " + myPub.staffCostPerDay);
	}

	/// <summary>
	/// Recomputes bookStock and monthLoanTotal from zero on every call. officeCostTotal, however,
	/// grows by one thirtieth of the monthly office cost per call, e.g. 10000 for 300000, which
	/// assumes one call per game day.
	/// </summary>
	public void CalculMonthlyCost()
	{
		myPub.bookStock = 0;
		myPub.monthLoanTotal = 0;
		//calcul book stock
		foreach(Book b in myPub.bookList)
		{
			myPub.bookStock += b.publisherStock;
		}

		//calcul monthly loan fee
		foreach(Loan l in myPub.loanList)
		{
			myPub.monthLoanTotal += l.monthPay;
		}

		#region costDaily
		myPub.officeCostTotal += myPub.officeCostMonthly/30;
		#endregion

		#region costMonthly
		myPub.storageCostMonthly = myPub.storageCostPerBook * myPub.bookStock;
		// Staff are charged at the full monthly staffCost each. Storage is the per-book rate times
		// all publisher stock counted above.
		myPub.monthlyCost = myPub.officeCostMonthly + myPub.totalStaffNum * myPub.staffCost 
			+ myPub.storageCostMonthly + myPub.monthLoanTotal + myPub.royaltyNotice;
		#endregion
	}

	void Update()
	{
		#region Minus cash check
		// Cash below zero stops game time, sets both flags and shows the borrowing message once.
		// Play resumes only when cash is above zero, so a balance of exactly 0 keeps the game
		// stopped.
		if(myPub.cash < 0 && !minusCashB)
		{
			TimeManager.Instance().stopGame = true;
			minusCashB = true;
			minusCash = true;
			DealMinusCash();
		}

		if(myPub.cash > 0 && minusCashB)
		{
			TimeManager.Instance().stopGame = false;
			minusCashB = false;
			minusCash = false;
		}
		#endregion
	}

	/// <summary>
	/// Shows the borrowing advice in the current language. If all four fundBool entries are already
	/// true, the player cannot borrow more, so the game switches to GameOver. Otherwise time stays
	/// stopped until Update sees positive cash.
	/// </summary>
	public void DealMinusCash()
	{
		if(GameManager.Instance().lang == Language.Korean){
			SubWindow.Instance().PopupMsgFunc("보유 현금자산이 마이너스가 됐습니다. 경영기획 메뉴-> 자금조달 항목을 통해 돈을 빌려 현금자산을 플러스로 만들어야 계속 게임을 진행할 수 있습니다.");
			}else if(GameManager.Instance().lang == Language.English){
			SubWindow.Instance().PopupMsgFunc("Cash become minus. You should borrow money through Business planning -> Financing menu.");
			}else {
			SubWindow.Instance().PopupMsgFunc("现金变为负数。你需要通过商业策划->财务");
		}

		if (SubWindow2.Instance().fundBool[0] == true &&
			SubWindow2.Instance().fundBool[1] == true &&
			SubWindow2.Instance().fundBool[2] == true &&
			SubWindow2.Instance().fundBool[3] == true) {
		
			if(GameManager.Instance().lang == Language.Korean){
				SubWindow.Instance().PopupMsgFunc("모든 대출이 현재 실행중이므로 더이상 자금을 빌릴 수 없습니다. 게임이 여기서 종료됩니다.");
			}else if(GameManager.Instance().lang == Language.English){
				SubWindow.Instance().PopupMsgFunc("All loans are borrowed, so you can't loan more. Game ends here.");
			}else {
				SubWindow.Instance().PopupMsgFunc("已经借过了所有的贷款，无法再借。游戏结束。");
			}

			//game end here
			GameManager.Instance().ChangeGameState(GameState.GameOver);
			// The state changes to GameOver first so that PlayNextBGM, through GetAudio, picks the
			// game-over clip. Main menu returns 4 seconds later.
			StartCoroutine(SoundManager.Instance().PlayNextBGM());
			StartCoroutine(waitAndEnd(4f));
		}
	}

	IEnumerator waitAndEnd(float t)
	{
		yield return new WaitForSeconds(t);
		GameManager.Instance().ReturnToMain();
	}

	#region property
	public static PublisherManager Instance()
	{
		return instance;
	}
	#endregion

	#region order, compensation
	/// <summary>
	/// Example of a short order: stock 30 against an order of 100 leaves 70 still owed, ships 30
	/// and marks the book partDelivered. partDelivered is cleared only in the full-stock branch.
	/// Books that are not auto-dealt skip delivery, and DealOrder relies on dealedAmount and
	/// orderDealed set for them elsewhere.
	/// </summary>
	public void DailyOrderCheck()
	{
		//reset each time
		delayedExist = false;

		foreach(Book b in myPub.bookList)
		{
			if(b.autoDealOrder)
			{
				// With no open order (pubRecOrder 0) this branch sets dealedAmount to 0, so
				// DeliveryProcess does nothing for the book.
				if(b.publisherStock >= b.pubRecOrder)
				{
					//enough stock
					b.dealedAmount = b.pubRecOrder; //for publisher
					b.partDelivered = false;
				}
				else //orderbook.amount is bigger than (but still pubStock != 0)
				{
					//stock exist, but not enough
					if(b.publisherStock > 0)
					{
						b.pubRecOrder -= b.publisherStock; //left 
						b.dealedAmount = b.publisherStock;
						b.partDelivered = true;

						if(GameManager.Instance().lang == Language.Korean){
							MsgWindow.SystemMsg("재고가 부족하여 " + b.Name + "의 주문의 일부만 배송했습니다.", msgType.events);
						}else if(GameManager.Instance().lang == Language.English){
							MsgWindow.SystemMsg("Because of short stock, " + b.Name + "'s order was partially delivered.", msgType.events);
						}else {
							MsgWindow.SystemMsg("库存不够，" + b.Name + "\t'的订单只能部分出货。", msgType.events);
						}
					}
					else if(b.publisherStock == 0)
					{
						//no stock
						b.dealedAmount = 0; 
						if(GameManager.Instance().lang == Language.Korean){
							MsgWindow.SystemMsg("재고가 부족하여 " + b.Name + "의 주문을 배송할 수 없습니다.", msgType.events);
						}else if(GameManager.Instance().lang == Language.English){
							MsgWindow.SystemMsg("Because of short stock, " + b.Name + "'s order can't be delivered.", msgType.events);
						}else {
							MsgWindow.SystemMsg("库存不够，" + b.Name + "'的订单无法出货。", msgType.events);
						}
					}
					delayedExist = true;
				}

				DeliveryProcess(b);  	
			}

			// Runs for every book, auto-dealt or not, so sales and delay bookkeeping happen daily
			// for all of them.
			DealOrder(b); 
		}

		if(delayedExist)
		{
			SoundManager.Instance().Play(SoundManager.Instance().errorEffect, false);
			Debug.Log("delay exist called");
		}

		ShowDailyResult();
	}

	public void ShowDailyResult()
	{
		// Reports only on days with sold copies. The count is the number of entries in booknames,
		// meaning deliveries made, not copies sold.
		if(totalDailyOrder != 0)
		{
			foreach(string s in booknames)
			{
				deliveredBook ++;
			}
			
			if(GameManager.Instance().lang == Language.Korean){
				MsgWindow.SystemMsg("총 " + deliveredBook + "종의 배송을 완료했으며 물류비로 " + GameManager.Instance().ReturnSimpleStr(totalDeliveryFee) + "원을 지불했습니다.", msgType.news);
			}else if(GameManager.Instance().lang == Language.English){
				MsgWindow.SystemMsg("Total " + deliveredBook + " kind's delivery was done and as a distribution costs, " + totalDeliveryFee + "won was paid.", msgType.news);
			}else {
				MsgWindow.SystemMsg("所有的" + deliveredBook + "类书籍都已出货。支付" + totalDeliveryFee + "元运输费。", msgType.news);
			}
			
			if(GameManager.Instance().lang == Language.Korean){
				MsgWindow.SystemMsg("합계 " + totalDailyOrder.ToString() + "권의 주문의 대금으로 " + GameManager.Instance().ReturnSimpleStr(totalDailyRecMoney) + "원을 수령했습니다.", msgType.accounting);
			}else if(GameManager.Instance().lang == Language.English){
				MsgWindow.SystemMsg("As a payment for total " + totalDailyOrder.ToString() + "copies order," + GameManager.Instance().ReturnSimpleStr(totalDailyRecMoney ) + "won was received.", msgType.accounting);
			}else {
				MsgWindow.SystemMsg(totalDailyOrder.ToString() + "份订单已经完成，收到货款" + GameManager.Instance().ReturnSimpleStr(totalDailyRecMoney) + "元。", msgType.accounting);
			}
			
			// Converts today's sold copies into fame before the counters are cleared.
			GetFame(totalDailyOrder);
			
			SoundManager.Instance().Play(SoundManager.Instance().checkoutEffect, false);
			// Tells GameManager to play its money animation.
			GameManager.Instance().startMoneyAnimBool = true;
			
			totalDailyRecMoney = 0;
			totalDailyOrder = 0;
			totalDeliveryFee = 0;
			
			deliveredBook = 0;
			booknames.Clear();
			longname = string.Empty;
		}
	}

	/// <summary>
	/// Leftover progress carries over in famecount. With getFamePoint 100, a famecount of 30 plus
	/// 250 orders gives 280, so Fame rises by 2 and famecount keeps 80.
	/// </summary>
	public void GetFame(int totalDailyOrder)
	{
		famecount += totalDailyOrder;
		while(famecount / GameManager.Instance().getFamePoint > 0)
		{
			myPub.Fame++;
			
			famecount -= GameManager.Instance().getFamePoint;
		}
	}

	//called daily (fax + fee)
	public void DeliveryProcess(Book b)
	{
		// Nothing ships and nothing is charged when dealedAmount is 0.
		if(b.dealedAmount != 0)
		{
			if(myPub.useDistributeAgency)
			{
				DeliveryProcessA(b);
			}
			else //self
			{
				DeliveryProcessM(b);
			}
		}
	}

	/// <summary>
	/// Agency delivery charges no fee here. It uses up distributeLimit and sets orderDealed, which
	/// DealOrder requires before it counts sales for books that are not auto-dealt.
	/// </summary>
	public void DeliveryProcessA(Book b)
	{
		MsgWindow.SystemMsg(b.Name + " 의 주문을 배송완료했습니다.(배본대행)", msgType.news);
	
		myPub.distributeLimit -= b.dealedAmount;
		b.orderDealed = true;
		booknames.Add(b.Name);
	}
	
	/// <summary>
	/// Self delivery charges deliveryFee for each started batch of 50 copies. When totalAdminCur is
	/// 0, auto-dealt copies are also added to autoAmtForCost and charged per book, and that counter
	/// is cleared after charging.
	/// </summary>
	public void DeliveryProcessM(Book b)
	{
		if(b.autoDealOrder == true && PublisherManager.Instance().myPub.totalAdminCur == 0)
		{
			b.autoAmtForCost += b.dealedAmount;
		}

		// Batches round up: 120 copies give 120/50 = 2, the remainder adds a third, so the cost is
		// 3 × deliveryFee.
		int tempCost = GameManager.Instance().deliveryFee * (b.dealedAmount/50);
		if(b.dealedAmount % 50 != 0)
		{
			tempCost += GameManager.Instance().deliveryFee;
		}

		if(b.autoAmtForCost != 0)
		{
			tempCost += b.autoAmtForCost * GameManager.Instance().autoDealCostPerBook;
			Debug.Log("auto amount for cost is " + b.autoAmtForCost);
		}

		//cost reduce
		if(myPub.costReduction != 0)
		{
			// costReduction is a whole percent in integer math: 1000 with 15 becomes 1000 − 150 =
			// 850.
			tempCost -= tempCost * myPub.costReduction / 100; 

			MsgWindow.SystemMsg(gmstr[0], msgType.events);
		}

		//this temp cost return to distribute business
		myPub.deliveryCostDaily += tempCost;
		myPub.deliveryCostTotal += tempCost;

		myPub.cash -= tempCost;
		totalDeliveryFee += tempCost;

		b.autoAmtForCost = 0;
		
		booknames.Add(b.Name);
	}

	//called daily, only when delivery few
	public void DealOrder(Book b)
	{
		//could deliver
		if(b.dealedAmount != 0)
		{
			if(b.publisherStock >= b.dealedAmount)
			{
				if(b.orderDealed || b.autoDealOrder == true)
				{
					b.publisherStock -= b.dealedAmount;

					b.salesVolDailyPub = b.dealedAmount;
					b.salesVolPubMonth += b.dealedAmount;
					b.salesVolPub += b.dealedAmount;
					b.salesVolForRoyalty += b.dealedAmount;

					// Revenue is amount × price × supplyRatio%, e.g. 100 × 10000 × 60% = 600000.
					// The long cast keeps the product from overflowing int.
					long oriSalesMoney = (long)((long)b.dealedAmount * b.price * (b.supplyRatio * 0.01d));
  
					b.profitPub += oriSalesMoney;
					// DailySales is indexed by TimeManager's current day record, so this
					// overwrites that day's entry.
					b.DailySales[TimeManager.Instance().gameDayRecord] = b.dealedAmount;
					
					LinkToAuthor(b);
					b.reorderNow = false;					
					
					myPub.bookStock -= b.dealedAmount;

					myPub.bookSaleUntilNow += b.dealedAmount;
					myPub.bookSaleVolDay += b.dealedAmount;

					// incomeMultiply is a percent bonus on top of revenue: 600000 with 20 becomes
					// 720000.
					long salesMoney = oriSalesMoney + oriSalesMoney * myPub.incomeMultiply / 100;
					myPub.bookSaleMoneyDay += salesMoney;
					// Copies sold by the publisher move into store stock.
					b.storeStock += b.dealedAmount;
				
					myPub.cash += salesMoney;
					myPub.bookSaleMoneyUntilNow += salesMoney;

					if(myPub.incomeMultiply > 0)
					{
						MsgWindow.SystemMsg(gmstr[1], msgType.events);
					}
					
					totalDailyOrder += b.dealedAmount;
					totalDailyRecMoney += salesMoney;				

					// A full delivery closes the order. After a partial one, pubRecOrder keeps the
					// remainder set in DailyOrderCheck.
					if(!b.partDelivered && b.dealedAmount == b.pubRecOrder)
					{
						b.pubRecOrder = 0;
					}
				
					if(b.partDelDayCheck && b.publisherStock > 0)
					{
						b.partDelDayCheck = false;
					}
				}
			}
			
			// A partial delivery sells its copies and still counts a delay day, with the fame loss
			// from DelayOrder.
			if(b.partDelivered || (b.orderDealed == false && b.autoDealOrder == false)) //partDel == false, pubRecStock == 0) means, can't deliver any stock
			{
				b.DailySales[TimeManager.Instance().gameDayRecord] = b.dealedAmount;

				b.delayed = true; 
				DelayOrder(b);
			}

			b.dealedAmount = 0;
			
			// Once nothing is owed, the delay state and its day count are cleared.
			if(b.delayed == true && b.pubRecOrder == 0)
			{
				b.delayed = false;
				b.delayedDay = 0;
				Debug.Log(b.Name + " 's delayed become false");
			}	
		}
		else
		{
			b.DailySales[TimeManager.Instance().gameDayRecord] = 0;
			b.salesVolDailyPub = 0;

			// No copies shipped while an order is open also counts as a delay day.
			if(b.pubRecOrder != 0)
			{
				b.delayed = true; 
				DelayOrder(b);	
			}
		}

	}

	/// <summary>
	/// Matches authors by exact name string. Every author with that name is credited with the
	/// copies shipped.
	/// </summary>
	public void LinkToAuthor(Book b)
	{
		foreach(Author a in bm.authors)
		{
			if(b.authorStr == a.Name)
			{
				a.bookSales += b.dealedAmount;
			}
		}
	}

	/// <summary>
	/// Each call costs 1 fame. From the third delayed day it costs another point and lowers
	/// adsIndex, but not below 0. On reaching dayToCompen it costs 10 more and pays Compensation.
	/// With dayToCompen 5, days 1–2 cost 1, days 3–4 cost 2, and day 5 costs 12, after which the
	/// count resets.
	/// </summary>
	public void DelayOrder(Book b)
	{
		//count delayed day
		b.delayedDay++;
		myPub.Fame--;

		if(b.delayedDay >= 3)
		{
			if(b.adsIndex > 0)
			{
				b.adsIndex--;
			}
			myPub.Fame--;
		}

		if(b.delayedDay >= GameManager.Instance().dayToCompen)
		{
			myPub.Fame -= 10;

			//compensate
			Compensation(b);
			b.delayedDay = 0;
			b.delayed = false;
		}

		Debug.Log("Delayorder called : " + b.Name);
	}

	/// <summary>
	/// Adds a delay day to each book still marked delayed.
	/// </summary>
	public void DelayCheck()
	{
			foreach(Book b in myPub.bookList)
			{
				if(b.delayed == true)
				{
					DelayOrder(b);
				}	
			}
	}

	/// <summary>
	/// The penalty is 10% of the list price of the copies still owed: 70 × 10000 × 0.1 = 70000. Any
	/// costReduction percent is taken off before cash is charged, and the open order is then
	/// cancelled.
	/// </summary>
	public void Compensation (Book b)
	{
		long tempCash = (long)((long)b.pubRecOrder * b.price * 0.1f);

		//cost reduce
		if(myPub.costReduction != 0)
		{
			tempCash -= (long)(tempCash * myPub.costReduction / 100f); 
			MsgWindow.SystemMsg(gmstr[0], msgType.events);
		}

		myPub.cash -= tempCash;

		if(GameManager.Instance().lang == Language.Korean){
			MsgWindow.SystemMsg(b.Name + " 의 주문이 " + GameManager.Instance().dayToCompen + "일 이상 연기되어서 주문이 전량 취소되었고, 손해배상금으로 " + GameManager.Instance().ReturnSimpleStr(tempCash) + "원 만큼 지불했습니다.", msgType.news);
		}else if(GameManager.Instance().lang == Language.English){
			MsgWindow.SystemMsg(b.Name + "'s order was delayed more than " + GameManager.Instance().dayToCompen + "days, so order was canceled, " + GameManager.Instance().ReturnSimpleStr(tempCash) + " won was paid for damages.", msgType.news);
		}else {
			MsgWindow.SystemMsg(b.Name + "'订单已经拖延超过" + GameManager.Instance().dayToCompen + "天，订单取消，支付订单赔偿金" + GameManager.Instance().ReturnSimpleStr(tempCash) + "元。", msgType.news);
		}

		b.pubRecOrder = 0;
	}
	#endregion

}
