/*
 * Copies SureDialog.message into this object's UILabel every frame.
 */
using UnityEngine;

[System.Serializable]
public class UpdateDialogMessage : MonoBehaviour 
{
	private UILabel label;
	public virtual void  Awake () 
	{
		label = (UILabel)GetComponent("UILabel");
	}

	public virtual void  Update () 
	{
		label.text = SureDialog.message;
	}
}
