using UnityEngine;
using Xunit;
using static Play;

// Each fails before its mend; the sixth, every fade of the music, is in SoundScoreTests.
public class SlipTests {
	[Fact]
	public void ContractListNextStopsAtTheLastFullPage() {
		Load();
		BookMarket bm = BookMarket.Instance();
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
		Click("Next Step");
		// advance 800,000 + 500 copies at (3,000 - 60) x 1.2 + editing 280,000 + design 5,000,000 - 2,000,000
		Assert.Equal(5844000, Shown("Total cost :"));
	}

	[Fact]
	public void AutoToggleTakesAnAdminSlotAndGivesTheLastOneBack() {
		Load();
		Book b = Own("서울 산책", 100, 50);
		Pub.totalAdminCur = 1;
		Win.openOrderWin = true;
		Click("Auto");
		Assert.True(b.autoDealOrder);
		Assert.Equal(0, Pub.totalAdminCur);
		Assert.DoesNotContain("Deliver", Engine.Texts);
		Click("Auto");
		Assert.False(b.autoDealOrder);
		Assert.Equal(1, Pub.totalAdminCur);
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
		Book b = Own("서울 산책", 30, 60, true);
		Days(1);
		Assert.Equal(0, b.publisherStock);
		Assert.Equal(30, b.pubRecOrder);
		Assert.True(b.delayed);
	}
}
