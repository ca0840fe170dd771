/*
 * Checks the state right after loading: the game is playing, starting cash is set, and the daily
 * staff cost is one thirtieth of the monthly one. Game days then advance until a window opens. The
 * office sprite shows a level-one picture.
 */
using UnityEngine;
using Xunit;
using static Play;

public class StartTests {
	[Fact]
	public void SceneStartsPlayingAndGameDaysRunUntilAWindowOpens() {
		Load(genuine: false);
		Assert.Equal(GameState.Playing, GameManager.State);
		Assert.Equal(GameManager.Instance().initialCash, Pub.cash);
		Assert.Equal(GameManager.Instance().staffCost / 30, Pub.staffCostPerDay);

		Days(2);
		Assert.Equal(2, Clock.gameDayRecord);

		Win.openMakeWin = true;
		Assert.True(Held());
		// Not a genuine build: no window is drawn.
		Assert.Empty(Engine.Texts);
	}

	[Fact]
	public void OfficeSpriteShowsALevelOneOfficePicture() {
		Load();
		PublisherManager p = PublisherManager.Instance();
		Assert.Contains(p.mainoffImg.image, p.office1lvImg);
		Assert.Equal(new Vector2(350, 350), p.mainoffImg.size);
	}
}
