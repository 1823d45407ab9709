using UnityEngine;

/// <summary>
/// The MissionCompletePanel's component: when the panel appears, the time left and the level's
/// bonus go to the coins, and the next level is selected for the panel's Next button.
/// </summary>
public class MissionComplete : MonoBehaviour {
	public static int timeBonus;
	public static int missionCompleteBonus;
	public int bonus;

	void OnEnable () {
		timeBonus = (int)GameController.timeCount;
		missionCompleteBonus = bonus;
		PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + timeBonus + missionCompleteBonus);
		PlayerPrefs.SetInt("missionComplete", 1);
		PlayerPrefs.SetInt("SelectLevel", PlayerPrefs.GetInt("SelectLevel") + 1);
	}
}
