using UnityEngine;

/// <summary>
/// The loading panel's component: when the panel shows, the scene named by loadedLevelName loads.
/// </summary>
public class PlayerSelection_Script : MonoBehaviour {
	public static string loadedLevelName;

	void OnEnable () {
		Application.LoadLevel(loadedLevelName);
	}
}
