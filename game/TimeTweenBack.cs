/*
 * Coroutines for StartCoroutine that wait the given seconds, then either play this object's
 * TweenPosition forward or backward, or begin loading a scene asynchronously.
 */
using UnityEngine;
using System.Collections;

using System;
using System.Collections.Generic;

[Serializable]
public class TimeTweenBack: MonoBehaviour {
	public virtual IEnumerator  timeTweenBack ( float t, bool forward  )
	{
		yield return new WaitForSeconds (t);
				
		TweenPosition mytween = (TweenPosition)GetComponent("TweenPosition");
		if (mytween != null) {
			mytween.Play(forward);
		} else
			Debug.Log("TweenPosition is null");
	}
	
	
	public virtual IEnumerator  timeLoadScene ( float t, string level  )
	{
		yield return new WaitForSeconds (t);
		Application.LoadLevelAsync(level);	
	}
}
