/*
 * Exercises the coin-tapping game. Some tests run the gold scene input whole. Others use Game,
 * which starts a new player with 100 gold, runs that input only up to its play section and then
 * adds the test's own commands. Two tests read the CoinFactory on the Game object after a script
 * has run, to check how coins are spread over its items.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class GoldTests
{
	static string Game(string after) => Scene.Run("call PlayerData.setGold 100", new string[0], Scene.Input("gold").Split("# play")[0] + after);

	[Fact]
	public void TapAGoldCoinAndABombThenGameOver()
	{
		// Per the assertions, the countdown starts at 40 and a tapped gold coin shows +5. The game
		// ends with a 15-gold loss and one play left.
		string output = Scene.Run("", new[] { "gold" });
		Assert.Contains("Countdown.UILabel.text = 40\n[sound] coin", output);
		Assert.Contains("PriceLabel(Clone).UILabel.text = +5\nGoldLabel.UILabel.text = 85", output);
		Assert.Contains("GameOver.active = True\nEarned.UILabel.text = 你输了15金币\nOnGoldGameLoad.playcountLeft = 1", output);
	}

	[Fact]
	public void CoinsAreSpreadOverTheMinuteAndAllFall()
	{
		Game("run 0.1");
		CoinFactory factory = GameObject.Find("Game").GetComponent<CoinFactory>();
		// MyReset deals exactly 100 gold coins and 80 to 100 copper coins. The per-item counts
		// over the non-null items must add up to those totals.
		factory.MyReset();
		Assert.Equal(100, factory.countGoldCoin);
		Assert.InRange(factory.countCopperCoin, 80, 100);
		Assert.Equal(factory.countGoldCoin, factory.itemsArr.Where(i => i != null).Sum(i => i.goldcount));
		Assert.Equal(factory.countCopperCoin, factory.itemsArr.Where(i => i != null).Sum(i => i.coppercount));
		// Game starts a fresh scene, so the factory is looked up again. After 61 seconds every
		// item must have dropped all of its coins and bombs.
		Game("run 61");
		factory = GameObject.Find("Game").GetComponent<CoinFactory>();
		Assert.All(factory.itemsArr.Where(i => i != null), i => Assert.Equal(0, i.goldcount + i.silvercount + i.coppercount + i.bombcount));
	}

	[Fact]
	public void WinningAndTwoReplays()
	{
		// The first round taps a gold coin and wins 5. Again hides the game-over panel. The second
		// round starts with 10 gold and hits a bomb, and the gold stops at 0 rather than going
		// below. After that replay, Again is no longer offered.
		string output = Game(@"
run 30
press GoldCoin(Clone)
run 33
print Earned.UILabel.text
click Again
print GameOver.active
call PlayerData.setGold 10
run 30
press Bomb(Clone)
run 33
print PlayerData.getGold
click Again
run 63
print Again.active
");
		Assert.Contains("Earned.UILabel.text = 你赢了5金币\n", output);
		Assert.Contains("GameOver.active = False", output);
		Assert.Contains("PlayerData.getGold = 0\n", output);
		Assert.Contains("Again.active = False", output);
	}

	[Fact]
	public void TheBarOpensTheGameHalfAnHourAfterTheLast()
	{
		string bar = @"
object Bar
add Bar UISlider UpdateGoldCoinBar
set Bar.UpdateGoldCoinBar.slider Bar
run 0.1
print Bar.UISlider.sliderValue
press Bar
run 1
print LoadLevelWithProgress.levelname
";
		// A last play 15 minutes ago fills the bar to 0.5 of its half hour, and pressing it loads
		// nothing. A new player has no last play, so the bar is full and pressing it loads the
		// gold level through the loading screen.
		string wait = Scene.Run("call PlayerData.setLastPlayGoldTime " + DateTime.Now.AddMinutes(-15).ToString("s"), new string[0], bar);
		Assert.Contains("Bar.UISlider.sliderValue = 0.5", wait);
		Assert.DoesNotContain("[level]", wait);
		string open = Scene.Run("", new string[0], bar);
		Assert.Contains("Bar.UISlider.sliderValue = 1\n[level] load loading\nLoadLevelWithProgress.levelname = gold", open);
	}
}
