using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class CasinoTests
{
	[Fact]
	public void StakeDigitsMaxAndOk()
	{
		string output = Host.Run(@"
call PlayerData.setGold 150
object Casino
add Casino WhenCasinoLoad
object ge
add ge UILabel
object shi
add shi UILabel
object bai
add bai UILabel
object qian
add qian UILabel
" + "set ge.UILabel.text 0\nset shi.UILabel.text 0\nset bai.UILabel.text 0\nset qian.UILabel.text 0\n" + @"
object Digit
add Digit NumClick MaxGoldClick OkNum ResetNum
set Digit.NumClick.label bai
set Digit.NumClick.base 100
set Digit.MaxGoldClick.ge ge
set Digit.MaxGoldClick.shi shi
set Digit.MaxGoldClick.bai bai
set Digit.MaxGoldClick.qian qian
run 0.1
call Digit.NumClick.OnClick
call Digit.NumClick.OnClick
print bai.UILabel.text
call Digit.MaxGoldClick.OnClick
print BetValue.getBetValue
");
		Assert.Contains("bai.UILabel.text = 0", output);
		Assert.Contains("BetValue.getBetValue = 150", output);
	}
}
