using UnityEngine;
using System.Collections;

using System;
using System.Collections.Generic;

[Serializable]
public class TimeTweenBack: MonoBehaviour {
	public virtual IEnumerator  timeTweenBack ( float t, bool d  )
	{
		yield return new WaitForSeconds (t);
				
		TweenPosition mytween = null;
		mytween = (TweenPosition)GetComponent("TweenPosition");
		if (mytween != null) {
			mytween.Play(d);
		} else
			Debug.Log("TweenPosition is null");
	}
	
	
	public virtual IEnumerator  timeLoadScene ( float t, string level  )
	{
		yield return new WaitForSeconds (t);
		Application.LoadLevelAsync(level);	
	}
}
