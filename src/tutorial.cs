/*
 * Runs an on-screen controls tutorial that moves forward one step per player action. Update reads
 * the ControlFreak2 joystick, track pad and input-control flags. For each step not yet recorded in
 * PlayerPrefs, it reveals the next button, sets the hint text and records the step as done; some
 * steps finish after a delay through Invoke. highlightedButton is shared with UIAnim, which pulses
 * the chosen button. The last step opens an end panel whose OK handler marks the tutorial watched
 * and loads the Menu scene.
 */
using UnityEngine;
using ControlFreak2;
using ControlFreak2.Internal;
using ControlFreak2.Base;
using UnityEngine.UI;

public class tutorial : MonoBehaviour {
	/// <summary>
	/// Source of the fire, jump, zoom, grenade and mouse wheel inputs read in Update; RunOff also
	/// writes its sprint flag.
	/// </summary>
	public InputControl ic;
	public TouchJoystick js;
	public TouchTrackPad tp;
	/// <summary>
	/// Tutorial buttons indexed by step. Update uses indexes up to 10, so at least 11 entries are
	/// needed.
	/// </summary>
	public GameObject[] buttons;
	public GameObject loading;
	public Text infoText;
	/// <summary>
	/// Index into buttons of the button UIAnim pulses, or 50 for the OK button on the end panel. It
	/// starts at 0, so buttons[0] pulses from the beginning.
	/// </summary>
	int highlightedButton;
	/// <summary>
	/// Flipped on each UIAnim call so that successive calls alternate between two scales.
	/// </summary>
	bool animConv;
	// Use this for initialization
	void Start () {
		animConv = false;
		// Until the tutorial is marked watched, every step flag is cleared so each step can run
		// again. Once it is watched, the flags keep their saved values.
		if(PlayerPrefs.GetString("tutorial")!="watched"){
			PlayerPrefs.DeleteKey("joyStickTouched");
			PlayerPrefs.DeleteKey("touchPadTouched");
			PlayerPrefs.DeleteKey("fired");
			PlayerPrefs.DeleteKey("zoomed");
			PlayerPrefs.DeleteKey("weaponChanged");
			PlayerPrefs.DeleteKey("usePressed");
			PlayerPrefs.DeleteKey("jumped");
			PlayerPrefs.DeleteKey("reloaded");
			PlayerPrefs.DeleteKey("running");
			PlayerPrefs.DeleteKey("grenadeHeld");
			PlayerPrefs.DeleteKey("crouched");
		}
		// Calls UIAnim by name every 0.5 s after a 0.1 s delay. Renaming UIAnim stops the pulsing
		// without any compile error.
		InvokeRepeating("UIAnim",0.1f,0.5f);
	}
	/// <summary>
	/// Lerp at t 1 gives the second vector and at t 0 the first. So button 0 pulses between 1.15
	/// and 1, other buttons between 1 and 0.85, and the "ok" button (highlightedButton 50) between 2 and 1.8.
	/// </summary>
	void UIAnim(){
		animConv = !animConv;
		if(animConv){
			// Example: for button 7, one call sets scale 1 and the next sets 0.85, so the button
			// shrinks and recovers once per second.
			if(highlightedButton==0)
				buttons[highlightedButton].transform.localScale = Vector2.Lerp(new Vector2(1,1), new Vector2(1.15f,1.15f), 1);
			else if(highlightedButton==50)
				GameObject.Find("ok").transform.localScale = Vector2.Lerp(new Vector2(1,1), new Vector2(2f,2f), 1);
			else
				buttons[highlightedButton].transform.localScale = Vector2.Lerp(new Vector2(0.85f,0.85f), new Vector2(1,1), 1);
		}
		else{
			// For the OK button, t is 1 in both branches; the scale alternates only because the
			// target vector differs.
			if(highlightedButton==0)
				buttons[highlightedButton].transform.localScale = Vector2.Lerp(new Vector2(1,1), new Vector2(1.15f,1.15f), 0);
			else if(highlightedButton==50)
				GameObject.Find("ok").transform.localScale = Vector2.Lerp(new Vector2(1,1), new Vector2(1.8f,1.8f), 1);
			else
				buttons[highlightedButton].transform.localScale = Vector2.Lerp(new Vector2(0.85f,0.85f), new Vector2(1,1), 0);

		}

	}
	// Update is called once per frame
	void Update () {
		// Step 1: the first joystick touch reveals button 10 and switches the pointer animation
		// from swipe to pan.
		if(js.joystickTouched){
			if(PlayerPrefs.GetString("joyStickTouched")!="yes"){
				buttons[10].SetActive(true);
				// Clears the joystick's touched flag so this touch is consumed.
				js.joystickTouched = false;
				infoText.text = "Now pan the right portion of screen to move the camera and adjust the aim.";
				GameObject.Find("pImage").GetComponent<Animator>().SetBool("swipePointing",false);
				GameObject.Find("pImage").GetComponent<Animator>().SetBool("panPointing",true);
				GameObject.Find("walkImage").GetComponent<Image>().enabled = false;
				PlayerPrefs.SetString("joyStickTouched","yes");
			}
		}
		// Step 2: the first track pad press stops the pan pointer. After 2 s, OnTrackPadMovement
		// reveals the FIRE button.
		if(tp.Pressed()){
			if(PlayerPrefs.GetString("touchPadTouched")!="yes"){
				GameObject.Find("pImage").GetComponent<Animator>().SetBool("panPointing",false);
				// Invoked by name, so renaming OnTrackPadMovement silently breaks this step.
				Invoke("OnTrackPadMovement",2f);
				PlayerPrefs.SetString("touchPadTouched","yes");
			}
		}
		// The first shot reveals the weapon change button. After zooming, any fire press reveals
		// the grenade button. Because that check runs second, it sets highlightedButton to 6 even
		// on the same frame.
		if(ic.firePress){
			if(PlayerPrefs.GetString("fired")!="yes"){
				buttons[7].SetActive(true);
				highlightedButton = 7;
				infoText.text = "To change the weapon, press TWO-SIDED ARROWS' icon.";
				PlayerPrefs.SetString("fired","yes");
			}
			if(PlayerPrefs.GetString("zoomed")=="yes"){
				buttons[6].SetActive(true);
				highlightedButton = 6;
				infoText.text = "To throw the grenades, touch the GRENADE icon.";
			}
		}
		// Step 4: a mouse wheel change counts as a weapon change and reveals the JUMP button.
		if(ic.mouseWheel!=0){
			if(PlayerPrefs.GetString("weaponChanged")!="yes"){
				buttons[3].SetActive(true);
				highlightedButton = 3;
				infoText.text = "To jump use the JUMP icon.";
				PlayerPrefs.SetString("weaponChanged","yes");
			}
		}
		if(ic.jumpPress){
			if(PlayerPrefs.GetString("jumped")!="yes"){
				highlightedButton = 1;
				buttons[1].SetActive(true);
				infoText.text = "Touch the ZOOM icon to focus the target.";
				PlayerPrefs.SetString("jumped","yes");
			}
		}
		// Zooming moves the highlight back to FIRE. Because the fire check runs earlier in the
		// frame, the grenade button appears on the next fire press.
		if(ic.zoomPress){
			if(PlayerPrefs.GetString("zoomed")!="yes"){
				PlayerPrefs.SetString("zoomed","yes");
				highlightedButton = 0;
				infoText.text = "Use the FIRE icon to shoot.";
			}
		}
		// Last step: holding a grenade clears the hint, marks the tutorial watched and opens the
		// end panel after 6 s.
		if(ic.grenadeHold){
			if(PlayerPrefs.GetString("grenadeHeld")!="yes"){
				// Invoked by name, so PanelOn must keep that name.
				Invoke("PanelOn",6f);
				infoText.text = string.Empty;
				PlayerPrefs.SetString("grenadeHeld","yes");
				PlayerPrefs.SetString("tutorial","watched");
			}
		}
	}
	/// <summary>
	/// The end panel is shown and hidden by scale rather than SetActive. This keeps it findable by
	/// GameObject.Find, which only returns active objects.
	/// </summary>
	void PanelOn(){
		GameObject.Find("endPanel").transform.localScale = new Vector2(1,1);
		// The value 50 makes UIAnim pulse the OK button instead of an entry of buttons.
		highlightedButton = 50;
	}
	/// <summary>
	/// Handler for the OK button: hides the panel, shows the loading indicator, marks the tutorial
	/// watched and loads the Menu scene by name.
	/// </summary>
	public void OnTutorialOk(){
		GameObject.Find("endPanel").transform.localScale = new Vector2(0,0);
		loading.SetActive(true);
		PlayerPrefs.SetString("tutorial","watched");
		Application.LoadLevel("Menu");
	}
	/// <summary>
	/// Releases the sprint hold and reveals and highlights the CROUCH button.
	/// </summary>
	void RunOff(){
		ic.sprintHold = false;
		buttons[4].SetActive(true);
		highlightedButton = 4;
		infoText.text = "If you want to crouch, touch the CROUCH icon.";
	}
	/// <summary>
	/// Finishes step 2: hides the track pad hint image, then reveals and highlights button 0.
	/// </summary>
	void OnTrackPadMovement(){
		GameObject.Find("padImage").GetComponent<Image>().enabled = false;
		buttons[0].SetActive(true);
		highlightedButton = 0;
		infoText.text = "Use the FIRE icon to shoot.";
	}
}
