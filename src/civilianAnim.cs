/*
 * Plays the idle clip and turns once to face the Player-tagged object if there is one. After four
 * seconds it enables its AudioSource for five seconds out of every ten. Update turns the audio off
 * while GuiController reports game over, pause or mission complete.
 */
using UnityEngine;

public class civilianAnim : MonoBehaviour {
	// Use this for initialization
	void Start () {
		GetComponent<Animation>().Play("idle");
		if(GameObject.FindGameObjectWithTag("Player"))
		{
			transform.LookAt(GameObject.FindGameObjectWithTag("Player").transform);
		
		}
		InvokeRepeating("AudioOn", 4f, 10f);
	}
	
	void AudioOn()
	{
		GetComponent<AudioSource>().enabled = true;
		Invoke("AudioOff", 5f); 
	}
	
	void AudioOff()
	{
		GetComponent<AudioSource>().enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
		if(GuiController.gameOver || GuiController.pause || GuiController.missionComplete)
		{
			GetComponent<AudioSource>().enabled = false;
		}
	}
}
