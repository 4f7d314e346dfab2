/*
 * Checks talking with the girl: topics, her questions and the answers, and the per-topic talk
 * history. Some tests run the girl and talk inputs whole. Others build a TalkDialog and a
 * TopicButton with TopicButton and select type 1, item 1. Answer checks read the static
 * Talking.curQuestion and derive the expected animation and sound from its response.
 */
using System;
using System.Globalization;
using System.Linq;
using Xunit;

public class TalkTests
{
	const string Level1 = "call PlayerData.setGoodfeeling 0.5\ncall PlayerData.setHighLevel 1";

	const string TopicButton = @"
object TalkDialog
add TalkDialog TalkDialogData TweenPosition
object AnswerDialog inactive
object TopicButton
add TopicButton OnTopicClick
set TopicButton.OnTopicClick.topicDialog TalkDialog
set TopicButton.OnTopicClick.answerDialog AnswerDialog
run 0.1
set TalkDialogData.typeSel 1
set TalkDialogData.itemSel 1
";

	[Fact]
	public void TalkAboutMusicThenSheAsks()
	{
		string output = Scene.Run(Level1, new[] { "girl", "talk" });
		Assert.Contains("Topic1.UILabel.text = 音乐\nTopicMessage.UILabel.text = 音乐\nTypeLight1.active = True\nItemLight1.active = True", output);
		Assert.Matches(@"\[anim\] gf plays Mood1(Joyful|Happy)", output);
		Assert.Contains("TalkButton.Collider.enabled = False\nPlayerData.getGoodfeeling = 0.50", output);
		Assert.Contains("[tween] TalkDialog in", output);
		// One of the good-question messages must be said, right before the answer dialog opens.
		Assert.Contains(Question.goodQuestionMessage, m => output.Contains("SayLabel.UILabel.text = " + m + "\nAnswerDialog.active = True"));
	}

	[Fact]
	public void AnswerYes()
	{
		// After drops everything up to the opened answer dialog, so the checks below only see what
		// the yes answer caused.
		string output = Scene.Run(Level1, new[] { "girl", "talk" }).After("AnswerDialog.active = True");
		ResponseType response = Talking.curQuestion.responseArr[(int)AnswerType.Yes];
		Assert.Contains("[anim] gf plays " + Response.getResponseTypeAnimation(response, 1), output);
		Assert.Contains(Response.getResponseTypeGoodfeel(response) > 0 ? "[sound] right" : "[sound] wrong", output);
		Assert.Contains("[tween] TalkDialog back", output);
		Assert.Contains("AnswerDialog.active = False", output);
	}

	[Fact]
	public void TopicRaisedTwiceInFiveMinutesCostsALittle()
	{
		// Goodfeeling is reset to 0.5 before each later raise, so each print shows only that
		// raise's change. 0.50 is expected first, then 0.499 together with the too-frequent log.
		string output = Scene.Run(Level1, new[] { "girl" }, TopicButton + @"
set TalkDialogData.isTalking true
click TopicButton
run 12
call PlayerData.setGoodfeeling 0.5
click TopicButton
run 12
print PlayerData.getGoodfeeling
call PlayerData.setGoodfeeling 0.5
click TopicButton
run 0.1
print PlayerData.getGoodfeeling
");
		Assert.Contains("PlayerData.getGoodfeeling = 0.50", output);
		Assert.Contains("Topic Talk too frequently", output);
		Assert.Contains("PlayerData.getGoodfeeling = 0.499", output);
	}

	[Fact]
	public void WithTalkingOffSheOnlyResponds()
	{
		// With talking off, she only shows a mood: no music sound plays and no answer dialog
		// opens. The single history entry keeps the fixed timestamp as its lastTime.
		string output = Scene.Run(Level1, new[] { "girl" }, TopicButton + @"
set TalkDialogData.isTalking false
click TopicButton
run 12
print AnswerDialog.active
");
		Assert.Matches(@"\[anim\] gf plays Mood1(Joyful|Happy)", output);
		Assert.DoesNotContain("[sound] Music1", output);
		Assert.Contains("AnswerDialog.active = False", output);
		Assert.Equal(System.DateTime.Parse("Thursday,July 19,2012 5:50:15 PM"),
			Topic.hashmap.Values.Cast<TopicTalkHistory>().Single().lastTime);
	}

	[Fact]
	public void ATalkHistoryStartsOnTheSameDayInAnyCulture()
	{
		// th-TH uses a Buddhist calendar by default, yet the default history time must still be
		// the same Gregorian moment.
		CultureInfo.CurrentCulture = new CultureInfo("th-TH");
		try
		{
			Assert.Equal(new DateTime(2012, 7, 19, 17, 50, 15), new TopicTalkHistory().lastlastTime);
		}
		finally
		{
			// The culture is reset because the tests run one at a time over shared state.
			CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		}
	}

	[Fact]
	public void QuestionIsGoodAfterARiseAndBadOtherwise()
	{
		// A rise of 0.006 gives a good question, while no change or a drop of 0.02 gives a bad
		// one.
		Question.initQuestionData();
		object[] good = Question.goodQuestion.Cast<object>().ToArray(), bad = Question.badQuestion.Cast<object>().ToArray();
		Assert.Contains(Question.randomQuestion(0.006f), good);
		Assert.Contains(Question.randomQuestion(0), bad);
		Assert.Contains(Question.randomQuestion(-0.02f), bad);
	}
}
