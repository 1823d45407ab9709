/*
 * Drives the in-game HUD and panel flow for a level. It resets shared match state on load and
 * plays an opening camera shot on the first level of two scenes. It spawns a single defusable bomb
 * once enough enemies are down, and refreshes the bonus, coin, timer and enemy-count text each
 * frame. Other scripts signal outcomes through the static flags gameOver, missionComplete, pause
 * and bombsDefused, which Update reads every frame before GameManager picks the visible panel. UI
 * buttons route through BtnController by name, and what a name does depends on which panel
 * GameObject.Find can see as active.
 */
using UnityEngine;

using Heyzap;
#pragma warning disable 0618

using UnityEngine.Advertisements;
using UnityEngine.UI;

/// <summary>
/// Holds the scene references set in the Inspector; bombPos needs at least four entries, because
/// the level cases in Update index it from 0 up to 3.
/// </summary>
public class GuiController : MonoBehaviour 
{
	public GameObject startCam;
	public GameObject mainCam;
	
    /// <summary>
    /// These statics are shared with other scripts and outlive a scene reload, which is why Start
    /// writes them back to their defaults each time the level loads.
    /// </summary>
    public static bool gameOver = false;
    public static bool missionComplete = false;
    public static string strGameOverReason;
    public static bool pause = false;
	public string[] message;
	public GameObject bombDefuse;
    public Transform [] bombPos;
    /// <summary>
    /// Latches after the first bomb spawns, so Update, which runs every frame, instantiates only
    /// one bomb per level load.
    /// </summary>
    private bool bombActice = false;
	public int pubRemain;
	/// <summary>
	/// Read in Update: each level case sets allDefused only when this is exactly 1, matching the
	/// single bomb that case spawns, and nothing here clears allDefused again before the next
	/// Start.
	/// </summary>
	public static int bombsDefused;
	public static bool allDefused;
	public GameObject detonateBackImage;
	public GameObject defuseBackImage;
	public GameObject loadingPanel;
    public GameObject GamePlayPanel;
    public GameObject PausePanel;
    public GameObject GameOverPanel;
    public GameObject MissionCompletePanel;
	public Text missionBonusText;
	public Text timeBonusText;
	public Text totalScoreText;
	public Text timeText;
	public Text enemiesText;
    /// <summary>
    /// Guards the one-second delayed Invoke in GameManager so it is scheduled once rather than on
    /// every frame while missionComplete stays true.
    /// </summary>
    private bool isMissionCompleteApear = false;
    /// <summary>
    /// Recomputed near the end of Update, so the bomb thresholds earlier in Update see the previous
    /// frame's value; it is 0 on the first frame.
    /// </summary>
    private int killedEnemies;

	void Start()
    {
        Heyzap.HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", 0);
        HZInterstitialAd.Fetch();
		bombsDefused = 0;
		bombActice = false;
		allDefused = false;
		// Time.timeScale is global and outlives scene loads, so it is forced back to normal here
		// however the previous scene left it.
		Time.timeScale = 1f;
        pause = false;
        gameOver = false;
        missionComplete = false;
        isMissionCompleteApear = false;
		PlayerPrefs.SetInt ("missionComplete" , 0);
		// The intro shot plays only when the first level is selected; in Only_de_city it starts
		// after 2 seconds and lasts 6, so the main camera takes over at 8 seconds.
		if (Application.loadedLevelName == "Only_de_city" && PlayerPrefs.GetInt("SelectLevel") == 0) 
		{
            Invoke("OnStartCamAnim", 2);	
		}
		// In Only_de_aztec the shot starts after 1 second and lasts 4.5, ending at 5.5 seconds.
		if (Application.loadedLevelName == "Only_de_aztec" && PlayerPrefs.GetInt("SelectLevel") == 0) 
		{
            Invoke("OnAzStartCamAnim", 1);
		}

		
      
	}
	

    void OnStartCamAnim()
    {
        startCam.SetActive (true);
        GameObject.Find ("info").GetComponent<Text> ().text = "Avoid these Mines!";
         // The info label is shown and hidden by scale rather than SetActive, so GameObject.Find,
         // which skips inactive objects, can still reach it in the Off methods.
         GameObject.Find ("info").transform .localScale = new Vector2(1 , 1);
        Invoke("OffStartCamAnim", 6);
    }
    void OffStartCamAnim()
    {
          mainCam.SetActive (true);
        startCam.SetActive (false);
        GameObject.Find ("info").transform .localScale = new Vector2(0 , 0);
    }

    void OnAzStartCamAnim()
    {
        startCam.SetActive(true);
        GameObject.Find("info").GetComponent<Text>().text = "Defuse the bombs!";
        GameObject.Find("info").transform.localScale = new Vector2(1, 1);
        Invoke("OffAzStartCamAnim", 4.5f);
    }
    void OffAzStartCamAnim()
    {
        mainCam.SetActive(true);
        startCam.SetActive(false);
        GameObject.Find("info").transform.localScale = new Vector2(0, 0);

    }
    /// <summary>
    /// OnEnable runs before Start, so the interstitial request is made as soon as this component
    /// becomes active and again on each re-enable; it needs an active object named Admob carrying
    /// GoogleMobileAdsDemoScript.
    /// </summary>
    void OnEnable()
    {
        GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().RequestInterstitial();
    }
    /// <summary>
    /// Chooses panels by priority: pause wins over gameOver, which wins over missionComplete.
    /// Nothing here hides PausePanel when pause is cleared; BtnController's Resume does that.
    /// </summary>
    void GameManager()
    {
        if (pause)
        {
            PausePanel.SetActive(true);
        }
        else if (gameOver)
        {
            PausePanel.SetActive(false);
            GamePlayPanel.SetActive(false);
            GameOverPanel.SetActive(true);

        }
        else if (missionComplete)
        {
            PausePanel.SetActive(false);
            GamePlayPanel.SetActive(false);
            if (!isMissionCompleteApear)
            {
                isMissionCompleteApear = true;
                // Invoke runs on scaled time, so while Time.timeScale is 0 the panel does not
                // appear until time is restored.
                Invoke("MissionCompleteDialogueApear", 1); 
            }
           

        }
    }
    void MissionCompleteDialogueApear()
    {
        MissionCompletePanel.SetActive(true);
    }
	 // Update is called once per frame
	void Update () 
    {
		if (Application.loadedLevelName == "Only_de_aztec") {
			
			// The two button backgrounds show at 0.3 scale while a BombDefuse-tagged object exists
			// and MineDefuse.bombCheck is true, and collapse to zero otherwise; this is
			// re-evaluated every frame.
			if (GameObject.FindGameObjectWithTag ("BombDefuse") && MineDefuse.bombCheck) 
			{
				detonateBackImage.transform.localScale = new Vector2(0.3f , 0.3f);
				defuseBackImage.transform.localScale = new Vector2(0.3f , 0.3f);
			} else 
			{
				detonateBackImage.transform.localScale = new Vector2(0 , 0);
				defuseBackImage.transform.localScale = new Vector2(0 , 0);
			}

			// Each case handles one selected level. It marks allDefused once one bomb is defused
			// and, after more than a set number of kills, spawns a single bomb at a fixed bombPos
			// index. For example, with SelectLevel 2 the bomb appears at bombPos[2] once
			// killedEnemies reaches 5. A SelectLevel outside 0 to 15 matches no case, so no bomb
			// spawns and allDefused stays false.
			switch (PlayerPrefs.GetInt("SelectLevel"))
			{
			case 0:
               
				if (bombsDefused == 1)
					allDefused = true;
                Debug.Log("level number: 0");
                Debug.Log ("killed enemies: " + killedEnemies);
                Debug.Log("total enemies: " + GameController.TotalEnemies);
                // In this case the bomb spawns only once killedEnemies is exactly 0. In every other
                // case it spawns when killedEnemies exceeds a threshold, so there it appears after
                // that many enemies are down.
                if ((killedEnemies == 0) && (!bombActice))
				{
					// The loop runs exactly once, with i as the bombPos index; every case uses the
					// same pattern with its own start value.
					for (int i=0; i<1; i++)
						Instantiate(bombDefuse, bombPos[i].position, Quaternion.identity);
                  
					bombActice = true;
                }
				break;
			case 1:
				if (bombsDefused == 1)
					allDefused = true;
                Debug.Log("level number: 1");
                Debug.Log("killed enemies: " + killedEnemies);
                Debug.Log("total enemies: " + GameController.TotalEnemies);
				if ((killedEnemies > 3) && (!bombActice))
				{
					for (int i=1; i<2; i++)
						Instantiate(bombDefuse, bombPos[i].position, Quaternion.identity);
					
					bombActice = true;
				}
				break;
			case 2:
				if (bombsDefused == 1)
					allDefused = true;
                Debug.Log("level number: 2");
                Debug.Log("killed enemies: " + killedEnemies);
                Debug.Log("total enemies: " + GameController.TotalEnemies);
                if ((killedEnemies > 4) && (!bombActice))
				{
					for (int i=2; i<3; i++)
						Instantiate(bombDefuse, bombPos[i].position, Quaternion.identity);
					
					bombActice = true;
				}
				break;
			case 3:
				if (bombsDefused == 1)
					allDefused = true;
                Debug.Log("level number: 3");
                Debug.Log("killed enemies: " + killedEnemies);
                Debug.Log("total enemies: " + GameController.TotalEnemies);
                if ((killedEnemies > 4) && (!bombActice))
				{
					for (int i=1; i<2; i++)
						Instantiate(bombDefuse, bombPos[i].position, Quaternion.identity);
					
					bombActice = true;
				}
				break;
			case 4:
				if (bombsDefused == 1)
					allDefused = true;
                Debug.Log("level number: 4");
                Debug.Log("killed enemies: " + killedEnemies);
                Debug.Log("total enemies: " + GameController.TotalEnemies);
                if ((killedEnemies > 5) && (!bombActice))
				{
					for (int i=1; i<2; i++)
						Instantiate(bombDefuse, bombPos[i].position, Quaternion.identity);
					
					bombActice = true;
				}
				break;
			case 5:
				if (bombsDefused == 1)
					allDefused = true;
                Debug.Log("level number: 5");
                Debug.Log("killed enemies: " + killedEnemies);
                Debug.Log("total enemies: " + GameController.TotalEnemies);
                if ((killedEnemies > 6) && (!bombActice))
				{
					for (int i=2; i<3; i++)
						Instantiate(bombDefuse, bombPos[i].position, Quaternion.identity);
					
					bombActice = true;
				}
				break;
			case 6:
				if (bombsDefused == 1)
					allDefused = true;
                Debug.Log("level number: 6");
                Debug.Log("killed enemies: " + killedEnemies);
                Debug.Log("total enemies: " + GameController.TotalEnemies);
                if ((killedEnemies > 7) && (!bombActice))
				{
					for (int i=1; i<2; i++)
						Instantiate(bombDefuse, bombPos[i].position, Quaternion.identity);
					
					bombActice = true;
				}
				break;
			case 7:
				if (bombsDefused == 1)
					allDefused = true;
                Debug.Log("level number: 7");
                Debug.Log("killed enemies: " + killedEnemies);
                Debug.Log("total enemies: " + GameController.TotalEnemies);
                if ((killedEnemies > 7) && (!bombActice))
				{
					for (int i=2; i<3; i++)
						Instantiate(bombDefuse, bombPos[i].position, Quaternion.identity);
					
					bombActice = true;
				}
				break;
			case 8:
				if (bombsDefused == 1)
					allDefused = true;
                Debug.Log("level number: 8");
                Debug.Log("killed enemies: " + killedEnemies);
                Debug.Log("total enemies: " + GameController.TotalEnemies);
                if ((killedEnemies > 7) && (!bombActice))
				{
					for (int i=0; i<1; i++)
						Instantiate(bombDefuse, bombPos[i].position, Quaternion.identity);
					
					bombActice = true;
				}
				break;
			case 9:
				if (bombsDefused == 1)
					allDefused = true;
                Debug.Log("level number: 9");
                Debug.Log("killed enemies: " + killedEnemies);
                Debug.Log("total enemies: " + GameController.TotalEnemies);
                if ((killedEnemies > 8) && (!bombActice))
				{
					for (int i=2; i<3; i++)
						Instantiate(bombDefuse, bombPos[i].position, Quaternion.identity);
					
					bombActice = true;
				}
				break;
			case 10:
				if (bombsDefused == 1)
					allDefused = true;
                Debug.Log("level number: 10");
                Debug.Log("killed enemies: " + killedEnemies);
                Debug.Log("total enemies: " + GameController.TotalEnemies);
                if ((killedEnemies > 8) && (!bombActice))
				{
					for (int i=1; i<2; i++)
						Instantiate(bombDefuse, bombPos[i].position, Quaternion.identity);
					
					bombActice = true;
				}
				break;
			case 11:
				if (bombsDefused == 1)
					allDefused = true;
                Debug.Log("level number: 11");
                Debug.Log("killed enemies: " + killedEnemies);
                Debug.Log("total enemies: " + GameController.TotalEnemies);
                if ((killedEnemies > 9) && (!bombActice))
				{
					for (int i=2; i<3; i++)
						Instantiate(bombDefuse, bombPos[i].position, Quaternion.identity);
					
					bombActice = true;
				}
				break;
			case 12:
				if (bombsDefused == 1)
					allDefused = true;
                Debug.Log("level number: 12");
                Debug.Log("killed enemies: " + killedEnemies);
                Debug.Log("total enemies: " + GameController.TotalEnemies);
                if ((killedEnemies > 9) && (!bombActice))
				{
					// Levels 12, 14 and 15 are the only ones that use bombPos[3].
					for (int i=3; i<4; i++)
						Instantiate(bombDefuse, bombPos[i].position, Quaternion.identity);
					
					bombActice = true;
				}
				break;
			case 13:
				if (bombsDefused == 1)
					allDefused = true;
                Debug.Log("level number: 13");
                Debug.Log("killed enemies: " + killedEnemies);
                Debug.Log("total enemies: " + GameController.TotalEnemies);
                if ((killedEnemies > 10) && (!bombActice))
				{
					for (int i=2; i<3; i++)
						Instantiate(bombDefuse, bombPos[i].position, Quaternion.identity);
					
					bombActice = true;
				}
				break;
			case 14:
				if (bombsDefused == 1)
					allDefused = true;
                Debug.Log("level number: 14");
                Debug.Log("killed enemies: " + killedEnemies);
                Debug.Log("total enemies: " + GameController.TotalEnemies);
                if ((killedEnemies > 9) && (!bombActice))
				{
					for (int i=3; i<4; i++)
						Instantiate(bombDefuse, bombPos[i].position, Quaternion.identity);
					
					bombActice = true;
				}
				break;
			case 15:
				if (bombsDefused == 1)
					allDefused = true;
                Debug.Log("level number: 15");
                Debug.Log("killed enemies: " + killedEnemies);
                Debug.Log("total enemies: " + GameController.TotalEnemies);
                if ((killedEnemies > 9) && (!bombActice))
				{
					for (int i=3; i<4; i++)
						Instantiate(bombDefuse, bombPos[i].position, Quaternion.identity);
					
					bombActice = true;
				}
				break;
			}
		}


		// This whole display block is skipped when timeBonusText is unassigned. That includes the
		// enemy count, so killedEnemies is not refreshed either.
		if (timeBonusText) 
		{
			// The bonus values come from static fields on MissionComplete and the total from the
			// stored TotalCoins key, and all three are rewritten as text every frame.
			timeBonusText.text = MissionComplete.timeBonus + "$";
			missionBonusText.text = MissionComplete.missionCompleteBonus + "$";
			totalScoreText.text = PlayerPrefs.GetInt("TotalCoins") + "$";

            // timeCount time management and display
			// The time is split into whole minutes and seconds; e.g. 75.4 becomes 1:15 and is
			// shown as "01:15". The leading "0" is fixed, so 10 minutes or more would show as
			// "010:00".
			int sec = (int)(GameController.timeCount)%60;
			int min = (int)(GameController.timeCount)/60;
			if (sec < 10)
				timeText.text = "0" + min + ":0" + sec;
			else 
				timeText.text = "0" + min + ":" + sec;
			// When timeCount drops below 10 the text turns red; nothing in this class sets the
			// color back.
			if (GameController.timeCount < 10.0f) 
			{
				timeText.color = Color.red;
			}

            // enemy number display
            foreach (GameObject flesh in GameObject.FindGameObjectsWithTag("Flesh"))
                Debug.Log("FleshName: " + flesh.name);
            {
                // The loop braces above belong to the foreach; only the Debug.Log line runs per
                // object. This block runs once after the loop, even when no "Flesh" objects exist,
                // in which case killedEnemies equals TotalEnemies.
                if (Application.loadedLevelName != "tutorial")
                {
                    // killedEnemies is the number of "Flesh"-tagged objects gone from the scene;
                    // e.g. TotalEnemies 12 with 5 still tagged gives 7, shown as "12/7". The bomb
                    // thresholds in Update compare against this value.
                    killedEnemies = GameController.TotalEnemies - GameObject.FindGameObjectsWithTag("Flesh").Length;
                    enemiesText.text = GameController.TotalEnemies + "/" + killedEnemies;
                }
            }

		}


        // Runs on every frame even while paused, since Update is still called when Time.timeScale
        // is 0.
        GameManager();
    }


    /// <summary>
    /// Receives every button press by name. The Pause branch runs regardless of which panel is
    /// showing, while the later groups each act only if GameObject.Find finds their panel active.
    /// So names such as Restart or Menu act only while their panel is on screen.
    /// </summary>
    public void BtnController(string btnName)
    {

        if (btnName == "Pause")
        {
            GamePlayPanel.SetActive(false);
            PausePanel.SetActive(true);
            pause = true;

            //interstitial advertisement
            if (HZInterstitialAd.IsAvailable())
            {
                HZInterstitialAd.Show();
            }
            // Time-Scale //
            Time.timeScale = 0;

        }

        if (GameObject.Find("PausePanel"))
        {
            if (btnName == "Resume")
            {
                pause = false;
                GamePlayPanel.SetActive(true);
                PausePanel.SetActive(false);
                Time.timeScale = 1f;
            }
            else if (btnName == "Restart")
            {
                Time.timeScale = 1f;
                // Reloads the current scene by index; Start then resets the static flags and
                // counters.
                Application.LoadLevel(Application.loadedLevel);

            }
            else if (btnName == "Menu")
            {
                Time.timeScale = 1f;
                SliderController.dogSelection = false;
                PlayerSelection_Script.loadedLevelName = "Menu";
                loadingPanel.SetActive(true);

            }
        }

        if (GameObject.Find("GameOverPanel"))
        {
            if (btnName == "Restart")
            {
                Time.timeScale = 1f;
                Application.LoadLevel(Application.loadedLevel);


            }
            else if (btnName == "Menu")
            {
                SliderController.dogSelection = false;
                PlayerSelection_Script.loadedLevelName = "Menu";
                loadingPanel.SetActive(true);

            }
            else if (btnName == "DogSelection")
            {
                // Menu and DogSelection both set PlayerSelection_Script.loadedLevelName to Menu
                // and show loadingPanel, differing only in the SliderController.dogSelection value
                // they set.
                SliderController.dogSelection = true;
                PlayerSelection_Script.loadedLevelName = "Menu";
                loadingPanel.SetActive(true);

            }
        }

        if (GameObject.Find("MissionCompletePanel"))
        {
            // Next restores time scale and shows loadingPanel but leaves
            // PlayerSelection_Script.loadedLevelName as it is, unlike Menu and DogSelection.
            if (btnName == "Next")
            {
                Time.timeScale = 1f;
                loadingPanel.SetActive(true);
 

            }
            else if (btnName == "Menu")
            {
                SliderController.dogSelection = false;
                PlayerSelection_Script.loadedLevelName = "Menu";
                loadingPanel.SetActive(true);

            }
            else if (btnName == "DogSelection")
            {
                SliderController.dogSelection = true;
                PlayerSelection_Script.loadedLevelName = "Menu";
                loadingPanel.SetActive(true);
            }
        }
    }
}
