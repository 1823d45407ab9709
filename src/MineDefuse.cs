using UnityEngine;

/// <summary>
/// The bomb's component. bombCheck tells GuiController that the player is within reach, so the
/// defuse button shows; the button calls Defuse.
/// </summary>
public class MineDefuse : MonoBehaviour {
	public static bool bombCheck;
	public float reach = 3;

	void Update () {
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		bombCheck = player && Vector3.Distance(player.transform.position, transform.position) <= reach;
	}

	public void Defuse () {
		GuiController.bombsDefused++;
		bombCheck = false;
		Destroy(gameObject);
	}
}
