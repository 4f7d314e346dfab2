/*
 * Drives the dice casino by handing script text to Host.Run and matching the printed lines. Casino
 * puts the given gold first, then the README example up to its play section with that example's
 * own 500-gold line removed, then adds a Reset object wired to the four digit labels and clicks it
 * so the stake starts at zero. Throw confirms and throws, then zeroes each die's velocity and spin
 * and sets its rotation so the faces are fixed. After three seconds it prints the message, the
 * gold, whether Next is shown and the hundreds digit. Each test adds its own clicks and sets
 * around these two builders.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CasinoTests
{
	// The README's casino before its play part, with a stake cleared.
	static string Casino(string gold) => "call PlayerData.setGold " + gold + "\n"
		+ Scene.Readme().Split("# play")[0].Replace("call PlayerData.setGold 500", "") + @"
object Reset
add Reset ResetNum
set Reset.ResetNum.ge ge
set Reset.ResetNum.shi shi
set Reset.ResetNum.bai bai
set Reset.ResetNum.qian qian
run 0.1
click Reset
";

	// Throws with the stake and backing given, the dice resting with the faces of the rotations.
	static string Throw(string rotations) => "click OkButton\nclick GoButton\nrun 0.5\n"
		+ string.Concat(rotations.Split(' ').Select((r, i) => $"set saizi{i + 1}.Rigidbody.velocity 0,0,0\nset saizi{i + 1}.Rigidbody.angularVelocity 0,0,0\nset saizi{i + 1}.Transform.rotation {r}\n"))
		+ "run 3\nprint Message.UILabel.text\nprint PlayerData.getGold\nprint Next.active\nprint bai.UILabel.text\n";

	[Fact]
	public void StakeDigits()
	{
		// With 150 gold, the hundreds digit is expected to go 1 and then 0. A hand-set 9 also goes
		// to 0 on the next click. Max then caps the bet at the 150 held, and at 9999 once the
		// count is 12345.
		string output = Host.Run(Casino("150") + @"
object Max
add Max MaxGoldClick
set Max.MaxGoldClick.ge ge
set Max.MaxGoldClick.shi shi
set Max.MaxGoldClick.bai bai
set Max.MaxGoldClick.qian qian
click HundredsButton
print bai.UILabel.text
click HundredsButton
print bai.UILabel.text
set bai.UILabel.text 9
click HundredsButton
print bai.UILabel.text
click Max
print BetValue.getBetValue
set GameStat.goldcount 12345
click Max
print BetValue.getBetValue
click OkButton
print GameStat.goldcount
");
		Assert.Contains("bai.UILabel.text = 1\nbai.UILabel.text = 0\nbai.UILabel.text = 0", output);
		// After the 9999 bet is confirmed, 2346 is logged, which is 12345 minus 9999.
		Assert.Contains("BetValue.getBetValue = 150\nBetValue.getBetValue = 9999\n[log] 2346", output);
	}

	[Fact]
	public void FacesReadFromRotations()
	{
		// getPoint is called on a bare transform, so only the rotation decides the face, with no
		// scene or physics involved.
		GoButtonClick go = new GameObject("Go").AddComponent(typeof(GoButtonClick)) as GoButtonClick;
		Transform die = new GameObject("die").transform;
		int[] faces = { 4, 3, 2, 5, 6, 1 };
		// Each rotation pairs by index with the face above it: the identity reads 4, 180 about x
		// reads 3, and ±90 about z reads 2 and 5. The rotations -90 and 90 about x read 6 and 1.
		Vector3[] rotations = { new Vector3(0, 0, 0), new Vector3(180, 0, 0), new Vector3(0, 0, 90), new Vector3(0, 0, -90), new Vector3(-90, 0, 0), new Vector3(90, 0, 0) };
		for (int i = 0; i < faces.Length; i++)
		{
			die.rotation = Quaternion.Euler(rotations[i].x, rotations[i].y, rotations[i].z);
			Assert.Equal(faces[i], go.getPoint(die));
		}
	}

	[Fact]
	public void BigLosesOnSmallUntilNoGoldIsLeft()
	{
		// There are 300 gold, two hundreds clicks stake 200, and mai is set to 1 before each
		// throw. The faces 4, 3 and 2 total 9, which is small, so the first throw loses and leaves
		// 100. The second throw stakes that last 100 and loses it.
		string output = Host.Run(Casino("300") + "click HundredsButton\nclick HundredsButton\nset GameStat.mai 1\n" + Throw("0,0,0 180,0,0 0,0,90")
			+ "print Lose.active\nclick Next\nclick HundredsButton\nset GameStat.mai 1\n" + Throw("0,0,0 180,0,0 0,0,90"));
		Assert.Contains("结果是:(4,3,2) 小。\n你输了!\nPlayerData.getGold = 100\nNext.active = True\nbai.UILabel.text = 0\nLose.active = True", output);
		// At 0 gold, Next stays hidden, so play cannot go on.
		Assert.Contains("你输光了!\n下次再来!\nPlayerData.getGold = 0\nNext.active = False", output);
	}

	[Fact]
	public void TriplePays150TimesAndElevenIsBig()
	{
		// The first throw rolls three 4s with mai at -4 and 100 staked. The second throw turns the
		// rotations into faces 6, 2 and 3.
		string output = Host.Run(Casino("500") + "click HundredsButton\nset GameStat.mai -4\n" + Throw("0,0,0 0,0,0 0,0,0")
			+ "click Next\nprint GameStat.xiazhu\nset GameStat.mai 1\n" + Throw("-90,0,0 0,0,90 180,0,0"));
		Assert.Contains("结果是:(4,4,4) 。\n你赢了!", output);
		// 15500 is the 500 start plus 150 times the 100 stake.
		Assert.Contains("PlayerData.getGold = 15500\nNext.active = True", output);
		// Next clears the stake, so xiazhu reads 0 before the second bet.
		Assert.Contains("GameStat.xiazhu = 0", output);
		// A total of 6 + 2 + 3 = 11 counts as big. The 100 win takes the gold from 15500 to 15600.
		Assert.Contains("结果是:(6,2,3) 大。\n你赢了!", output);
		Assert.Contains("PlayerData.getGold = 15600", output);
	}

	[Fact]
	public void EnterAndExit()
	{
		// SceneData at curlevel 2 makes the casino entry record girl2 as the level to return to.
		// Exiting with 900 gold goes through the loading screen back to girl2.
		string output = Host.Run(@"
call PlayerData.setGold 700
object SceneData
add SceneData SceneData
set SceneData.SceneData.curlevel 2
object ToCasino
add ToCasino OnCasinoLoad
run 0.1
click ToCasino
print GameStat.jumpInLevel
level dice
object Exit
add Exit OnCasinoExit
set GameStat.goldcount 900
click Exit
print LoadLevelWithProgress.levelname
");
		Assert.Contains("GameStat.jumpInLevel = girl2", output);
		Assert.Contains("[level] load loading\nLoadLevelWithProgress.levelname = girl2", output);
		// This second Host.Run does not delete the prefs, so the 900 gold saved on exit is read
		// back. The KJ entry records kj instead.
		string next = Host.Run("print PlayerData.getGold\nobject KJ\nadd KJ OnKJCasinoLoad\nclick KJ\nprint GameStat.jumpInLevel");
		Assert.Contains("PlayerData.getGold = 900\nGameStat.jumpInLevel = kj", next);
	}
}
