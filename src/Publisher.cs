/*
 * Plain data for the player's publishing house: office and staff counts, money totals, owned books
 * with sales and fame, and strategy cards. PublisherManager.myPub holds the one the game plays.
 * BookMakeLine adds finished new books to bookList, and TimeManager lowers totalAdsCur when an ad
 * ends.
 */
using System.Collections.Generic;

public class Publisher {
	#region office and staff
	/// <summary>
	/// The office starts at level 1.
	/// </summary>
	public int officeLevel = 1;
	public int staffLimit;
	public bool initialSetup;
	public int totalStaffNum;
	public int staffCost;
	public int staffCostPerDay;
	public int totalAdminCur;
	public int totalSalesCur;
	public int salesStaffNum;
	public bool hasEditorStaff;
	public int totalEditorCur;
	public int totalDesignCur;
	#endregion

	#region money
	public long cash;
	public int officeCostMonthly;
	public int officeCostTotal;
	/// <summary>
	/// The storage cost per book, 10.
	/// </summary>
	public int storageCostPerBook = 10;
	public int storageCostMonthly;
	public int monthLoanTotal;
	public int royaltyNotice;
	public int monthlyCost;
	public int deliveryCostDaily;
	public int deliveryCostTotal;
	public long adsCostTotal;
	public long bookMakeCost;
	public long bookSaleMoneyDay;
	public long bookSaleMoneyUntilNow;
	public List<Loan> loanList = new List<Loan>();
	#endregion

	#region books and sales
	public List<Book> bookList = new List<Book>();
	public int bookStock;
	public int bookSaleUntilNow;
	public int bookSaleVolDay;
	public bool useDistributeAgency;
	public int distributeLimit;
	public int totalAdsCur;
	public int Fame;
	public int mania;
	#endregion

	#region strategy cards
	/// <summary>
	/// Three cards, each a separate object, so using one doesn't mark the others.
	/// </summary>
	public StrategyCard[] strCard = new StrategyCard[] {new StrategyCard(), new StrategyCard(), new StrategyCard()};
	// Percent taken off costs, and percent added to sales income.
	public int costReduction;
	public int incomeMultiply;
	#endregion
}
