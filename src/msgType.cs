/// <summary>
/// Message categories; MsgWindow.SystemMsg logs the category in brackets before each message.
/// </summary>
public enum msgType {
	events,
	news,
	accounting,
	staff
}
