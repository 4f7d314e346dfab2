/*
 * Runs the girl scene with affection changes and checks, from the lines it writes, how a rise or
 * fall moves the heart level, what the labels, sliders and locks show, and when the game ends or
 * the ending level loads.
 */
using System.Text.RegularExpressions;
using Xunit;

public class AffectionTests
{
	[Fact]
	public void RiseLevelUpFallLevelDownAndGameOver()
	{
		string output = Scene.Run("", new[] { "girl", "affection" });
		Assert.Contains("AffectionText.UILabel.text = 50.0%", output);
		Assert.Contains("[sound] up\n[achievement] gtaxinceshi3 progress", output);
		Assert.Contains("FeelUpAni(Clone).Transform.parent = AnchorTopLeftXin\nAffection.UISlider.sliderValue = 0.8", output);
		Assert.Contains("[particle] LevelupHeartSystem plays\n[tween] LevelUpLabel in\n[sound] levelup", output);
		Assert.Contains("PlayerData.getHighLevel = 2\nPlayerData.getGoodfeeling = 0\nHeartLevel.UISlider.sliderValue = 0.2\nLevel2Lock.active = False\n[tween] LevelUpLabel back", output);
		Assert.Contains("[tween] LevelDownLabel in\n[sound] leveldown", output);
		Assert.Contains("PlayerData.getHighLevel = 1\nPlayerData.getGoodfeeling = 1\nLevelDownAni(Clone).Transform.parent = AnchorCenter", output);
		Assert.Contains("GoldAddLabel.UILabel.text = 增加金币：30", output);
		string falls = output.After("GoldAddLabel.UILabel.text");
		// Split keeps the text before the first GameoverLabel, so exactly three caution warnings
		// are expected before the game ends.
		Assert.Equal(3, Regex.Matches(falls.Split("GameoverLabel")[0], "CautionLabel in").Count);
		Assert.Contains("[tween] GameoverLabel in\n[sound] leveldown", falls);
		Assert.Contains("PlayerData.getGold = 0", falls);
		Assert.EndsWith("[tween] GameoverLabel back\n[level] load kj\n", falls);
	}

	[Fact]
	public void PastLevelFiveTheEndingLoads()
	{
		// Affection 0.99 plus 0.05 goes past full at level 5, so the ending level is expected to
		// load instead of a plain level-up.
		string output = Scene.Run("call PlayerData.setHighLevel 5\ncall PlayerData.setGoodfeeling 0.99", new[] { "girl" }, @"
run 0.1
call GoodfeelChange.mychangeGoodfeel 0.05
print LoadLevelWithProgress.levelname
");
		Assert.Contains("[tween] LevelUpLabel in\n[level] load loading\n[achievement] gtaxinceshidengji progress", output);
		Assert.Contains("LoadLevelWithProgress.levelname = chahua3", output);
		Assert.DoesNotContain("[sound] levelup", output);
		// A separate Host.Run is expected to print level 6, so the raised level lasts beyond the
		// scene run.
		Assert.Contains("PlayerData.getHighLevel = 6", Host.Run("print PlayerData.getHighLevel"));
	}

	[Fact]
	public void ALockShowsBelowItsLevel()
	{
		string output = Scene.Run("call PlayerData.setHighLevel 1\ncall PlayerData.setGoodfeeling 0.123", new[] { "girl" }, @"
run 0.1
print Level2Lock.active
print AffectionText.UILabel.text
print HeartLevel.UISlider.sliderValue
");
		// Affection 0.123 is expected to show as 12.3%, and the level 2 lock is shown at heart
		// level 1.
		Assert.Contains("Level2Lock.active = True\nAffectionText.UILabel.text = 12.3%\nHeartLevel.UISlider.sliderValue = 0", output);
	}
}
