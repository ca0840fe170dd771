/// <summary>
/// Display languages; BookMakeLine uses Korean, English, or Chinese text for any other value.
/// </summary>
public enum Language {
	Korean = 0,
	English,
	Chinese
}
