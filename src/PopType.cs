/// <summary>
/// The kinds of popup dialog, from a plain OK box to the ending.
/// </summary>
public enum PopType {
	justOK,
	quitCheck,
	initialTutorial,
	goToMain,
	tutCheck,
	showPaid,
	ending
}
