/*
 * Loads the book catalog in Awake and keeps it, with the authors and the production queue, as
 * lists shared through Instance. LoadCatalog turns each data line into a Book, sorts the books by
 * level and makes one Author per distinct author name. BookMakeLine removes a run from
 * producingBooks when it finishes.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Holds the book catalog, loaded from Resources/BookCatalog, the authors and the production queue.
/// </summary>
public class BookMarket : MonoBehaviour {

	static BookMarket instance;

	public List<Book> booksByLevel = new List<Book>();
	public List<Book> availableBooks = new List<Book>();
	public List<Author> authors = new List<Author>();
	public List<Author> aut = new List<Author>();
	public List<Book> foreignBooks = new List<Book>();
	public List<producingB> producingBooks = new List<producingB>();
	public int maniaSameGenreUp;

	void Awake () {
		if (instance == null) {
			instance = this;
		}
		else if (instance != null && instance.gameObject != gameObject) {
			Destroy(gameObject);
		}
		// This runs during AddComponent, so the catalog is filled before any Start.
		LoadCatalog();
	}

	public static BookMarket Instance() {
		return instance;
	}

	// One book a line, tab-separated, after a header line.
	void LoadCatalog () {
		// Requires a BookCatalog resource; when none exists, Load gives null.
		TextAsset catalog = (TextAsset)Resources.Load("BookCatalog");
		string[] lines = catalog.text.Split('\n');
		// Starting at 1 skips the header line. Lines that are empty or only whitespace are
		// skipped.
		for (int i = 1; i < lines.Length; i++) {
			if (lines[i].Trim() == string.Empty) {
				continue;
			}
			// Dropping the '\r' lets files with Windows line endings parse. Each line needs at
			// least 17 tab-separated columns. Fewer columns, or text that int.Parse, bool.Parse or
			// Enum.Parse can't read, throws and ends the load.
			string[] c = lines[i].TrimEnd('\r').Split('\t');
			Book b = new Book();
			b.Name = c[0];
			b.bookLevel = int.Parse(c[1]);
			b.requiredFame = int.Parse(c[2]);
			b.contractFee = int.Parse(c[3]);
			b.authorStr = c[4];
			b.authorStrEng = c[5];
			b.translator = c[6];
			b.translatorEng = c[7];
			b.genre = (BookGenre)Enum.Parse(typeof(BookGenre), c[8]);
			b.genreStr = c[9];
			b.pageNum = int.Parse(c[10]);
			b.foreignBook = bool.Parse(c[11]);
			b.contentIndex = int.Parse(c[12]);
			b.price = int.Parse(c[13]);
			b.supplyRatio = int.Parse(c[14]);
			b.color = (ColorType)Enum.Parse(typeof(ColorType), c[15]);
			b.summary = c[16];
			b.coverImage = new Texture2D(120, 140);
			booksByLevel.Add(b);

			// Only a book's first appearance makes an author, whose genre comes from that book.
			// The same Author object goes into both authors and aut.
			if (!authors.Exists(a => a.Name == b.authorStr)) {
				Author a = new Author();
				a.Name = b.authorStr;
				a.genreStr = b.genreStr;
				authors.Add(a);
				aut.Add(a);
			}
		}
		// OrderBy is a stable sort, so books of the same level keep their file order.
		booksByLevel = booksByLevel.OrderBy(b => b.bookLevel).ToList();
	}
}
