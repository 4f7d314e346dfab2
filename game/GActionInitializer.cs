/*
 * Builds the action list for one dialog in Awake. It finds the ActionDialogData component, gives
 * it a new GActionData and fills that with nine GAction entries, three each in groups 0, 1 and 2.
 * Each entry carries a goodfeel value, the animation, sound and text for doing the action, and the
 * ones used when it is refused. Within each group the entries are added in rising goodfeel order,
 * from 0 up to 1.8.
 */
using System;
using System.Text;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class GActionInitializer : MonoBehaviour
{
	public ActionDialogData dialogdata;
	
	/// <summary>
	/// Awake runs before any Start, so the action data exists before other scripts look this
	/// component up in their Start.
	/// </summary>
	public virtual void Awake()
	{
		// The inspector value is used if set. Otherwise the component is looked up by type name on
		// the same GameObject, and if that also fails nothing is built.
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
			// A fresh GActionData replaces whatever data the component held before.
			dialogdata.data = data;
			
			// One variable is reused: each block creates a new GAction, sets its fields and passes
			// it to addAction before the next new.
			GAction act = null;
			
			act = new GAction();
			act.name = "打招呼";
			act.longname = "打招呼";
			act.goodfeel = 0;
			act.animation = "level1hi";
			act.audio = "SoundDjHello";
			act.message = "我很高兴见到你，我的名字叫莉莉。";
			act.sayAudio = "Hello1";
			act.isrand = false;
			act.refuseAnimation = string.Empty;
			act.refuseAudio = string.Empty;
			act.refuseMessage = string.Empty;
			data.addAction(0, act);
			
			act = new GAction();
			act.name = "吃东西";
			act.longname = "请她吃东西";
			act.goodfeel = 0.15f;
			act.animation = "level1eat";
			act.audio = "SoundDjEat";
			act.audioDelay = 2f;
			act.message = string.Empty;
			act.isrand = true;
			act.refuseAnimation = "level1sayno";
			act.refuseAudio = string.Empty;
			act.refuseSayAudio = "RefuseEat";
			act.refuseMessage = "不好意思，我现在不饿。";
			act.enableObjects = new int[]{1};
			act.duration = 2f;
			data.addAction(0, act);
			
			act = new GAction();
			act.name = "喝水";
			act.longname = "买水给她";
			act.goodfeel = 0.3f;
			act.animation = "level1drink";
			act.audio = "SoundDjDrink";
			act.audioDelay = 2f;
			act.message = string.Empty;
			act.isrand = true;
			act.refuseAnimation = "level1sayno";
			act.refuseAudio = string.Empty;
			act.refuseSayAudio = "RefuseDrink";
			act.refuseMessage = "我不口渴，倒不如你把钱给我。";
			// new int[1] is a one-element array holding 0, so this entry lists index 0 where the
			// eat action lists 1.
			act.enableObjects = new int[1];
			act.duration = 3f;
			data.addAction(0, act);
			
			act = new GAction();
			act.name = "拍照";
			act.longname = "拍张照片";
			act.goodfeel = 0.5f;
			act.animation = "logopose";
			act.audio = "SoundTakePhoto";
			act.audioDelay = 0.5f;
			act.message = string.Empty;
			act.isrand = false;
			act.refuseAnimation = "level1sayno";
			act.refuseAudio = string.Empty;
			// goodfeel must be assigned before this line because its value is appended to the
			// refusal text. Here 0.5 is inserted, formatted by the current culture.
			act.refuseMessage = new StringBuilder("对不起，你还不可以那样做。(好感度需到").Append(act.goodfeel).Append("个爱心)").ToString();
			act.refuseSayAudio = "Refuse";
			data.addAction(1, act);
			
			act = new GAction();
			act.name = "飞吻";
			act.longname = "飞吻";
			act.goodfeel = 0.75f;
			act.animation = "level1kiss";
			act.audio = "SoundKiss";
			act.audioDelay = 0.5f;
			act.message = string.Empty;
			act.isrand = false;
			act.refuseAnimation = "level1sayno";
			act.refuseAudio = string.Empty;
			act.refuseMessage = new StringBuilder("对不起，你还不可以那样做。(好感度需到").Append(act.goodfeel).Append("个爱心)").ToString();
			act.refuseSayAudio = "Refuse";
			// Only this entry in the list names a particle system and a delay for it.
			act.particleName = "HeartSystem";
			act.particlePlayDelay = 0.9f;
			data.addAction(1, act);
			
			act = new GAction();
			act.name = "走台步";
			act.longname = "走模特台步";
			act.goodfeel = 0.85f;
			act.animation = "level1modelgo";
			act.audio = "SoundModelWalk";
			act.message = string.Empty;
			act.isrand = false;
			act.refuseAnimation = "level1sayno";
			act.refuseAudio = string.Empty;
			act.refuseMessage = new StringBuilder("对不起，你还不可以那样做。(好感度需到").Append(act.goodfeel).Append("个爱心)").ToString();
			act.refuseSayAudio = "Refuse";
			data.addAction(1, act);
			
			act = new GAction();
			act.name = "舞Nobody";
			act.longname = "舞蹈 \"Nobody\"";
			act.goodfeel = 1.15f;
			act.animation = "Nobody";
			act.audio = "SoundDanceNobody";
			act.message = string.Empty;
			act.isrand = false;
			act.refuseAnimation = "level1sayno";
			act.refuseAudio = string.Empty;
			act.refuseMessage = new StringBuilder("对不起，你还不可以那样做。(好感度需到").Append(act.goodfeel).Append("个爱心)").ToString();
			act.refuseSayAudio = "Refuse";
			// Group 2 holds the three highest thresholds, 1.15, 1.5 and 1.8.
			data.addAction(2, act);
			
			act = new GAction();
			act.name = "热舞";
			act.longname = "热舞";
			act.goodfeel = 1.5f;
			act.animation = "HotDance";
			act.audio = "SoundDanceHot";
			act.message = string.Empty;
			act.isrand = false;
			act.refuseAnimation = "level1sayno";
			act.refuseAudio = string.Empty;
			act.refuseMessage = new StringBuilder("对不起，你还不可以那样做。(好感度需到").Append(act.goodfeel).Append("个爱心)").ToString();
			act.refuseSayAudio = "Refuse";
			data.addAction(2, act);
			
			act = new GAction();
			act.name = "炫舞";
			act.longname = "炫舞";
			act.goodfeel = 1.8f;
			act.animation = "CuteDance";
			act.audio = "SoundDanceCute";
			act.message = string.Empty;
			act.isrand = false;
			act.refuseAnimation = "level1sayno";
			act.refuseAudio = string.Empty;
			act.refuseMessage = new StringBuilder("对不起，你还不可以那样做。(好感度需到").Append(act.goodfeel).Append("个爱心)").ToString();
			act.refuseSayAudio = "Refuse";
			data.addAction(2, act);
		}
	}
}
