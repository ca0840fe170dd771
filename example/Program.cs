// Starts the game scene and runs frames for the game days given (default 30), or until the game
// quits or goes back to the main menu.
using System;
using UnityEngine;

int days = args.Length > 0 ? int.Parse(args[0]) : 30;
GameScene.Load();
Publisher pub = PublisherManager.Instance().myPub;
TimeManager time = TimeManager.Instance();
int passed = 0;
while (passed < days && !Engine.QuitAsked && Application.loadedLevelName == "Game") {
	int day = time.gameDayRecord;
	Engine.Frame();
	if (time.gameDayRecord != day) {
		passed++;
	}
}
Console.WriteLine("Game days run: " + passed + ", game day: " + time.gameDayRecord + ", cash: " + GameManager.Instance().ReturnSimpleStr(pub.cash) + " won");
