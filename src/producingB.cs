/// <summary>
/// A production run waiting on the production line.
/// </summary>
public class producingB {
	public Book book;
	public int day;
	public int howmany;
}
