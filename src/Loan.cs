/// <summary>
/// One loan's monthly payment, kept in the publisher's loanList.
/// </summary>
public class Loan {
	public int monthPay;
}
