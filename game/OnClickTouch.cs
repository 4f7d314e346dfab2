/*
 * Refuses a restricted tap: Start finds the girl by the "gf" tag once, then each OnClick
 * crossfades a level-specific refusal clip and shows a line via GirlSay.
 */
using UnityEngine;
using System;

[System.Serializable]
public class OnClickTouch : MonoBehaviour {
	private GameObject girl ;
	public OnClickTouch() {}
	public void  Start (){
		girl = GameObject.FindGameObjectWithTag("gf");
	}
	public void  OnClick (){
		// Nothing happens if no gf-tagged object existed at Start.
		if (girl != null){
			// Only level 1 uses its own clip; any other level plays level2sayno.
			if (SceneData.curlevelStatic == 1)
			{girl.animation.CrossFade("level1sayno");}
			else
			{girl.animation.CrossFade("level2sayno");}
			GirlSay.sayword("你还不可以那样做。");
		}
	}
	public void  Main (){}
}

[System.Serializable]
public enum AnswerType {
	Yes,
	No,
	DontKnow,
	Naughty,
}

[System.Serializable]
public enum CoinType {
	Gold = 0,
	Silver = 1,
	/// <summary>
	/// No member takes value 2; Copper is 3.
	/// </summary>
	Copper = 3,
	Bomb = 4,
}

[System.Serializable]
public enum ResponseType {
	Happy = 0,
	Dispise = 1,
	Angry = 2,
	Smile = 3,
	Agree = 4,
	Frustrated = 5,
	Shame = 6,
	Laugh = 7,
	Dispointed = 8,
	Kiss = 9,
	Helpless = 10,
	Yawn = 11,
	Dejected = 12,
	Joyful = 13,
}

[System.Serializable]
public enum TopicType {
	Compliment = 0,
	Insults = 1,
	Jokes = 2,
	Winking = 3,
	Braggart = 4,
	Fashion = 5,
	Music = 6,
	Recycling = 7,
	Basketball = 8,
	Politics = 9,
}
