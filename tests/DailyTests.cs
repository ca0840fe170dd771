/*
 * Checks the publisher's daily business through the Play helpers. Each test loads the scene, sets
 * the publisher's state directly, then advances game days with Days or calls PublisherManager
 * methods itself. It then asserts cash, stock, orders, fame and the messages logged. Most tests
 * load with genuine set to false, so no window is drawn and only the daily logic runs. Expected
 * amounts are traced next to the assertions.
 */
using UnityEngine;
using Xunit;
using static Play;

public class DailyTests {
	[Fact]
	public void OfficeSetupSetsStaffLimitAndSeedsCashOnlyOnce() {
		Load(genuine: false);
		PublisherManager pm = PublisherManager.Instance();
		// These three values are the starting baseline the other tests build on, such as 300,000 a
		// month giving 10,000 of office cost a day.
		Assert.Equal(2, Pub.staffLimit);
		Assert.Equal(300000, Pub.officeCostMonthly);
		Assert.Equal(30000, Pub.staffCostPerDay);

		// A second SetInitial must recompute the staff limit from officeLevel (level 3 gives 9)
		// while keeping the cash and monthly office cost already set, which shows the cash is
		// seeded only once.
		Pub.cash = 123;
		Pub.officeLevel = 3;
		Pub.officeCostMonthly = 777;
		pm.SetInitial();
		Assert.Equal(9, Pub.staffLimit);
		Assert.Equal(777, Pub.officeCostMonthly);
		Assert.Equal(123, Pub.cash);
	}

	[Fact]
	public void EachDayAccruesOfficeCostAndMonthlyCostSumsItsParts() {
		Load(genuine: false);
		// Expected monthly cost: office 300,000, plus 2 staff at 30 × 30,000 = 900,000 each, plus
		// 10 per copy for 1,000 stocked copies, plus one loan payment of 50,000, giving 2,160,000.
		Pub.totalStaffNum = 2;
		Pub.loanList.Add(new Loan { monthPay = 50000 });
		Own("서울 산책", 1000);
		Days(3);
		// Three days at one thirtieth of the 300,000 monthly office cost accrue 3 × 10,000 =
		// 30,000.
		Assert.Equal(30000, Pub.officeCostTotal);
		Assert.Equal(1000, Pub.bookStock);
		Assert.Equal(300000 + 2 * 900000 + 10 * 1000 + 50000, Pub.monthlyCost);
	}

	[Fact]
	public void DailyCheckShipsAutoOrdersInFullInPartOrNotAtAll() {
		Load(genuine: false);
		// Three auto orders: 500 stocked against 120 ordered ships in full, 30 against 100 ships
		// in part, and 0 against 50 ships nothing.
		Book full = Own("서울 산책", 500, 120, true);
		Book part = Own("바다의 노래", 30, 100, true);
		Book none = Own("코딩 첫걸음", 0, 50, true);
		// costReduction is a percent taken off the delivery fees. The fees in these tests fit one
		// 30,000 for each started 50 copies: 120 copies give 3, 100 give 2 and 30 give 1.
		Pub.costReduction = 10;
		long cash = Pub.cash;
		Days(1);

		// The full order leaves 500 − 120 = 380 in stock. The partial one ships its 30 and keeps
		// 70 on order, marked delayed. The unshipped one keeps all 50 on order.
		Assert.Equal(380, full.publisherStock);
		Assert.Equal(0, full.pubRecOrder);
		Assert.False(full.delayed);
		// Shipped copies are recorded as sales at the current gameDayRecord index.
		Assert.Equal(120, full.DailySales[Clock.gameDayRecord]);
		Assert.Equal(0, part.publisherStock);
		Assert.Equal(70, part.pubRecOrder);
		Assert.True(part.delayed);
		Assert.Equal(50, none.pubRecOrder);
		Assert.True(none.delayed);
		// sales 120 x 13,000 x 60% + 30 x 13,500 x 65%; fees (3 x 30,000 + 120 x 100) and
		// (30,000 + 30 x 100), each less 10%
		Assert.Equal(cash + 936000 + 263250 - 91800 - 29700, Pub.cash);
		// 150 copies give one fame; two delayed books cost one each
		Assert.Equal(-1, Pub.Fame);
		Assert.True(Said("바다의 노래's order was partially delivered."));
		Assert.True(Said("코딩 첫걸음's order can't be delivered."));
		Assert.True(Said("By effect of strategic card, cost was reduced."));
		// Two kinds count as delivered, the full and the partial one. The 150 copies are 120 + 30,
		// and 1,199,250 is 936,000 + 263,250, before fees.
		Assert.True(Said("Total 2 kind's delivery was done"));
		Assert.True(Said("As a payment for total 150copies order,1,199,250won was received."));
	}

	[Fact]
	public void AgencyShipsWithoutFeeAndUsesItsLimit() {
		Load(genuine: false);
		Book b = Own("서울 산책", 500, 100, true);
		Pub.useDistributeAgency = true;
		// Through the agency the sale is the plain 100 × 13,000 × 60% = 780,000 with no delivery
		// fee. The 100 shipped copies also come off distributeLimit, taking it from 1,000 to 900.
		Pub.distributeLimit = 1000;
		long cash = Pub.cash;
		Days(1);
		Assert.Equal(cash + 780000, Pub.cash);
		Assert.Equal(900, Pub.distributeLimit);
		Assert.Equal(400, b.publisherStock);
	}

	[Fact]
	public void DelayedDaysCostFameThenAdsThenCompensationCancelsTheOrder() {
		Load(genuine: false);
		Book b = Own("서울 산책", 0, 70);
		Book onTime = Own("바다의 노래", 0);
		b.delayed = true;
		b.adsIndex = 5;
		Pub.costReduction = 20;
		long cash = Pub.cash;
		PublisherManager pm = PublisherManager.Instance();
		// Each call raises the delayed book's delay. Fame after calls one to four is expected at
		// -1, -2, -4 and -6, so later days cost more.
		int[] fame = { -1, -2, -4, -6 };
		for (int day = 0; day < 4; day++) {
			pm.DelayCheck();
			Assert.Equal(fame[day], Pub.Fame);
		}
		// Over those four days adsIndex falls from 5 to 3, while no cash is paid.
		Assert.Equal(3, b.adsIndex);
		Assert.Equal(cash, Pub.cash);

		// The fifth call cancels the order. Fame drops by 12 to -18 and the compensation is paid.
		// The order, the delayed flag and the day count are all cleared.
		pm.DelayCheck();
		Assert.Equal(-18, Pub.Fame);
		// 10% of 70 x 13,000, less 20%
		Assert.Equal(cash - 72800, Pub.cash);
		Assert.Equal(0, b.pubRecOrder);
		Assert.False(b.delayed);
		Assert.Equal(0, b.delayedDay);
		// A book that was never delayed keeps delayedDay at zero.
		Assert.Equal(0, onTime.delayedDay);
		Assert.True(Said("서울 산책's order was delayed more than 5days, so order was canceled, 72,800 won was paid for damages."));
	}

	[Fact]
	public void NegativeCashStopsTheClockUntilCashIsBackAboveZero() {
		Load();
		// On the next frame, cash of -1 sets minusCash and shows the borrowing popup.
		Pub.cash = -1;
		Engine.Frame();
		Assert.True(PublisherManager.Instance().minusCash);
		Assert.Equal("Cash become minus. You should borrow money through Business planning -> Financing menu.", Win.popupMsg);
		Click("OK");
		Assert.True(Held());
		// Zero cash is not enough: the clock resumes only once cash is above zero, and the
		// following day clears minusCash.
		Pub.cash = 0;
		Assert.True(Held());
		Pub.cash = 1;
		Days(1);
		Assert.False(PublisherManager.Instance().minusCash);
	}

	[Fact]
	public void NegativeCashWithEveryLoanUsedEndsTheGame() {
		Load();
		// With all four fundBool entries set, every loan counts as taken, so negative cash ends
		// the game instead of asking the player to borrow.
		for (int i = 0; i < 4; i++) {
			SubWindow2.Instance().fundBool[i] = true;
		}
		SoundManager sm = SoundManager.Instance();
		Pub.cash = -1;
		Engine.Frame();
		Assert.Equal("All loans are borrowed, so you can't loan more. Game ends here.", Win.popupMsg);
		Assert.Equal(GameState.GameOver, GameManager.State);
		// After 16 frames the game-over sound plays while the Game scene is still loaded. After 16
		// more, the main menu is loaded and the publisher manager instance is gone.
		Frames(16);
		Assert.Equal(sm.gameoverEffect, sm.audio.clip);
		Assert.Equal("Game", Application.loadedLevelName);
		Frames(16);
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Equal(GameState.MainMenu, GameManager.State);
		Assert.True(PublisherManager.Instance() == null);
	}

	[Fact]
	public void SetLangSwitchesTheMessagesToTheGameLanguage() {
		Load(genuine: false, lang: Language.Korean);
		Own("서울 산책", 500, 100, true);
		Pub.costReduction = 10;
		Days(1);
		Assert.True(Said("전략 카드의 효과로 비용이 감소했습니다."));
		Assert.True(Said("합계 100권의 주문의 대금으로 780,000원을 수령했습니다."));

		// Changing the language alone is not enough; SetLang must run before the following
		// messages come out in English.
		GameManager.Instance().lang = Language.English;
		PublisherManager.Instance().SetLang();
		MsgWindow.msgs.Clear();
		Own("바다의 노래", 500, 100, true);
		Days(1);
		Assert.True(Said("By effect of strategic card, cost was reduced."));
		Assert.False(Said("전략 카드"));
	}

	[Fact]
	public void IncomeIncreaseAddsItsPercentOfTheSale() {
		Load(genuine: false);
		Own("서울 산책", 500, 100, true);
		Pub.totalAdminCur = 1;
		Pub.incomeMultiply = 20;
		long cash = Pub.cash;
		Days(1);
		// 100 x 13,000 x 60% plus 20%, less 2 x 30,000 delivery
		Assert.Equal(cash + 936000 - 60000, Pub.cash);
		Assert.True(Said("By effect of strategic card, income was increased."));
	}

	[Fact]
	public void PartialDeliveryLeavesTheRestOnOrderWhenItEqualsTheShippedPart() {
		Load(genuine: false);
		// Here 30 are stocked against 60 ordered, so the 30 shipped equal the 30 left over; the
		// remainder still stays on order and is marked delayed.
		Book b = Own("서울 산책", 30, 60, true);
		Days(1);
		Assert.Equal(0, b.publisherStock);
		Assert.Equal(30, b.pubRecOrder);
		Assert.True(b.delayed);
	}
}
