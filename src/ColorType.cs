/// <summary>
/// The colour kinds of a book, matched by exact name when BookMarket parses a catalog column.
/// </summary>
public enum ColorType {
	color1,
	color2,
	fullColor
}
