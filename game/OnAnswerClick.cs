/*
 * Handles a click on one answer button as a coroutine. It takes the response that the current
 * question maps to this button's answer type, plays its voice clip and the girl's animation, and
 * passes its affection value to GoodfeelChange. After a short wait it plays a right or wrong
 * sound, hides the answer dialog and plays the talk dialog's tween in reverse. finishedClick drops
 * repeat clicks until the sequence completes.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class OnAnswerClick : MonoBehaviour
{
	public GameObject talkDialog;
	public GameObject answerDialog;
	private GameObject girl;
	public AnswerType answerType;
	/// <summary>
	/// Starts true so the first click is accepted. It is false only while a click is being
	/// processed.
	/// </summary>
	private bool finishedClick;
	private AudioSource soundRight;
	private AudioSource soundWrong;
	public OnAnswerClick()
	{
		finishedClick = true;
	}
	// Use this for initialization.
	public virtual void Awake()
	{
		// The girl is found by tag and the answer sounds by name, so these objects must exist and
		// be active when Awake runs.
		girl = GameObject.FindGameObjectWithTag("gf");
		soundRight = (AudioSource)GameObject.Find("SoundAnswerRight").GetComponent("AudioSource");
		soundWrong = (AudioSource)GameObject.Find("SoundAnswerWrong").GetComponent("AudioSource");
	}
	public virtual IEnumerator OnClick()
	{
		if (finishedClick)
		{
			// 关闭答题，防止意外的响应
			TalkDialogData.isAnswering = false;
			finishedClick = false;
			ResponseType respType = default(ResponseType);
			string animationName = null;
			float goodfeel = 0;
			int curlevel = SceneData.curlevelStatic;
			// The answerType enum value serves as the index into the current question's response
			// array, so its order must match that array.
			respType = Talking.curQuestion.responseArr[(int)answerType];
			animationName = Response.getResponseTypeAnimation(respType, curlevel);
			goodfeel = Response.getResponseTypeGoodfeel(respType);

			// play audio
			AudioClip audioclip = (AudioClip)Topic.getAudioByResponse(respType);
            // The voice clip plays only when a clip exists and the player's voice setting returns
            // true.
            if (audioclip != null && PlayerData.getVoice())
				OnActionClick.playAudio(audioclip);
			// play mood animation
			Debug.Log("Play mood animation:" + animationName);

			girl.animation.Play(animationName);
			Debug.Log("Cur goodfeel:" + PlayerData.getGoodfeeling());
            Debug.Log("Response goodfeel:" + goodfeel);

			// 修改好感度数值
			GoodfeelChange.mychangeGoodfeel(goodfeel);

			yield return new WaitForSeconds(0.03f);

			// Only a positive affection change counts as right. A zero or negative change plays
			// the wrong sound.
			if (goodfeel > 0)
            {
                if (soundRight != null)
                    MySoundTool.PlaySound(soundRight.clip);
            }
			else
            { if (soundWrong != null)
                    MySoundTool.PlaySound(soundWrong.clip);
            }
			if (answerDialog != null)
				answerDialog.SetActiveRecursively(false);
			else
				Debug.Log("AnswerDialog is null");
			if (talkDialog != null)
			{
				TweenPosition tween = (TweenPosition)talkDialog.GetComponent("TweenPosition");
				// Passing false plays the tween backwards, which moves the talk dialog back.
				tween.Play(false);
				Debug.Log("Tween talkdialog false");
			}
			else
				Debug.Log("Talk Dialog is null");
			finishedClick = true;
		}
	}
}
