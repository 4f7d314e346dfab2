/*
 * Applies a change to the player's affection value and drives the feedback that goes with it:
 * level changes, game over, animations, labels, sounds and achievement progress. myprepare fills
 * the static references once per scene, from the InactiveManager cache for objects that may be
 * inactive and from GameObject.Find for the rest. mychangeGoodfeel reads the level and affection
 * from PlayerData, writes the new values back and then triggers the matching effect. showAddGold
 * reuses the same tween pattern for a gold notice. Because every field is static, any caller such
 * as OnAnswerClick can call it without holding an instance.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;

[Serializable]
public class GoodfeelChange : MonoBehaviour
{
	public static GameObject levelUpLabel;
	public static GameObject levelDownLabel;
	public static GameObject gameoverLabel;
	public static GameObject cautionLabel;
	public static GameObject goldAddLabel;
	/// <summary>
	/// Number of empty-affection hits at the lowest level that are tolerated; the hit after that
	/// ends the game.
	/// </summary>
	public static int maxFail = 3;
	public static ParticleSystem goodparticle;
	public static string feelDownAnimationName;
	public static string feelUpAnimationName;
	public static string levelDownAnimationName;
	public static string girlName;
	public static GameObject feelDownAnimation;
	public static GameObject feelUpAnimation;
	public static GameObject levelDownAnimation;
	public static GameObject girl;
	public static GameObject feelspriteParent;
	public static GameObject centerAnchor;
	/// <summary>
	/// Lets mychangeGoodfeel lazily run myprepare if it is called before this component's Start.
	/// </summary>
	public static bool prepared;
	/// <summary>
	/// Counts empty-affection hits at level 1 or below; myprepare resets it, so the count is per
	/// scene load.
	/// </summary>
	public static int heartlessCount;
	public static AudioSource soundGoodfeelUp;
	public static AudioSource soundGoodfeelDown;
	public static AudioSource soundLevelUp;
	public static AudioSource soundLevelDown;
	public virtual void Start()
	{
		// Clearing the flag before calling myprepare forces the references to be looked up again
		// for the newly loaded scene.
		prepared = false;
		GoodfeelChange.myprepare();
	}
	public static void myprepare()
	{
		GameObject obj = GameObject.Find("LevelupHeartSystem");
		if (obj != null)
			goodparticle = (ParticleSystem)obj.GetComponent("ParticleSystem");
		// These labels can be inactive, and GameObject.Find cannot locate inactive objects, so
		// they come from InactiveManager's cache. They are null if not registered yet.
		levelUpLabel = (GameObject)InactiveManager.getObj("LevelUpLabel");
		levelDownLabel = (GameObject)InactiveManager.getObj("LevelDownLabel");
		gameoverLabel = (GameObject)InactiveManager.getObj("GameoverLabel");
		cautionLabel = (GameObject)InactiveManager.getObj("CautionLabel");
		goldAddLabel = (GameObject)InactiveManager.getObj("GoldAddLabel");
		feelDownAnimationName = "FeelDownAni";
		feelUpAnimationName = "FeelUpAni";
		levelDownAnimationName = "LevelDownAni";
		girlName = "gf";
		feelDownAnimation = (GameObject)InactiveManager.getObj(feelDownAnimationName);
		feelUpAnimation = (GameObject)InactiveManager.getObj(feelUpAnimationName);
		levelDownAnimation = (GameObject)InactiveManager.getObj(levelDownAnimationName);
		girl = (GameObject)InactiveManager.getObj(girlName);
		feelspriteParent = GameObject.Find("AnchorTopLeftXin");
		centerAnchor = GameObject.Find("AnchorCenter");
		heartlessCount = 0;
		prepared = true;
		GameObject soundObject = GameObject.Find("SoundGoodfeelUp");
		// Each sound object must exist in the scene, because GetComponent is called directly on
		// the Find result.
		soundGoodfeelUp = (AudioSource)soundObject.GetComponent("AudioSource");
		soundObject = GameObject.Find("SoundGoodfeelDown");
		soundGoodfeelDown = (AudioSource)soundObject.GetComponent("AudioSource");
		soundObject = GameObject.Find("SoundLevelUp");
		soundLevelUp = (AudioSource)soundObject.GetComponent("AudioSource");
		soundObject = GameObject.Find("SoundLevelDown");
		soundLevelDown = (AudioSource)soundObject.GetComponent("AudioSource");
	}
	
	/// <summary>
	/// Affection is kept within 0 to 1 per level. Overflow moves up a level and resets to 0;
	/// running out at level 2 or above moves down a level and refills to 1.
	/// </summary>
	public static void mychangeGoodfeel(float delta)
	{
		Debug.Log("Call GFC");
		if (!prepared)
			GoodfeelChange.myprepare();
		int highLevel = PlayerData.getHighLevel();
		float curfeel = PlayerData.getGoodfeeling();
		GameObject sprite = null;
		UISpriteAnimation sa = null;
		TweenPosition tp = null;
		TimeTweenBack ttb = null;
		int timeScaleDuration = 3;
		Debug.Log("GfC:highlevel " + highLevel + " curfeel:" + curfeel);
		// A delta of exactly zero takes the decreasing branch: it shows the feel-down effect,
		// unless affection is already at or below 0.
		if (delta > 0)
		{
			// For example, 0.8 plus 0.3 is 1.1, so the level goes up and affection restarts at 0,
			// dropping the extra 0.1. A sum of exactly 1.0 is simply stored.
			if ((curfeel + delta) > 1.0f)
			{
				PlayerData.setHighLevel(highLevel + 1);
				PlayerData.setGoodfeeling(0);
				goodparticle.Play();
				
				if (levelUpLabel != null) 
				{
					tp = (TweenPosition)levelUpLabel.GetComponent("TweenPosition");
					if (tp != null)
    					tp.Play(true);
                    ttb = (TimeTweenBack)levelUpLabel.GetComponent("TimeTweenBack");
                    if (ttb != null)
                        ttb.StartCoroutine(ttb.timeTweenBack(timeScaleDuration, false)); 
				}
				// Going past level 5 saves the player data and goes to the loading scene with
				// "chahua3" set as the target, so the level-up sound is skipped.
				if (PlayerData.getHighLevel() > 5)
				{
					PlayerData.save();
					LoadLevelWithProgress.levelname = "chahua3";
        			Application.LoadLevelAsync("loading");
				}
				else if (soundLevelUp != null)
					MySoundTool.PlaySound(soundLevelUp.clip);
				MyAchievement.setAchieveProgressConditionAdd("gtaxinceshidengji", 1);					
			}
			else
			{
				PlayerData.setGoodfeeling(curfeel + delta);
				// A fresh copy of the cached animation is made each time, set to play once and
				// hide, and parented under the top-left anchor at x 100.
				sprite = (GameObject)GameObject.Instantiate(feelUpAnimation);
				sa = (UISpriteAnimation)sprite.GetComponent("UISpriteAnimation");
				sa.hideWhenFinished = 1;
				sa.loopOnce = 1;
				sprite.transform.parent = feelspriteParent.transform;
				
				Vector3 sp = sprite.transform.localPosition;
				sp.x = 100;
				sp.y = 0;
				sprite.transform.localPosition = sp;
				
				sprite.transform.localScale = new Vector3(1,1,1);
				if (soundGoodfeelUp != null)
				MySoundTool.PlaySound(soundGoodfeelUp.clip);
				MyAchievement.setAchieveProgressConditionAdd("gtaxinceshi3", 1);
			}
		}
		else
		{
			// For example, at level 3 with affection 0.2 and delta -0.5, the sum is -0.3, so the
			// level drops to 2 and affection becomes 1.
			if ((curfeel + delta) <= 0)
			{
				GameObject tips = cautionLabel;
				if (highLevel <= 1)
				{
					PlayerData.setGoodfeeling(0);
					
					heartlessCount++;
					// With maxFail 3, the fourth hit in the same scene is game over: all
					// PlayerPrefs are wiped and the game-over label replaces the caution label.
					if (heartlessCount > maxFail)
                    {
						PlayerPrefs.DeleteAll(); // clean playerprefs    
						tips = gameoverLabel;
						MyAchievement.setAchieveProgressConditionAdd("gtaxinceshi7", 1);
						girl.transform.LookAt(new Vector3(0,0,1000));
					}
					sprite = (GameObject)GameObject.Instantiate(levelDownAnimation);
					sa = (UISpriteAnimation)sprite.GetComponent("UISpriteAnimation");
					sa.hideWhenFinished = 1;
					sa.loopOnce = 1;
					sprite.transform.parent = centerAnchor.transform;
					Vector3 sp = sprite.transform.localPosition;
					sp.x = 0;
					sp.y = 0;
					sprite.transform.localPosition = sp;
					
					sprite.transform.localScale = new Vector3(1,1,1);
					
					if (tips != null) 
					{
						tp = (TweenPosition)tips.GetComponent("TweenPosition");
						if (tp != null)
    						tp.Play(true);
						ttb = (TimeTweenBack)tips.GetComponent("TimeTweenBack");
                    	if (ttb != null)
                        	ttb.StartCoroutine(ttb.timeTweenBack(timeScaleDuration, false)); 
						// Only game over also schedules a load of the "kj" scene, 4.8 seconds out
						// (3 plus 1.8).
						if (tips == gameoverLabel) {
							if (ttb != null)
								ttb.StartCoroutine(ttb.timeLoadScene(timeScaleDuration+1.8f, "kj"));
						}
	
					}
					if (soundLevelDown != null)
						MySoundTool.PlaySound(soundLevelDown.clip);
					MyAchievement.setAchieveProgressConditionAdd("gtaxinceshi7", 1);
				}
				else 
				{
					PlayerData.setHighLevel(highLevel-1);
					PlayerData.setGoodfeeling(1);
					sprite = (GameObject)GameObject.Instantiate(levelDownAnimation);
					sa = (UISpriteAnimation)sprite.GetComponent("UISpriteAnimation");
					sa.hideWhenFinished = 1;
					sa.loopOnce = 1;
					sprite.transform.parent = centerAnchor.transform;
					
					Vector3 sp = sprite.transform.localPosition;
					sp.x = 0;
					sp.y = 0;
					sprite.transform.localPosition = sp;
					
					sprite.transform.localScale = new Vector3(1,1,1);
					if (levelDownLabel != null) 
					{
						tp = (TweenPosition)levelDownLabel.GetComponent("TweenPosition");
						if (tp != null)
    						tp.Play(true);
                    	ttb = (TimeTweenBack)levelDownLabel.GetComponent("TimeTweenBack");
                    	if (ttb != null)
                        	ttb.StartCoroutine(ttb.timeTweenBack(timeScaleDuration, false)); 
					}
					if (soundLevelDown != null)
						MySoundTool.PlaySound(soundLevelDown.clip);
					MyAchievement.setAchieveProgressConditionAdd("gtaxinceshi7", 1);
					
				}
			}
			else
			{
				// The sum is still positive, so it is stored as is, and the feel-down animation
				// sits at x 120 instead of the feel-up animation's x 100.
				PlayerData.setGoodfeeling(curfeel + delta);
				sprite = (GameObject)GameObject.Instantiate(feelDownAnimation);
				sa = (UISpriteAnimation)sprite.GetComponent("UISpriteAnimation");
				sa.hideWhenFinished = 1;
				sa.loopOnce = 1;
				sprite.transform.parent = feelspriteParent.transform;
				
				Vector3 sp = sprite.transform.localPosition;
				sp.x = 120;
				sp.y = 0;
				sprite.transform.localPosition = sp;
				
				sprite.transform.localScale = new Vector3(1,1,1);
				
				if (soundGoodfeelDown != null)
					MySoundTool.PlaySound(soundGoodfeelDown.clip);
				MyAchievement.setAchieveProgressConditionAdd("gtaxinceshi4", 1);
			}
		}
	}
	
	// exampe use: GoodfeelChange.showAddGold([itemvalue]);
	public static void showAddGold(string c)
	{
		// Does nothing if goldAddLabel has not been cached by myprepare. The label text is a fixed
		// prefix followed by c.
		TweenPosition tp = null;
		TimeTweenBack ttb = null;
		int timeScaleDuration = 3;
		if (goldAddLabel != null) {
			UILabel ul = (UILabel)goldAddLabel.GetComponent("UILabel");
			ul.text = "增加金币：" + c;
			tp = (TweenPosition)goldAddLabel.GetComponent("TweenPosition");
			if (tp != null)
    			tp.Play(true);
            ttb = (TimeTweenBack)goldAddLabel.GetComponent("TimeTweenBack");
            if (ttb != null)
                ttb.StartCoroutine(ttb.timeTweenBack(timeScaleDuration, false)); 
		}
	}
}
