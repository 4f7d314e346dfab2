/*
 * Makes the assigned widget fully opaque each time this object is enabled.
 */
using UnityEngine;

[System.Serializable]
public class OnEnableLighter : MonoBehaviour 
{
	public UIWidget t;
	public virtual void OnEnable () 
	{
		t.alpha=1;
	}
}
