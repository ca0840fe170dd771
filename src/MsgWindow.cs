using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The message log. Every message is kept, newest last.
/// </summary>
public class MsgWindow : MonoBehaviour {

	public static List<string> msgs = new List<string>();

	public static void SystemMsg(string msg, msgType type) {
		msgs.Add(msg);
		Debug.Log("[" + type + "] " + msg);
	}
}
