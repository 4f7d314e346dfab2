/*
 * Buys the selected gift when the click starts the BuyGift coroutine. With enough gold it deducts
 * the price and then plays a liked or disliked reaction, with an animation, an optional voice clip
 * and one of three random lines. Afterwards it passes the gift's goodwill value to GoodfeelChange.
 * Without enough gold it slides in a notice label for two seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class OnBuyGift : MonoBehaviour {
	public UILabel message;
	GameObject girl;
	SceneData sceneData;

	public virtual void  Start () {
		GameObject obj = GameObject.Find("SceneData");
		if (obj!=null)
			sceneData = (SceneData)obj.GetComponent("SceneData");
		girl = GameObject.FindGameObjectWithTag("gf");
	}

	public virtual void  OnClick () {
		StartCoroutine(BuyGift());
	}

	public virtual IEnumerator  BuyGift () {
		int price = (int)GiftDialogData.getSelPrice();
		string selname = (string)GiftDialogData.getSelName();
		int curgold = PlayerData.getGold();
		int delta = curgold-price;
		AudioClip audioClip = null;
		if (delta>=0)
			{
				PlayerData.setGold(delta);
				float goodfeel = (float)GiftDialogData.getSelGoodfeel();
				// In level 1, once the high level is above 2, every gift counts as liked with a
				// tiny positive value.
				if (sceneData.curlevel==1 && PlayerData.getHighLevel()>2)
					goodfeel = 0.001f;
				int rand;
				if (goodfeel>0)
				{
					// The else belongs to the inner if, so when girl is null neither animation is
					// attempted.
					if (girl!=null)
					if (sceneData.curlevel==1)
						girl.animation.CrossFade("level1liwulike",0.2f);
					else
						girl.animation.CrossFade("level2liwulike",0.2f);
					// Random.Range with int bounds excludes the upper bound, so rand is 0, 1 or 2,
					// selecting one of three clip and line pairs.
					rand = UnityEngine.Random.Range(0,3);
					if (rand==0)
					{
						audioClip = (AudioClip)Resources.Load("Talk/GiftYes1",typeof(AudioClip));
						if (PlayerData.getVoice()) OnActionClick.playAudio(audioClip);
						GirlSay.sayword("没看过这么好的礼物。谢谢。");
					}
					else if (rand==1)
					{
						audioClip = (AudioClip)Resources.Load("Talk/GiftYes2",typeof(AudioClip));
						if (PlayerData.getVoice()) OnActionClick.playAudio(audioClip);
						GirlSay.sayword("噢，谢谢，你真好！");
					}
					else
					{
						audioClip = (AudioClip)Resources.Load("Talk/GiftYes3",typeof(AudioClip));
						if (PlayerData.getVoice()) OnActionClick.playAudio(audioClip);
						GirlSay.sayword("真意想不到，谢谢。");
					}
				}
				else
				{
					if (girl!=null)
					if (sceneData.curlevel==1)
						girl.animation.CrossFade("level1liwunolike",0.2f);
					else
						girl.animation.CrossFade("level2liwunolike",0.2f);
					// Same three-way choice as the liked branch, using the disliked clips and
					// lines.
					rand = UnityEngine.Random.Range(0,3);
					if (rand==0)
					{
						audioClip = (AudioClip)Resources.Load("Talk/GiftNo1",typeof(AudioClip));
						if (PlayerData.getVoice()) OnActionClick.playAudio(audioClip);
						GirlSay.sayword("对不起，这个我家里也有。");
					}
					else if (rand==1)
					{
						audioClip = (AudioClip)Resources.Load("Talk/GiftNo2",typeof(AudioClip));
						if (PlayerData.getVoice()) OnActionClick.playAudio(audioClip);
						GirlSay.sayword("对不起，这东西我不要。");
					}
					else
					{
						audioClip = (AudioClip)Resources.Load("Talk/GiftNo3",typeof(AudioClip));
						if (PlayerData.getVoice()) OnActionClick.playAudio(audioClip);
						GirlSay.sayword("噢，你没必要买这个。");
					}
				}
				// The raw gift value is passed on, including a zero or negative one from the
				// disliked branch.
				GoodfeelChange.mychangeGoodfeel(goodfeel);
			}
			else
			{
				if (message!=null)
				{
					message.text = "金币不足!";
					TweenPosition tweener = (TweenPosition)message.GetComponent("TweenPosition");
					if (tweener != null)
					{	
						// Plays the tween forward, waits two seconds, then plays it back to hide
						// the label.
						tweener.Play(true);
						yield return new WaitForSeconds(2);
						tweener.Play(false);
					}
				}
			}
	}
}
