/*
 * Shows this object only while the current GirlSay line is on screen and its size flag matches
 * isbig.
 */
using UnityEngine;

[System.Serializable]
public class FadeInOut : MonoBehaviour 
{
	public bool isbig;
	
	public float oldy;
	
	/// <summary>
	/// Remembers the visible height so Update can restore it.
	/// </summary>
	public virtual void Awake () 
	{
		oldy = gameObject.transform.localPosition.y;
	}
	
	public virtual void  Update () 
	{
		// The object is hidden by moving it to y = -10000, never by deactivating it, so Update
		// keeps running and can bring it back.
		if (GirlSay.isbig==isbig)
			if (Time.realtimeSinceStartup>GirlSay.closeTime)
			{	
				Vector3 pos = gameObject.transform.localPosition;
				pos.y = -10000;
				gameObject.transform.localPosition = pos;
			}
			else
			{
				Vector3 pos = gameObject.transform.localPosition;
				pos.y = oldy;
				gameObject.transform.localPosition = pos;
			}
		else
			{	
				Vector3 pos = gameObject.transform.localPosition;
				pos.y = -10000;
				gameObject.transform.localPosition = pos;
			}
			
	}
}
