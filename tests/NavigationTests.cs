/*
 * Checks moves between levels, the loading screen, quitting and the saved data. Some tests run
 * scene inputs whole and others run small scripts built from the level-loading components.
 * Host.Run calls made without a first PlayerPrefs.DeleteAll see what an earlier run saved, so
 * those tests read saved values back in a second run.
 */
using Xunit;

public class NavigationTests
{
	[Fact]
	public void ToTheCasinoBackTwiceThenThroughTheLoadingScreen()
	{
		string output = Scene.Run("", new[] { "navigation" });
		// Each substring fixes an order of events, for example the casino load, then the girl1
		// log, then the girl1 load.
		Assert.Contains("[level] load dice\n[log] girl1\n[level] load girl1", output);
		Assert.Contains("Application.loadedLevelName = dice\n[level] load loading", output);
		Assert.Contains("[level] load garden\nBar.UISlider.sliderValue = 1\nTip.UILabel.text = ", output);
		Assert.Contains("[level] add menu\n[level] add hud", output);
		Assert.Contains("[log] Acess level2\n[level] load loading\nTalkDialogData.isTalking = False", output);
	}

	[Fact]
	public void TheLevelGateNeedsItsHeartLevel()
	{
		// At high level 2, the level 3 gate must not open the options level. At level 3, with
		// noloadsence set, it loads girl3 directly.
		string output = Scene.Run("call PlayerData.setHighLevel 2", new string[0], @"
object ToLevel3
add ToLevel3 JsLoadLevelOnClickCondition
set ToLevel3.JsLoadLevelOnClickCondition.curlevel 3
click ToLevel3
run 1
call PlayerData.setHighLevel 3
set ToLevel3.JsLoadLevelOnClickCondition.noloadsence true
set ToLevel3.JsLoadLevelOnClickCondition.levelname girl3
click ToLevel3
run 1
");
		Assert.DoesNotContain("[level] load options", output);
		Assert.Contains("[level] load girl3", output);
	}

	[Fact]
	public void ALoadingButtonLoadsOnceAfterItsDelay()
	{
		// Clicking Play at kj starts no load within 0.4 seconds, only after the delay. The single
		// loading line in the expected text shows the second click loads nothing more.
		string output = Scene.Run("", new string[0], @"
level kj
object Play
add Play JsLoadLevelOnClick
click Play
run 0.4
print Application.loadedLevelName
run 0.2
click Play
run 1
print LoadLevelWithProgress.levelname
print JsLoadLevelOnClick.lastLevelName
");
		Assert.Contains("Application.loadedLevelName = kj\n[level] load loading\n[log] kj\nLoadLevelWithProgress.levelname = kj\nJsLoadLevelOnClick.lastLevelName = kj\n", output);
	}

	[Fact]
	public void EscapeSavesAndQuitsAndTheNextRunHasTheSavedData()
	{
		string output = Scene.Run("", new[] { "settings" });
		Assert.Contains("[log] music: sound:\nBackground.active = False\nBackground.active = True\n[quit] the game quits", output);
		Assert.Contains("PlayerData.getGold = 321", Host.Run("print PlayerData.getGold"));
		// Quitting saves goodfeeling and high level, and the following run reads 0.25 and 4 back.
		Host.Run("object Quit\nadd Quit JsButtonClickQuit\ncall PlayerData.setGoodfeeling 0.25\ncall PlayerData.setHighLevel 4\nclick Quit");
		Assert.Contains("PlayerData.getGoodfeeling = 0.25\nPlayerData.getHighLevel = 4", Host.Run("print PlayerData.getGoodfeeling\nprint PlayerData.getHighLevel"));
	}

	[Fact]
	public void ClearingTheSavedDataMakesANewPlayer()
	{
		// After the clear, a new player is expected to have 0 gold, high level 1 and sound on,
		// despite the saved 50 gold and sound off. The next run still reads 0 gold.
		Host.Run("call PlayerData.setGold 50\ncall PlayerPrefs.SetString sound off\ncall PlayerData.save");
		string output = Host.Run("object Clear\nadd Clear ClearAllPlayerPrefs\nrun 0.1\nprint PlayerData.getGold\nprint PlayerData.getHighLevel\nprint PlayerData.getSound");
		Assert.Contains("PlayerData.getGold = 0\nPlayerData.getHighLevel = 1\nPlayerData.getSound = True", output);
		Assert.Contains("PlayerData.getGold = 0", Host.Run("print PlayerData.getGold"));
	}
}
