/*
 * Checks the menu shop by seeding PlayerPrefs, loading the Menu scene and clicking its buttons
 * through text commands. It then reads back the stored prefs, the button labels and enabled state,
 * and the scale of the popup. Coins, ownership flags and chosen item values all live in
 * PlayerPrefs, so each test sets the keys it needs before the load. The short wait lets the scene
 * start before any click.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests : Play
{
	/// <summary>
	/// Scale the shopWatchVideo popup is expected to have while open; when it is closed or never
	/// opened, its scale is zero.
	/// </summary>
	static readonly Vector3 PopUp = new Vector3(0.7470846f, 0.7288626f, 0);

	[Fact]
	public void Labels_ShowFreePurchasedAndPrices()
	{
		// Marks one item per category as owned, so each label row below mixes priced slots with a
		// Purchased one.
		PlayerPrefs.SetInt("isWeapon2Purchased", 1);
		PlayerPrefs.SetInt("isGun1Purchased", 1);
		PlayerPrefs.SetInt("isHealth2Purchased", 1);
		PlayerPrefs.SetInt("isBot3Purchased", 1);
		Run("load Menu", "wait 0.1");
		var shop = GameObject.Find("WeaponCaches").GetComponent<WeaponCaches>();
		// Weapon slot 0 reads Free with no flag set, while slot 2 reads Purchased only because of
		// the flag set above.
		Assert.Equal(new[] { "Free", "$500", "Purchased" }, new[] { shop.WeaponText[0].text, shop.WeaponText[1].text, shop.WeaponText[2].text });
		Assert.Equal(new[] { "$800", "Purchased" }, new[] { shop.GunText[0].text, shop.GunText[1].text });
		Assert.Equal(new[] { "$300", "Purchased" }, new[] { shop.HealthText[0].text, shop.HealthText[2].text });
		Assert.Equal(new[] { "$400", "Purchased" }, new[] { shop.BotText[0].text, shop.BotText[3].text });
	}

	[Theory]
	[InlineData("Health", "HealthSystem")]
	[InlineData("Weapon", "WeaponSystem")]
	[InlineData("Bots", "BotSystem")]
	[InlineData("GunPurchasing", "GunSystem")]
	public void Categories_ShowOnePanel(string button, string panel)
	{
		// All four panels are checked, so a category click must hide the other three as well as
		// show its own.
		Run("load Menu", "wait 0.1", $"click {button} Btn_Controller {button}");
		foreach (var system in new[] { "HealthSystem", "WeaponSystem", "BotSystem", "GunSystem" })
			Assert.Equal(system == panel, Shown(system));
		Run("click Back Btn_Controller Back");
		Assert.False(Shown("AttachmentSystem"));
		Assert.True(Shown("MainMenu"));
	}

	[Fact]
	public void Buying_TakesThePriceOwnsTheItemAndDisablesItsButton()
	{
		PlayerPrefs.SetInt("TotalCoins", 2500);
		// Going from 2500 coins to 1000 means Weapon3 costs 1500; buying it also stores 3 as the
		// selected Gun.
		Run("load Menu", "wait 0.1", "click Weapon3 PurchaseWeapons 3");
		Assert.Equal(1000, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal(1, PlayerPrefs.GetInt("isWeapon3Purchased"));
		Assert.Equal(3, PlayerPrefs.GetInt("Gun"));
		Assert.Equal("Purchased", Text("Weapon3").text);
		Assert.False(GameObject.Find("Weapon3").GetComponent<Button>().enabled);
		Assert.Equal("Congratulations!", Text("sorryCongo").text);
		Assert.Equal(PopUp, Scale("shopWatchVideo"));
		Run("click Close shopWatchClose");
		Assert.Equal(Vector3.zero, Scale("shopWatchVideo"));

		// Gun purchases need their own panel opened first; buying slot 0 stores 4 under
		// NewGunM1911.
		Run("click GunPurchasing Btn_Controller GunPurchasing", "click Gun0 PurchaseGuns 0");
		Assert.Equal(4, PlayerPrefs.GetInt("NewGunM1911"));
		Assert.Equal(1, PlayerPrefs.GetInt("isGun0Purchased"));
		Assert.Equal("Purchased", Text("Gun0").text);
	}

	[Fact]
	public void Buying_WithTooFewCoinsSaysSorryAndChangesNothing()
	{
		// One coin under the $500 Weapon1 price, so the purchase is refused but the popup still
		// opens with Sorry.
		PlayerPrefs.SetInt("TotalCoins", 499);
		Run("load Menu", "wait 0.1", "click Weapon1 PurchaseWeapons 1");
		Assert.Equal("Sorry!", Text("sorryCongo").text);
		Assert.Equal(PopUp, Scale("shopWatchVideo"));
		Assert.Equal(499, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal(0, PlayerPrefs.GetInt("isWeapon1Purchased"));
		Assert.Equal("$500", Text("Weapon1").text);
		Assert.True(GameObject.Find("Weapon1").GetComponent<Button>().enabled);
	}

	[Fact]
	public void Buying_AnOwnedOrTheFreeItemDoesNothing()
	{
		PlayerPrefs.SetInt("TotalCoins", 5000);
		PlayerPrefs.SetInt("isWeapon1Purchased", 1);
		// Weapon1 is already owned and Weapon0 is free, so neither click may charge coins, open
		// the popup or move Gun from its default 0.
		Run("load Menu", "wait 0.1", "click Weapon1 PurchaseWeapons 1", "click Weapon0 PurchaseWeapons 0");
		Assert.Equal(5000, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal(Vector3.zero, Scale("shopWatchVideo"));
		Assert.Equal(0, PlayerPrefs.GetInt("Gun"));
	}

	[Theory]
	[InlineData("Health", "PurchaseHealths", "Health")]
	[InlineData("Bots", "PurchaseBots", "Bot")]
	public void Buying_SlotZeroSetsTheValueWhileLaterSlotsAddToIt(string category, string method, string item)
	{
		PlayerPrefs.SetInt("TotalCoins", 10000);
		// Traced from an empty key: slot 1 adds 30 to 0 giving 30, slot 0 replaces the value with
		// 10, and slot 2 adds 50 giving 60.
		Run("load Menu", "wait 0.1", $"click {category} Btn_Controller {category}", $"click {item}1 {method} 1");
		Assert.Equal(30, PlayerPrefs.GetInt(item));
		Run($"click {item}0 {method} 0");
		Assert.Equal(10, PlayerPrefs.GetInt(item));
		Run($"click {item}2 {method} 2");
		Assert.Equal(60, PlayerPrefs.GetInt(item));
	}
}
