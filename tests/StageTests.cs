/*
 * Checks the girl's idle sets, the touch refusals and the level two loop through the stage input.
 * Level1 is that input cut before its level girl2 line.
 */
using UnityEngine;
using Xunit;

public class StageTests
{
	static readonly string Level1 = Scene.Input("stage").Split("level girl2")[0];

	[Fact]
	public void IdleSetsTouchHeartAndTheLevelTwoLoop()
	{
		string output = Scene.Run("", new[] { "stage" });
		Assert.Matches(@"^\[particle\] HeartSystem stops\n\[anim\] gf plays (idlexia|idletitui)", output);
		Assert.Contains("[anim] gf plays idlexia2up\n[anim] gf plays idleup", output);
		Assert.Contains("[anim] gf plays level1sayno\nGirlSay.say = 你还不可以那样做。", output);
		Assert.Contains("[anim] gf plays level2idle\n[anim] gf plays level2idle\n[anim] gf plays level2idle\n", output);
		Assert.EndsWith("MainCamera.Transform.position = (0, 2, 0)\n[anim] gf plays level2idle\nMainCamera.Transform.position = (0, 0, 0)\n", output);
	}

	[Fact]
	public void IdleSwitchesSetsOnceItsTimeIsUpAndTheClipEnds()
	{
		// Swapping run 25 for a dur of 12 shows the set is still 0 at 11.9 seconds and changes 3.5
		// seconds later, once the time is up and the clip has ended. The next dur is drawn from
		// 6.5 to 19.
		string output = Scene.Run("", new string[0], Level1.Replace("run 25", "run 0.1\nset gf.Idle.dur 12\nrun 11.9\nprint gf.Idle.last\nrun 3.5\nprint gf.Idle.last"));
		Assert.Contains("gf.Idle.last = 0\n", output);
		Assert.Contains("gf.Idle.last = 1\n", output);
		Assert.InRange(GameObject.Find("gf").GetComponent<Idle>().dur, 6.5f, 19);
		// level2gu2pa is expected on layer 5 and idleupslow on layer 0.
		Assert.Equal(5, GameObject.Find("gf").animation["level2gu2pa"].layer);
		Assert.Equal(0, GameObject.Find("gf").animation["idleupslow"].layer);
	}

	[Fact]
	public void AtLevelTwoTheTouchPlaysItsRefusal()
	{
		// At curlevel 2, touching Body plays the level two refusal, given a 2-second clip.
		string output = Scene.Run("", new string[0], Level1.Replace("curlevel 1", "curlevel 2") + "clip gf level2sayno 2\nclick Body");
		Assert.Contains("[anim] gf plays level2sayno\n", output);
	}
}
