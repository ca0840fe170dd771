/*
 * Plain data for one author; BookMarket creates one per distinct catalog author name, setting only
 * the name and genre.
 */
using System.Collections.Generic;

public class Author {
	public string Name;
	public string genreStr;
	public int Fame;
	public int mania;
	public int contractFee;
	public int bookSales;
	public bool nowWriting;
	public int writingTerm;
	public List<Book> bookList = new List<Book>();
	public Book nextBook;
	public int nextBookNum;
}
