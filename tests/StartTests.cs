using System;
using System.IO;
using Xunit;

public class StartTests
{
	// The README's example, run as written: the dice casino with 100 staked on small.
	[Fact]
	public void ReadmeCasinoExample()
	{
		string readme = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "../../../../README.md"));
		int start = readme.IndexOf("<<'EOF'\n") + 8;
		string output = Host.Run(readme.Substring(start, readme.IndexOf("\nEOF", start) - start));
		Assert.Contains("结果是:(4,3,2) 小。\n你赢了!", output);
		Assert.Contains("Gold.UILabel.text = 600", output);
		Assert.Contains("Win.active = True", output);
	}
}
