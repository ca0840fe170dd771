/*
 * Checks SoundManager's music for each game state, its chaining of tracks with a fade, the mute
 * and effect toggles, and one-shot effects, along with ScoreManager's scores. Music checks read
 * the manager's AudioSource after state changes and frames. Effects are found as objects tagged
 * soundfx that hold the clip. The score test uses ScoreManager without loading a scene.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class SoundScoreTests {
	[Fact]
	public void MusicFollowsTheGameStateAndChainsEveryTrackWithAFade() {
		Load(genuine: false);
		SoundManager sm = SoundManager.Instance();
		AudioSource music = sm.audio;
		// During play one of the game tracks loops at volume 0.8.
		Assert.Contains(music.clip, sm.gameBGM);
		Assert.True(music.isPlaying && music.loop);
		Assert.Equal(0.8f, music.volume);
		GameState[] states = { GameState.MainMenu, GameState.Paused, GameState.GameOver, GameState.GameClear };
		AudioClip[] clips = { sm.titleBGM, sm.pausedBGM, sm.gameoverEffect, sm.victoryEffect };
		for (int i = 0; i < states.Length; i++) {
			// Each of these states selects its own clip: title, paused, game-over and victory.
			GameManager.Instance().ChangeGameState(states[i]);
			Assert.Same(clips[i], sm.GetAudio());
		}

		// Once a track ends, the next follows after a fade, at the volume from before it.
		GameManager.Instance().ChangeGameState(GameState.Playing);
		// Turning off loop lets the track end, so the next track is chained after it.
		music.loop = false;
		for (int track = 0; track < 2; track++) {
			// a 20 s track is 160 frames, then the fade
			float quietest = 1f;
			// The loop stops early once the volume has dipped to 0.1 or lower and a track is
			// playing again. The limit of 176 frames leaves room for the 160 frames of a track
			// plus the fade.
			for (int frame = 0; frame < 176 && !(quietest <= 0.1f && music.isPlaying); frame++) {
				Engine.Frame();
				quietest = System.Math.Min(quietest, music.volume);
			}
			Assert.True(quietest <= 0.1f, "no fade before track " + (track + 2));
			Assert.True(music.isPlaying);
			Assert.Contains(music.clip, sm.gameBGM);
			Assert.Equal(0.8f, music.volume);
		}

		GameManager.Instance().ChangeGameState(GameState.GameOver);
		// In the game-over state a stopped clip is not restarted during 16 frames.
		music.Stop();
		Frames(16);
		Assert.False(music.isPlaying);
	}

	[Fact]
	public void TogglesSetMusicAndEffects() {
		Load(genuine: false);
		SoundManager sm = SoundManager.Instance();
		sm.SoundToggle();
		Assert.True(sm.audio.mute);
		sm.SoundToggle();
		Assert.False(sm.audio.mute);

		// SoundToggle only flips the mute. SoundTurnOnOff sets music and effects together, while
		// EffectTurnOnOff leaves the music unmuted.
		sm.SoundTurnOnOff(false);
		Assert.True(sm.audio.mute);
		Assert.False(SoundManager.curSoundOn || sm.curEffectOn);
		sm.SoundTurnOnOff(true);
		Assert.False(sm.audio.mute);
		Assert.True(SoundManager.curSoundOn && sm.curEffectOn);

		sm.EffectTurnOnOff(false);
		Assert.False(sm.curEffectOn);
		Assert.False(sm.audio.mute);
		sm.EffectTurnOnOff(true);
		Assert.True(sm.curEffectOn);
	}

	static GameObject[] Playing(AudioClip clip) {
		// Destroyed entries are skipped before the tag and clip are read.
		return Engine.objects.Where(g => g != null && g.tag == "soundfx" && g.audio.clip == clip).ToArray();
	}

	[Fact]
	public void AnEffectPlaysOnItsOwnObjectUntilItEndsAndNotWhileEffectsAreOff() {
		Load(genuine: false);
		SoundManager sm = SoundManager.Instance();
		// The effect plays at globalBasicVol on its own object, which is gone within 6 frames.
		sm.globalBasicVol = 0.5f;
		sm.Play(sm.faxEffect, false);
		GameObject fx = Assert.Single(Playing(sm.faxEffect));
		Assert.True(fx.audio.isPlaying);
		Assert.Equal(0.5f, fx.audio.volume);
		Frames(6);
		Assert.True(fx == null);

		sm.EffectTurnOnOff(false);
		// With effects off, Play makes no effect object.
		sm.Play(sm.faxEffect, false);
		Assert.Empty(Playing(sm.faxEffect));

		// Requested where the scene has none, on the main menu, it starts with its own music source.
		Object.Destroy(sm.gameObject);
		GameManager.Instance().ReturnToMain();
		SoundManager made = SoundManager.Instance();
		Engine.Frame();
		// The result is read before the made manager is destroyed, so it does not stay in the
		// scene after the test.
		bool started = made.audio != null && made.curEffectOn;
		Object.Destroy(made.gameObject);
		Assert.True(started);
	}

	[Fact]
	public void ScoresAddSetResetAndHighScoresOnlyRise() {
		ScoreManager sc = ScoreManager.Instance();
		Assert.Same(sc, ScoreManager.Instance());
		sc.ResetScore();
		sc.AddScore(5);
		sc.AddScore(7);
		sc.AddStageScore(3);
		Assert.Equal(12, sc.GetScore());
		Assert.Equal(3, sc.GetStageScore());
		sc.SetScore(40);
		sc.SetStageScore(9);
		Assert.Equal(40, sc.GetScore());
		Assert.Equal(9, sc.GetStageScore());
		sc.ResetScore();
		Assert.Equal(0, sc.GetScore() + sc.GetStageScore());

		// An unknown key reads 0. SetHighScore keeps the larger value, so 30 after 50 leaves 50,
		// and 80 replaces it.
		Assert.Equal(0, sc.GetHighScore("stage-a"));
		sc.SetHighScore("stage-a", 50);
		sc.SetHighScore("stage-a", 30);
		Assert.Equal(50, sc.GetHighScore("stage-a"));
		sc.SetHighScore("stage-a", 80);
		Assert.Equal(80, sc.GetHighScore("stage-a"));
	}
}
