/*
 * Runs the girl scene with scripted clicks and checks the lines it writes: which animation, sound,
 * particle and label lines come out, in what order, and how the heart level and affection decide
 * whether an action plays or is refused. Level2Dialog adds a second dialog and button with a
 * 4-second level 2 clip, so level 2 actions can be clicked. The last test runs on a worker task
 * with a ten-second limit, so a scene that never finishes loading fails instead of hanging.
 */
using System.Threading.Tasks;
using Xunit;

public class ActionTests
{
	// A level 2 action dialog and its button beside the girl scene's level 1 one.
	const string Level2Dialog = @"
clip gf level2chibinggun 4
object ActionDialog2
add ActionDialog2 ActionDialogData GActionInitializer2
object ActionButton2
add ActionButton2 GDialogItemSel OnActionClick
set ActionButton2.OnActionClick.dialog ActionDialog2
run 0.1
";

	[Fact]
	public void HelloThenAKissRefusedThenGiven()
	{
		string output = Scene.Run("call PlayerData.setHighLevel 1", new[] { "girl", "actions" });
		Assert.Contains("[anim] gf plays level1hi\n[sound] Hello1\n[log] audioname: SoundDjHello\n[sound] hello", output);
		Assert.Contains("Name2.UILabel.text = 喝水\nLongName.UILabel.text = 打招呼\nTabLight0.active = True\nItemLight0.active = True\nSayLabel.UILabel.text = 我很高兴见到你，我的名字叫莉莉。", output);
		Assert.Contains("[anim] gf plays level1sayno\n[sound] Refuse", output);
		Assert.Contains("Name0.UILabel.text = 拍照\nLongName.UILabel.text = 飞吻\nTabLight1.active = True\nItemLight1.active = True", output);
		Assert.Contains("SayLabel.UILabel.text = 对不起，你还不可以那样做。(好感度需到0.75个爱心)", output);
		Assert.Contains("[anim] gf plays level1kiss", output);
		Assert.Contains("[log] audioname: SoundKiss\n[sound] kiss", output);
		Assert.Contains("[particle] HeartSystem plays", output);
	}

	[Fact]
	public void TheHeartLevelCountsTowardsWhatAnActionNeeds()
	{
		// Affection 0.7 is below the 0.75 hearts the kiss asks for, yet the same click is refused
		// at heart level 1 and played at level 2, so the level counts towards the comparison.
		string output = Scene.Run("call PlayerData.setGoodfeeling 0.7", new[] { "girl" }, @"
set GDialog.tabsel 1
set ActionButton.GDialogItemSel.item 1
run 0.1
call PlayerData.setHighLevel 1
click ActionButton
call PlayerData.setHighLevel 2
click ActionButton
");
		Assert.Contains("[anim] gf plays level1sayno", output);
		Assert.Contains("[anim] gf plays level1kiss", output);
	}

	[Fact]
	public void PropsSoundAndParticleFollowTheirDelays()
	{
		string output = Scene.Run("call PlayerData.setHighLevel 3\ncall PlayerData.setGoodfeeling 0.9", new[] { "girl" }, Level2Dialog + @"
set GDialog.tabsel 1
set ActionButton2.GDialogItemSel.item 2
click ActionButton2
print Popsicle.active
run 3.9
print Popsicle.active
run 0.2
print Popsicle.active
set ActionButton2.GDialogItemSel.item 1
click ActionButton2
run 0.4
print GDialog.itemsel
run 0.6
");
		Assert.Contains("[anim] gf plays level2chibinggun", output);
		// The clip lasts 4 s: the prop is shown at the click, still shown at 3.9 s, and hidden at
		// 4.1 s, once the clip has ended.
		Assert.Contains("Popsicle.active = True\nPopsicle.active = True\nPopsicle.active = False", output);
		string kiss = output.After("[anim] gf plays level2kiss");
		// Only the text after the kiss starts is checked: itemsel is printed at 0.4 s, before the
		// sound and hearts, so those come later than 0.4 s and by 1.0 s.
		Assert.Contains("GDialog.itemsel = 1\n[log] audioname: SoundKiss\n[sound] kiss\n[particle] HeartSystem plays", kiss);
	}

	[Fact]
	public void TheDanceRaisesTheCameraWithItsMusic()
	{
		string output = Scene.Run("call PlayerData.setHighLevel 5\ncall PlayerData.setGoodfeeling 0.5", new[] { "girl" }, Level2Dialog + @"
set GDialog.tabsel 2
set ActionButton2.GDialogItemSel.item 2
click ActionButton2
run 0.1
print MainCamera.Transform.position
set GDialog.tabsel 0
set ActionButton2.GDialogItemSel.item 0
click ActionButton2
print MainCamera.Transform.position
");
		// The dance is one of three clips, so a pattern accepts any of them and the sound that
		// matches it.
		Assert.Matches(@"\[anim\] gf plays (HotDance|CuteDance|Nobody)\n", output);
		Assert.Matches(@"\[sound\] (hot|cute|nobody)\nMainCamera.Transform.position = \(0, 2, -10\)", output);
		Assert.Contains("MainCamera.Transform.position = (0, 1, -10)", output);
	}

	[Fact]
	public async Task AnActionDialogWithoutItsDataIsSaidAndTheSceneStillLoads()
	{
		Task<string> run = Task.Run(() => Scene.Run("", new string[0], @"
object Lone
add Lone GActionInitializer GActionInitializer2
run 0.1
print Lone.active
"));
		// WhenAny returns the delay if the run takes over ten seconds, failing the test; the run's
		// task is not stopped then.
		Assert.True(await Task.WhenAny(run, Task.Delay(10000)) == run, "the scene never finished loading");
		Assert.Contains("[log] initialize action dialog data null\n[log] initialize action dialog data null\nLone.active = True", await run);
	}
}
