/*
 * Walks the tutorial scene through its touches in order. After each touch it checks which button
 * appears, what the info text says and which hints change. Timed waits bracket when delayed
 * elements appear, so their sums matter.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TutorialTests : Play
{
	/// <summary>
	/// Reads a named bool parameter from the animator on pImage.
	/// </summary>
	static bool Animated(string parameter) => GameObject.Find("pImage").GetComponent<Animator>().bools[parameter];

	static void Step(string touch, string button, string info)
	{
		Run("touch " + touch);
		Assert.True(Shown(button));
		Assert.Equal(info, Text("infoText").text);
	}

	[Fact]
	public void Tutorial_StepsRunInOrderToTheEndPanelAndOkLoadsTheMenu()
	{
		Run("load tutorial", "wait 0.1");
		Step("joystick", "button10", "Now pan the right portion of screen to move the camera and adjust the aim.");
		Assert.True(Animated("panPointing"));
		Assert.False(GameObject.Find("walkImage").GetComponent<Image>().enabled);
		// These two waits bracket the delay: the next step appears between 1.9 and 2.1 seconds
		// after the trackpad touch.
		Run("touch trackpad", "wait 1.9");
		Assert.False(Animated("panPointing"));
		Assert.False(Shown("button0"));
		Run("wait 0.2");
		Assert.True(Shown("button0"));
		Assert.False(GameObject.Find("padImage").GetComponent<Image>().enabled);
		Step("fire", "button7", "To change the weapon, press TWO-SIDED ARROWS' icon.");
		Step("wheel", "button3", "To jump use the JUMP icon.");
		Step("jump", "button1", "Touch the ZOOM icon to focus the target.");
		Run("touch zoom");
		Assert.Equal("Use the FIRE icon to shoot.", Text("infoText").text);
		Step("fire", "button6", "To throw the grenades, touch the GRENADE icon.");
		Step("grenade", "button6", "");

		// The end panel jumps to full scale between 5.9 and 6.1 seconds after the grenade touch.
		Run("wait 5.9");
		Assert.Equal(Vector3.zero, Scale("endPanel"));
		Run("wait 0.2");
		Assert.Equal(new Vector3(1, 1, 0), Scale("endPanel"));
		Run("wait 0.5");
		var pulse = Scale("ok");
		Run("wait 0.5");
		// Two samples taken half a second apart must be 1.8 and 2, in either order, so the ok
		// button pulses between those widths.
		Assert.Equal(new[] { 1.8f, 2f }, new[] { pulse.x, Scale("ok").x }.Order());
		Run("click ok OnTutorialOk");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal("watched", PlayerPrefs.GetString("tutorial"));
	}

	[Fact]
	public void Tutorial_AStepRunsOnceAndAWatchedRunKeepsItsFlags()
	{
		PlayerPrefs.SetString("joyStickTouched", "yes");
		Run("load tutorial", "wait 0.1", "touch joystick", "touch trackpad", "touch joystick");
		Assert.False(Animated("panPointing"));

		// A watched tutorial skips the steps, so no button10 appears and the walk hint stays on.
		PlayerPrefs.SetString("tutorial", "watched");
		Run("load tutorial", "wait 0.1", "touch joystick");
		Assert.False(Shown("button10"));
		Assert.True(GameObject.Find("walkImage").GetComponent<Image>().enabled);
	}
}
