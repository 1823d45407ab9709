/*
 * Drives a shop screen with four item lists (weapons, guns, health, bots) whose purchases and coin
 * balance live in PlayerPrefs. Start labels each entry as Free, Purchased or its price from the
 * stored flags, and Btn_Controller switches which list panel is visible. Each Purchase method is
 * bound to UI buttons carrying a numeric string and parses it into that list's index field. For an
 * unbought item it deducts TotalCoins if the balance covers the price, stores a purchased flag and
 * an item-specific reward key, relabels the entry and disables the clicked button. Every such
 * attempt, paid or refused, shows the shopWatchVideo panel by scale with a message, and
 * shopWatchClose hides it again.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;


public class WeaponCaches : MonoBehaviour
{
	/// <summary>
	/// Panel roots: the four list panels are shown one at a time by Btn_Controller, while gos_Menu
	/// and AttachmentSystem are only touched by the Back button.
	/// </summary>
	public GameObject gos_Menu, gos_WeaponSystem, gos_GunSystem, gos_HealthSystem, gos_BotSystem, AttachmentSystem;
    /// <summary>
    /// sorryCongo holds the headline and buyAlert the detail of the latest purchase result; both
    /// are rewritten whenever an unbought item reaches the coin check.
    /// </summary>
    public Text buyAlert, sorryCongo;
    public static bool IsHealth;

    /// <summary>
    /// Last parsed button index for each list, overwritten by every call to the matching Purchase
    /// method and used for that call's PlayerPrefs keys and array lookups.
    /// </summary>
    public int WeaponIndex, GunIndex, HealthIndex, BotIndex;

    /// <summary>
    /// One label per item, indexed the same way as the matching price array and the
    /// "is&lt;List&gt;&lt;n&gt;Purchased" keys.
    /// </summary>
    public Text[] HealthText, WeaponText, BotText, GunText;

    /// <summary>
    /// Prices in coins, compared against and subtracted from the TotalCoins pref.
    /// </summary>
    public int[] WeaponPrice, HealthPrice, BotPrice, GunPrice;
  


    /// <summary>
    /// Rebuilds every label from saved state so purchases made in earlier sessions show as
    /// Purchased; a PlayerPrefs key that was never written reads as 0, so unbought items show their
    /// price.
    /// </summary>
    void Start()
    {
        // Each price array needs at least as many entries as its text array, because the same
        // index reads both and a shorter price array throws IndexOutOfRangeException here.
        for (int i = 0; i < WeaponText.Length; i++)
        {

            // Weapon 0 is always labelled Free and its flag is never read, which matches
            // PurchaseWeapons doing nothing for index 0.
            if (i == 0)
            {
                WeaponText[i].text = "Free";
            }
            else
                if (PlayerPrefs.GetInt("isWeapon" + i + "Purchased") == 1)
                    WeaponText[i].text = "Purchased";
                else WeaponText[i].text = "$" + WeaponPrice[i].ToString();


        }
        // The health, bot and gun lists have no free entry, so index 0 is priced like the rest.
        for (int i = 0; i < HealthText.Length; i++)
        {
            if (PlayerPrefs.GetInt("isHealth" + i + "Purchased") == 1)
                HealthText[i].text = "Purchased";
            else HealthText[i].text = "$" + HealthPrice[i].ToString();
        }
        for (int i = 0; i < BotText.Length; i++)
        {
            if (PlayerPrefs.GetInt("isBot" + i + "Purchased") == 1)
                BotText[i].text = "Purchased";
            else BotText[i].text = "$" + BotPrice[i].ToString();
        }


        for (int i = 0; i < GunText.Length; i++)
        {
            if (PlayerPrefs.GetInt("isGun" + i + "Purchased") == 1)
                GunText[i].text = "Purchased";
            else GunText[i].text = "$" + GunPrice[i].ToString();
        }
    }

    void Update()
    {
        Debug.Log(string.Empty);
    }

    /// <summary>
    /// Receives the name string set on the UI button and matches it exactly and case-sensitively;
    /// an unknown name changes nothing. Each tab name activates its own panel and deactivates the
    /// other three, so only one list shows at a time.
    /// </summary>
    public void Btn_Controller(string btnName)
    {
        if (btnName == "Health")
        {
            gos_HealthSystem.SetActive(true);
            gos_WeaponSystem.SetActive(false);
            gos_BotSystem.SetActive(false);
            gos_GunSystem.gameObject.SetActive(false);
        }
        if (btnName == "Weapon")
        {
            gos_WeaponSystem.SetActive(true);
            gos_HealthSystem.SetActive(false);
            gos_BotSystem.SetActive(false);
            gos_GunSystem.gameObject.SetActive(false);
        }
        if (btnName == "Bots")
        {
            gos_BotSystem.SetActive(true);
            gos_WeaponSystem.SetActive(false);
            gos_HealthSystem.SetActive(false);
            gos_GunSystem.gameObject.SetActive(false);
        }
        // Back hides AttachmentSystem and shows the menu but leaves the list panels in whatever
        // state they were.
        if (btnName == "Back")
        {
			AttachmentSystem.SetActive(false);
			gos_Menu.gameObject.SetActive(true);
        }

		// GunPurchasing is the fourth tab and follows the same one-panel-visible pattern.
		if (btnName == "GunPurchasing") {
			gos_BotSystem.SetActive (false);
			gos_WeaponSystem.SetActive (false);
			gos_HealthSystem.SetActive (false);
			gos_GunSystem.gameObject.SetActive (true);

		}

    }
    /// <summary>
    /// int.Parse throws FormatException on non-numeric button text, and indices outside 0 to 6 fall
    /// through the switch with no effect. Cases 1 to 6 share one flow: an item already flagged is
    /// skipped with no message, otherwise TotalCoins is compared with the price (an equal balance
    /// is enough) and the item is either charged and recorded or refused.
    /// </summary>
    public void PurchaseWeapons(string btnWeaponIndex)
    {
        // Captured first so the button that raised this click can be disabled after a successful
        // purchase; it can be null when nothing is selected.
        GameObject go = EventSystem.current.currentSelectedGameObject;

        WeaponIndex = int.Parse(btnWeaponIndex);

        Debug.Log("Weapon Index:" + WeaponIndex);
        switch (WeaponIndex)
        {
            
            // Index 0 is the free weapon, so nothing is charged, stored or shown.
            case 0:
                
                break;
            case 1:
                if (PlayerPrefs.GetInt("isWeapon" + WeaponIndex + "Purchased") == 0)
                {
			// Example: with TotalCoins 500 and a price of 300 the balance becomes 200; with 299
			// coins the else branch runs and nothing is saved.
			if (PlayerPrefs.GetInt ("TotalCoins") >= WeaponPrice [WeaponIndex]) {
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - WeaponPrice [WeaponIndex]);
				// Shows the result panel by giving it a fixed nonzero scale; shopWatchClose
				// shrinks it back to zero.
				GameObject.Find ("shopWatchVideo").transform.localScale = new Vector2 (0.7470846f, 0.7288626f);

				sorryCongo.text = "Congratulations!";

				buyAlert.text = "Item perchased.";
                            // This flag is what Start reads, so it keeps the item labelled
                            // Purchased after a reload and makes later clicks on it do nothing.
                            PlayerPrefs.SetInt("isWeapon" + WeaponIndex + "Purchased", 1);
                            // Gun holds the index of the most recently bought weapon, so each
                            // purchase replaces the earlier value rather than adding to it.
                            PlayerPrefs.SetInt("Gun", 1);
                            WeaponText[WeaponIndex].text = "Purchased";
					DisableClickedButton (go);
                        }
                        else
                        {
				// A refusal leaves coins, flags and the label unchanged and the button still
				// clickable.
				GameObject.Find ("shopWatchVideo").transform.localScale = new Vector2 (0.7470846f, 0.7288626f);

				sorryCongo.text = "Sorry!";
				buyAlert.text = "You've insufficient cash."; 
                        }
                }



        
                break;
            // Cases 2 to 6 repeat case 1 with their own index written to Gun; the Gun and flag
            // writes come in a different order but both happen before the label changes.
            case 2:

                if (PlayerPrefs.GetInt("isWeapon" + WeaponIndex + "Purchased") == 0)
                {
                    if (PlayerPrefs.GetInt("TotalCoins") >= WeaponPrice[WeaponIndex])
                    {
                        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - WeaponPrice[WeaponIndex]);
				GameObject.Find ("shopWatchVideo").transform.localScale = new Vector2 (0.7470846f, 0.7288626f);


				sorryCongo.text = "Congratulations!";
				buyAlert.text = "Item perchased.";
                        PlayerPrefs.SetInt("Gun", 2);
                        PlayerPrefs.SetInt("isWeapon" + WeaponIndex + "Purchased", 1);
                        WeaponText[WeaponIndex].text = "Purchased";
				DisableClickedButton (go);
                    }
                    else
                    {
				GameObject.Find ("shopWatchVideo").transform.localScale = new Vector2 (0.7470846f, 0.7288626f);

				sorryCongo.text = "Sorry!";
				buyAlert.text = "You've insufficient cash."; 
                    }

                }
      
                break;
            case 3:

                if (PlayerPrefs.GetInt("isWeapon" + WeaponIndex + "Purchased") == 0)
                {
                    if (PlayerPrefs.GetInt("TotalCoins") >= WeaponPrice[WeaponIndex])
                    {
                        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - WeaponPrice[WeaponIndex]);
				GameObject.Find ("shopWatchVideo").transform.localScale = new Vector2 (0.7470846f, 0.7288626f);

				sorryCongo.text = "Congratulations!";
				buyAlert.text = "Item perchased.";
                        PlayerPrefs.SetInt("Gun", 3);

                        PlayerPrefs.SetInt("isWeapon" + WeaponIndex + "Purchased", 1);
                        WeaponText[WeaponIndex].text = "Purchased";
				DisableClickedButton (go);
                    }
                    else
                    {
				GameObject.Find ("shopWatchVideo").transform.localScale = new Vector2 (0.7470846f, 0.7288626f);

				sorryCongo.text = "Sorry!";
				buyAlert.text = "You've insufficient cash."; 
                    }

                }
       
                break;
            case 4:

                if (PlayerPrefs.GetInt("isWeapon" + WeaponIndex + "Purchased") == 0)
                {
                    if (PlayerPrefs.GetInt("TotalCoins") >= WeaponPrice[WeaponIndex])
                    {
                        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - WeaponPrice[WeaponIndex]);
				GameObject.Find ("shopWatchVideo").transform.localScale = new Vector2 (0.7470846f, 0.7288626f);

				sorryCongo.text = "Congratulations!";
				buyAlert.text = "Item perchased.";
                        PlayerPrefs.SetInt("Gun", 4);
                        PlayerPrefs.SetInt("isWeapon" + WeaponIndex + "Purchased", 1);
                        WeaponText[WeaponIndex].text = "Purchased";
				DisableClickedButton (go);
                    }
                    else
                    {
				GameObject.Find ("shopWatchVideo").transform.localScale = new Vector2 (0.7470846f, 0.7288626f);

				sorryCongo.text = "Sorry!";
				buyAlert.text = "You've insufficient cash."; 
                    }

                }

                break;
            case 5:

                if (PlayerPrefs.GetInt("isWeapon" + WeaponIndex + "Purchased") == 0)
                {
                    if (PlayerPrefs.GetInt("TotalCoins") >= WeaponPrice[WeaponIndex])
                    {
                        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - WeaponPrice[WeaponIndex]);
				GameObject.Find ("shopWatchVideo").transform.localScale = new Vector2 (0.7470846f, 0.7288626f);

				sorryCongo.text = "Congratulations!";
				buyAlert.text = "Item perchased.";
                        PlayerPrefs.SetInt("Gun", 5);

                        PlayerPrefs.SetInt("isWeapon" + WeaponIndex + "Purchased", 1);
                        WeaponText[WeaponIndex].text = "Purchased";
				DisableClickedButton (go);
                    }
                    else
                    {
				GameObject.Find ("shopWatchVideo").transform.localScale = new Vector2 (0.7470846f, 0.7288626f);

				sorryCongo.text = "Sorry!";
				buyAlert.text = "You've insufficient cash."; 
                    }

                }
       
                break;

            case 6:

                if (PlayerPrefs.GetInt("isWeapon" + WeaponIndex + "Purchased") == 0)
                {
                    if (PlayerPrefs.GetInt("TotalCoins") >= WeaponPrice[WeaponIndex])
                    {
                        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - WeaponPrice[WeaponIndex]);
				GameObject.Find ("shopWatchVideo").transform.localScale = new Vector2 (0.7470846f, 0.7288626f);

				sorryCongo.text = "Congratulations!";
				buyAlert.text = "Item perchased.";
                        PlayerPrefs.SetInt("Gun", 6);

                        PlayerPrefs.SetInt("isWeapon" + WeaponIndex + "Purchased", 1);
                        WeaponText[WeaponIndex].text = "Purchased";
				DisableClickedButton (go);
                    }
                    else
                    {
				GameObject.Find ("shopWatchVideo").transform.localScale = new Vector2 (0.7470846f, 0.7288626f);

				sorryCongo.text = "Sorry!";
				buyAlert.text = "You've insufficient cash."; 
                    }

                }

                break;
           
        }
    }

	/// <summary>
	/// Same flow as PurchaseWeapons for the gun list, except that indices 0 to 3 are all sold, none
	/// is free, and each case writes its own named PlayerPrefs key with a fixed value instead of a
	/// shared key.
	/// </summary>
	public void PurchaseGuns(string btnGunIndex){
        GameObject go = EventSystem.current.currentSelectedGameObject;
        // A non-numeric string throws FormatException; an index outside 0 to 3 matches no case and
        // does nothing.
        GunIndex = int.Parse(btnGunIndex);

        Debug.Log("Gun Index:" + GunIndex);
        switch (GunIndex)
        {
            case 0:

                if (PlayerPrefs.GetInt("isGun" + GunIndex + "Purchased") == 0)
                {
                    if (PlayerPrefs.GetInt("TotalCoins") >= GunPrice[GunIndex])
                    {
                        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - GunPrice[GunIndex]);
				GameObject.Find ("shopWatchVideo").transform.localScale = new Vector2 (0.7470846f, 0.7288626f);

				sorryCongo.text = "Congratulations!";
				buyAlert.text = "Item perchased.";

                        PlayerPrefs.SetInt("isGun" + GunIndex + "Purchased", 1);
                        // The value stored here is fixed for this case and is not derived from
                        // GunIndex.
                        PlayerPrefs.SetInt("NewGunM1911", 4);

                        GunText[GunIndex].text = "Purchased";
				DisableClickedButton (go);

                    }
                    else
                    {
				GameObject.Find ("shopWatchVideo").transform.localScale = new Vector2 (0.7470846f, 0.7288626f);

				sorryCongo.text = "Sorry!";
				buyAlert.text = "You've insufficient cash."; 
                    }

                }

                break;

            case 1:

                if (PlayerPrefs.GetInt("isGun" + GunIndex + "Purchased") == 0)
                {
                    if (PlayerPrefs.GetInt("TotalCoins") >= GunPrice[GunIndex])
                    {
                        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - GunPrice[GunIndex]);
				GameObject.Find ("shopWatchVideo").transform.localScale = new Vector2 (0.7470846f, 0.7288626f);

				sorryCongo.text = "Congratulations!";
				buyAlert.text = "Item perchased.";

                        PlayerPrefs.SetInt("NewGunSniper", 3);

                        PlayerPrefs.SetInt("isGun" + GunIndex + "Purchased", 1);

                        GunText[GunIndex].text = "Purchased";
				DisableClickedButton (go);

                    }
                    else
                    {
				GameObject.Find ("shopWatchVideo").transform.localScale = new Vector2 (0.7470846f, 0.7288626f);

				sorryCongo.text = "Sorry!";
				buyAlert.text = "You've insufficient cash."; 
                    }

                }


                break;


            case 2:

                if (PlayerPrefs.GetInt("isGun" + GunIndex + "Purchased") == 0)
                {
                    if (PlayerPrefs.GetInt("TotalCoins") >= GunPrice[GunIndex])
                    {
                        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - GunPrice[GunIndex]);
				GameObject.Find ("shopWatchVideo").transform.localScale = new Vector2 (0.7470846f, 0.7288626f);

				sorryCongo.text = "Congratulations!";
				buyAlert.text = "Item perchased.";
           

                        PlayerPrefs.SetInt("NewGunMP5", 1);

                        PlayerPrefs.SetInt("isGun" + GunIndex + "Purchased", 1);

                        GunText[GunIndex].text = "Purchased";
				DisableClickedButton (go);

                    }
                    else
                    {
				GameObject.Find ("shopWatchVideo").transform.localScale = new Vector2 (0.7470846f, 0.7288626f);

				sorryCongo.text = "Sorry!";
				buyAlert.text = "You've insufficient cash."; 
                    }

                }


                break;


            case 3:

                if (PlayerPrefs.GetInt("isGun" + GunIndex + "Purchased") == 0)
                {
                    if (PlayerPrefs.GetInt("TotalCoins") >= GunPrice[GunIndex])
                    {
                        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - GunPrice[GunIndex]);
				GameObject.Find ("shopWatchVideo").transform.localScale = new Vector2 (0.7470846f, 0.7288626f);

				sorryCongo.text = "Congratulations!";
				buyAlert.text = "Item perchased.";

                        PlayerPrefs.SetInt("NewGunshotGun", 2);

                        PlayerPrefs.SetInt("isGun" + GunIndex + "Purchased", 1);

                        GunText[GunIndex].text = "Purchased";

				DisableClickedButton (go);

                    }
                    else
                    {
				GameObject.Find ("shopWatchVideo").transform.localScale = new Vector2 (0.7470846f, 0.7288626f);

				sorryCongo.text = "Sorry!";
				buyAlert.text = "You've insufficient cash."; 
                    }

                }
              
                break;
           
        }
    }

/// <summary>
/// Hides the result panel by scaling it to zero rather than deactivating it, so it stays active and
/// GameObject.Find, which only finds active objects, can still locate it by name on the next
/// purchase.
/// </summary>
public void shopWatchClose(){
		GameObject.Find ("shopWatchVideo").transform.localScale = new Vector2 (0, 0);
	}

    /// <summary>
    /// Health list flow for indices 0 to 2. Index 0 overwrites the Health pref with 10, while
    /// indices 1 and 2 add to whatever is stored, so the result depends on purchase order: buying 0
    /// then 1 leaves 40, but 1 then 0 leaves 10.
    /// </summary>
    public void PurchaseHealths(string btnHealthIndex)
    {
        GameObject go = EventSystem.current.currentSelectedGameObject;
        HealthIndex = int.Parse(btnHealthIndex);

        Debug.Log("Health Index:" + HealthIndex);
        switch (HealthIndex)
        {
            case 0:
                if (PlayerPrefs.GetInt("isHealth" + HealthIndex + "Purchased") == 0)
                {
                    if (PlayerPrefs.GetInt("TotalCoins") >= HealthPrice[HealthIndex])
                    {
                        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - HealthPrice[HealthIndex]);
				GameObject.Find ("shopWatchVideo").transform.localScale = new Vector2 (0.7470846f, 0.7288626f);

				sorryCongo.text = "Congratulations!";
				buyAlert.text = "Item perchased.";
                        PlayerPrefs.SetInt("isHealth" + HealthIndex + "Purchased", 1);
                        // Overwrites the stored value instead of adding to it, unlike the other
                        // two cases.
                        PlayerPrefs.SetInt("Health"  , 10);
                        HealthText[HealthIndex].text = "Purchased";
				DisableClickedButton (go);
                    }
                    else
                    {
				GameObject.Find ("shopWatchVideo").transform.localScale = new Vector2 (0.7470846f, 0.7288626f);

				sorryCongo.text = "Sorry!";
				buyAlert.text = "You've insufficient cash."; 
                    }

                }
                   

        
                break;
            case 1:

                if (PlayerPrefs.GetInt("isHealth" + HealthIndex + "Purchased") == 0)
                {
                    if (PlayerPrefs.GetInt("TotalCoins") >= HealthPrice[HealthIndex])
                    {
                        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - HealthPrice[HealthIndex]);
				GameObject.Find ("shopWatchVideo").transform.localScale = new Vector2 (0.7470846f, 0.7288626f);

				sorryCongo.text = "Congratulations!";
				buyAlert.text = "Item perchased.";
                        PlayerPrefs.SetInt("isHealth" + HealthIndex + "Purchased", 1);
                        // A missing Health key reads as 0, so buying this item first stores 30.
                        PlayerPrefs.SetInt("Health",PlayerPrefs.GetInt("Health")+30);

                        HealthText[HealthIndex].text = "Purchased";

				DisableClickedButton (go);
                    }
                    else
                    {
				GameObject.Find ("shopWatchVideo").transform.localScale = new Vector2 (0.7470846f, 0.7288626f);

				sorryCongo.text = "Sorry!";
				buyAlert.text = "You've insufficient cash."; 
                    }

                }
             
                break;
            case 2:

                if (PlayerPrefs.GetInt("isHealth" + HealthIndex + "Purchased") == 0)
                {
                    if (PlayerPrefs.GetInt("TotalCoins") >= HealthPrice[HealthIndex])
                    {
                        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - HealthPrice[HealthIndex]);
				GameObject.Find ("shopWatchVideo").transform.localScale = new Vector2 (0.7470846f, 0.7288626f);

				sorryCongo.text = "Congratulations!";
				buyAlert.text = "Item perchased.";

                        PlayerPrefs.SetInt("Health", PlayerPrefs.GetInt("Health") + 50);
                        PlayerPrefs.SetInt("isHealth" + HealthIndex + "Purchased", 1);

                        HealthText[HealthIndex].text = "Purchased";
				DisableClickedButton (go);
                    }
                    else
                    {
				GameObject.Find ("shopWatchVideo").transform.localScale = new Vector2 (0.7470846f, 0.7288626f);

				sorryCongo.text = "Sorry!";
				buyAlert.text = "You've insufficient cash."; 
                    }

                }
                

                break;
           
        }
    }


    /// <summary>
    /// Bot list flow for indices 0 to 3, parallel to PurchaseHealths: index 0 sets the Bot pref to
    /// 10 and indices 1 to 3 add 30, 50 and 70. Buying all four in the order 0, 1, 2, 3 gives 10 +
    /// 30 + 50 + 70 = 160.
    /// </summary>
    public void PurchaseBots(string btnBotIndex)
    {
        GameObject go = EventSystem.current.currentSelectedGameObject;
        BotIndex = int.Parse(btnBotIndex);

        Debug.Log("Bot Index:" + BotIndex);
        switch (BotIndex)
        {
            case 0:
                if (PlayerPrefs.GetInt("isBot" + BotIndex + "Purchased") == 0)
                {
                    if (PlayerPrefs.GetInt("TotalCoins") >= BotPrice[BotIndex])
                    {
                        // Coins are deducted before the purchased flag is written; neither write
                        // calls PlayerPrefs.Save here.
                        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - BotPrice[BotIndex]);
				GameObject.Find ("shopWatchVideo").transform.localScale = new Vector2 (0.7470846f, 0.7288626f);

				sorryCongo.text = "Congratulations!";
				buyAlert.text = "Item perchased.";
                        PlayerPrefs.SetInt("isBot" + BotIndex + "Purchased", 1);
                        PlayerPrefs.SetInt("Bot", 10);
                        BotText[BotIndex].text = "Purchased";
				DisableClickedButton (go);
                    }
                    else
                    {
				GameObject.Find ("shopWatchVideo").transform.localScale = new Vector2 (0.7470846f, 0.7288626f);

				sorryCongo.text = "Sorry!";
				buyAlert.text = "You've insufficient cash."; 
                    }
                }

                break;

            case 1:

                if (PlayerPrefs.GetInt("isBot" + BotIndex + "Purchased") == 0)
                {
                    if (PlayerPrefs.GetInt("TotalCoins") >= BotPrice[BotIndex])
                    {
                        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - BotPrice[BotIndex]);
				GameObject.Find ("shopWatchVideo").transform.localScale = new Vector2 (0.7470846f, 0.7288626f);

				sorryCongo.text = "Congratulations!";
				buyAlert.text = "Item perchased.";
                        PlayerPrefs.SetInt("isBot" + BotIndex + "Purchased", 1);
                        PlayerPrefs.SetInt("Bot", PlayerPrefs.GetInt("Bot") + 30);
                        BotText[BotIndex].text = "Purchased";
				DisableClickedButton (go);
                    }
                    else
                    {
				GameObject.Find ("shopWatchVideo").transform.localScale = new Vector2 (0.7470846f, 0.7288626f);

				sorryCongo.text = "Sorry!";
				buyAlert.text = "You've insufficient cash."; 
                    }

                }
                
                break;
            case 2:

                if (PlayerPrefs.GetInt("isBot" + BotIndex + "Purchased") == 0)
                {
                    if (PlayerPrefs.GetInt("TotalCoins") >= BotPrice[BotIndex])
                    {
                        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - BotPrice[BotIndex]);
				GameObject.Find ("shopWatchVideo").transform.localScale = new Vector2 (0.7470846f, 0.7288626f);

				sorryCongo.text = "Congratulations!";
				buyAlert.text = "Item perchased.";
                        PlayerPrefs.SetInt("Bot", PlayerPrefs.GetInt("Bot") + 50);
                        PlayerPrefs.SetInt("isBot" + BotIndex + "Purchased", 1);
                        BotText[BotIndex].text = "Purchased";

				DisableClickedButton (go);
                    }
                    else
                    {
				GameObject.Find ("shopWatchVideo").transform.localScale = new Vector2 (0.7470846f, 0.7288626f);

				sorryCongo.text = "Sorry!";
				buyAlert.text = "You've insufficient cash."; 
                    }

                }
               
                break;
            case 3:

                if (PlayerPrefs.GetInt("isBot" + BotIndex + "Purchased") == 0)
                {
                    if (PlayerPrefs.GetInt("TotalCoins") >= BotPrice[BotIndex])
                    {
                        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - BotPrice[BotIndex]);
				GameObject.Find ("shopWatchVideo").transform.localScale = new Vector2 (0.7470846f, 0.7288626f);

				sorryCongo.text = "Congratulations!";
				buyAlert.text = "Item perchased.";
                        PlayerPrefs.SetInt("Bot", PlayerPrefs.GetInt("Bot") + 70);
                        PlayerPrefs.SetInt("isBot" + BotIndex + "Purchased", 1);
                        BotText[BotIndex].text = "Purchased";

				DisableClickedButton (go);
                    }
                    else
                    {
				GameObject.Find ("shopWatchVideo").transform.localScale = new Vector2 (0.7470846f, 0.7288626f);

				sorryCongo.text = "Sorry!";
				buyAlert.text = "You've insufficient cash."; 
                    }

                }
                
                break;
          
        }
    }


    /// <summary>
    /// Clears only the detail text; sorryCongo and the panel scale are left as they are.
    /// </summary>
    void HideAlert()
    {
        buyAlert.text = string.Empty;
    }

    /// <summary>
    /// Disables the Button component so the bought entry cannot be clicked again in this session.
    /// The disabled state is not stored, but after a reload the purchased flag already makes a
    /// repeat click do nothing. The object is looked up again by name with GameObject.Find, which
    /// returns an active object with that name, so item buttons need unique names for the clicked
    /// one to be the one disabled.
    /// </summary>
    void DisableClickedButton(GameObject go)
    {
        // A null selection is only logged; the purchase saved before this call still stands, but
        // the button stays enabled.
        if (go != null)
        {
            GameObject.Find(go.name).GetComponent<Button>().enabled = false;
            Debug.Log("Clicked on : " + go.name);

        }
        else
        {
            Debug.Log("currentSelectedGameObject is null");
        }
    }
}
