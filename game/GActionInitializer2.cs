/*
 * Fills the dialog's action list in Awake as the first initializer does, but with nine actions
 * whose goodfeel runs from 2 to 4, three per group 0, 1 and 2, each group in rising order. Unlike
 * the first set, the greeting has a threshold and a refusal text. The group 1 actions also name a
 * preAnimation, and the last action packs three animations and three sounds into one entry.
 */
using System;
using System.Text;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class GActionInitializer2 : MonoBehaviour
{
	
	public ActionDialogData dialogdata;
	
	public virtual void Awake()
	{
		// The inspector value wins; the by-name lookup runs only when it is unset, and a failed
		// lookup skips building.
		if (dialogdata == null){
			dialogdata = (ActionDialogData)GetComponent("ActionDialogData");
			if (null == dialogdata)
			{
				print("initialize action dialog data null");
			}
		}
		if (dialogdata != null)
		{
			GActionData data = new GActionData();
			// The new GActionData replaces any data the component held.
			dialogdata.data = data;
			
			GAction act = null;
			
			act = new GAction();
			act.name = "打招呼";
			act.longname = "打招呼";
			act.goodfeel = 2f;
			act.animation = "level2hi";
			act.audio = "SoundDjHello";
			act.message = "HI!\n我们又见面了。";
			act.sayAudio = "Hello2";
			act.isrand = false;
			act.refuseAnimation = "level2sayno";
			act.refuseAudio = string.Empty;
			act.refuseSayAudio = "Refuse";
			// With goodfeel 2 even the greeting gets the threshold refusal text, and goodfeel is
			// set first so that 2 appears in it.
			act.refuseMessage = new StringBuilder("对不起，你还不可以那样做。(好感度需到").Append(act.goodfeel).Append("个爱心)").ToString();
			data.addAction(0, act);
			
			act = new GAction();
			act.name = "吃东西";
			act.longname = "请她吃东西";
			act.goodfeel = 2.1f;
			act.animation = "level2eat";
			act.audio = "SoundDjEat";
			act.audioDelay = 1.75f;
			act.message = string.Empty;
			act.isrand = true;
			act.refuseAnimation = "level2sayno";
			act.refuseAudio = string.Empty;
			act.refuseMessage = "不好意思，我现在不饿。";
			act.refuseSayAudio = "RefuseEat";
			act.enableObjects = new int[]{1};
			act.duration = 1.5f;
			data.addAction(0, act);
			
			act = new GAction();
			act.name = "喝水";
			act.longname = "给她买水";
			act.goodfeel = 2.2f;
			act.animation = "level2drink";
			act.audio = "SoundDjDrink";
			act.audioDelay = 2f;
			act.message = string.Empty;
			act.isrand = true;
			act.refuseAnimation = "level2sayno";
			act.refuseAudio = string.Empty;
			act.refuseMessage = "我不口渴，倒不如你把钱给我。";
			act.refuseSayAudio = "RefuseDrink";
			// new int[1] holds a single 0, so this entry lists index 0 where the eat action lists
			// 1.
			act.enableObjects = new int[1];
			act.duration = 4f;
			data.addAction(0, act);
			
			act = new GAction();
			act.name = "拍照";
			act.longname = "给她拍照";
			act.goodfeel = 2.45f;
			act.animation = "level2paizao";
			// preAnimation is set only on the three group 1 entries, all to the same clip.
			act.preAnimation = "level2pa2gui";
			act.audio = "SoundTakePhoto";
			act.audioDelay = 1.6f;
			act.message = string.Empty;
			act.isrand = false;
			act.refuseAnimation = "level2sayno";
			act.refuseAudio = string.Empty;
			act.refuseMessage = new StringBuilder("对不起，你还不可以那样做。(好感度需到").Append(act.goodfeel).Append("个爱心)").ToString();
			act.refuseSayAudio = "Refuse";
			data.addAction(1, act);
			
			act = new GAction();
			act.name = "飞吻";
			act.longname = "飞吻";
			act.goodfeel = 2.75f;
			act.animation = "level2kiss";
			act.preAnimation = "level2pa2gui";
			act.audio = "SoundKiss";
			act.audioDelay = 0.5f;
			act.message = string.Empty;
			act.isrand = false;
			act.refuseAnimation = "level2sayno";
			act.refuseAudio = string.Empty;
			act.refuseMessage = new StringBuilder("对不起，你还不可以那样做。(好感度需到").Append(act.goodfeel).Append("个爱心)").ToString();
			act.refuseSayAudio = "Refuse";
			act.particleName = "HeartSystem";
			act.particlePlayDelay = 0.9f;
			data.addAction(1, act);
			
			act = new GAction();
			act.name = "吃冰棒";
			act.longname = "吃冰棒";
			act.goodfeel = 2.85f;
			act.animation = "level2chibinggun";
			act.preAnimation = "level2pa2gui";
			// This entry and the two group 2 entries after it set audio to an empty string.
			act.audio = string.Empty;
			act.message = string.Empty;
			act.isrand = false;
			act.refuseAnimation = "level2sayno";
			act.refuseAudio = string.Empty;
			act.refuseMessage = new StringBuilder("对不起，你还不可以那样做。(好感度需到").Append(act.goodfeel).Append("个爱心)").ToString();
			act.refuseSayAudio = "Refuse";
			// This is the only entry here whose enableObjects lists index 2.
			act.enableObjects = new int[]{2};
			act.duration = 4f;
			data.addAction(1, act);
			
			act = new GAction();
			act.name = "休息";
			act.longname = "闲情逸致";
			act.goodfeel = 3f;
			act.animation = "level2titui";
			act.audio = string.Empty;
			act.message = string.Empty;
			act.isrand = false;
			act.refuseAnimation = "level2sayno";
			act.refuseAudio = string.Empty;
			act.refuseMessage = new StringBuilder("对不起，你还不可以那样做。(好感度需到").Append(act.goodfeel).Append("个爱心)").ToString();
			act.refuseSayAudio = "Refuse";
			data.addAction(2, act);
			
			act = new GAction();
			act.name = "抹太阳油";
			act.longname = "请帮帮我好吗？";
			act.goodfeel = 3.3f;
			act.animation = "level2addoil";
			act.audio = string.Empty;
			act.message = string.Empty;
			act.isrand = false;
			act.refuseAnimation = "level2sayno";
			act.refuseAudio = string.Empty;
			act.refuseMessage = new StringBuilder("对不起，你还不可以那样做。(好感度需到").Append(act.goodfeel).Append("个爱心)").ToString();
			act.refuseSayAudio = "Refuse";
			data.addAction(2, act);
			
			act = new GAction();
			act.name = "跳舞";
			act.longname = "跳舞";
			act.goodfeel = 4f;
			// animation and audio each hold three semicolon-separated names in matching order,
			// with multipleAnimation set below. Adding a dance means extending both strings at the
			// same position.
			act.animation = "HotDance;CuteDance;Nobody";
			act.audio = "SoundDanceHot;SoundDanceCute;SoundDanceNobody";
			act.message = string.Empty;
			act.isrand = false;
			act.refuseAnimation = "level2sayno";
			act.refuseAudio = string.Empty;
			act.refuseMessage = new StringBuilder("对不起，你还不可以那样做。(好感度需到").Append(act.goodfeel).Append("个爱心)").ToString();
			act.refuseSayAudio = "Refuse";
			act.multipleAnimation = true;
			// Only this entry asks for a camera adjustment, with height 2.
			act.adjustCamera = true;
			act.cameraHeight = 2f;
			data.addAction(2, act);
		}
	}
	
}
