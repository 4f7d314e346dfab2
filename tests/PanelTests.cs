/*
 * Checks the panel helpers and InactiveManager, mostly by matching the printed output of scene
 * inputs and short scripts. One test calls InactiveManager's static methods from C# after a script
 * has built the scene.
 */
using UnityEngine;
using Xunit;

public class PanelTests
{
	[Fact]
	public void PanelsAndScreenHelpers()
	{
		string output = Scene.Run("", new[] { "panels" });
		Assert.Contains("Shop.active = False\nShop.active = True\nHints.active = False\nHints.active = True\nMenu.active = False", output);
		Assert.Contains("FileGlow.active = True\nFileGlow.UISprite.alpha = 1\nFileRoot.active = False\nToast.active = False", output);
		// Printing an object that is not in the scene yields an error line in the output instead
		// of stopping the run.
		Assert.Contains("error: print Smoke.active: no object Smoke in the scene", output);
		Assert.Contains("DialogText.UILabel.text = 确定要退出吗？\nDialogIcon.UISprite.spriteName = game_i2", output);
		Assert.Contains("Background.Transform.localScale = (1136, 640, 1)\nScreen.orientation = Landscape\nPhysics.gravity = (0, -20, 0)", output);
		Assert.EndsWith("Screen.orientation = Portrait\n", output);
	}

	[Fact]
	public void InactiveManagerFindsHiddenObjects()
	{
		// Bag is hidden by inactiveObj and shown again by activeObj given only its name, so the
		// manager still finds an object it has hidden.
		string output = Scene.Run("", new string[0], @"
object Shop inactive
object Bag
run 0.1
call InactiveManager.activeObj Shop
print Shop.active
call InactiveManager.inactiveObj Bag
print Bag.active
call InactiveManager.activeObj Bag
print Bag.active
");
		Assert.Contains("Shop.active = False\nBag.active = False\nBag.active = True", output);
	}

	[Fact]
	public void InactiveManagerKeepsTheLatestOfObjectsSharingAName()
	{
		// Two objects share the name Shop. Each activeObj or inactiveObj call makes getObj return
		// the object last passed, and inactiveObj also deactivates it.
		Scene.Run("", new string[0], "object Shop\nadd Shop InactiveManager\nrun 0.1");
		GameObject shop = GameObject.Find("Shop"), otherShop = new GameObject("Shop");
		InactiveManager.activeObj(otherShop);
		Assert.Same(otherShop, InactiveManager.getObj("Shop"));
		InactiveManager.inactiveObj(shop);
		Assert.Same(shop, InactiveManager.getObj("Shop"));
		Assert.False(shop.active);
	}

	[Fact]
	public void LifeToDisableCountsAgainOnEachEnable()
	{
		// A 1-second lifetime has switched Toast off by 1.2 seconds. Once re-enabled, it is still
		// on 0.5 seconds later and off by 1.2, so the count restarts on each enable.
		string output = Scene.Run("", new string[0], @"
object Toast
add Toast LifeToDisable
set Toast.LifeToDisable.lifetime 1
run 1.2
set Toast.active true
run 0.5
print Toast.active
run 0.7
print Toast.active
");
		Assert.Contains("Toast.active = True\nToast.active = False", output);
	}

	[Fact]
	public void DownloadCoinsOpensTheOfferWallStandIn()
	{
		// The download scene logs that no offer wall opens, and the gold stays at 0.
		string output = Scene.Run("", new[] { "download" });
		Assert.Contains("[ads] offer wall stand-in: no offer wall opens and no coins are granted\nPlayerData.getGold = 0", output);
	}
}
