/*
 * Checks gift buying for the girl, through the girl and gift scene inputs and through short
 * scripts. Shop adds a GiftDialog with GiftDialogData and a BuyButton with OnBuyGift and
 * OnYesClick, then runs a tenth of a second. The scripts that follow set typeSel and itemSel and
 * call the buy methods directly. Level1 gives 0.5 goodfeeling at heart level 1.
 */
using Xunit;

public class GiftTests
{
	const string Level1 = "call PlayerData.setGoodfeeling 0.5\ncall PlayerData.setHighLevel 1";

	const string Shop = @"
object GiftDialog
add GiftDialog GiftDialogData
object BuyButton
add BuyButton OnBuyGift OnYesClick
run 0.1
";

	[Fact]
	public void BuyACocktailThenTooLittleGold()
	{
		// Buying the 1800 cocktail leaves 200 gold and raises goodfeeling from 0.5 to 0.54. A
		// second buy then shows the gold-short message.
		string output = Scene.Run(Level1, new[] { "girl", "gift" });
		Assert.Contains("Price3.UILabel.text = 1800\nGiftName.UILabel.text = 鸡尾酒\nTypeLight1.active = True\nItemLight3.active = True", output);
		Assert.Contains("[anim] gf plays level1liwulike", output);
		Assert.Matches(@"\[sound\] GiftYes[123]", output);
		Assert.Matches("SayLabel.UILabel.text = (没看过这么好的礼物。谢谢。|噢，谢谢，你真好！|真意想不到，谢谢。)", output);
		Assert.Contains("PlayerData.getGold = 200", output);
		Assert.Contains("PlayerData.getGoodfeeling = 0.54", output);
		Assert.Contains("[tween] Message in\nMessage.UILabel.text = 金币不足!", output);
		// The refused buy tweens the message back to the origin and leaves the gold at 200.
		Assert.Contains("[tween] Message back\nMessage.Transform.localPosition = (0, 0, 0)\nPlayerData.getGold = 200", output);
	}

	[Fact]
	public void PricesFollowTheScenesLevel()
	{
		// Only SceneData's level is set here, so the expected 3200 comes from level 2 pricing for
		// type 1, item 3.
		string output = Scene.Run("", new[] { "girl" }, @"
set SceneData.SceneData.curlevel 2
" + Shop + @"
set GiftDialogData.typeSel 1
set GiftDialogData.itemSel 3
print GiftDialogData.getSelPrice
");
		Assert.Contains("GiftDialogData.getSelPrice = 3200", output);
	}

	[Fact]
	public void DislikedGiftAndHighLevelGift()
	{
		// Type 0, item 0 is disliked at level 1 and takes goodfeeling from 0.5 to 0.46. Item 1 at
		// high level 3 adds only 0.001. The two buys cost 3300 of the 5000 gold.
		string output = Scene.Run("call PlayerData.setGold 5000\ncall PlayerData.setGoodfeeling 0.5\ncall PlayerData.setHighLevel 1", new[] { "girl" }, Shop + @"
set GiftDialogData.typeSel 0
set GiftDialogData.itemSel 0
call BuyButton.OnBuyGift.BuyGift
print PlayerData.getGoodfeeling
call PlayerData.setHighLevel 3
set GiftDialogData.itemSel 1
call BuyButton.OnBuyGift.BuyGift
print PlayerData.getGoodfeeling
print PlayerData.getGold
");
		Assert.Contains("[anim] gf plays level1liwunolike", output);
		Assert.Contains("PlayerData.getGoodfeeling = 0.46", output);
		Assert.Contains("PlayerData.getGoodfeeling = 0.461", output);
		Assert.Contains("PlayerData.getGold = 1700", output);
	}

	[Fact]
	public void YesClickBuysWithinOne()
	{
		// Goodfeeling starts at 0.99, and the first yes-click is expected to stop it at 1. Three
		// clicks take the gold from 3100 to 100, which matches three buys at 1000 each.
		string output = Scene.Run("call PlayerData.setGold 3100\ncall PlayerData.setGoodfeeling 0.99", new[] { "girl" }, Shop + @"
set GiftDialogData.typeSel 1
set GiftDialogData.itemSel 0
call BuyButton.OnYesClick.OnClick
print PlayerData.getGoodfeeling
call BuyButton.OnYesClick.OnClick
call BuyButton.OnYesClick.OnClick
print PlayerData.getGold
");
		Assert.Contains("PlayerData.getGoodfeeling = 1\nPlayerData.getGold = 100", output);
		// This path plays none of the gift reaction animations.
		Assert.DoesNotContain("liwu", output);
	}
}
