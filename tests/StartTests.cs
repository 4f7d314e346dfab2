using Xunit;

public class StartTests
{
	// The README's example, run as written: the dice casino with 100 staked on small.
	[Fact]
	public void ReadmeCasinoExample()
	{
		string output = Host.Run(Scene.Readme());
		Assert.Contains("Message.UILabel.text = 你买100金币押小。\n结果是:(4,3,2) 小。\n你赢了!", output);
		Assert.Contains("Gold.UILabel.text = 600", output);
		Assert.Contains("Win.active = True", output);
	}
}
