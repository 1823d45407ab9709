using UnityEngine;

/// <summary>
/// In the Menu scene: opens the dog selection page at start when a level's DogSelection button
/// asked for it.
/// </summary>
public class SliderController : MonoBehaviour {
	public static bool dogSelection;
	public GameObject dogSelectionPage;

	void Start () {
		if(dogSelection)
			dogSelectionPage.SetActive(true);
	}
}
