/*
 * Copies the current GirlSay line into this object's UILabel every frame.
 */
using UnityEngine;

[System.Serializable]
public class UpdateSay : MonoBehaviour 
{
	private UILabel label;
	public virtual void  Start () 
	{
		label = (UILabel)GetComponent("UILabel");
	}

	public virtual void  Update () 
	{
		if (label!=null)
			label.text = GirlSay.say;
	}
}
