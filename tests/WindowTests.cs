/*
 * Drives the popups, the tutorial, the order window and the ads window with clicks, and checks
 * which windows and states stop the clock. Each test opens a window by its flag or popup method
 * and clicks the labels it draws. It then checks cash, book fields, popup messages and the day
 * count. Helpers list the ads window's book cells and run an ad for the first book on its page.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class WindowTests {
	[Fact]
	public void PopUpsCloseQuitAndGoToMainByTheirButtons() {
		Load();
		// Each popup kind has its own buttons. OK closes the popup, and the quit popup asks to
		// quit only on Yes. The ending popup keeps playing on Yes and ends the game on No, and
		// Confirm on the main-menu popup loads MainMenu.
		Win.PopupMsgFunc("Note");
		Click("OK");
		Assert.False(Win.openPopUp);

		Win.PopupMsgQuit("Quit?");
		Click("No");
		Assert.False(Win.openPopUp);
		Assert.False(Engine.QuitAsked);
		Win.PopupMsgQuit("Quit?");
		Click("Yes");
		Assert.True(Engine.QuitAsked);

		Win.PopupMsgShowPaid("Paid");
		Frames(2);
		// The paid popup draws only an empty text and the message, with no button, so the test
		// clears openPopUp itself.
		Assert.Equal(new[] { "", "Paid" }, Engine.Texts);
		Win.openPopUp = false;

		Win.PopupEnding("The end");
		Click("Yes");
		Assert.False(Win.openPopUp);
		Assert.Equal(GameState.Playing, GameManager.State);
		Win.PopupEnding("The end");
		Click("No");
		Assert.Equal(GameState.GameOver, GameManager.State);

		Win.PopupMsgGoToMain("Main?");
		Click("Confirm");
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Equal(GameState.MainMenu, GameManager.State);
	}

	[Fact]
	public void TutorialWalksItsPagesWithTheLineButtonOff() {
		Load();
		// The first line button's collider is off while the tutorial runs and back on afterwards.
		// Choosing No leaves it on.
		Collider line = BookMakeLine.Instance().line1btn.GetComponent<Collider>();
		Win.PopupMsgTutCheck("Tutorial?");
		Click("No");
		Assert.True(line.enabled);

		Win.PopupMsgTutCheck("Tutorial?");
		Click("Yes");
		Assert.True(Win.nowTuto);
		Assert.False(line.enabled);
		Assert.True(Held());
		// Each of the eight pages shows its tutImgs texture. After the eighth Next the texture is
		// cleared, and the closing text appears with a Confirm button.
		for (int page = 0; page < 8; page++) {
			Assert.Same(Win.tutImgs[page], Win.tutTexture.texture);
			Click("Next");
		}
		Assert.Null(Win.tutTexture.texture);
		Assert.True(Shows("이상으로 튜토리얼을 마칩니다."));
		Click("Confirm");
		Assert.False(Win.nowTuto || Win.openPopUp);
		Assert.True(line.enabled);
		// Confirm resets selectedMsg to 0 and sets initialTutStage to 1.
		Assert.Equal(0, Win.selectedMsg);
		Assert.Equal(1, Win.initialTutStage);
	}

	[Fact]
	public void OrderWindowShipsFullPartOrNothingAndTheDayBooksTheSale() {
		Load();
		Book full = Own("서울 산책", 500, 100);
		Book none = Own("코딩 첫걸음", 0, 50);
		Book part = Own("바다의 노래", 30, 100);
		// This book has stock but no order, so it gets no Deliver button, leaving three.
		Own("작은 부엌의 요리", 10);
		Win.openOrderWin = true;
		Frames(2);
		Assert.Equal(3, Engine.Texts.Count(t => t == "Deliver"));
		Assert.False(Shows("작은 부엌의 요리"));
		long cash = Pub.cash;

		// Delivering 100 copies by hand pays the 2 × 30,000 fee at once and marks the order dealt.
		// The sale is booked on the next day.
		Click("Deliver");
		Assert.True(full.orderDealed);
		Assert.Equal(cash - 60000, Pub.cash);
		Assert.True(Shows("Completed"));

		Click("Deliver");
		Assert.Equal("Because of no stock, order can't be shipped. Secure the book's stock.", Win.popupMsg);
		Click("OK");
		// The stockless book is removed so that the next Deliver button belongs to the partial
		// order.
		Pub.bookList.Remove(none);

		Click("Deliver");
		Assert.Equal("Because of short stock, order shipped partially. Secure the book's stock.", Win.popupMsg);
		Assert.Equal(70, part.pubRecOrder);
		Click("OK");
		// A second Deliver after a partial shipment leaves the order at 70, with the shipped 30
		// kept in dealedAmount.
		Click("Deliver");
		Assert.Equal(70, part.pubRecOrder);
		Assert.Equal(30, part.dealedAmount);

		Click("Close");
		cash = Pub.cash;
		Days(1);
		Assert.Equal(400, full.publisherStock);
		Assert.Equal(0, full.pubRecOrder);
		Assert.Equal(0, part.publisherStock);
		Assert.Equal(70, part.pubRecOrder);
		// The day books 100 × 13,000 × 60% = 780,000 and 30 × 13,500 × 65% = 263,250.
		Assert.Equal(cash + 780000 + 263250, Pub.cash);
	}

	// Step 1 of the ads window: the page's book cells.
	static string[] BookCells() {
		// Book cells are the texts that contain a genre line; this test expects 8 on a full page.
		return Engine.Texts.Where(t => t != null && t.Contains("\nGenre : ")).ToArray();
	}

	[Fact]
	public void AdsWindowRunsAnAdForItsDaysAndRefusesWhatItCannotPay() {
		Load();
		// Owning every catalog book fills a first page of 8 cells and puts 2 on the next.
		foreach (Book b in BookMarket.Instance().booksByLevel) {
			Own(b.Name, 100);
		}
		Book poems = Catalog("마음을 여는 시");
		Pub.totalSalesCur = 1;
		Pub.costReduction = 10;
		// With no bonus draw, the ad's result is the shown range plus the genre bonus.
		GameManager.Instance().adsBonusBoostProb = 0;
		Win.openAdsWin = true;
		Frames(2);
		Assert.Equal(8, BookCells().Length);
		Click("Next Book");
		Assert.Equal(2, BookCells().Length);
		Click("Previous Book");
		Assert.StartsWith("작은 부엌의 요리", BookCells()[0]);
		Click("Next Book");
		Click(poems.Name);
		Click("Next Step");
		Click("Newspaper");
		Click("Next Step");
		Assert.True(Shows("280~465.5"));
		// The Large newspaper ad costs 6,000,000, less 10%, which gives 5,400,000.
		Click("(Large)");
		long cash = Pub.cash;
		Click("Yes");
		Assert.Equal(cash - 5400000, Pub.cash);
		// a draw from the shown 280~465.5, plus 30% for the genre the medium names
		Assert.InRange(poems.adsIndex, 280 * 1.3f - 0.01f, 464 * 1.3f + 0.01f);
		Assert.True(poems.advertised);
		Assert.Equal(1, Pub.totalAdsCur);

		// An advertised book can't be chosen again: Next Step stays on the selection prompt.
		Win.openAdsWin = true;
		Click("Next Book");
		Click(poems.Name);
		Click("Next Step");
		Assert.True(Shows("Select book to advertise."));
		Click("Close");

		Book cook = Catalog("작은 부엌의 요리");
		// With cash at 100, the checks fail one at a time. Sales staff is checked first, then the
		// number of running ads against totalSalesCur, and then cash, which is left at 100.
		Pub.cash = 100;
		// one ad runs for the one sales staff
		AdvertiseFirstBook();
		Assert.Equal("You can't ad because of short marketing staff.", Win.popupMsg);
		Click("OK");
		Pub.salesStaffNum = 4;
		AdvertiseFirstBook();
		Assert.Equal("You can't ad more currently. Other ads should be end firstly.", Win.popupMsg);
		Click("OK");
		Pub.totalSalesCur = 2;
		AdvertiseFirstBook();
		Assert.Equal("You can't execute this ad because of short cash.", Win.popupMsg);
		Assert.Equal(100, Pub.cash);
		Click("OK");
		Assert.False(cook.advertised);

		// The ad lasts 20 days: it is still running after 19 and ends with the 20th, when
		// totalAdsCur returns to 0.
		Days(19);
		Assert.True(poems.advertised);
		Days(1);
		Assert.False(poems.advertised);
		Assert.Equal(0, Pub.totalAdsCur);
	}

	/// <summary>
	/// Runs an ad for the first book on the first page, with the default medium and size.
	/// </summary>
	static void AdvertiseFirstBook() {
		Win.openAdsWin = true;
		Click("작은 부엌의 요리");
		Click("Next Step");
		Click("Next Step");
		Click("Yes");
	}

	[Fact]
	public void EachMediumMatchesTheGenresItsLabelNames() {
		Load(genuine: false);
		// Each of the 9 media matches exactly one genre, at the index given in the table.
		Book b = new Book();
		(BookGenre genre, int medium)[] matches = {
			(BookGenre.living, 0), (BookGenre.computer, 1), (BookGenre.magazine, 2), (BookGenre.study, 3), (BookGenre.foreign, 4),
			(BookGenre.health, 5), (BookGenre.textBook, 6), (BookGenre.tech, 7), (BookGenre.cook, 8) };
		foreach (var m in matches) {
			b.genre = m.genre;
			for (int medium = 0; medium < 9; medium++) {
				Assert.Equal(medium == m.medium, Win.CheckGenre(b, medium));
			}
		}
	}

	[Fact]
	public void EveryWindowAndStateHoldsTheClockUntilAllAreClear() {
		Load(genuine: false);
		SubWindow2 sub2 = SubWindow2.Instance();
		// Each entry sets or clears one hold: a window, the tutorial, help, the chart, negative
		// cash, the game state or the EzGui list. The clock must stop while the hold is set, and a
		// day must pass once it is cleared.
		Action<bool>[] holds = {
			on => Win.openOrderWin = on, on => Win.openMakeWin = on, on => Win.openAdsWin = on, on => Win.openPopUp = on,
			on => Win.nowTuto = on, on => sub2.openAdminWin = on, on => sub2.openInfoWin = on,
			on => HelpScript.Instance().nowHelp = on, on => ChartManager.chartOpened = on,
			on => PublisherManager.Instance().minusCash = on,
			on => GameManager.Instance().ChangeGameState(on ? GameState.GameOver : GameState.Playing),
			on => { if (on) Win.SetEzguiBM(); else Win.bmPrevBtn(); } };
		foreach (Action<bool> hold in holds) {
			hold(true);
			Assert.True(Held());
			hold(false);
			Days(1);
		}
	}

	[Fact]
	public void AutoToggleTakesAnAdminSlotAndGivesTheLastOneBack() {
		Load();
		Book b = Own("서울 산책", 100, 50);
		Pub.totalAdminCur = 1;
		Win.openOrderWin = true;
		// Turning on auto for a book takes one admin slot, so totalAdminCur goes from 1 to 0 and
		// the Deliver button disappears. Turning it off gives the slot back.
		Click("Auto");
		Assert.True(b.autoDealOrder);
		Assert.Equal(0, Pub.totalAdminCur);
		Assert.DoesNotContain("Deliver", Engine.Texts);
		Click("Auto");
		Assert.False(b.autoDealOrder);
		Assert.Equal(1, Pub.totalAdminCur);
	}
}
