/*
 * Builds each scene's objects in code when Engine loads it. Register lists the scene names in
 * build order with their builders, and both level scenes share Level. Objects made with Obj join
 * the loaded scene at once, while Engine.Prefab objects stay out of it and serve only as templates
 * that Instantiate copies, tag and components included. Load sets Engine to not live before
 * building, so SetActive calls here send no Awake or OnEnable, and every field a script reads in
 * Awake or Start is set before the next frame wakes it.
 */
using System.Linq;
using ControlFreak2;
using ControlFreak2.Base;
using ControlFreak2.Internal;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's scenes in build order, each built in code with the objects, names, tags and
/// inspector values that its scripts look up or read.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Array positions are the build indices that Application.LoadLevel(int) uses: Menu 0, tutorial
	/// 1, Only_de_city 2, Only_de_aztec 3.
	/// </summary>
	public static void Register() =>
		Engine.SetScenes(("Menu", Menu), ("tutorial", Tutorial), ("Only_de_city", Level), ("Only_de_aztec", Level));

	/// <summary>
	/// Only x and z are set, so everything stands at y 0. An inactive object, and everything below
	/// it, is skipped by Find and gets no Update.
	/// </summary>
	static GameObject Obj(string name, GameObject parent = null, bool active = true, float x = 0, float z = 0)
	{
		var go = new GameObject(name);
		go.transform.parent = parent?.transform;
		go.transform.position = new Vector3(x, 0, z);
		go.SetActive(active);
		return go;
	}

	static Text Label(string name, GameObject parent, string text = "")
	{
		var label = Obj(name, parent).AddComponent<Text>();
		label.text = text;
		return label;
	}

	static GameObject Button(string name, GameObject parent)
	{
		var go = Obj(name, parent);
		go.AddComponent<Button>();
		return go;
	}

	static GameObject Panel(string name, bool active, params string[] buttons)
	{
		var panel = Obj(name, null, active);
		foreach (var button in buttons)
			Button(button, panel);
		return panel;
	}

	/// <summary>
	/// A zero scale hides the object but leaves it active, so Find and its components' Updates
	/// still reach it.
	/// </summary>
	static GameObject Hidden(GameObject go)
	{
		go.transform.localScale = Vector3.zero;
		return go;
	}

	/// <summary>The level HUD: cameras, "info", the panels with their buttons and texts, "Admob".</summary>
	static GuiController Hud()
	{
		Obj("Admob").AddComponent<GoogleMobileAdsDemoScript>();
		var gui = Obj("GuiController").AddComponent<GuiController>();
		gui.startCam = Obj("startCam", null, false);
		gui.mainCam = Obj("mainCam");
		Hidden(Label("info", null).gameObject);
		gui.GamePlayPanel = Panel("GamePlayPanel", true, "Pause");
		gui.timeText = Label("timeText", gui.GamePlayPanel);
		gui.enemiesText = Label("enemiesText", gui.GamePlayPanel);
		gui.detonateBackImage = Hidden(Obj("detonateBackImage", gui.GamePlayPanel));
		gui.detonateBackImage.AddComponent<Image>();
		// Also a Button, so "click defuseBackImage Defuse" passes the host's button check.
		gui.defuseBackImage = Hidden(Button("defuseBackImage", gui.GamePlayPanel));
		gui.defuseBackImage.AddComponent<Image>();
		// The end and pause panels start inactive, and the Restart and Menu names repeat across
		// panels. Find therefore returns the button of whichever panel is showing.
		gui.PausePanel = Panel("PausePanel", false, "Resume", "Restart", "Menu");
		gui.GameOverPanel = Panel("GameOverPanel", false, "Restart", "Menu", "DogSelection");
		gui.MissionCompletePanel = Panel("MissionCompletePanel", false, "Next", "Menu", "DogSelection");
		gui.MissionCompletePanel.AddComponent<MissionComplete>().bonus = 500;
		gui.timeBonusText = Label("timeBonusText", gui.MissionCompletePanel);
		gui.missionBonusText = Label("missionBonusText", gui.MissionCompletePanel);
		gui.totalScoreText = Label("totalScoreText", gui.MissionCompletePanel);
		gui.loadingPanel = Obj("loadingPanel", null, false);
		// Enabling loadingPanel sends OnEnable to this component, which loads the scene named in
		// loadedLevelName.
		gui.loadingPanel.AddComponent<PlayerSelection_Script>();
		return gui;
	}

	/// <summary>
	/// Points along a line of constant z, four apart from x = -40. enemyPos with 24 points ends at
	/// x = 52, and civPosition with 23 ends at x = 48.
	/// </summary>
	static Transform[] Points(string name, int count, float z) =>
		Enumerable.Range(0, count).Select(i => Obj(name + i, null, true, 4 * i - 40, z).transform).ToArray();

	/// <summary>Only_de_city and Only_de_aztec.</summary>
	static void Level()
	{
		var gui = Hud();
		// The tag is set on the prefab because Instantiate copies it to each clone.
		gui.bombDefuse = Engine.Prefab("bombDefuse");
		gui.bombDefuse.tag = "BombDefuse";
		gui.bombDefuse.AddComponent<MineDefuse>().reach = 3;
		// Four corners at (±10, 0, ±10), about 14.1 from the player at the origin, well outside
		// the bomb's reach of 3.
		gui.bombPos = new[] { Obj("bombPos0", null, true, 10, 10), Obj("bombPos1", null, true, -10, 10), Obj("bombPos2", null, true, 10, -10), Obj("bombPos3", null, true, -10, -10) }
			.Select(o => o.transform).ToArray();
		Obj("Player").tag = "Player";
		Obj("GameController").AddComponent<GameController>().levelTime = 90;

		var spawner = Obj("EnemySpawner").AddComponent<EnemySpawner>();
		// EnemySpawner puts its 12 enemies on consecutive points from a random start, wrapping
		// from point 23 back to 0.
		spawner.spawnPoints = Points("enemyPos", 24, 40);
		var skins = new[] { new Material("skin0"), new Material("skin1"), new Material("skin2") };
		spawner.enemies = Enumerable.Range(0, 12).Select(i =>
		{
			// Tagged Flesh so that the clones are what GameController counts and the kill command
			// destroys.
			var enemy = Engine.Prefab("Enemy" + i);
			enemy.tag = "Flesh";
			enemy.AddComponent<SkinnedMeshRenderer>();
			// The three materials are one shared array. Instantiate copies components member by
			// member, so every clone's skinChanger holds the same array.
			enemy.AddComponent<skinChanger>().skin = skins;
			return enemy;
		}).ToArray();

		var civilians = Obj("civilianSpawner").AddComponent<civilianSpawner>();
		civilians.civPosition = Points("civPosition", 23, 20);
		civilians.civilian = new[] { "civilianMan", "civilianWoman" }.Select(name =>
		{
			var civilian = Engine.Prefab(name);
			civilian.AddComponent<Animation>();
			civilian.AddComponent<AudioSource>().enabled = false;
			civilian.AddComponent<civilianAnim>();
			return civilian;
		}).ToArray();
	}

	static void Tutorial()
	{
		Hud();
		var tut = Obj("tutorial").AddComponent<tutorial>();
		var controls = Obj("TouchControls");
		tut.ic = controls.AddComponent<InputControl>();
		tut.js = Obj("Joystick", controls).AddComponent<TouchJoystick>();
		tut.tp = Obj("TrackPad", controls).AddComponent<TouchTrackPad>();
		tut.buttons = Enumerable.Range(0, 11).Select(i => Obj("button" + i, controls, false)).ToArray();
		tut.infoText = Label("infoText", null, "Move with the joystick.");
		tut.loading = Obj("loading", null, false);
		Obj("pImage").AddComponent<Animator>().SetBool("swipePointing", true);
		Obj("walkImage").AddComponent<Image>();
		Obj("padImage").AddComponent<Image>();
		// endPanel is shrunk rather than inactive, so its ok button can be found from the start.
		Button("ok", Hidden(Obj("endPanel")));
	}

	/// <summary>
	/// One label per price, named by kind and index (Weapon0 to Weapon6 for seven prices), each
	/// also a Button so Click accepts it.
	/// </summary>
	static Text[] Items(string kind, GameObject panel, params int[] prices) =>
		prices.Select((price, i) =>
		{
			var label = Label(kind + i, panel);
			label.gameObject.AddComponent<Button>();
			return label;
		}).ToArray();

	/// <summary>The shop (WeaponCaches, open on its weapons) and the dog selection page.</summary>
	static void Menu()
	{
		var shop = Obj("WeaponCaches").AddComponent<WeaponCaches>();
		// The main menu starts inactive. The shop opens on AttachmentSystem, with only
		// WeaponSystem of its four pages active.
		shop.gos_Menu = Obj("MainMenu", null, false);
		shop.AttachmentSystem = Panel("AttachmentSystem", true, "Health", "Weapon", "Bots", "GunPurchasing", "Back");
		shop.gos_WeaponSystem = Obj("WeaponSystem", shop.AttachmentSystem);
		shop.gos_GunSystem = Obj("GunSystem", shop.AttachmentSystem, false);
		shop.gos_HealthSystem = Obj("HealthSystem", shop.AttachmentSystem, false);
		shop.gos_BotSystem = Obj("BotSystem", shop.AttachmentSystem, false);
		// The assignment inside the call stores the price array on the shop and passes that same
		// array to Items.
		shop.WeaponText = Items("Weapon", shop.gos_WeaponSystem, shop.WeaponPrice = new[] { 0, 500, 1000, 1500, 2000, 2500, 3000 });
		shop.GunText = Items("Gun", shop.gos_GunSystem, shop.GunPrice = new[] { 800, 1200, 1600, 2000 });
		shop.HealthText = Items("Health", shop.gos_HealthSystem, shop.HealthPrice = new[] { 300, 600, 900 });
		shop.BotText = Items("Bot", shop.gos_BotSystem, shop.BotPrice = new[] { 400, 800, 1200, 1600 });
		var popup = Hidden(Obj("shopWatchVideo"));
		shop.sorryCongo = Label("sorryCongo", popup);
		shop.buyAlert = Label("buyAlert", popup);
		Button("Close", popup);
		var slider = Obj("SliderController").AddComponent<SliderController>();
		// Stays inactive unless SliderController.Start finds dogSelection set.
		slider.dogSelectionPage = Obj("DogSelectionPage", slider.gameObject, false);
	}
}
