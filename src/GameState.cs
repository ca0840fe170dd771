/// <summary>
/// The game's phases, stored in GameManager.State; Start sets Playing and ReturnToMain sets
/// MainMenu.
/// </summary>
public enum GameState {
	MainMenu,
	Playing,
	Paused,
	GameOver,
	GameClear
}
