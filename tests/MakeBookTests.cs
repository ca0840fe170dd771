/*
 * Drives the production window with clicks. The tests contract a catalog book step by step,
 * reprint an owned book and use the EzGui list variant. Each confirmed cost is checked against the
 * cash taken, the books put into production and the copies added once the production days pass.
 * ContractToConfirm and ReprintToConfirm walk the window to its confirm page, where Shown reads
 * the total cost and period. Pick selects a row in the EzGui list and steps past it.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class MakeBookTests {
	// Opens the make window as the menu would and walks a contract to its confirm step.
	static void ContractToConfirm(string name) {
		// Setting openMakeWin opens the window as the menu would. The loop then clicks Next Step
		// until the confirm page's "Total cost :" text appears, however many steps the chosen book
		// needs.
		Win.openMakeWin = true;
		Click("Purchase new book");
		Click(name);
		while (!Shows("Total cost :")) {
			Click("Next Step");
		}
	}

	static void ReprintToConfirm(string name, string copies) {
		// A reprint needs only two choices, the owned book and the copy count; the second Next
		// Step lands on the confirm page.
		Win.openMakeWin = true;
		Click("Reprinting of own book");
		Click(name);
		Click("Next Step");
		Click(copies);
		Click("Next Step");
	}

	[Fact]
	public void ContractingAForeignBookThroughEveryStepMakesItAndTheDailyCheckSellsIt() {
		Load();
		Book b = Catalog("바다의 노래");
		Win.openMakeWin = true;
		Click("Purchase new book");
		Click(b.Name);
		// A foreign book starts on the contract question. It then goes through translator,
		// supervision class, proofreading, a step with no choice, cover and body quality, and copy
		// count.
		Assert.True(Shows("Do you want to contract this book"));
		Click("Next Step");
		Click("B grade translator");
		Click("Next Step");
		Click("Middle class");
		Click("Next Step");
		Click("Proofreading Once");
		Click("Next Step");
		Click("Next Step");
		Click("Bookcover Quality D grade");
		Click("Body Quality D grade");
		Click("Next Step");
		Click("1000 copies");
		Click("Next Step");
		// advance 1,000,000 + printing (2,700 + 60) x 1000 + translation 320 x 7,000 + supervision
		// 400,000 + editing 320 x 1,000 + proofreading 320 x 1,000 + design 300,000
		Assert.Equal(7340000, Shown("Total cost"));
		Assert.Equal(4, Shown("Total period"));
		long cash = Pub.cash;

		// Confirming takes the whole cost at once and marks the book contracted and printing. It
		// joins bookList only when printing ends.
		Click("Yes");
		Assert.Equal(cash - 7340000, Pub.cash);
		Assert.True(b.contracted && b.printing);
		Assert.DoesNotContain(b, Pub.bookList);

		// After the 4 days the 1,000 copies arrive, the book leaves producingBooks and a
		// completion message is logged.
		Days(4);
		Assert.Contains(b, Pub.bookList);
		Assert.Equal(1000, b.publisherStock);
		Assert.False(b.printing);
		Assert.Empty(BookMarket.Instance().producingBooks);
		Assert.True(Said("바다의 노래's 1000 copies were completed."));

		// An auto order of 100 then sells from the new stock on the next day.
		b.pubRecOrder = 100;
		b.autoDealOrder = true;
		Days(1);
		Assert.Equal(900, b.publisherStock);
		Assert.Equal(100, b.salesVolPub);
	}

	[Fact]
	public void WithTooLittleCashThePopUpSaysSoAndNothingIsMade() {
		Load();
		ContractToConfirm("서울 산책");
		// Cash is lowered only after the confirm page is reached, so the shortage is found on Yes.
		// Cash, the contract and the production list all stay untouched.
		Pub.cash = 1000;
		Click("Yes");
		Assert.True(Win.openPopUp);
		Assert.Equal("This production can't be processed because of short cash.", Win.popupMsg);
		Assert.Equal(1000, Pub.cash);
		Assert.False(Catalog("서울 산책").contracted);
		Assert.Empty(BookMarket.Instance().producingBooks);
	}

	[Fact]
	public void ReprintAddsTheCopiesAfterThePrintDaysAndChargesOnlyPrinting() {
		Load();
		Book b = Own("서울 산책", 100);
		ReprintToConfirm(b.Name, "1000 copies");
		// 280 pages, two colours: (2,700 - 60) x 1.2 per copy
		Assert.Equal(3168000, Shown("Total cost"));
		long cash = Pub.cash;
		Click("Yes");
		Assert.Equal(cash - 3168000, Pub.cash);
		// Stock stays at 100 until a day passes; then the 1,000 reprinted copies are added.
		Assert.Equal(100, b.publisherStock);
		Days(1);
		Assert.Equal(1100, b.publisherStock);
		Assert.False(b.printing);
	}

	/// <summary>
	/// Finds the one list row whose BookName label shows the name; Single throws if none or several
	/// rows match.
	/// </summary>
	static UIListItem ListItem(string name) {
		return Win.booklist.gameObject.GetComponentsInChildren<UIListItem>()
			.Single(i => i.gameObject.GetComponentsInChildren<SpriteText>().Any(t => t.gameObject.name == "BookName" && t.Text == name));
	}

	/// <summary>
	/// Selects a row and presses next twice to leave the list and open the make window. It then
	/// draws a frame so the first step's texts are shown.
	/// </summary>
	static void Pick(string name) {
		Win.booklist.SelectedItem = ListItem(name);
		Win.SelectedBook();
		Win.bmNextBtn();
		Win.bmNextBtn();
		Engine.Frame();
	}

	[Fact]
	public void EzGuiListShowsTheBooksAndOpensTheMakeWindowAtTheFirstProductionStep() {
		Load();
		GameManager.Instance().ezguiBookMake = true;
		Win.openMakeWin = true;
		Click("Purchase new book");
		// With ezguiBookMake set, choosing a purchase closes the make window and fills the EzGui
		// list instead.
		Assert.False(Win.openMakeWin);
		string[] names = Win.booklist.gameObject.GetComponentsInChildren<SpriteText>()
			.Where(t => t.gameObject.name == "BookName").Select(t => t.Text).ToArray();
		Assert.Equal(new[] { "작은 부엌의 요리", "서울 산책", "바다의 노래" }, names);

		Win.booklist.SelectedItem = ListItem("바다의 노래");
		Win.SelectedBook();
		Win.bmNextBtn();
		Assert.Equal("바다의 노래", Win.bname.Text);
		Assert.Equal("박서연", Win.btranslator.Text);
		Assert.Equal("Yes", Win.bforeign.Text);
		Assert.Equal("1,000,000", Win.bfee.Text);
		// The second next opens the make window at the first production step, which for this
		// foreign book is translation.
		Win.bmNextBtn();
		Assert.True(Win.openMakeWin);
		Engine.Frame();
		Assert.True(Shows("Total translation cost"));
		// Previous Step from that first step goes back to the list, which still has its three
		// rows.
		Click("Previous Step");
		Assert.False(Win.openMakeWin);
		Assert.Equal(3, Win.booklist.gameObject.GetComponentsInChildren<UIListItem>().Length);

		Pick("서울 산책");
		// A domestic book starts at supervision instead and shows no translation text.
		Assert.True(Shows("Supervision can slightly"));
		Assert.False(Shows("Translation"));
		Click("Previous Step");
		Assert.False(Win.openMakeWin);
		// Leaving the list lets the clock run again.
		Win.bmPrevBtn();
		Assert.False(Win.pauseTime);
		Assert.False(Held());
	}

	[Fact]
	public void BookListFollowsFameAndDomesticBooksSkipTranslationBothWays() {
		Load();
		BookMarket bm = BookMarket.Instance();
		// At fame 30 six catalog books are offered. At fame -5, with one of them contracted, only
		// three remain.
		Pub.Fame = 30;
		Win.SetBookMakeList();
		Assert.Equal(6, bm.availableBooks.Count);
		Catalog("서울 산책").contracted = true;
		Pub.Fame = -5;
		Win.SetBookMakeList();
		Assert.Equal(new[] { "작은 부엌의 요리", "바다의 노래", "코딩 첫걸음" }, bm.availableBooks.Select(b => b.Name));

		Pub.Fame = 0;
		Win.openMakeWin = true;
		Click("Purchase new book");
		Click("작은 부엌의 요리");
		// For a domestic book, Next Step skips translation and goes to supervision, and Previous
		// Step skips back over it to the contract question.
		Click("Next Step");
		Assert.True(Shows("Supervision can slightly"));
		Click("Previous Step");
		Assert.True(Shows("Do you want to contract this book"));
	}

	[Fact]
	public void PrintingCostFollowsPagesAndColour() {
		Load();
		Own("작은 부엌의 요리", 0);
		Own("코딩 첫걸음", 0);
		ReprintToConfirm("작은 부엌의 요리", "1000 copies");
		// 240 pages, full colour: (2,700 - 180) x 1.3
		Assert.Equal(3276000, Shown("Total cost"));
		// No leaves the confirm page without paying, so the next reprint starts from the window's
		// first step.
		Click("No");
		ReprintToConfirm("코딩 첫걸음", "500 copies");
		// 400 pages, one colour: 3,000 + 300
		Assert.Equal(1650000, Shown("Total cost"));
	}

	[Fact]
	public void StrategyCardHalvesTheDaysAndCostReductionLowersThePayment() {
		Load();
		Book b = Own("서울 산책", 0);
		// With strCard[2] used, the period is halved to 2 days, and costReduction 10 takes a tenth
		// off the shown total when paying.
		Pub.strCard[2].used = true;
		Pub.costReduction = 10;
		ReprintToConfirm(b.Name, "2000 copies");
		Assert.Equal(2, Shown("Total period"));
		long total = Shown("Total cost");
		long cash = Pub.cash;
		Click("Yes");
		// total / 10 is integer division, so the expected payment is the shown total less its
		// tenth, rounded down.
		Assert.Equal(cash - (total - total / 10), Pub.cash);
		Assert.True(Said("Production period become half"));
		Days(1);
		Assert.Equal(2000, b.publisherStock);
	}

	[Fact]
	public void MakeWindowAtStepOneDrawsWholeAndWindowsAfterItDrawToo() {
		Load();
		// With both the make window and the ads window open, one frame draws the make window's
		// first step and the ads window as well.
		Win.openMakeWin = true;
		Win.openAdsWin = true;
		Frames(1);
		Assert.True(Shows("Reprinting of own book"));
		Assert.True(Shows("Advertisement"));
	}

	[Fact]
	public void ContractListNextStopsAtTheLastFullPage() {
		Load();
		BookMarket bm = BookMarket.Instance();
		// Six extra level-3 books and fame 200 make the contract list long enough to need more
		// pages. The second Next Book must still show the sixth extra book.
		for (int i = 1; i <= 6; i++) {
			bm.booksByLevel.Add(new Book { Name = "Extra book " + i, bookLevel = 3 });
		}
		Pub.Fame = 200;
		Win.openMakeWin = true;
		Click("Purchase new book");
		Click("Next Book");
		Click("Next Book");
		Assert.True(Shows("Extra book 6"));
	}

	[Fact]
	public void DesignStaffDiscountIsTakenOffOnce() {
		Load();
		// One design staff takes 2,000,000 off the design cost, and the expected total removes it
		// only once.
		Pub.totalDesignCur = 1;
		Win.openMakeWin = true;
		Click("Purchase new book");
		Click("서울 산책");
		// a domestic book: steps 3, 5, 6, 7, 8
		for (int step = 0; step < 4; step++) {
			Click("Next Step");
		}
		Click("Bookcover Quality A grade");
		Click("Body Quality A grade");
		Click("Next Step");
		// No copy count is clicked, and the traced total uses 500 copies.
		Click("Next Step");
		// advance 800,000 + 500 copies at (3,000 - 60) x 1.2 + editing 280,000 + design 5,000,000 - 2,000,000
		Assert.Equal(5844000, Shown("Total cost :"));
	}
}
