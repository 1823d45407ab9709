using UnityEngine;

/// <summary>
/// Counts the level's enemies and its time. The game is over when the time runs out, and the
/// mission complete when every enemy is down (on Only_de_aztec once the bomb is defused too).
/// </summary>
public class GameController : MonoBehaviour {
	public static int TotalEnemies;
	public static float timeCount;
	public float levelTime;

	void Start () {
		TotalEnemies = GameObject.FindGameObjectsWithTag("Flesh").Length;
		timeCount = levelTime;
	}

	// Time.deltaTime is 0 while paused, so the countdown stops with the game.
	void Update () {
		if(GuiController.gameOver || GuiController.missionComplete)
			return;
		timeCount -= Time.deltaTime;
		if(timeCount <= 0)
		{
			timeCount = 0;
			GuiController.strGameOverReason = "Time is up!";
			GuiController.gameOver = true;
		}
		else if(GameObject.FindGameObjectsWithTag("Flesh").Length == 0 && (Application.loadedLevelName != "Only_de_aztec" || GuiController.allDefused))
		{
			GuiController.missionComplete = true;
		}
	}
}
