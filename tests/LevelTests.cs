/*
 * Runs the level and tutorial scenes through the host's commands and checks what GuiController and
 * the level scripts leave behind: static game flags, Time.timeScale, PlayerPrefs values and the
 * state of objects found by name. Run, Shown, Text and Scale come from the base class Play. Each
 * test first loads a scene with its SelectLevel value and then waits, because the scene's scripts
 * wake only on the frame after the load.
 */
using System.Linq;
using Heyzap;
using UnityEngine;
using Xunit;

public class LevelTests : Play
{
	/// <summary>
	/// at is roughly the second the start camera turns on, and length is how long it stays on. City
	/// and aztec differ in both and in the info text.
	/// </summary>
	[Theory]
	[InlineData("Only_de_city", "Avoid these Mines!", 2, 6)]
	[InlineData("Only_de_aztec", "Defuse the bombs!", 1, 4.5)]
	public void LevelStart_ClearsStateAndPlaysTheIntroShotOnLevelZero(string scene, string info, float at, float length)
	{
		// Leftover end, pause and prefs state is set first, so the asserts below show the level
		// start clearing it.
		PlayerPrefs.SetInt("missionComplete", 1);
		GuiController.gameOver = GuiController.missionComplete = GuiController.pause = true;
		Time.timeScale = 0;
		Run($"load {scene} 0", "wait 0.1");
		Assert.False(GuiController.gameOver || GuiController.missionComplete || GuiController.pause);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0, PlayerPrefs.GetInt("missionComplete"));
		Assert.True(HZInterstitialAd.IsAvailable());

		// With 0.1 s already waited, the camera is checked about 0.1 s before at and 0.1 s after
		// it, near 1.9 s and 2.1 s for the city.
		Run($"wait {at - 0.2f}");
		Assert.False(Shown("startCam"));
		Run("wait 0.2");
		Assert.True(Shown("startCam"));
		Assert.Equal(info, Text("info").text);
		Assert.Equal(new Vector3(1, 1, 0), Scale("info"));
		Run($"wait {length - 0.2f}");
		Assert.True(Shown("startCam"));
		Run("wait 0.2");
		Assert.False(Shown("startCam"));
		Assert.True(Shown("mainCam"));
		Assert.Equal(Vector3.zero, Scale("info"));
	}

	[Fact]
	public void LevelEnable_RequestsAnInterstitial()
	{
		Run("load Only_de_city 1", "wait 0.1");
		Assert.Equal(1, GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().interstitialRequests);
	}

	[Fact]
	public void Bomb_OnLevelZeroSpawnsOnceAtOnceAndShowsDefuseNearby()
	{
		// Level 0 places the bomb at bombPos0, (10, 0, 10), about 14.1 from the player at the
		// origin and beyond reach 3. The defuse image therefore stays at zero scale.
		Run("load Only_de_aztec 0", "wait 0.2");
		var bomb = Assert.Single(GameObject.FindGameObjectsWithTag("BombDefuse"));
		Assert.Equal(GameObject.Find("bombPos0").transform.position, bomb.transform.position);
		Assert.Equal(Vector3.zero, Scale("defuseBackImage"));

		// Moving the player onto the bomb makes the distance 0, so MineDefuse.bombCheck turns true
		// on the next frame.
		Run("goto BombDefuse", "wait 0.1");
		Assert.Equal(new Vector3(0.3f, 0.3f, 0), Scale("defuseBackImage"));
		Assert.Equal(new Vector3(0.3f, 0.3f, 0), Scale("detonateBackImage"));
		// Click finds Defuse on the bomb's MineDefuse, which counts the defuse and destroys the
		// bomb.
		Run("click defuseBackImage Defuse", "wait 1");
		Assert.Equal(1, GuiController.bombsDefused);
		Assert.True(GuiController.allDefused);
		Assert.Empty(GameObject.FindGameObjectsWithTag("BombDefuse"));
		Assert.Equal(Vector3.zero, Scale("defuseBackImage"));
	}

	[Fact]
	public void Bomb_OnLaterLevelsSpawnsAtTheLevelsIndexOncePastItsThreshold()
	{
		// On level 1, three kills leave no bomb and the fourth brings one at bombPos1, the index
		// matching SelectLevel.
		Run("load Only_de_aztec 1", "wait 0.1", "kill", "kill", "kill", "wait 0.1");
		Assert.Empty(GameObject.FindGameObjectsWithTag("BombDefuse"));
		Run("kill", "wait 0.5");
		var bomb = Assert.Single(GameObject.FindGameObjectsWithTag("BombDefuse"));
		Assert.Equal(GameObject.Find("bombPos1").transform.position, bomb.transform.position);
	}

	[Fact]
	public void Hud_ShowsTimeLeftEnemiesAndCoins()
	{
		PlayerPrefs.SetInt("TotalCoins", 250);
		// Start and the first Update run in the same frame, so 75 frames of 0.02 s leave 90 - 1.5
		// = 88.5 s, shown as 01:28.
		Run("load Only_de_city 1", "wait 1.5");
		Assert.Equal("01:28", Text("timeText").text);
		Assert.Equal(Color.white, Text("timeText").color);
		Run("kill", "kill", "wait 0.1");
		Assert.Equal("12/2", Text("enemiesText").text);
		Assert.Equal("250$", GameObject.Find("GuiController").GetComponent<GuiController>().totalScoreText.text);

		// Set directly: one 0.1 s wait leaves 9.4 s, and the test expects red text at that time.
		GameController.timeCount = 9.5f;
		Run("wait 0.1");
		Assert.Equal("00:09", Text("timeText").text);
		Assert.Equal(Color.red, Text("timeText").color);
	}

	[Fact]
	public void Hud_InTheTutorialShowsNoEnemyCount()
	{
		Run("load tutorial", "wait 0.1");
		Assert.Equal("", Text("enemiesText").text);
	}

	[Fact]
	public void Panels_MissionCompleteShowsASecondLaterAndPaysItsBonuses()
	{
		// All 12 enemies are killed on level 3, and the mission complete panel is expected between
		// 0.5 and 1.1 s later.
		Run("load Only_de_city 3", "wait 0.1");
		Run(Enumerable.Repeat("kill", 12).ToArray());
		Run("wait 0.5");
		Assert.False(Shown("GamePlayPanel"));
		Assert.False(Shown("MissionCompletePanel"));
		Run("wait 0.6");
		Assert.True(Shown("MissionCompletePanel"));
		// The time bonus is the whole seconds left, and MissionComplete.OnEnable raises
		// SelectLevel from 3 to 4.
		Assert.InRange(MissionComplete.timeBonus, 88, 89);
		Assert.Equal(MissionComplete.timeBonus + 500, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal(MissionComplete.timeBonus + "$", Text("timeBonusText").text);
		Assert.Equal("500$", Text("missionBonusText").text);
		Assert.Equal(4, PlayerPrefs.GetInt("SelectLevel"));
		Assert.Equal(1, PlayerPrefs.GetInt("missionComplete"));
	}

	[Fact]
	public void Panels_TimeUpEndsTheGameAndPauseOutranksGameOverWhichOutranksMissionComplete()
	{
		Run("load Only_de_city 1", "wait 0.1");
		// 0.05 s runs out on the third frame of 0.02 s, setting gameOver.
		GameController.timeCount = 0.05f;
		Run("wait 0.1");
		Assert.True(GuiController.gameOver);
		Assert.True(Shown("GameOverPanel"));
		Assert.False(Shown("GamePlayPanel"));

		// Flags are forced on top of game over to check which panel wins.
		GuiController.missionComplete = true;
		Run("wait 1.5");
		Assert.False(Shown("MissionCompletePanel"));
		GuiController.pause = true;
		Run("wait 0.1");
		Assert.True(Shown("PausePanel"));
	}

	[Fact]
	public void Panels_OnAztecMissionCompleteWaitsForTheBomb()
	{
		Run("load Only_de_aztec 1", "wait 0.1");
		Run(Enumerable.Repeat("kill", 12).ToArray());
		Run("wait 0.5");
		Assert.False(GuiController.missionComplete);
		Run("goto BombDefuse", "wait 0.1", "click defuseBackImage Defuse", "wait 0.1");
		Assert.True(GuiController.missionComplete);
	}

	[Fact]
	public void Buttons_PauseResumeRestartAndMenu()
	{
		Run("load Only_de_city 1", "wait 0.1", "click Pause BtnController Pause");
		Assert.Equal(0, Time.timeScale);
		Assert.True(Shown("PausePanel"));
		Assert.False(Shown("GamePlayPanel"));
		Assert.False(HZInterstitialAd.IsAvailable());
		// At timeScale 0 each frame's deltaTime is 0, so two seconds of frames leave timeCount
		// unchanged.
		float time = GameController.timeCount;
		Run("wait 2");
		Assert.Equal(time, GameController.timeCount);

		Run("click Resume BtnController Resume");
		Assert.Equal(1, Time.timeScale);
		Assert.True(Shown("GamePlayPanel"));
		Assert.False(Shown("PausePanel"));

		// After Restart the old panel is destroyed, so its implicit bool is false while the
		// rebuilt scene shows a new GamePlayPanel.
		var panel = GameObject.Find("GamePlayPanel");
		Run("click Pause BtnController Pause", "click Restart BtnController Restart", "wait 0.1");
		Assert.False(panel);
		Assert.Equal("Only_de_city", Application.loadedLevelName);
		Assert.True(Shown("GamePlayPanel"));
		Assert.Equal(1, Time.timeScale);

		Run("click Pause BtnController Pause", "click Menu BtnController Menu", "wait 0.1");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
		Assert.False(Shown("DogSelectionPage"));
	}

	[Fact]
	public void Buttons_EndPanelsLeadToTheDogSelectionPageAndTheNextLevel()
	{
		Run("load Only_de_city 1", "wait 0.1");
		GameController.timeCount = 0.05f;
		Run("wait 0.1", "click DogSelection BtnController DogSelection", "wait 0.1");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.True(Shown("DogSelectionPage"));

		Run("load Only_de_aztec 3", "wait 0.1");
		Run(Enumerable.Repeat("kill", 12).ToArray());
		// On level 3 the bomb must be defused before the mission completes. Next then loads the
		// same scene name with SelectLevel 4.
		Run("wait 0.1", "goto BombDefuse", "wait 0.1", "click defuseBackImage Defuse", "wait 1.5", "click Next BtnController Next", "wait 0.1");
		Assert.Equal("Only_de_aztec", Application.loadedLevelName);
		Assert.Equal(4, PlayerPrefs.GetInt("SelectLevel"));
		Assert.True(Shown("GamePlayPanel"));
	}

	[Fact]
	public void Buttons_ActOnlyOnThePanelThatIsShowing()
	{
		Run("load Only_de_city 1", "wait 0.1");
		GameController.timeCount = 0.05f;
		Run("wait 0.1");
		var gui = GameObject.Find("GuiController").GetComponent<GuiController>();
		// Called directly, past Click's checks, to show that Resume and Next do nothing while the
		// game over panel is up.
		gui.BtnController("Resume");
		gui.BtnController("Next");
		Run("wait 0.1");
		Assert.False(GuiController.pause);
		Assert.False(Shown("loadingPanel"));
		Assert.True(Shown("GameOverPanel"));
	}

	[Fact]
	public void Civilians_StandAtTheSpotsFromTheCappedEnemyIndex()
	{
		// Level 10 expects randEnemy lowered from the drawn 21 to 19, and three civilians (man,
		// woman, man) at civPosition 19 to 21.
		UnityEngine.Random.InitState(8); // the enemy index drawn is 21
		Run("load Only_de_city 10", "wait 0.1");
		Assert.Equal(19, EnemySpawner.randEnemy);
		var civilians = Object.FindObjectsOfType<civilianAnim>().Select(c => (c.gameObject.name, c.transform.position));
		Assert.Equal(new[] { 19, 20, 21 }.Select((spot, i) => ((i == 1 ? "civilianWoman" : "civilianMan") + "(Clone)", GameObject.Find("civPosition" + spot).transform.position)), civilians);
	}

	[Fact]
	public void Civilians_IdleFaceThePlayerAndTalkOnATimerButNotWhilePaused()
	{
		Run("load Only_de_city 1", "wait 0.1");
		var civilian = Object.FindObjectsOfType<civilianAnim>().Single();
		Assert.Equal("idle", civilian.GetComponent<Animation>().playing);
		var facing = civilian.transform.rotation * Vector3.forward;
		var toPlayer = GameObject.Find("Player").transform.position - civilian.transform.position;
		// Only the horizontal direction to the player is compared, to three decimals.
		Assert.Equal(0, Vector3.Distance(facing, new Vector3(toPlayer.x / toPlayer.magnitude, 0, toPlayer.z / toPlayer.magnitude)), 3);

		var audio = civilian.GetComponent<AudioSource>();
		// The audio is expected off until about 4 s, then to switch every 5 s, and to be turned
		// off by pausing.
		Run("wait 3.8");
		Assert.False(audio.enabled);
		Run("wait 0.2");
		Assert.True(audio.enabled);
		Run("wait 5");
		Assert.False(audio.enabled);
		Run("wait 5");
		Assert.True(audio.enabled);
		Run("click Pause BtnController Pause");
		Assert.False(audio.enabled);
	}

	[Fact]
	public void Skins_FollowTheLevel()
	{
		// Level 5 expects every enemy clone to wear skin2 from the shared skins array.
		Run("load Only_de_city 5", "wait 0.1");
		Assert.All(GameObject.FindGameObjectsWithTag("Flesh"), e => Assert.Equal("skin2", e.GetComponent<SkinnedMeshRenderer>().material.name));
	}
}
